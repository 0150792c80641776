/*
 * Holds shuffle bags by name. Creating a name that already exists returns false and keeps the old
 * bag. For an unknown name, GetShuffle returns default(T) and ForceShuffle does nothing.
 */
using System.Collections.Generic;

public class ShuffleBagManager<T> 
{
	private Dictionary<string,ShuffleBag<T>> m_ShuffleBagMap;

	public ShuffleBagManager()
	{
		m_ShuffleBagMap = new Dictionary<string,ShuffleBag<T>>();
	}

	public bool CreateShuffleBag(string name ,params T[] items)
	{
		if (m_ShuffleBagMap.ContainsKey(name))
		{
			return false;
		}
		
		ShuffleBag<T> sbag = new ShuffleBag<T>(items);
		m_ShuffleBagMap.Add(name ,sbag);

		return true;
	}

	public T GetShuffle(string name)
	{
		if (!m_ShuffleBagMap.ContainsKey(name))
		{
			return default(T);
		}
		return m_ShuffleBagMap[name].GetShuffleItem();
	}

	public void ForceShuffle(string name)
	{
		if (!m_ShuffleBagMap.ContainsKey(name))
		{
			return;
		}
		m_ShuffleBagMap[name].ForceShuffle();
	}
}
