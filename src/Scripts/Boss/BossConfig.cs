/*
 * Loads boss definitions from an XML resource into a map keyed by boss type, then picks weighted
 * rewards from it. The constructor parses the document in four passes. The base-info pass creates
 * each BossInfo. The property, extra-reward and reward passes then attach data to entries already
 * in the map, so each of them needs a base entry for its boss type. DropReward walks the reward
 * tables using two random values, and Range<T> is a plain read-only min/max pair.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using UnityEngine;

//Boss
public class Range<T>
{
	public Range(T _min, T _max)
	{
		Min = _min;
		Max = _max;
	}

	public T Min { get; private set; }

	public T Max { get; private set; }
}

/// <summary>
/// 1、读取Xml文件，分解Xml文件信息到各个boss实体对象中
/// 2、获取某Boss对象方法
/// </summary>
public class BossConfig
{
	public IDictionary<ConfigBossType, BossInfo> ConfigInfoMap;

	public BossConfig()
	{
		loadXmlInfo();
	}

	/// <summary>
	/// 加载Xml信息
	/// </summary>
	void loadXmlInfo()
	{
		// Resources.Load returns null for a missing asset, which would make txtAsset.text throw.
		TextAsset txtAsset = (TextAsset)Resources.Load("XML/Bosses");

		XmlDocument doc = new XmlDocument();
		doc.LoadXml(txtAsset.text);

		IDictionary<ConfigBossType, BossInfo> infoMap = new Dictionary<ConfigBossType, BossInfo>();

		//BossBaseInfo
		XmlNodeList bossBaseInfoNode = doc.SelectNodes("Bosses/BossBaseInfo/BaseInfo");
		foreach (XmlNode node in bossBaseInfoNode)
		{
			XmlElement element = (XmlElement)node;
			BossInfo bInfo = new BossInfo(element.GetAttributeValue("BT", string.Empty), element.GetAttributeValue("Name", string.Empty), element.GetAttributeValue("Desc", string.Empty),
																			element.GetAttributeValue("SkillType", string.Empty));
			// Add throws ArgumentException on a repeated boss type.
			infoMap.Add(bInfo.CurBossType, bInfo);
		}

		//BossPropertyInfo
		XmlNodeList bossPITNode = doc.SelectNodes("Bosses/BossPropertyInfoes/BossPropertyInfo");
		foreach (XmlNode node in bossPITNode)
		{
			XmlElement element = (XmlElement)node;
			var bossType = element.GetAttributeValue("BT", string.Empty).Convert2EnumType<ConfigBossType>();

			IDictionary<BossPropertyType, BossPropertyInfo> bPIMap = new Dictionary<BossPropertyType, BossPropertyInfo>();

			XmlNodeList bPINode = element.SelectNodes("BossProperty");
			foreach (XmlNode item in bPINode)
			{
				XmlElement ele = (XmlElement)item;
				BossPropertyInfo bPI = new BossPropertyInfo(ele.GetAttributeValue("BossPropertyType", string.Empty), ele.GetAttributeValue("Name", string.Empty),
																							ele.GetAttributeValue("Desc", string.Empty));

				IDictionary<int, float> periodValueMap = new Dictionary<int, float>();
				XmlNodeList propertyNode = ele.SelectNodes("Property");
				foreach (XmlNode propNode in propertyNode)
				{
					XmlElement ele1 = (XmlElement)propNode;
					// Parsing with the invariant culture means decimals need a dot whatever the
					// device locale; a repeated Period makes Add throw.
					periodValueMap.Add(int.Parse(ele1.GetAttributeValue("Period", string.Empty), CultureInfo.InvariantCulture), float.Parse(ele1.GetAttributeValue("VALUE", string.Empty), CultureInfo.InvariantCulture));
				}
				bPI.SetPVMap(periodValueMap);

				bPIMap.Add(bPI.BPType, bPI);
			}

			// The indexer throws KeyNotFoundException when no BaseInfo exists for this type, which
			// is why the base pass runs first.
			infoMap[bossType].SetPropertyMap(bPIMap);
		}

		//BossExReward
		XmlNodeList exRBossNode = doc.SelectNodes("Bosses/BossExRewardConditions/BossExRewardCondition");
		foreach (XmlNode node in exRBossNode)
		{
			XmlElement element = (XmlElement)node;
			var bossType = element.GetAttributeValue("BT", string.Empty).Convert2EnumType<ConfigBossType>();

			ExRewardCondition exRewardCondition = new ExRewardCondition(
				element.GetAttributeValue("Name", string.Empty),
				element.GetAttributeValue("Desc", string.Empty)
				);

			IList<float> conditionLst = new List<float>();
			XmlNodeList conditionNode = element.SelectNodes("Condition");
			foreach (XmlNode condNode in conditionNode)
			{
				XmlElement ele = (XmlElement)condNode;
				// Hurt values are kept in document order.
				conditionLst.Add(float.Parse(ele.GetAttributeValue("Hurt", string.Empty), CultureInfo.InvariantCulture));
			}
			exRewardCondition.SetConditionLst(conditionLst);

			infoMap[bossType].SetExConditionInfo(exRewardCondition);
		}

		//BossReward
		XmlNodeList rewardNode = doc.SelectNodes("Bosses/BossRewardInfoes/BossRewardInfo");
		foreach (XmlNode node in rewardNode)
		{
			XmlElement element = (XmlElement)node;
			var bossType = element.GetAttributeValue("BT", string.Empty).Convert2EnumType<ConfigBossType>();

			IDictionary<RewardType, RewardInfoBase> rewardInfoMap = new Dictionary<RewardType, RewardInfoBase>();
			XmlNodeList bossRewardNode = element.SelectNodes("BossReward");
			foreach (XmlNode item in bossRewardNode)
			{
				XmlElement ele = (XmlElement)item;
				RewardInfoBase rewardInfo = new RewardInfoBase(ele.GetAttributeValue("RewardType", string.Empty), ele.GetAttributeValue("Name", string.Empty),
																											ele.GetAttributeValue("Desc", string.Empty));

				IDictionary<DetailRewardType, RewardDetailInfoBase> drDetailInfoMap = new Dictionary<DetailRewardType, RewardDetailInfoBase>();
				XmlNodeList detailRewardNode = ele.SelectNodes("Reward");
				foreach (XmlNode itt in detailRewardNode)
				{
					XmlElement ett = (XmlElement)itt;
					RewardDetailInfoBase detailRewardInfo = new RewardDetailInfoBase(
						ett.GetAttributeValue("RT", string.Empty),
						ett.GetAttributeValue("Pro", string.Empty),
						ett.GetAttributeValue("Name", string.Empty),
						ett.GetAttributeValue("Desc", string.Empty));

					IDictionary<int, float> itemCountProMap = new Dictionary<int, float>();
					XmlNodeList itemNode = ett.SelectNodes("Item");
					foreach (XmlNode itz in itemNode)
					{
						XmlElement ety = (XmlElement)itz;
						itemCountProMap.Add(int.Parse(ety.GetAttributeValue("Count", string.Empty)), float.Parse(ety.GetAttributeValue("DetailPro",string.Empty), CultureInfo.InvariantCulture));
					}
					detailRewardInfo.SetCPMap(itemCountProMap);

					drDetailInfoMap.Add(detailRewardInfo.DRType, detailRewardInfo);
				}

				rewardInfo.SetMap(drDetailInfoMap);

				rewardInfoMap.Add(rewardInfo.RType, rewardInfo);
			}

			infoMap[bossType].SetRewardMap(rewardInfoMap);
		}

		// The field is assigned only after every pass succeeds, so an exception during parsing
		// leaves ConfigInfoMap null.
		ConfigInfoMap = infoMap;

		Resources.UnloadAsset(txtAsset);
	}

	/// <summary>
	/// Two-stage cumulative pick over the reward tables. The DRPro weights are summed in the map's
	/// enumeration order until the sum exceeds _pro1, and then that entry's CountProMap is summed
	/// the same way against _pro2. Example: details A 0.3 and B 0.7 with _pro1 0.5 gives A 0.3,
	/// then B 1.0, so B is chosen; if B has counts {1:0.6, 2:0.4} and _pro2 is 0.7, the result is
	/// (B, 2). If no count matches, the outer loop goes on to the next entry, which also passes the
	/// first test because curPro only grows.
	/// </summary>
	public KeyValuePair<DetailRewardType,int> DropReward(ConfigBossType _bossType, RewardType _rewardType, float _pro1, float _pro2)
	{
		IDictionary<DetailRewardType, RewardDetailInfoBase> detailMap = ConfigInfoMap[_bossType].RewardMap[_rewardType].DetailMap;
		float curPro = 0f;
		foreach (var item in detailMap)
		{
			curPro += item.Value.DRPro;
			if (_pro1 < curPro)
			{
				float curProTwo = 0f;
				foreach (var dd in item.Value.CountProMap)
				{
					curProTwo += dd.Value;
					if (_pro2 < curProTwo)
					{
						return new KeyValuePair<DetailRewardType, int>(item.Key, dd.Key);
					}
				}
			}
		}

		// Reached when the values exceed every running sum or the tables are empty.
		return new KeyValuePair<DetailRewardType, int>(DetailRewardType.None, 0);
	}
}
