/*
 * Shows one item type's shop entry, with price icons, amounts, name and description, and gives
 * subclasses a purchase check. Set CurItemType before Init, since every lookup uses it. The check
 * reads and spends the shared currency map.
 */
using UnityEngine;
using System.Collections.Generic;

using GameLogicNew.ItemLogic;

public abstract class ItemInShopBase : MonoBehaviour
{
    //item info
    public int            CurItemType;
    public CurrencyTypeValuePair[] CurrencyNeed;

    //item's display UI
    public List<UISprite> CurrencyIconLst;
    public List<UILabel>  CurrencyValueLst;
    public UILabel        ItemName;
    public UILabel        ItemDesc;
    public GameObject     ButtonObj;
    public GameObject     CurrencyObj;
    public GameObject     FullLevelObj;

    public virtual void Init()
    {
        CurrencyNeed = ItemClassManager.m_pIns.GetCurrencyNeed4Purchase(CurItemType);
        foreach (CurrencyTypeValuePair itemCurrencyTypePair in CurrencyNeed)
        {
            int currencyType = (int)itemCurrencyTypePair.CurrencyType;
            // A cost of zero or less hides that currency's icon and blanks its label. Both lists
            // are indexed by the currency type's integer value, so each needs an entry for every
            // returned type.
            if (itemCurrencyTypePair.CurrencyValue <= 0)
            {
                CurrencyIconLst[currencyType].enabled = false;
                CurrencyValueLst[currencyType].SetText(string.Empty);
                continue;
            }
            CurrencyIconLst[currencyType].enabled = true;
            CurrencyValueLst[currencyType].SetText("X" + itemCurrencyTypePair.CurrencyValue);
        }
        ItemName.SetText(ItemClassManager.m_pIns.GetItemName(CurItemType));
        ItemDesc.SetText(ItemClassManager.m_pIns.GetItemDesc(CurItemType));
    }

    protected virtual bool couldBuyIPItem(int _itemType, int _itemNum = 1)
    {
        CurrencyTypeValuePair[] currencyNeed = ItemClassManager.m_pIns.GetCurrencyNeed4Purchase(_itemType, _itemNum);
        if (!GameRunningData.m_pIns.CurrencyInfoMap.IsCurrencyEnough(currencyNeed))
        {
            return false;
        }
        // Held plus requested must not exceed the cap: 8 held plus 3 against a cap of 10 gives 11,
        // so false.
        if (ItemClassManager.m_pIns.GetItemSurplusNumber(_itemType) + _itemNum > ItemRunning.MaxItemCount)
        {
            return false;
        }
        // Currency is spent only after both checks pass, so true means already paid.
        GameRunningData.m_pIns.CurrencyInfoMap.UseCurrency(currencyNeed);
        return true;
    }
}
