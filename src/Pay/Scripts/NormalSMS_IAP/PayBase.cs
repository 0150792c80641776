/*
 * Base of the payment channels: it keeps the channel name, the product list and, after InitPlugin,
 * the current Android activity as Content. Buy and QueryInventory call into Content and do nothing
 * before InitPlugin; canMakePayments also needs a subclass to set billingSupported.
 */
using UnityEngine;
using System.Collections.Generic;

public class PayBase
{
    public bool billingSupported = false;
    public string channelName = string.Empty;
    public List<PayItem> itemList = new List<PayItem>();
    protected AndroidJavaObject Content = null;

    public PayBase()
    {
        // A virtual call in the constructor: a subclass's InitData runs before that subclass's
        // constructor body.
        InitData();
    }

    //渠道名与商品列表，由各渠道重写
    public virtual void InitData()
    {
        channelName = GetType().Name;
    }

    //计费插件即游戏的Activity
    public virtual void InitPlugin(string _receiverName, string _receiveMethod)
    {
        AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        Content = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
    }

    public virtual void Buy(PayItem _item)
    {
        if (Content != null)
        {
            Content.Call("Billing", _item.id);
        }
    }

    public void QueryInventory()
    {
        if (Content != null)
        {
            Content.Call("QueryInventory");
        }
    }

    public bool canMakePayments()
    {
        return billingSupported && Content != null;
    }

    public PayItem GetProduct(int _index)
    {
        // Linear search by PayItem.index; null when no item matches.
        for (int i = 0; i < itemList.Count; i++)
        {
            if (itemList[i].index == _index)
            {
                return itemList[i];
            }
        }
        return null;
    }
}
