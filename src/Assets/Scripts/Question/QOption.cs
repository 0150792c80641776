/*
 * Holds an ordered list of answer options copied from the caller's array or list, with index
 * access and a tab-joined text form.
 */
using System.Collections;
using System.Collections.Generic;

public class QOption<T> {
	public QOption(params T[] _options)
	{
		optionLst = new List<T>();
		foreach(var ot in _options)
			optionLst.Add(ot);
	}

	public QOption(IList<T> _options)
	{
		optionLst = new List<T>();
		foreach(var ot in _options)
			optionLst.Add(ot);
	}

	IList<T> optionLst;

	public IList<T> GetOptionLst()
	{
		// Returns the internal list itself, so changes made through it affect this object.
		return optionLst;
	}

	public T this[int _index]
	{
		get { return optionLst[_index];}
	}

	public string GetString()
	{
		var tmp_Str = string.Empty;
		foreach(var ot in optionLst)
			tmp_Str = tmp_Str + ot.ToString() + "\t\t";
		return tmp_Str;
	}
	public int GetCount()
	{
		return (optionLst == null ? 0 : optionLst.Count);
	}
}
