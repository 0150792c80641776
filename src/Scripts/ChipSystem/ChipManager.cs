/*
 * Init loads the chip configuration from the XML/Chips resource. Each Chips/RoleChip element
 * becomes an entry mapping a hero type (HT) to the chip kind and count needed (CT, CC) and the
 * per-chip prices (UC). GetHeroTypeByChipType then searches that map the other way, from chip kind
 * to roles, and returns an empty list when no role uses the chip.
 */
using System.Collections.Generic;
using System.Xml;
using UnityEngine;
using GameLogicNew.RoleLogicNew;

/// <summary>
/// 角色碎片管理
/// </summary>
public class ChipManager : MonoBehaviour
{
	public static ChipManager m_pIns = null;

	public ChipConfig ConfigInfo { get; protected set; }

	void Awake()
	{
		m_pIns = this;
	}

	public void Init()
	{
		ConfigInfo = new ChipConfig();
	}
}

/// <summary>
/// 角色碎片配置: 角色解锁所需的碎片和每个碎片的价格
/// </summary>
public class ChipConfig
{
	public IDictionary<int, RoleChipInfo> ConfigInfoMap;

	public ChipConfig()
	{
		TextAsset _textData = (TextAsset)Resources.Load("XML/Chips");
		XmlDocument _xmlDoc = new XmlDocument();
		_xmlDoc.XmlResolver = null;
		_xmlDoc.LoadXml(_textData.text);

		ConfigInfoMap = new Dictionary<int, RoleChipInfo>();
		foreach (XmlNode _node in _xmlDoc.SelectNodes("Chips/RoleChip"))
		{
			XmlElement _element = (XmlElement)_node;
			UnlockChipInfo _chipNeedInfo = new UnlockChipInfo(_element.GetAttributeValue("CT").Convert2EnumType<StudyItemType>(), int.Parse(_element.GetAttributeValue("CC")));
			// Dictionary.Add throws on a repeated key, so each hero type may appear only once in
			// the XML.
			ConfigInfoMap.Add(HeroType.GetTypeByName(_element.GetAttributeValue("HT")), new RoleChipInfo(_chipNeedInfo, _element.GetAttributeValue("UC").Conver2CurrencyTypeValuePairArr()));
		}

		// The text has already been parsed into the document, so the asset can be unloaded.
		Resources.UnloadAsset(_textData);
	}

	/// <summary>
	/// 用该碎片解锁的角色
	/// </summary>
	public List<int> GetHeroTypeByChipType(StudyItemType _chipType)
	{
		List<int> _heroTypeLst = new List<int>();
		foreach (KeyValuePair<int, RoleChipInfo> _pair in ConfigInfoMap)
		{
			if (_pair.Value.ChipNeedInfo.CType == _chipType)
			{
				_heroTypeLst.Add(_pair.Key);
			}
		}
		return _heroTypeLst;
	}
}
