/*
 * Tracks item counts in two maps. A persistent map holds one ItemCollection per StudyItemType
 * name. A running map totals the pickups of the current run through CollectItem.
 * SumbitAndSave2Local folds the running totals into the persistent collections, and the unlock
 * checks and UseItem work on the persistent side only. The summaries say items reaching the
 * persistent side are saved locally; GetItem on an existing collection is always called with true
 * for that.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LitJson;
using UnityEngine;


public class ItemCollectionManager
{
    /// <summary>
    /// Owned collections keyed by item type; init adds an entry for each name of StudyItemType.
    /// </summary>
    public IDictionary<StudyItemType, ItemCollection> PersistantCollectionMap { get; private set; }

    /// <summary>
    /// Per-run counters. A key appears only after the first CollectItem call for that type.
    /// </summary>
    public IDictionary<StudyItemType, Int> RunningCollectionMap { get; private set; }

    public ItemCollectionManager()
    {
        init();
    }

    private void init()
    {
        // Both maps are rebuilt here, so a new manager starts with empty run counts.
        PersistantCollectionMap = new Dictionary<StudyItemType, ItemCollection>();
        RunningCollectionMap = new Dictionary<StudyItemType, Int>();

        //初始化所有类型
        string[] itemTypeArr = Enum.GetNames(typeof(StudyItemType));
        // Each enum name is converted back with Convert2EnumType and gets its own empty
        // ItemCollection.
        foreach (string itemType in itemTypeArr)
        {
            StudyItemType siType = itemType.Convert2EnumType<StudyItemType>();
            PersistantCollectionMap.Add(siType, new ItemCollection(siType));
        }
    }

    /// <summary>
    /// 接收某种类型的道具
    /// </summary>
    /// <param name="_itemType"></param>
    /// <param name="_count"></param>
    public void CollectItem(StudyItemType _itemType, int _count)
    {
        // Repeated pickups accumulate: collecting 3 and then 2 of one type leaves 5.
        if (RunningCollectionMap.ContainsKey(_itemType))
        {
            RunningCollectionMap[_itemType] += _count;
        }
        else
        {
            RunningCollectionMap.Add(_itemType, _count);
        }
    }

    /// <summary>
    /// 提交本局获得的道具并且存储到本地
    /// </summary>
    public void SumbitAndSave2Local()
    {
        // The running map is only read here, so each run total is added to the persistent count.
        foreach (KeyValuePair<StudyItemType, Int> kvp in RunningCollectionMap)
        {
            if (PersistantCollectionMap.ContainsKey(kvp.Key))
            {
                // An existing collection receives the run total through GetItem with true as its
                // second argument.
                PersistantCollectionMap[kvp.Key].GetItem(kvp.Value, true);
            }
            else
            {
                // A type with no collection yet gets a new one seeded with the run total.
                PersistantCollectionMap.Add(kvp.Key, new ItemCollection(kvp.Key, kvp.Value));
            }
        }
    }

    /// <summary>
    /// Unpacks a (type, count) pair into the overload below.
    /// </summary>
    public bool CanUnLockHeroByChips(KeyValuePair<StudyItemType, int> _condition)
    {
        return CanUnLockHeroByChips(_condition.Key, _condition.Value);
    }

    /// <summary>
    /// 是否可以开启新英雄?
    /// </summary>
    /// <param name="_type"></param>
    /// <param name="_count"></param>
    /// <returns></returns>
    public bool CanUnLockHeroByChips(StudyItemType _type, int _count)
    {
        // True only if the type exists and its count is at least _count, so holding 5 against a
        // need of 5 passes.
        return PersistantCollectionMap.ContainsKey(_type) && !(PersistantCollectionMap[_type].ItemCount < _count);
    }

    /// <summary>
    /// 使用道具
    /// </summary>
    /// <param name="_type"></param>
    /// <param name="_count"></param>
    public void UseItem(StudyItemType _type, int _count)
    {
        // The indexer throws KeyNotFoundException if the type has no collection.
        PersistantCollectionMap[_type].UseItem(_count);
    }

    /// <summary>
    /// 使用道具
    /// </summary>
    /// <param name="_chipInfo"></param>
    public void UseItem(UnlockChipInfo _chipInfo)
    {
        UseItem(_chipInfo.CType, _chipInfo.CCount);
    }

    /// <summary>
    /// 获得某种类型的道具并且自动保存到本地
    /// </summary>
    /// <param name="_type"></param>
    /// <param name="_count"></param>
    public void GetItem(StudyItemType _type, int _count)
    {
        // Same add-or-create step as SumbitAndSave2Local, but for a single direct grant.
        if (PersistantCollectionMap.ContainsKey(_type))
        {
            PersistantCollectionMap[_type].GetItem(_count, true);
        }
        else
        {
            PersistantCollectionMap.Add(_type, new ItemCollection(_type, _count));
        }
    }

    /// <summary>
    /// 碎片达到阈值?
    /// </summary>
    /// <param name="_itemType"></param>
    /// <param name="_condition"></param>
    /// <returns></returns>
    public bool IsEnough(StudyItemType _itemType, int _condition)
    {
        // A missing type counts as not enough. Otherwise this is the same >= test as
        // CanUnLockHeroByChips.
        if (PersistantCollectionMap.ContainsKey(_itemType))
        {
            return PersistantCollectionMap[_itemType].ItemCount >= _condition;
        }
        return false;
    }

    public bool IsEnough(UnlockChipInfo _chipInfo)
    {
        return IsEnough(_chipInfo.CType, _chipInfo.CCount);
    }
}
