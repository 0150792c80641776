/*
 * On construction, loads box reward tables from the Resources text asset "XML/Boxes" into
 * ConfigInfoMap, keyed by box type. Each box holds reward units keyed by chip type, and each unit
 * maps a chip count to its weight. RndBox makes a two-step weighted pick: a unit from the first
 * roll, then a count from the second.
 */
using System.Xml;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BoxConfig
{
	public BoxConfig()
	{
		loadXmlInfo();
	}

	/// <summary>
	/// 加载配置文件
	/// </summary>
	private void loadXmlInfo()
	{
		TextAsset _textData = (TextAsset)Resources.Load("XML/Boxes");
	
		// 加载
		XmlDocument _xmlDoc = new XmlDocument();
		// With no resolver, the parser fetches no external DTDs or entities.
		_xmlDoc.XmlResolver = null;
		_xmlDoc.LoadXml(_textData.text);
		
		// Dictionary.Add throws on a repeated BT, a repeated RT within one box, or a repeated
		// Count within one reward.
		ConfigInfoMap = new Dictionary<BoxType, BoxInfo>();
		
		// 解析
		XmlNodeList _boxBaseInfoList = _xmlDoc.SelectNodes("Boxes/BoxRewardInfoes/BoxRewardInfo");
		foreach(XmlNode _baseNode in _boxBaseInfoList) {
			
			XmlElement _boxElement = (XmlElement)_baseNode;
			
			BoxInfo _boxInfo = new BoxInfo(ExMethod.GetAttributeValue(_boxElement, "BT"),
			                               ExMethod.GetAttributeValue(_boxElement, "Name"),
			                               ExMethod.GetAttributeValue(_boxElement, "Desc"));
			
			IDictionary<ChipType, BoxUnitInfo> _boxUnitMap = new Dictionary<ChipType, BoxUnitInfo>();
			
			XmlNodeList _rewardList = _baseNode.SelectNodes("Reward");
			foreach(XmlNode _rewardNode in _rewardList) {
				
				XmlElement _rewardElement = (XmlElement)_rewardNode;
				
				BoxUnitInfo _boxUnitInfo = new BoxUnitInfo(ExMethod.GetAttributeValue(_rewardElement, "RT"),
				                                           ExMethod.GetAttributeValue(_rewardElement, "Pro"),
				                                           ExMethod.GetAttributeValue(_rewardElement, "Name"));
				
				IDictionary<int, int> _countPropMap = new Dictionary<int, int>();
				
				XmlNodeList _itemList = _rewardNode.SelectNodes("Item");
				foreach(XmlNode _itemNode in _itemList) {
					
					XmlElement _itemElement = (XmlElement)_itemNode;
					
					// int.Parse throws if Count or Pro is not an integer.
					_countPropMap.Add( int.Parse(ExMethod.GetAttributeValue(_itemElement, "Count")),
					                  int.Parse(ExMethod.GetAttributeValue(_itemElement, "Pro")) );
				}

				// 碎片个数对应的概率.
				_boxUnitInfo.SetProMap(_countPropMap);

				// 碎片概率.
				_boxUnitMap.Add(_boxUnitInfo.CType, _boxUnitInfo);
			}

			// 设置碎片概率信息.
			_boxInfo.SetInfoMap(_boxUnitMap);
			
			// 记录Box获得碎片的概率
			ConfigInfoMap.Add(_boxInfo.BType, _boxInfo);
		}
		
		// The text is already parsed into the XmlDocument, so the asset can be released.
		Resources.UnloadAsset(_textData);
	}

	/// <summary>
	/// 随机宝箱内容
	/// </summary>
	/// <param name="_box">_box.</param>
	///
	/// 目前逻辑是: 宝箱 - > 碎片 -> 个数
	///  parameter 1 is BoxType
	///  parameter 2 is 0 - 99
	///  parameter 3 is 0 - 99
	public KeyValuePair<ChipType, int> RndBox(BoxType _bosType, int _pro1, int _pro2)
	{
		// _bosType 的概率概率获得_pro1 碎片, 碎片几率 _pro2
		BoxUnitInfo _unitInfo = ConfigInfoMap[_bosType].RndUnit(_pro1);
		// RndUnit sums unit weights in order and returns the first unit whose running total
		// reaches the roll; with weights 30 and 40, roll 85 exceeds 70 and gives null, so the
		// result is (ChipType.None, 0). A box type absent from the file makes the indexer throw.
		if (_unitInfo != null) {
			return new KeyValuePair<ChipType, int>(_unitInfo.CType, _unitInfo.RndCount(_pro2));
		}
			
		return new KeyValuePair<ChipType, int>(ChipType.None, 0);
	} 
	
	
	/// <summary>
	/// Filled only by loadXmlInfo; RndBox reads it.
	/// </summary>
	public IDictionary<BoxType, BoxInfo> ConfigInfoMap;
}
