/*
 * Drives the gift-code redemption popup: it shows and hides the popup's tips and, on success,
 * credits the rewards listed in the result message. A success message is a list of type:count
 * pairs that is split, parsed and routed through GiftRedeemMap to GameRunningData. A failure
 * message only decides which failure tip appears.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class RedeemGiftLogic : MonoBehaviour
{
    /// <summary>
    /// The numeric values matter, because the type number read from the reward message is cast
    /// straight to this enum.
    /// </summary>
    private enum GIFT_REDEEM_TYPE
    {
        GOLD = 2,
        GEM = 4,
        LOTTERY = 5,
        REVIVE = 6,
        DOUBLE_COIN = 7,
        DOUBLE_SOUL = 8,
        BOOST_AHEAD = 9,
    }
    public GameObject RedeemGiftTip;
    public GameObject RedeemTip;
    public GameObject RedeemSuccessTip;
    public GameObject RedeemFailNoNetTip;
    public GameObject RedeemFailUselessTip;
    public SpriteText CDKey;
    /// <summary>
    /// Maps each reward type to the action that credits count units of it; codes 1 and 3 have no
    /// entry.
    /// </summary>
    private readonly IDictionary<GIFT_REDEEM_TYPE, Action<int>> GiftRedeemMap;
    public RedeemGiftLogic()
    {
        GiftRedeemMap = new Dictionary<GIFT_REDEEM_TYPE, Action<int>>
        {
            {GIFT_REDEEM_TYPE.GOLD,delegate(int _count) { GameRunningData.m_pIns.UpdateGold(_count); }},
            {GIFT_REDEEM_TYPE.GEM,delegate(int _count) { GameRunningData.m_pIns.UpdateGem(_count); }},
            {GIFT_REDEEM_TYPE.LOTTERY,delegate(int _count) 
                                        {  
                                            GameRunningData.m_pIns.PlayerInfoObj.AddSlotCount(_count); 
                                        }},
            {GIFT_REDEEM_TYPE.REVIVE,delegate(int _count) { GameRunningData.m_pIns.PlayerInfoObj.AddReviveCount(_count); }},
            {GIFT_REDEEM_TYPE.DOUBLE_COIN,delegate(int _count) { GameRunningData.m_pIns.PropMap[PROP_TYPE.DOUBLE_COIN].GetProp(_count); }},
            {GIFT_REDEEM_TYPE.DOUBLE_SOUL,delegate(int _count) { GameRunningData.m_pIns.PropMap[PROP_TYPE.DOUBLE_SOUL].GetProp(_count); }},
            {GIFT_REDEEM_TYPE.BOOST_AHEAD,delegate(int _count) { GameRunningData.m_pIns.PropMap[PROP_TYPE.BOOST_AHEAD].GetProp(_count); }},
        };
    }

    void _invoke_redeemsuccess_close()
    {
        RedeemTip.SetActive(false);
    }
    void _invoke_RedeemGift()
    {
        RedeemGiftTip.SetActive(true);
    }
    void _invoke_RedeemCancel()
    {
        RedeemGiftTip.SetActive(false);
    }

    private void AnalyseGift(string msg)
    {
        // Example: "2:100;4:5;" splits into "2:100", "4:5" and an empty trailing part, which is
        // skipped; the other two credit 100 gold and 5 gems. Parts without exactly one colon are
        // ignored, while a non-numeric type or count makes int.Parse throw.
        string[] giftsCount = msg.Split(new[] { ';' });
        foreach (var giftItemCount in giftsCount)
        {
            if (giftItemCount.Equals(string.Empty))
                continue;
            string[] giftItem = giftItemCount.Split(new[] { ':' });
            if (giftItem.Length == 2)
                acceptLogic(int.Parse(giftItem[0]),int.Parse(giftItem[1]));
        }
    }

    private void acceptLogic(int type, int count)
    {
        // Any int casts to the enum, even one with no named value; a do-nothing delegate is passed
        // as the second argument for codes that are not in the map.
        GiftRedeemMap.GetValueByKey((GIFT_REDEEM_TYPE)type, delegate(int obj) { })(count);
    }

    private void OnRedeemSuccess(string msg)
    {
        AnalyseGift(msg);
        RedeemGiftTip.SetActive(false);
        RedeemTip.SetActive(true);
        RedeemSuccessTip.SetActive(true);
        RedeemFailNoNetTip.SetActive(false);
        RedeemFailUselessTip.SetActive(false);
    }

    private void OnRedeemFailed(string msg)
    {
        RedeemGiftTip.SetActive(false);
        RedeemTip.SetActive(true);
        RedeemSuccessTip.SetActive(false);
        // A message starting with "Error" shows the useless-code tip; any other failure text shows
        // the no-network tip.
        if (msg.StartsWith("Error"))
        {
            RedeemFailNoNetTip.SetActive(false);
            RedeemFailUselessTip.SetActive(true);
        }
        else
        {
            RedeemFailNoNetTip.SetActive(true);
            RedeemFailUselessTip.SetActive(false);
        }
    }

    private void OnRedeemAborted(string msg)
    {
        RedeemGiftTip.SetActive(false);
    }
}
