using UnityEngine;

/// <summary>
/// Chip type and count pair, held as a reward entry by the daily and cumulative login awards.
/// </summary>
public class ChipInfo {
	#region Prop
	
	/// <summary>
	/// 碎片类型
	/// </summary>
	/// <value>The type of the c.</value>
	public ChipType CType { get; protected set; }

	/// <summary>
	/// _cCount .
	/// </summary>
	/// <value>The count of the c.</value>
	public int CCount { get; protected set; }
	
	#endregion
	
	#region Constructor
	
	/// <summary>
	/// New .
	/// </summary>
	/// <param name="_cType">_c type.</param>
	/// <param name="_cCount">_c count.</param>
	public ChipInfo(ChipType _cType, int _cCount)
	{
		CType = _cType;
		CCount = _cCount;
	}

	/// <summary>
	/// New .
	/// </summary>
	/// <param name="_cTypeName">_c typ ename.</param>
	/// <param name="_cCount">_c count.</param>
	public ChipInfo(string _cTypeName, string _cCount)
	{
		CType = ExMethod.Convert2EnumType<ChipType> (_cTypeName);
		// int.Parse throws on a non-numeric or out-of-range count string.
		CCount = int.Parse (_cCount);
	}
	
	#endregion 
	
	public override string ToString()
	{
		// Tab-separated for readable debug output.
		return CType.ToString() + "\t\t" + CCount.ToString();
	}
}
