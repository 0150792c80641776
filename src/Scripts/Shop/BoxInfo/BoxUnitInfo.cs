using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BoxUnitInfo
{
	#region Prop

	/// <summary>
	/// 枚示类型
	/// </summary>
	public ChipType CType { get; protected set; }

	/// <summary>
	/// 几率
	/// </summary>
	/// <value>The pro.</value>
	public int Pro { get; protected set; }

	/// <summary>
	/// 名字
	/// </summary>
	public string Name { get; protected set; }

	/// <summary>
	/// 存储碎片个数和其概率的Map结构
	/// </summary>
	public IDictionary<int, int> CountProMap;

	#endregion
	
	#region Constructor
	
	public BoxUnitInfo(ChipType _cType, int _pro, string _name)
	{
		CType = _cType;
		Pro = _pro;
		Name = _name;
	}

	public BoxUnitInfo(string _cTypeName, string _pro, string _name)
	{
		CType = ExMethod.Convert2EnumType<ChipType> (_cTypeName);
		// int.Parse throws on a non-numeric weight string.
		Pro = int.Parse (_pro);
		Name = _name;
	}
	
	#endregion

	#region Func

	/// <summary>
	/// 设置该碎片的几率 CountProMap
	/// </summary>
	/// <param name="_countProMap">Count property map.</param>
	public void SetProMap(IDictionary<int, int> _countProMap)
	{
		this.CountProMap = _countProMap;
	}

	/// <summary>
	/// 根据某碎片的概率(4成3，5成4，5成3等)，随机出该碎片给的个数.
	/// KEY是"碎片类型，比如米粒(1)";
	/// Value 是 "List(int X, int Y)"的List<T>, X为碎片个数，Y为X个数对应的概率Pro，也就是说不同个数碎片的概率.
	/// 这个方法是游戏的几率产生器，依据配置的概率，产生玩家应该的随机概率.
	/// </summary>
	/// <returns>The unit.</returns>
	public int RndCount(int _pro)
	{
		// 不断加1当前碎片的概率值，Loop直到当前结果大于随机数，拿这个碎片，反之继续loop.
		int _curIndex = 0;
		// Same cumulative scheme as BoxInfo.RndUnit, over count weights. With {3: 80, 5: 20},
		// rolls 0-80 give 3 and 81-99 give 5.
		foreach (var item in CountProMap) {
			_curIndex += item.Value;
			
			// 概率果真小.
			if (_pro <= _curIndex) {
				return item.Key;
			}
		}
		
		// Zero chips when the roll exceeds the summed weights or the map is empty.
		return 0;
	}

	#endregion

	public override string ToString()
	{
		string _str = CType.ToString() + "\t\t" + Pro.ToString() + "\n";
		foreach (var _pair in CountProMap)
		{
			_str += "\t\t" + _pair.Key + "\t\t" + _pair.Value + "\n";
		}

		return _str;
	}
}
