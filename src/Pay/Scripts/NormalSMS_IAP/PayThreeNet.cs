/*
 * SMS channel with a fixed catalog of 16 items whose ids equal their index as a string. Each call
 * into the native Content object is skipped when Content is null, and the query methods then
 * return fixed fallbacks. InitPlugin also reads the carrier type from the native side into
 * PGIAPManager.MobileType, and for type 3 it reprices item 2.
 */
using UnityEngine;
using System.Collections.Generic;

public class PayThreeNet : PaySMSBase
{
    public PayThreeNet()
        : base() { }

    /// <summary>
    /// Because id equals index, an id lookup in PurchaseSuccess and an index lookup with GetProduct
    /// find the same item; for example, "13" is item 13.
    /// </summary>
    public override void InitData()
    {
        channelName = "PC_ThreeNet";
        itemList = new List<PayItem>();
        itemList.Add(new PayItem(0, "0", "测试购买", 0, new int[]{ }));
        itemList.Add(new PayItem(1, "1", "免费礼包", 0, new int[]{ }));
        itemList.Add(new PayItem(2, "2", "0.1元大礼包", 0.1f, new int[]{ }));
        itemList.Add(new PayItem(3, "3", "超值大礼包", 5.0f, new int[]{ }));
        itemList.Add(new PayItem(4, "4", "至尊大礼包", 20, new int[]{ }));
        itemList.Add(new PayItem(5, "5", "月卡", 30, new int[] { }));
        itemList.Add(new PayItem(6, "6", "5000金币", 2, new int[] { }));
        itemList.Add(new PayItem(7, "7", "18000金币", 6, new int[] { }));
        itemList.Add(new PayItem(8, "8", "45000金币", 12, new int[] { }));
        itemList.Add(new PayItem(9, "9", "10棒棒糖", 2, new int[] { }));
        itemList.Add(new PayItem(10, "10", "50棒棒糖", 8, new int[] { }));
        itemList.Add(new PayItem(11, "11", "150棒棒糖", 20, new int[] { }));
        itemList.Add(new PayItem(12, "12", "铁面侠大礼包", 10, new int[] { }));
        itemList.Add(new PayItem(13, "13", "复活", 2, new int[] { }));
        itemList.Add(new PayItem(14, "14", "超级复活", 3, new int[] { }));
        itemList.Add(new PayItem(15, "15", "角色一键满级", 8, new int[] { }));
        Debug.Log(channelName + " Init Data END!");
    }

    public override void InitPlugin(string _receiverName, string _receiveMethod)
    {
        Debug.Log("InitPlugin--------------------");
        base.InitPlugin(_receiverName, _receiveMethod);
        if (Content != null)
        {
            Debug.Log("Content.Call Init--------------------");
            Content.Call("Init", _receiverName, _receiveMethod);
            // billingSupported becomes true here only when Content exists.
            billingSupported = true;
        }
        Debug.Log(channelName + " Init Plugin END! _receiverName=" + _receiverName + ", _receiveMethod=" + _receiveMethod);
        // Depends on PGIAPManager.Awake having set sharedInstance before Init. It runs even
        // without Content, in which case GetMobileType returns 1.
        PGIAPManager.sharedInstance.MobileType = GetMobileType();
        // Carrier code 3, as listed in the MobileType comment.
        if (3 == PGIAPManager.sharedInstance.MobileType)
        {
            // Replaced in place, so the index and the id stay 2 while the price goes from 0.1 to
            // 1.
            itemList[2] = new PayItem(2, "2", "1元大礼包", 1, new int[] { });
        }
    }

    public override void Buy(PayItem _item)
    {
        if (Content != null)
        {
            Debug.Log("Billing--------------------");
            // Sends only the item id; the outcome comes back through the receiver method
            // registered in InitPlugin.
            Content.Call("Billing", _item.id);
        }
    }

    public void More()
    {
        if (Content != null)
        {
            Debug.Log("More--------------------");
            Content.Call("More");
        }
    }

    public void Exit()
    {
        if (Content != null)
        {
            Debug.Log("Exit--------------------");
            Content.Call("Exit");
        }
    }

    public int isMusicEnabled()
    {
        if (Content != null)
        {
            Debug.Log("isMusicEnabled--------------------");
            return Content.Call<int>("isMusicEnabled");
        }
        // Fallback used when there is no native object.
        return 1;
    }

    public int GetMobileType()
    {
        if (Content != null)
        {
            Debug.Log("GetMobileType--------------------");
            return Content.Call<int>("GetMobileType");
        }
        return 1;
    }

    public string GetVersionName()
    {
        if (Content != null)
        {
            Debug.Log("GetVersionName--------------------");
            return Content.Call<string>("GetVersionName");
        }
        // Fixed version string returned when Content is null.
        return "1.0";
    }
}
