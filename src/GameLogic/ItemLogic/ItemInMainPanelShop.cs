/*
 * Main-panel shop entry that buys and uses pre-run items and tracks the used item's effect through
 * a ProgressCntrol. A successful Invoke_UseBeginItem creates that tracker. CallUpdate,
 * AddCondition and IsFinish then act on it, and ResetEffectProgress finishes and drops it.
 */
using UnityEngine;

using GameLogicNew.ItemLogic;

public class ItemInMainPanelShop : ItemInShopBase 
{
    /// <summary>
    /// Effect tracker for the last used item, or null when no effect is active.
    /// </summary>
    private ProgressCntrol pc;

    #region ItemInShopBase Members

    public override void Init()
    {
        base.Init();
    }

    /// <summary>
    /// The remaining count is returned whether or not the purchase went through.
    /// </summary>
    public virtual int Invoke_BuyBeginItem()
    {
        if (couldBuyIPItem(CurItemType))
        {
            if (!ItemClassManager.m_pIns.GetItem(CurItemType, 1, false))
            {
                MyDebug.LogError("Item count has been Max!!");
            }
        }
        int surplusNumber = ItemClassManager.m_pIns.GetItemSurplusNumber(CurItemType);
        return surplusNumber;
    }

    protected override bool couldBuyIPItem(int _itemType, int _itemNum = 1)
    {
        // The sound plays only when the cost was actually paid.
        bool couldBuyIPItem = base.couldBuyIPItem(_itemType, _itemNum);
        if (couldBuyIPItem)
        {
            SoundController.m_pIns.PlaySoundByName("GetProp");
        }
        return couldBuyIPItem;
    }

    public virtual int Invoke_UseBeginItem()
    {
        int surplusNumber = -1;
        // While an earlier effect is still running, the item is not used and the current count is
        // returned unchanged.
        if (pc != null && !pc.IsFinish())
        {
            surplusNumber = ItemClassManager.m_pIns.GetItemSurplusNumber(CurItemType);
            return surplusNumber;
        }
        ResetEffectProgress();
        // If the use fails, surplusNumber stays -1 and that value is returned.
        if (RoleRunLogic.m_pIns.UseItem(CurItemType))
        {
            string itemTypeName;
            switch (CurItemType)
            {
                case 1000:
                    itemTypeName = "IPDash";
                    break;
                case 1001:
                    itemTypeName = "IPHealHP";
                    break;
                case 1002:
                    itemTypeName = "IPShield";
                    break;
                default:
                    itemTypeName = string.Empty;
                    break;
            }
            CollectInfoManager.instance.FinishUseItem(itemTypeName);
            surplusNumber = ItemClassManager.m_pIns.GetItemSurplusNumber(CurItemType);
            int itemLevel = ItemClassManager.m_pIns.ItemRunningObj.ItemTypeLevelMap[CurItemType];
            // The config entry for the item's current level must be an ItemInfoAdvance. Its
            // EffectValue seeds the new tracker.
            ItemInfoAdvance itemInfo = (ItemInfoAdvance)ItemClassManager.m_pIns.ItemConfigObj.ItemConfigMap[CurItemType][itemLevel];
            pc = new ProgressCntrol(CurItemType, itemInfo.EffectValue);
        }
        return surplusNumber;
    }

    public void ResetEffectProgress()
    {
        if (pc != null)
        {
            pc.Finish();
            pc = null;
        }      
    }

    public void CallUpdate()
    {
        if (pc != null)
        {
            pc.Update(0);
        }
    }

    /*
    For Taking Dash Effect
    */
    public virtual void AddCondition(float _deltaCondition)
    {
        // Callers must make sure an effect is active, because pc is null otherwise.
        pc.AddCondition(_deltaCondition);
    }

    public virtual bool IsFinish()
    {
        return pc.IsEnd();
    } 

    #endregion
}
