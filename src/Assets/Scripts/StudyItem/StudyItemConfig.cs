/*
 * Loads the study item definitions from the XML/StudyItems resource when the object is constructed
 * and keeps them by item type. Each StudyItem element becomes a StudyItemAdvance, and its Buffs
 * child supplies a buff list plus a name and description. The asset is unloaded after parsing.
 */
using System.Xml;
using System.Collections.Generic;

public class StudyItemConfig
{
    private IDictionary<StudyItemType, StudyItemBase> StudyItemConfigInfoMap;

    public StudyItemConfig()
    {
        StudyItemConfigInfoMap = new Dictionary<StudyItemType, StudyItemBase>();
        loadStudyItemConfigInfo();
    }

    private void loadStudyItemConfigInfo()
    {
        UnityEngine.TextAsset xmlAsset = (UnityEngine.TextAsset)UnityEngine.Resources.Load("XML/StudyItems");
        XmlDocument xmldoc = new XmlDocument();
        // With no resolver, external entities and DTDs that the XML refers to are not fetched.
        xmldoc.XmlResolver = null;
        xmldoc.LoadXml(xmlAsset.text);
        XmlNodeList xmlNodeLst = xmldoc.SelectNodes("StudyItems/StudyItem");
        foreach (XmlNode xmlNode in xmlNodeLst)
        {
            XmlElement itemElmt = (XmlElement)xmlNode;
            // The SIType text is turned into the enum by StudyItemBase's string constructor.
            StudyItemBase studyItemInfo = new StudyItemAdvance(itemElmt.GetAttributeValue("SIType", string.Empty),
                itemElmt.GetAttributeValue("SIName", string.Empty),
                itemElmt.GetAttributeValue("SIDesc", string.Empty));
            IList<BuffBase> buffLst = new List<BuffBase>();
            XmlNodeList buffNodeLst = xmlNode.SelectNodes("Buffs/Buff");
            foreach (XmlNode buffNode in buffNodeLst)
            {
                XmlElement buffElmt = (XmlElement)buffNode;
                BuffBase buffitem = new BuffBase(buffElmt.GetAttributeValue("BType", string.Empty),
                    buffElmt.GetAttributeValue("BValue", string.Empty));
                buffLst.Add(buffitem);
            }

            // The Buffs element is read again for its own BName and BDesc attributes.
            XmlNode buffListElmtNode = xmlNode.SelectSingleNode("Buffs");
            XmlElement buffListElmt = (XmlElement)buffListElmtNode;
            studyItemInfo.SetBuffInfo(buffLst, buffListElmt.GetAttributeValue("BName", string.Empty), buffListElmt.GetAttributeValue("BDesc", string.Empty));

            // Dictionary.Add throws ArgumentException if a second element has the same SIType.
            StudyItemConfigInfoMap.Add(studyItemInfo.SIType, studyItemInfo);
        }

        UnityEngine.Resources.UnloadAsset(xmlAsset);
    }

    public StudyItemBase GetStudyItemConfigInfo(StudyItemType _studyItemType)
    {
        return StudyItemConfigInfoMap.GetValueByKey(_studyItemType);
    }
}
