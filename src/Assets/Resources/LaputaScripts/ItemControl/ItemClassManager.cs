/*
 * Keeps item levels and owned counts in memory and in local storage, and puts a static manager in
 * front of them together with the item config. ItemRunning fills its maps by reflection over
 * ItemType fields and writes every upgrade, use or successful gain back through LocalInfoLogic.
 * ItemClassManager sets its static instance and adds both components in Awake; Init must then be
 * called before any lookup, since the maps are null until it runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GameLogicNew.ItemLogic;

public class ItemRunning : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// 某道具的等级
	/// </summary>
	public IDictionary<int, Int> ItemTypeLevelMap;

	/// <summary>
	/// 某道具的数目
	/// </summary>
	public IDictionary<int, Int> ItemTypeCountMap;

	/// <summary>
	/// 最大道具数目
	/// </summary>
	public static readonly int MaxItemCount = 99;

	// Use this for initialization
	public void Init ()
	{
        // Calling Init again replaces both maps and reloads them from local storage.
        ItemTypeLevelMap = new Dictionary<int, Int>();
        ItemTypeCountMap = new Dictionary<int, Int>();

		// 遍历ItemType的字段，读取本地保存的各道具等级和数目
		loadLocalInfo();
        
	}

	private void loadLocalInfo()
	{
        
		System.Type tItemRunningDemo = typeof(GameLogicNew.ItemLogic.ItemType);
        // Each public field of ItemType counts as an item: its name builds the storage key and its
        // value, which must unbox to int, becomes the map key; GetValue ignores the instance for
        // static fields.
        System.Reflection.FieldInfo[] tFieldInfos = tItemRunningDemo.GetFields();

        GameLogicNew.ItemLogic.ItemType tType = new GameLogicNew.ItemLogic.ItemType();

        for (int i = 0; i < tFieldInfos.Length; i++)
        {
            string name = tFieldInfos[i].Name + "Level";	// 属性名+Level
            int type = (int) tFieldInfos[i].GetValue(tType);		// 属性值
            // A field named IPShield reads the key IPShieldLevel, defaulting to level 1.
            int level = LocalInfoLogic.m_pIns.GetInt(name, 1);
            // When two fields share a value, the first one read keeps its entry.
            if (!ItemTypeLevelMap.ContainsKey(type))
            {
                ItemTypeLevelMap.Add(type, level);
            }

            // Only IB and IP names get a count entry, so the indexer reads in UseItem, GetItem and
            // GetItemSurplusNumber throw for other types.
            if (tFieldInfos[i].Name.StartsWith("IB") || tFieldInfos[i].Name.StartsWith("IP"))
            {
                // 商城道具
                name = tFieldInfos[i].Name + "Count";
                int count = LocalInfoLogic.m_pIns.GetInt(name, 0);
                if (!ItemTypeCountMap.ContainsKey(type))
                {
                    ItemTypeCountMap.Add(type, count);
                }
            }
        }        
	}

	/// <summary>
	/// 根据类型升级道具等级
	/// </summary>
	/// <param name="_itemType"></param>
	public void UpgradeItem(int _itemType)
	{
        // No upper bound is checked here; IsMaxLevel compares against the config's level count.
        // The new level is saved under the type name plus Level.
        ItemTypeLevelMap[_itemType] = ItemTypeLevelMap[_itemType] + 1;
        LocalInfoLogic.m_pIns.SetInt(GameLogicNew.ItemLogic.ItemType.GetNameByType(_itemType) + "Level", ItemTypeLevelMap[_itemType]);
	}

	public void UpgradeItem(string _itemTypeName)
	{
        int itemType = GameLogicNew.ItemLogic.ItemType.GetTypeByName(_itemTypeName);
        ItemTypeLevelMap[itemType] = ItemTypeLevelMap[itemType] + 1;
        LocalInfoLogic.m_pIns.SetInt(GameLogicNew.ItemLogic.ItemType.GetNameByType(itemType) + "Level", ItemTypeLevelMap[itemType]);
	}

	public bool UseItem(int _itemType)
	{
        // A count of 1 drops to 0, is saved and returns true; a count of 0 returns false and saves
        // nothing.
        if (ItemTypeCountMap[_itemType] <= 0)
            return false;
        ItemTypeCountMap[_itemType] = ItemTypeCountMap[_itemType] - 1;
        LocalInfoLogic.m_pIns.SetInt(GameLogicNew.ItemLogic.ItemType.GetNameByType(_itemType) + "Count", ItemTypeCountMap[_itemType]);
        return true;
	}

	public bool UseItem(string _itemTypeName)
	{
		int itemType = GameLogicNew.ItemLogic.ItemType.GetTypeByName(_itemTypeName);
		return this.UseItem(itemType);
	}

	public bool GetItem(int _itemType, int _count = 1, bool _forceFlag = false)
	{
		// 檢測是否能獲得新的道具，只在玩家獲得道具的時候檢測。
        // 连续使用championUpgrade，优化道具数量超上限的问题。
        if ((ItemTypeCountMap[_itemType]  + _count) > ItemRunning.MaxItemCount)
        {
            if (_forceFlag)
            {
                ItemTypeCountMap[_itemType] =  ItemRunning.MaxItemCount;
                return true;
            }
            return false;
        }

        ItemTypeCountMap[_itemType]  += _count;
		LocalInfoLogic.m_pIns.SetInt(GameLogicNew.ItemLogic.ItemType.GetNameByType(_itemType) + "Count", ItemTypeCountMap[_itemType]);
        return true;
	}

	public bool GetItem(string _itemTypeName, int _count = 1, bool _forceFlag = false)
	{
		int itemType = GameLogicNew.ItemLogic.ItemType.GetTypeByName(_itemTypeName);
		return this.GetItem(itemType, _count, _forceFlag);
	}

	public int GetItemSurplusNumber(int _itemType)
	{
        // A negative stored count is logged and reported as 0.
        if (ItemTypeCountMap[_itemType] < 0)
        {
            UnityEngine.Debug.LogError("Item Surplus Number Wrong !!!!");
            return 0;
        }
        return ItemTypeCountMap[_itemType];
	}

	public int GetItemSurplusNumber(string _itemTypeName)
	{
		int itemType = GameLogicNew.ItemLogic.ItemType.GetTypeByName(_itemTypeName);
		return this.GetItemSurplusNumber(itemType);
	}
}

/// <summary>
/// 道具管理器：持有道具运行数据(ItemRunning)与道具配置(ItemConfig)
/// </summary>
public class ItemClassManager : UnityEngine.MonoBehaviour
{
	public static ItemClassManager m_pIns = null;

	public ItemRunning ItemRunningObj { get; private set; }

	public ItemConfig ItemConfigObj { get; private set; }

	void Awake()
	{
		// Both components live on this object, and m_pIns points at the last manager that woke.
		m_pIns = this;
		ItemRunningObj = gameObject.AddComponent<ItemRunning>();
		ItemConfigObj = gameObject.AddComponent<ItemConfig>();
	}

	public void Init()
	{
		// Config is set up before running data.
		ItemConfigObj.Init();
		ItemRunningObj.Init();
	}

	public bool GetItem(int _itemType, int _count = 1, bool _forceFlag = false)
	{
		return ItemRunningObj.GetItem(_itemType, _count, _forceFlag);
	}

	public bool UseItem(int _itemType)
	{
		return ItemRunningObj.UseItem(_itemType);
	}

	public int GetItemSurplusNumber(int _itemType)
	{
		return ItemRunningObj.GetItemSurplusNumber(_itemType);
	}

	public void UpgradeItem(int _itemType)
	{
		ItemRunningObj.UpgradeItem(_itemType);
	}

	public int GetCurLevel(int _itemType)
	{
		return ItemRunningObj.ItemTypeLevelMap[_itemType];
	}

	public int GetMaxLevel(int _itemType)
	{
		// The maximum level is the number of entries configured for the type.
		return ItemConfigObj.ItemConfigMap[_itemType].Count;
	}

	public bool IsMaxLevel(int _itemType)
	{
		return GetCurLevel(_itemType) >= GetMaxLevel(_itemType);
	}

	/// <summary>
	/// 道具当前等级的配置
	/// </summary>
	ItemInfoAdvance getCurItemInfo(int _itemType)
	{
		// Entries are indexed by the current level and must be ItemInfoAdvance, or the cast
		// throws.
		return (ItemInfoAdvance)ItemConfigObj.ItemConfigMap[_itemType][GetCurLevel(_itemType)];
	}

	public float GetItemEffectValue(int _itemType)
	{
		return getCurItemInfo(_itemType).EffectValue;
	}

	/// <summary>
	/// 升到下一级所需货币
	/// </summary>
	public CurrencyTypeValuePair[] GetCurrencyNeed4Upgrade(int _itemType)
	{
		return getCurItemInfo(_itemType).UpgradeCurrency;
	}

	/// <summary>
	/// 购买_itemNum个道具所需货币
	/// </summary>
	public CurrencyTypeValuePair[] GetCurrencyNeed4Purchase(int _itemType, int _itemNum = 1)
	{
		// Takes the single-item price at the current level and lets CurrencyTypeValuePair scale it
		// by _itemNum.
		return CurrencyTypeValuePair.GetCurrencyNeed4Purchase(getCurItemInfo(_itemType).PurchasePrice, _itemNum);
	}

	public string GetItemName(int _itemType)
	{
		return ItemConfigObj.ItemWordConfigMap[_itemType].Name;
	}

	public string GetItemDesc(int _itemType)
	{
		return ItemConfigObj.ItemWordConfigMap[_itemType].Desc;
	}
}
