/*
 * SMS channel whose 16 catalog items carry store codes instead of their index as the id. Init and
 * billing go to native methods named for this store, and each call is skipped when Content is
 * null.
 */
using System.Collections.Generic;
using UnityEngine;
using LitJson;

public class PayWoStore : PaySMSBase
{
    public PayWoStore()
        : base() { }

    public override void InitData()
    {
        channelName = "PC_WOSTORE";
        itemList = new List<PayItem>();
        // Items 0, 1 and 2 share the code "001". Lookups by index through currentPurchaseIndex
        // still return the right item, but an id lookup for "001" always returns index 0.
        itemList.Add(new PayItem(0, "001", "测试购买", 0, new int[] { }));
        itemList.Add(new PayItem(1, "001", "免费礼包", 0, new int[] { }));
        itemList.Add(new PayItem(2, "001", "0.1元大礼包", .1f, new int[] { }));
        itemList.Add(new PayItem(3, "002", "超值大礼包", 5.0f, new int[] { }));
        itemList.Add(new PayItem(4, "003", "至尊大礼包", 20, new int[] { }));
        itemList.Add(new PayItem(5, "008", "月卡", 30, new int[] { }));
        itemList.Add(new PayItem(6, "009", "5000金币", 2, new int[] { }));
        itemList.Add(new PayItem(7, "010", "18000金币", 6, new int[] { }));
        itemList.Add(new PayItem(8, "011", "45000金币", 12, new int[] { }));
        itemList.Add(new PayItem(9, "012", "10棒棒糖", 2, new int[] { }));
        itemList.Add(new PayItem(10, "013", "50棒棒糖", 8, new int[] { }));
        itemList.Add(new PayItem(11, "014", "150棒棒糖", 20, new int[] { }));
        itemList.Add(new PayItem(12, "006", "铁面侠大礼包", 10, new int[] { }));
        itemList.Add(new PayItem(13, "004", "复活", 2, new int[] { }));
        itemList.Add(new PayItem(14, "005", "超级复活", 3, new int[] { }));
        itemList.Add(new PayItem(15, "007", "角色一键满级", 8, new int[] { }));
        Debug.Log(channelName + " Init Data END!");
    }

    public override void InitPlugin(string _receiverName, string _receiveMethod)
    {
        Debug.Log("InitPlugin--------------------");
        base.InitPlugin(_receiverName, _receiveMethod);
        if (Content != null)
        {
            Debug.Log("Content.Call Init--------------------");
            // The two leading arguments are the same fixed values on every call, placed before the
            // receiver name and method.
            Content.Call("InitForWoStore", "", "0", _receiverName, _receiveMethod);
            // billingSupported becomes true here only when Content exists.
            billingSupported = true;
        }
        Debug.Log(channelName + " Init Plugin END! _receiverName=" + _receiverName + ", _receiveMethod=" + _receiveMethod);
    }

    public override void Buy(PayItem _item)
    {
        if (Content != null)
        {
            Debug.Log("BillingForWoStore--------------------");
            // Bills by store code, so items 0 to 2 all send "001".
            Content.Call("BillingForWoStore", _item.id);
        }
    }
}
