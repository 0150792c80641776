/*
 * Builds the property rows for a hero inside a UIGrid. It keeps one PropertyViewItem per property
 * type in ItemMap and reuses it across calls. ShowProInfo hides every row, then shows one row per
 * key of the hero's property map, creating a row if needed, and asks the grid to lay them out
 * again.
 */
using UnityEngine;
using System.Collections.Generic;
using GameLogicNew.RoleLogicNew;

public class PropertyViewManager : MonoBehaviour
{
    public static PropertyViewManager m_pIns = null;
    private void Awake()
    {
        m_pIns = this;
    }

    public UIGrid UIGridObj;
    private GameObject father;
    public PropertyViewItem ProViewItem;
    public Dictionary<int, PropertyViewItem> ItemMap = new Dictionary<int, PropertyViewItem>();
    void Start()
    {
        // father is only set here, so ShowProInfo must run after Start.
        father = UIGridObj.gameObject;
    }

    public void ShowProInfo(int _heroType)
    {
        HeroConfigInfo configInfo = GameRunningData.m_pIns.LoadedHeroInfoMap[_heroType].RoleConfigInfoObj;
        RoleRunningInfoBase runningInfo = GameRunningData.m_pIns.LoadedHeroInfoMap[_heroType].RoleRunningInfoObj;
        IDictionary<int, float> showMap = RolePropertyManager.m_pIns.GetHeroPropertyLevelMap(_heroType);
        foreach (KeyValuePair<int, PropertyViewItem> item in ItemMap)
        {
            item.Value.gameObject.SetActive(false);
        }
        // Only the keys of showMap are used to pick rows; its float values are not read.
        foreach (KeyValuePair<int, float> kvp in showMap)
        {
            if (!ItemMap.ContainsKey(kvp.Key))
            {
                GameObject childGameObject = NGUITools.AddChild(father, ProViewItem.gameObject);
                PropertyViewItem childComponent = childGameObject.GetComponent<PropertyViewItem>();
                childComponent.Init(configInfo, runningInfo, kvp.Key);
                ItemMap.Add(kvp.Key, childComponent);
            }
            else
            {
                ItemMap[kvp.Key].Init(configInfo, runningInfo, kvp.Key);
                ItemMap[kvp.Key].gameObject.SetActive(true);
                ItemMap[kvp.Key].transform.parent = UIGridObj.transform;
            }
        }
        // repositionNow asks the NGUI grid to lay out its children again, so rows shown or added
        // in this call get arranged.
        UIGridObj.repositionNow = true;
    }
}
