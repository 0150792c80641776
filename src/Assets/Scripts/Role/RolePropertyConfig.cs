/*
 * Loads hero configuration from the XML/Heros text resource in three passes. HeroBaseInfos makes
 * one HeroConfigInfo per hero, keyed by hero type. HeroAdvanceInfos builds a per-level property
 * table and attaches it to every hero listed in its HT attribute. UpgradeCurrencyNeeds builds a
 * level-to-cost table and stores it in HeroUpgradeCurrencyNeedMap for each listed hero. The base
 * pass must come first, since the second pass indexes heroes it created.
 */
using System.Collections.Generic;
using GameLogicNew.RoleLogicNew;
using UnityEngine;
using System;

using System.Xml;

public class RolePropertyConfig:MonoBehaviour
{
    /// <summary>
    /// Hero type to its config; each Init replaces the whole map.
    /// </summary>
    public IDictionary<int, HeroConfigInfo> HeroConfigMap;
    /// <summary>
    /// Hero type to a map of level to the currencies needed at that level; filled as a side effect
    /// of loadXmlInfo.
    /// </summary>
    public IDictionary<int, IDictionary<int, CurrencyTypeValuePair[]>> HeroUpgradeCurrencyNeedMap;
    public void Init()
    {
        HeroConfigMap = new Dictionary<int, HeroConfigInfo>();
        HeroConfigMap = loadXmlInfo();
    }

    IDictionary<int, HeroConfigInfo> loadXmlInfo()
    {
        TextAsset text = Resources.Load("XML/Heros") as TextAsset;
        XmlDocument doc = new XmlDocument();
        doc.LoadXml(text.text);
        //获取BaseInfo

        IDictionary<int, HeroConfigInfo> _heroConfigInfoMap = new Dictionary<int, HeroConfigInfo>();

        XmlNodeList _heroNodeList = doc.SelectNodes("Heros/HeroBaseInfos/HeroBaseInfo");
        foreach (XmlNode node in _heroNodeList)
        {
            XmlElement ele = node as XmlElement;
            HeroConfigInfo _config = new HeroConfigInfo(ele.GetAttributeValue("HT", string.Empty),
                                                        ele.GetAttributeValue("RoleID", string.Empty),
                                                        ele.GetAttributeValue("Name", string.Empty),
                                                        ele.GetAttributeValue("UC", string.Empty),
                                                        ele.GetAttributeValue("SkillType", string.Empty),
                                                        ele.GetAttributeValue("FullLevelReward", string.Empty));
            
            // Add throws if two base entries resolve to the same hero type.
            _heroConfigInfoMap.Add(_config.RoleType, _config);
        }
        XmlNodeList _heroAdvanceNodeList = doc.SelectNodes("Heros/HeroAdvanceInfos/HeroAdvanceInfo");
        foreach (XmlNode node in _heroAdvanceNodeList)
        {
            XmlElement ele = node as XmlElement;
            IDictionary<int, AdvanceProperty> _specificHeroPropertyInfo = new Dictionary<int, AdvanceProperty>();
            // Each RoleProperty becomes one AdvanceProperty whose Property children are its
            // levels, keyed by LV; a repeated LV within one RoleProperty throws.
            XmlNodeList _specificHeroIDList = node.SelectNodes("RoleProperties/RoleProperty");
            foreach (XmlNode pptNode in _specificHeroIDList)
            {
                XmlElement pptEle = pptNode as XmlElement;
                IDictionary<int, PropertyConfigInfo> keyValueDic = new Dictionary<int, PropertyConfigInfo>();
                XmlNodeList pptConfigNodeList = pptNode.SelectNodes("Property");
                foreach (XmlNode pptConfigNode in pptConfigNodeList)
                {
                    XmlElement pptConfigEle = pptConfigNode as XmlElement;
                    // Each level entry takes its property type from the enclosing RoleProperty
                    // element, not from its own attributes.
                    PropertyConfigInfo curPro = new PropertyConfigInfo(pptEle.GetAttributeValue("RolePropertyType", string.Empty));
                    curPro.CompletePropertyConfigInfo(pptConfigEle.GetAttributeValue("LV", string.Empty), pptConfigEle.GetAttributeValue("UC", string.Empty), pptConfigEle.GetAttributeValue("VALUE", string.Empty));
                    keyValueDic.Add(curPro.Level, curPro);
                }
                AdvanceProperty _pro = new AdvanceProperty(pptEle.GetAttributeValue("RolePropertyType", string.Empty), pptEle.GetAttributeValue("Name", string.Empty), pptEle.GetAttributeValue("Desc", string.Empty));
                _pro.CompleteProperty(keyValueDic);
                _specificHeroPropertyInfo.Add(_pro.PropertyType, _pro);
                
            }
            // HT lists heroes separated by '|', e.g. "BHSon|BHFather|" gives two names plus an
            // empty tail that is skipped. Both heroes receive the same dictionary instance, so a
            // change to one hero's table shows in the other's. A name not in HeroType, or a hero
            // without a base entry, throws.
            string[] _heroNames = ele.GetAttributeValue("HT", string.Empty).Split(new[]{'|'});
            foreach (var _heroName in _heroNames)
            {
                if (_heroName.Equals(string.Empty))
                    continue;
                _heroConfigInfoMap[HeroType.GetTypeByName(_heroName)].CompleteHeroInfo(_specificHeroPropertyInfo);
            }
        }

        HeroUpgradeCurrencyNeedMap = new Dictionary<int, IDictionary<int, CurrencyTypeValuePair[]>>();
        XmlNodeList needList = doc.SelectNodes("Heros/UpgradeCurrencyNeeds/UpgradeCurrencyNeed");
        foreach (XmlNode node in needList)
        {
            XmlElement curElement = node as XmlElement;
            IDictionary<int, CurrencyTypeValuePair[]> SpecificHeroUpgradeNeedDic = new Dictionary<int, CurrencyTypeValuePair[]>();
            XmlNodeList SpecificHeroUpgradeNeedNodeList = node.SelectNodes("CurrencyNeed/Property");
            //获取某英雄具体等级需要的升级货币
            foreach (XmlNode curNode in SpecificHeroUpgradeNeedNodeList)
            {
                XmlElement curEle = curNode as XmlElement;
                SpecificHeroUpgradeNeedDic.Add(int.Parse(curEle.GetAttributeValue("LV", string.Empty)), curEle.GetAttributeValue("UC", string.Empty).Conver2CurrencyTypeValuePairArr());
            }
            //一个元素，节点，里面记录了多个英雄的信息，这个节点就是哪些英雄的元祖，其余的就是等级对应的升级货币需要
            string[] _heroNames = curElement.GetAttributeValue("HT", string.Empty).Split(new[]{'|'});
            foreach (var _heroName in _heroNames)
            {
                if (_heroName.Equals(string.Empty))
                    continue;
                // Add throws if a hero appears in two UpgradeCurrencyNeed groups; heroes within
                // one group share the same level-to-cost dictionary.
                HeroUpgradeCurrencyNeedMap.Add(HeroType.GetTypeByName(_heroName), SpecificHeroUpgradeNeedDic);
            }
        }
        // Released once parsed; only the returned map and HeroUpgradeCurrencyNeedMap are kept.
        Resources.UnloadAsset(text);

        return _heroConfigInfoMap;
    }
}
