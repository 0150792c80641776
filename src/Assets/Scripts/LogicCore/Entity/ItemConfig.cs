/*
 * Loads item definitions from the "XML/Items" text resource into two tables keyed by item type:
 * per-level stats and display text. Init must run before either map is read; it replaces both maps
 * and fills them in one pass over every Items/Item node.
 */
using GameLogicNew.ItemLogic;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using UnityEngine;

public class ItemConfig : MonoBehaviour
    {
        public IDictionary<int, IDictionary<int, ItemInfoBase>> ItemConfigMap;
        public IDictionary<int, ItemWord> ItemWordConfigMap;

        public void Init()
        {
            ItemConfigMap = new Dictionary<int, IDictionary<int, ItemInfoBase>>();
            ItemWordConfigMap = new Dictionary<int, ItemWord>();

            loadXmlInfo();
        }

        private void loadXmlInfo()
        {
            // Resources.Load returns null when no asset exists at that path, so ta.text would then
            // throw.
            TextAsset ta = (TextAsset)Resources.Load("XML/Items");
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(ta.text);
            XmlNodeList itemList = xmlDoc.SelectNodes("Items/Item");
            foreach (XmlNode itemNode in itemList)
            {
                // Each item gets its own inner map, keyed by the LV of its IU children.
                IDictionary<int, ItemInfoBase> levelItems = new Dictionary<int, ItemInfoBase>();
                XmlNodeList itemUpStepList = itemNode.SelectNodes("IU");
                foreach (XmlNode itemUpStepNode in itemUpStepList)
                {
                    XmlElement itemCfgElement = (XmlElement)itemUpStepNode;
                    // A missing LV or EV parses an empty string and throws FormatException. CD
                    // falls back to 0, and PP and SP fall back to fixed price strings.
                    // InvariantCulture keeps '.' as the decimal separator on any device locale.
                    ItemInfoBase itemInfo = new ItemInfoAdvance(
                        int.Parse(itemCfgElement.GetAttributeValue("LV", string.Empty)), //level
                        ExMethod.Conver2CurrencyTypeValuePairArr(itemCfgElement.GetAttributeValue("UC", string.Empty)),//uplevel cost
                        float.Parse(itemCfgElement.GetAttributeValue("EV", string.Empty), CultureInfo.InvariantCulture),//effert value
                        float.Parse(itemCfgElement.GetAttributeValue("CD", "0"), CultureInfo.InvariantCulture),//cd
                        ExMethod.Conver2CurrencyTypeValuePairArr(itemCfgElement.GetAttributeValue("PP", "GOLD:1000;GEM:20;")),
                        ExMethod.Conver2CurrencyTypeValuePairArr(itemCfgElement.GetAttributeValue("SP", "GOLD:1000;GEM:20;")));
                    // Two IU nodes with the same level in one item make Add throw
                    // ArgumentException.
                    levelItems.Add(itemInfo.Level, itemInfo);
                }

                XmlElement itemElement = (XmlElement)itemNode;
                string itemTypeString = itemElement.GetAttributeValue("IT", string.Empty);
                int itemType = ItemType.GetTypeByName(itemTypeString);
                // A second Item node resolving to the same type throws here, so type names must be
                // unique.
                this.ItemConfigMap.Add(itemType, levelItems);

                ItemWord word = new ItemWord(itemType, itemElement.GetAttributeValue("Name", string.Empty), itemElement.GetAttributeValue("Desc", string.Empty));
                this.ItemWordConfigMap.Add(itemType, word);
            }
            // Reached only if parsing completes; an exception above skips the unload.
            Resources.UnloadAsset(ta);
        }
    }
