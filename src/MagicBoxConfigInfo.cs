/*
 * Holds the parsed magic box configuration: a top-level name and description plus a map from box
 * type to MagicBoxInfo. Each MagicBoxInfo maps a level to a CurrencyNeedAdvance, which carries
 * that level's three currency lists and its effect value. Both maps are handed in after
 * construction through the Set methods.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CurrencyNeed{
	public CurrencyNeed(int _level, CurrencyTypeValuePair[] _ucArr, CurrencyTypeValuePair[] _ppArr, CurrencyTypeValuePair[] _spArr){
		Level = _level;
		UCArr = _ucArr;
		PPArr = _ppArr;
		SPArr = _spArr;
	}
	/// <summary>
	/// Copies references only, so the new instance shares the same currency arrays as the source.
	/// </summary>
	public CurrencyNeed(CurrencyNeed _cn){
		Level = _cn.Level;
		UCArr = _cn.UCArr;
		PPArr = _cn.PPArr;
		SPArr = _cn.SPArr;
	}
	public int Level{get; private set;}
	public CurrencyTypeValuePair[] UCArr{get;private set;}
	public CurrencyTypeValuePair[] PPArr{get;private set;}
	public CurrencyTypeValuePair[] SPArr{get;private set;}
}

public class CurrencyNeedAdvance : CurrencyNeed {
	/// <summary>
	/// The effect value for the level. MagicBoxManager divides it by 100 to get a fraction and puts
	/// it unchanged into description text.
	/// </summary>
	public float EV;
	public CurrencyNeedAdvance(int _level, CurrencyTypeValuePair[] _ucArr, CurrencyTypeValuePair[] _ppArr, CurrencyTypeValuePair[] _spArr, float _ev):base(_level, _ucArr, _ppArr, _spArr){
		EV = _ev;
	}
	public CurrencyNeedAdvance(CurrencyNeed _cn, float _ev):base(_cn){
		EV = _ev;
	}
}

public class MagicBoxConfigInfo {
	public MagicBoxConfigInfo(string _name, string _desc){
		Name = _name;
		Desc = _desc;
	}
	public string Name{get;private set;}
	public string Desc{get;private set;}
	public IDictionary<MagicBoxType, MagicBoxInfo> MBConfigMap;
	public void SetMBConfigMap(IDictionary<MagicBoxType, MagicBoxInfo> _map)
	{
		MBConfigMap = _map;
	}
}

public class MagicBoxInfo {
	public MagicBoxInfo(MagicBoxType _mbType, string _name, string _desc){
		MBType = _mbType;
		Name = _name;
		Desc = _desc;
	}
	public MagicBoxInfo(string _mbTypeName, string _name, string _desc){
		MBType = _mbTypeName.Convert2EnumType<MagicBoxType>();
		Name = _name;
		Desc = _desc;
	}
	
	public MagicBoxType MBType{get;private set;}
	public string Name{get;private set;}
	public string Desc{get;private set;}
	public IDictionary<int, CurrencyNeedAdvance> Map;
	public void SetMap(IDictionary<int, CurrencyNeedAdvance> _map)
	{
		Map = _map;
	}
}
