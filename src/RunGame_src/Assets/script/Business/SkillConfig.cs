/*
 * Builds the skill table from the Resources text asset "XML/Skills". Each Skills/SkillUnit element
 * supplies SkillType, Name and Desc attributes. Its child Skill elements supply LV to EV pairs
 * that become that unit's level map. The finished SkillMap is what SkillBase.Init reads.
 */
using System.Collections;
using System.Collections.Generic;
using LitJson;
using System.Xml;
using System.Globalization;
using UnityEngine;

/// <summary>
/// 存储技能数值的类
/// </summary>
public class SkillConfig
{   
    /// <summary>
    /// Filled once per SkillConfig construction and keyed by each unit's CurSkillType.
    /// </summary>
    public IDictionary<SkillType, SkillUnit> SkillMap;

    public SkillConfig()
    {
        loadXmlInfo();
    }


    void loadXmlInfo()
    {
        SkillMap = new Dictionary<SkillType, SkillUnit>();
        TextAsset xmlFile = (TextAsset)Resources.Load("XML/Skills");
        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.LoadXml(xmlFile.text);
        XmlNodeList xmlNodeList = xmlDoc.SelectNodes("Skills/SkillUnit");

        foreach (XmlNode node in xmlNodeList)
        {
            XmlElement xe = (XmlElement)node;
            SkillUnit skillUnit = new SkillUnit(xe.GetAttributeValue("SkillType"), xe.GetAttributeValue("Name"), 
                xe.GetAttributeValue("Desc"));
            IDictionary<int, float> tmpLevelEV = new Dictionary<int, float>();
            XmlNodeList xmlNodeList2 = xe.SelectNodes("Skill");
            foreach (XmlNode node2 in xmlNodeList2)
            {
                XmlElement xe2 = (XmlElement)node2;
                // Invariant culture keeps "1.5" parsing the same on any device locale. A repeated
                // LV within one unit makes Dictionary.Add throw.
                tmpLevelEV.Add(int.Parse(xe2.GetAttributeValue("LV"), CultureInfo.InvariantCulture), float.Parse(xe2.GetAttributeValue("EV"), CultureInfo.InvariantCulture));
            }
            skillUnit.SetLevelEVMap(tmpLevelEV);
            // Two SkillUnit elements with the same SkillType make Add throw ArgumentException.
            SkillMap.Add(skillUnit.CurSkillType, skillUnit);
        }

        // The text asset is released once parsing is done; all data now lives in SkillMap.
        Resources.UnloadAsset(xmlFile);
    }
}
