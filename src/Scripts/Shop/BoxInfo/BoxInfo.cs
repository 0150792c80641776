using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BoxInfo
{
	#region Prop
	
	/// <summary>
	/// 枚举类型
	/// </summary>
	/// <value>The type of the b.</value>
	public BoxType BType { get; protected set; }
	
	/// <summary>
	/// 名字
	/// </summary>
	/// <value>The name of the b.</value>
	public string Name { get; protected set; }
	
	/// <summary>
	/// 描述
	/// </summary>
	/// <value>The name of the b.</value>
	public string Desc { get; protected set; }
	
	/// <summary>
	/// 每个箱子根据概率，获得不同的抽取内容.
	/// 示例：50%获得10枚米粒，80%获得3个碎片(1碎片)，20%获得5个碎片(2碎片)
	/// </summary>
	public IDictionary<ChipType, BoxUnitInfo> BoxInfoMap;
	
	#endregion
	
	#region Constructor
	
	/// <summary>
	/// 构造器
	/// </summary>
	/// <param name="_bType">_b type.</param>
	/// <param name="_name">_name.</param>
	/// <param name="_desc">_desc.</param>
	public BoxInfo(BoxType _bType, string _name, string _desc)
	{
		this.BType = _bType;
		this.Name = _name;
		this.Desc = _desc;
	}

	/// <summary>
	/// 构造器 
	/// </summary>
	/// <param name="_bTypeName">_b type name.</param>
	/// <param name="_name">_name.</param>
	/// <param name="_desc">_desc.</param>
	public BoxInfo(string _bTypeName, string _name, string _desc)
	{
		BType = ExMethod.Convert2EnumType<BoxType> (_bTypeName);
		this.Name = _name;
		this.Desc = _desc;
	}
	
	#endregion
	
	#region Func

	/// <summary>
	/// 设置宝箱的 ChipType => count, pro 信息
	/// </summary>
	/// <param name="_boxInfoMap">Box info map.</param>
	public void SetInfoMap(IDictionary<ChipType, BoxUnitInfo> _boxInfoMap)
	{
		BoxInfoMap = _boxInfoMap;
	}

	/// <summary>
	/// 随机出碎片类型
	/// </summary>
	/// <param name="_pro">Property.</param>
	public BoxUnitInfo RndUnit(int _pro)
	{
		// 不断加1当前碎片的概率值，Loop直到当前结果大于随机数，拿这个碎片，反之继续loop.
		int _curIndex = 0;
		// Cumulative weights in the map's enumeration order. With Pro 30, 50, 20, rolls 0-30 pick
		// the first, 31-80 the second, 81-99 the third; the inclusive test gives the first one
		// extra value.
		foreach (var item in BoxInfoMap) {
			_curIndex += item.Value.Pro;
			// 概率果真小.
			if (_pro <= _curIndex) {
				return item.Value;
			}
		}
		// Reached when the roll exceeds the sum of all weights or the map is empty.
		return null;
	}

	#endregion

	#region Test

	public override string ToString()
	{
		string _str = this.BType.ToString() + "\t\t" + this.Name + "\t\t" + this.Desc + "\n";

		foreach (var item in this.BoxInfoMap) {
			_str += "\t\t" + item.Key.ToString() + "\t\t" + item.Value.ToString() + "\n";
		}

		return _str;
	}

	#endregion
}
