/*
 * Shop entry for levelled items that shows the next upgrade cost, the current and maximum level,
 * and upgrades on request. Invoke_UpgradeItem first applies tutorial gating from the powerups and
 * finish panels. couldUpgradeItem then checks and spends the cost. After that the level is raised,
 * updateInfo refreshes the display, a sound and a short effect play, and the lottery data is
 * upgraded for the lottery item.
 */
using UnityEngine;

using GameLogicNew.ItemLogic;

public class UpgradeItemInShop : ItemInShopBase 
{
    //item's display UI
    public UILabel CurLevel;
    public UILabel MaxLevel;

    /// <summary>
    /// This does not call base.Init, so the cost shown is the upgrade cost from updateInfo rather
    /// than the purchase cost.
    /// </summary>
    public override void Init()
    {
        updateInfo();
        MaxLevel.SetText(ItemClassManager.m_pIns.GetMaxLevel(CurItemType));
    }

    /// <summary>
    /// This runs again after each upgrade so cost and level match the new level. At max level it
    /// switches the entry to its full-level state, and no branch here switches it back.
    /// </summary>
    void updateInfo()
    {
        CurrencyTypeValuePair[] currencyNeed4Next = ItemClassManager.m_pIns.GetCurrencyNeed4Upgrade(CurItemType);
        foreach (CurrencyTypeValuePair itemCurrencyTypePair in currencyNeed4Next)
        {
            int currencyType = (int)itemCurrencyTypePair.CurrencyType;
            if (itemCurrencyTypePair.CurrencyValue <= 0)
            {
                CurrencyIconLst[currencyType].enabled = false;
                CurrencyValueLst[currencyType].SetText(string.Empty);
                continue;
            }
            CurrencyIconLst[currencyType].enabled = true;
            CurrencyValueLst[currencyType].SetText(itemCurrencyTypePair.CurrencyValue);
        }
        ItemName.SetText(ItemClassManager.m_pIns.GetItemName(CurItemType));
        ItemDesc.SetText(ItemClassManager.m_pIns.GetItemDesc(CurItemType));
        CurLevel.SetText(ItemClassManager.m_pIns.GetCurLevel(CurItemType));
        if (ItemClassManager.m_pIns.IsMaxLevel(CurItemType))
        {
            ButtonObj.SetActive(false);
            CurrencyObj.SetActive(false);
            FullLevelObj.SetActive(true);
        }
    }

    private void showUpgradeEff()
    {
        // The effect is parented under the item name label so it moves with it, and it is
        // destroyed after 0.7 seconds.
        GameObject upgradeEff = EffectFactory.m_pInstance.CreateEffect(EFFECT_TYPE.EFFECT_POWERUP);
        upgradeEff.transform.parent = ItemName.gameObject.transform;
        upgradeEff.transform.localPosition = new Vector3(-120f, -24f, 0f);
        Destroy(upgradeEff, 0.7f);
    }

    public virtual bool Invoke_UpgradeItem()
    {
        if (FinishPanelLogic.m_pIns.IsForceRestart)
        {
            return false;
        }

        // During the forced powerup tutorial only two upgrades pass. The plane comes first, which
        // moves the forced click on and clears IsFirst. The magnet comes next, which ends the
        // tutorial and forces a restart. Anything else is refused.
        if (PowerupsPanelLogic.m_pIns.IsForcePowerup)
        {
            if (PowerupsPanelLogic.m_pIns.IsFirst && CurItemType == ItemType.ICPPlane)
            {
                //高清UI分辨率下，座标调正
                TutorialDialogManager.m_pIns.ForceClick(new Vector3(160f, 842f, 0f), "FingerAnim");
                PowerupsPanelLogic.m_pIns.IsFirst = false;

            }
            else if (!PowerupsPanelLogic.m_pIns.IsFirst && CurItemType == ItemType.ICPMagnet)
            {
                TutorialDialogManager.m_pIns.ResetForceClick();
                PowerupsPanelLogic.m_pIns.IsForcePowerup = false;
                FinishPanelLogic.m_pIns.ForceRestart();
            }
            else
            {
                return false;
            }
        }

        // In the magnet case, the tutorial has already ended before this cost check runs.
        if (couldUpgradeItem(CurItemType))
        {
            ItemClassManager.m_pIns.UpgradeItem(CurItemType);
            updateInfo();
            SoundController.m_pIns.PlaySoundByName("LevelUp");
            if (CurItemType == ItemType.ICPLottery)
            {
                LotteryManager.m_pIns.LRunningData.Upgrade();
            }
            showUpgradeEff();
            return true;
        }
        return false;
    }

    /// <summary>
    /// Currency is checked before max level, and the cost is spent only when both checks pass.
    /// </summary>
    private bool couldUpgradeItem(int _itemType)
    {
        CurrencyTypeValuePair[] currencyNeed = ItemClassManager.m_pIns.GetCurrencyNeed4Upgrade(_itemType);
        if (!GameRunningData.m_pIns.CurrencyInfoMap.IsCurrencyEnough(currencyNeed))
        {
            MyDebug.LogError("Currency Not Enough To Upgrade Item: " + ItemType.GetNameByType(_itemType));
            return false;
        }
        if (ItemClassManager.m_pIns.IsMaxLevel(_itemType)) 
        {
            MyDebug.LogError(ItemType.GetNameByType(_itemType) + " has been Max Level!!");
            return false;
        }
        GameRunningData.m_pIns.CurrencyInfoMap.UseCurrency(currencyNeed);
        return true;
    }
} //class
