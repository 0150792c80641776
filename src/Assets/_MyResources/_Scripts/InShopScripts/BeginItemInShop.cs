/*
 * Shop entry for items bought before a run: it shows how many remain and buys one unit, with
 * payment handled by the base class.
 */
using UnityEngine;

using GameLogicNew.ItemLogic;

public class BeginItemInShop : ItemInShopBase 
{
    public UILabel SurplusNumber;

    public override void Init() 
    {
        base.Init();
        SurplusNumber.SetText(ItemClassManager.m_pIns.GetItemSurplusNumber(CurItemType));
    }

    public virtual void Invoke_BuyBeginItem()
    {
        if (couldBuyIPItem(CurItemType))
        {
            // Currency is already spent by this point, so a false result only logs the error.
            if (!ItemClassManager.m_pIns.GetItem(CurItemType, 1, false))
            {
                MyDebug.LogError("Item count has been Max!!");
            }
        }
    }

} // class
