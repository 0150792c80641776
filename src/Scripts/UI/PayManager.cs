/*
 * Routes purchase requests either to an immediate grant, when debugMode is set, or to a store
 * purchase through PGIAPManager. The store's success callback switches on the returned index to
 * grant rewards and notify the relevant panel. Rewards come from two tables: ShopItemMap holds one
 * currency amount for each coin or gem item, and PurchaseConfigMap holds several item-to-amount
 * entries for each package. AcceptPurchaseItem resolves a PayType against those tables and credits
 * gold, gems or items one entry at a time. Other scripts reach this component through the static
 * m_pIns set in Awake, and it listens for video-ad results between OnEnable and OnDisable to grant
 * a free revive.
 */
using Assets.UMNA;
using GameLogicNew.ItemLogic;
using LitJson;
using System.Collections.Generic;
using UnityEngine;
using System;

public class PayManager : MonoBehaviour
{
    #region singleton

    /// <summary>
    /// Holds the most recent instance to run Awake, so it is null until this component has awoken
    /// and is replaced if a second instance awakes.
    /// </summary>
    public static PayManager m_pIns;

    void Awake()
    {
        m_pIns = this;
    }

    #endregion

    /// <summary>
    /// When set in the inspector, most purchase entry points skip the store and grant their rewards
    /// at once.
    /// </summary>
    [SerializeField]
    private bool debugMode;

    #region 永久 礼包

    /// <summary>
    /// Grants the free package directly, without checking debugMode or contacting the store.
    /// </summary>
    public void Invoke_BuyFreePackage()
    {

        SuccessBuyFreePackage();

        SoundController.m_pIns.PlaySoundByName("GetProp");
    }

    /// <summary>
    /// On the store branch no button sound is played, and the GetProp sound is played only on the
    /// debug branch.
    /// </summary>
    public void Invoke_BuySpecialOfferPackage()
    {

        if (debugMode)
        {
            SuccessBuySpecialOfferPackage();
            SoundController.m_pIns.PlaySoundByName("GetProp");
        }
        else
        {
            // The store success callback maps Item2 back to the same grant that
            // SuccessBuySpecialOfferPackage performs.
            callPluginPurchase(PayType.Item2);
        }
    }

    public void Invoke_BuyOverValuePackage()
    {

        if (debugMode)
        {
            SuccessBuyOverValuePackage();
            SoundController.m_pIns.PlaySoundByName("GetProp");
        }
        else
        {
            SoundController.m_pIns.PlaySoundByName("Button");
            callPluginPurchase(PayType.Item3);
        }
    }

    public void Invoke_BuySuperPackage()
    {
        if (debugMode)
        {
            SuccessBuySuperPackage();
            SoundController.m_pIns.PlaySoundByName("GetProp");
        }
        else
        {
            SoundController.m_pIns.PlaySoundByName("Button");
            callPluginPurchase(PayType.Item4);
        }
    }

    public void Invoke_BuyMonthPackage()
    {
        if (debugMode)
        {
            SuccessBuyMonthPackage();
            SoundController.m_pIns.PlaySoundByName("GetProp");
        }
        else
        {
            SoundController.m_pIns.PlaySoundByName("Button");
            callPluginPurchase(PayType.Item5);
        }
    }

    public void SuccessBuyFreePackage()
    {
        // Credits the PurchaseConfigMap entry for Item1, one IPDash and one IPShield, before
        // calling PopPackageLogic's matching handler.
        AcceptPurchaseItem(PayType.Item1);

        PopPackageLogic.m_pIns.GetFreePackage();
    }

    public void SuccessBuySpecialOfferPackage()
    {

        AcceptPurchaseItem(PayType.Item2);

        PopPackageLogic.m_pIns.GetSpecialOfferPackage();
    }

    public void SuccessBuyOverValuePackage()
    {
        AcceptPurchaseItem(PayType.Item3);

        PopPackageLogic.m_pIns.GetOverValuePackage();
    }

    public void SuccessBuySuperPackage()
    {

        // Item4 grants 45000 gold, 80 gems, and three each of IPDash, IPHealHP and IPShield
        // through PurchaseConfigMap.
        AcceptPurchaseItem(PayType.Item4);


        PopPackageLogic.m_pIns.GetSuperPackage();
    }

    #endregion

    #region 永久 月卡

    public void SuccessBuyMonthPackage()
    {
        PopPackageLogic.m_pIns.GetMonthPackage();
    }



    #endregion

    #region 消耗品

    public void Invoke_BuyCoin1()
    {
        // The button sound plays after purchaseCurrency returns, so in debug mode it follows the
        // GetProp sound from callbackPurchaseCurrencySuccess.
        purchaseCurrency(PayType.Item6);
        SoundController.m_pIns.PlaySoundByName("Button");
    }

    public void Invoke_BuyCoin2()
    {
        purchaseCurrency(PayType.Item7);
        SoundController.m_pIns.PlaySoundByName("Button");
    }

    public void Invoke_BuyCoin3()
    {
        purchaseCurrency(PayType.Item8);
        SoundController.m_pIns.PlaySoundByName("Button");
    }

    public void Invoke_BuyCandy1()
    {
        purchaseCurrency(PayType.Item9);
        SoundController.m_pIns.PlaySoundByName("Button");
    }

    public void Invoke_BuyCandy2()
    {
        purchaseCurrency(PayType.Item10);
        SoundController.m_pIns.PlaySoundByName("Button");
    }

    public void Invoke_BuyCandy3()
    {
        purchaseCurrency(PayType.Item11);
        SoundController.m_pIns.PlaySoundByName("Button");
    }

    /// <summary>
    /// Shared path for the six coin and gem items, Item6 to Item11; only these PayTypes have
    /// entries in ShopItemMap, which callbackPurchaseCurrencySuccess indexes.
    /// </summary>
    void purchaseCurrency(PayType _payType)
    {
        if (debugMode)
        {
            callbackPurchaseCurrencySuccess(_payType);
        }
        else
        {
            callPluginPurchase(_payType);
        }
    }

    #endregion

    /// <summary>
    /// Set to true on each currency grant and not reset anywhere in this class, so a caller polling
    /// it must clear it itself.
    /// </summary>
    public bool purchaseSuccess = false;//可用于支付无监听回调

    /// <summary>
    /// Credits the ShopItemMap amount, then shows the success popup with that same amount; for
    /// example, Item7 maps to (CoinID, 18000), so 18000 gold is added and ShowSuccessBuy receives
    /// GOLD and 18000.
    /// </summary>
    private void callbackPurchaseCurrencySuccess(PayType _payType)
    {
        purchaseSuccess = true;
        AcceptPurchaseItem(_payType);
        // Callers must pass Item6 to Item11. Indexing ShopItemMap with any other PayType throws
        // KeyNotFoundException, after AcceptPurchaseItem has already run.
        int tType = ShopItemMap[_payType].Key;
        CharacterPanelLogic.m_pIns.ShowCouldUpdateNumber();
        if (tType == CoinID)
        {
            PopPackageLogic.m_pIns.ShowSuccessBuy(CURRENCY_TYPE.GOLD, ShopItemMap[_payType].Value);
        }
        else if (tType == GemID)
        {
            PopPackageLogic.m_pIns.ShowSuccessBuy(CURRENCY_TYPE.GEM, ShopItemMap[_payType].Value);
        }
        else
        {
            Debug.LogError("_payType = " + _payType + "\t\ttType = " + tType);
        }
        SoundController.m_pIns.PlaySoundByName("GetProp");
    }

    /// <summary>
    /// 显示解锁新角色界面
    /// </summary>
    public void ShowBuyRoleSuccess()
    {
        // Acts only when UnLockCharacterWin has flagged a role bought through the store; clearing
        // the flag after OnEnter keeps a second call from reopening the window.
        if (UnLockCharacterWin.m_pInstance.buyRoleIAP)
        {
            UnLockCharacterWin.m_pInstance.OnEnter(UnLockCharacterWin.m_pInstance.curBuyRoleIndex);
            UnLockCharacterWin.m_pInstance.buyRoleIAP = false;
        }
    }

    #region 与应用市场通信代码

    public void callPluginPurchase(PayType _payType)
    {
        // The PayType's integer value is passed as the store index, and on success payItem.index
        // is cast back, so the grant is chosen by the index the store reports rather than by
        // _payType.
        PGIAPManager.sharedInstance.BuyItemTrigger((int)_payType, payItem =>
        {
            PayType tPayType = (PayType)payItem.index;

            switch (tPayType)
            {
                case PayType.Item1:
                    AcceptPurchaseItem(PayType.Item1);
                    PopPackageLogic.m_pIns.GetFreePackage();
                    break;
                case PayType.Item2:
                    AcceptPurchaseItem(PayType.Item2);
                    PopPackageLogic.m_pIns.GetSpecialOfferPackage();
                    break;
                case PayType.Item3:
                    AcceptPurchaseItem(PayType.Item3);
                    PopPackageLogic.m_pIns.GetOverValuePackage();
                    break;
                case PayType.Item4:
                    AcceptPurchaseItem(PayType.Item4);
                    PopPackageLogic.m_pIns.GetSuperPackage();
                    break;
                case PayType.Item5:
                    PopPackageLogic.m_pIns.GetMonthPackage();
                    break;
                case PayType.Item6:
                    callbackPurchaseCurrencySuccess(PayType.Item6);
                    break;
                case PayType.Item7:
                    callbackPurchaseCurrencySuccess(PayType.Item7);
                    break;
                case PayType.Item8:
                    callbackPurchaseCurrencySuccess(PayType.Item8);
                    break;
                case PayType.Item9:
                    callbackPurchaseCurrencySuccess(PayType.Item9);
                    break;
                case PayType.Item10:
                    callbackPurchaseCurrencySuccess(PayType.Item10);
                    break;
                case PayType.Item11:
                    callbackPurchaseCurrencySuccess(PayType.Item11);
                    break;

                case PayType.Item12://购买钢铁侠头像
                    AcceptPurchaseItem(PayType.Item12);
                    CharacterPanelLogic.m_pIns.BuyIconFaceSuccess();
                    break;

                // Revive purchases grant nothing from the reward tables; they only resume the run
                // through MainPanelLogic.
                case PayType.Item13://复活
                    MainPanelLogic.m_pIns.Invoke_ResurrectYesGoOn();
                    break;
                case PayType.Item14://超级复活
                    MainPanelLogic.m_pIns.Invoke_ResurrectYesSuper();
                    break;

                case PayType.Item15://成长界面一键升级
                    UpgradePanelLogic.m_pIns.UpgradeAllByOneClickSuccess();
                    break;
            }
        }, payItem =>
        {
            // Every failure, whatever the item, ends in the same failure popup.
            PopPackageLogic.m_pIns.ShowFailureBuy();
        });
    }

    #endregion

    /// <summary>
    /// These are marker keys for gold and gem amounts in both reward tables; any other key is
    /// treated as an ItemType id.
    /// </summary>
    public readonly static int CoinID = 10000;
    public readonly static int GemID = 20000;

    /// <summary>
    /// Checks ShopItemMap first, then PurchaseConfigMap; no PayType appears in both. Item13 to
    /// Item15 appear in neither and only log an error.
    /// </summary>
    public void AcceptPurchaseItem(PayType _payType)
    {
        if (ShopItemMap.ContainsKey(_payType))
        {
            AcceptPurchaseItem(ShopItemMap[_payType]);
        }
        else if (PurchaseConfigMap.ContainsKey(_payType))
        {
            AcceptPurchaseItem(PurchaseConfigMap[_payType]);
            // Only package grants refresh the life counter here, since ShopItemMap entries hold
            // only gold or gems.
            MainPanelLogic.m_pIns.surplusNumberInit();//每次获得物品,更新生命值个数
        }
        else
        {
            Debug.LogError("_payType = " + _payType);
        }
    }

    /// <summary>
    /// An item key is credited only when ItemType.GetNameByType returns a non-empty name; GetItem
    /// then receives the amount and false.
    /// </summary>
    public void AcceptPurchaseItem(KeyValuePair<int, int> _pair)
    {
        if (_pair.Key == CoinID)
        {
            GameRunningData.m_pIns.UpdateGold(_pair.Value);
        }
        else if (_pair.Key == GemID)
        {
            GameRunningData.m_pIns.UpdateGem(_pair.Value);
        }
        else if (!ItemType.GetNameByType(_pair.Key).Equals(string.Empty))
        {
            ItemClassManager.m_pIns.GetItem(_pair.Key, _pair.Value, false);
        }
        else
        {
            Debug.LogError("_pair = " + _pair);
        }
    }

    /// <summary>
    /// Credits each entry in turn; an unknown key only logs and does not stop the remaining
    /// entries.
    /// </summary>
    public void AcceptPurchaseItem(IDictionary<int, int> _map)
    {
        foreach (var pair in _map)
        {
            AcceptPurchaseItem(pair);
        }
    }

    /// <summary>
    /// Package contents keyed by PayType, each a map from CoinID, GemID or an ItemType id to the
    /// amount granted; for example, Item3 gives 8000 gold, 15 gems, and one each of IBDash,
    /// IBMoreHP and IBPlane.
    /// </summary>
    public readonly IDictionary<PayType, IDictionary<int, int>> PurchaseConfigMap = new Dictionary<PayType, IDictionary<int, int>>()
    {
        {

            PayType.Item1,
            new Dictionary<int,int>(){
                {ItemType.IPDash,           1},
                {ItemType.IPShield,         1},
            }
        },

        {
            PayType.Item2,
            new Dictionary<int,int>(){
               
                {CoinID,  800},
                {ItemType.IPDash,1},
                {ItemType.IPHealHP,1},
                {ItemType.IPShield,1},
            }
        },

        {
            PayType.Item3,
            new Dictionary<int,int>(){

                {CoinID,       8000},
                {GemID,  15},
                {ItemType.IBDash,           1},
                {ItemType.IBMoreHP, 1},
                {ItemType.IBPlane,          1},
            }
        },

        {
             PayType.Item4,
            new Dictionary<int,int>(){
               
                {CoinID,    45000},
                {GemID,     80},
                {ItemType.IPDash,3},
                {ItemType.IPHealHP,3},
                {ItemType.IPShield,3},
            }
        },

        {
            PayType.Item5,
            new Dictionary<int,int>(){
                
                {CoinID,   10000},
                {GemID,     10},
            }
        },

        {
            PayType.Item12,
            new Dictionary<int,int>(){
                
                {CoinID, 1000},
                {ItemType.IBDash,1},
                {ItemType.IBMoreHP,1},
                {ItemType.IBPlane,1},
            }
        },
    };

    /// <summary>
    /// Single-reward consumables: Item6 to Item8 give 5000, 18000 and 45000 gold, and Item9 to
    /// Item11 give 10, 50 and 150 gems.
    /// </summary>
    public readonly IDictionary<PayType, KeyValuePair<int, int>> ShopItemMap = new Dictionary<PayType, KeyValuePair<int, int>>()
    {
        {PayType.Item6, new KeyValuePair<int,int>(CoinID,5000)},
        {PayType.Item7, new KeyValuePair<int,int>(CoinID,18000)},
        {PayType.Item8, new KeyValuePair<int,int>(CoinID,45000)},
        {PayType.Item9, new KeyValuePair<int,int>(GemID,10)},
        {PayType.Item10, new KeyValuePair<int,int>(GemID,50)},
        {PayType.Item11, new KeyValuePair<int,int>(GemID,150)},
    };

    #region 购买钢铁侠头像

    public void Invoke_BuyIronMan()
    {
        if (debugMode)
        {
            SuccessBuyIronMan();
            SoundController.m_pIns.PlaySoundByName("GetProp");
        }
        else
        {
            callPluginPurchase(PayType.Item12);
        }
    }

    public void SuccessBuyIronMan()
    {
        AcceptPurchaseItem(PayType.Item12);
        CharacterPanelLogic.m_pIns.BuyIconFaceSuccess();
    }
    #endregion

    #region 获取复活

    public void Invoke_BuyRevive()
    {
        SoundController.m_pIns.PlaySoundByName("Button");
        // Revives for free in debug mode or while the tutorial is enabled; otherwise the first
        // revive is offered as a video when video is enabled and ReadVideoRevive is still 0, and
        // later revives go to the store as Item13.
        if (debugMode || TutorialManager.m_pIns.m_Enable)
        {
            MainPanelLogic.m_pIns.Invoke_ResurrectYesGoOn();

        }

        else
        {
            if (GameRunningData.m_pIns.ReadVideoRevive == 0 && GameUIController.m_pIns.enableVideo)//视频复活
            {
                // The revive is granted later by PlayVideoComplete, which also sets
                // ReadVideoRevive to 1 so the next revive goes to the store.
                YouMiManager.m_pIns.ShowVideo();
            }
            else
            {
                callPluginPurchase(PayType.Item13);
            }
        }

    }


    public void Invoke_BuySuperRevive()
    {
        // During the tutorial the super revive does nothing at all, not even the button sound.
        if (TutorialManager.m_pIns.m_Enable)
        {
            return;
        }
        SoundController.m_pIns.PlaySoundByName("Button");
        if (debugMode)
        {
            MainPanelLogic.m_pIns.Invoke_ResurrectYesSuper();
        }

        else
        {
            callPluginPurchase(PayType.Item14);
        }


    }



    #endregion

    #region 一键升级成长属性

    /// <summary>
    /// 一键升级所有
    /// </summary>
    public void Invoke_UpgradeAllByOneClick()
    {
        // Debug mode upgrades at once; the store route reaches the same
        // UpgradeAllByOneClickSuccess through the Item15 case of the purchase callback.
        if (debugMode)
        {
            UpgradePanelLogic.m_pIns.UpgradeAllByOneClickSuccess();
        }
        else
        {
            callPluginPurchase(PayType.Item15);
        }
    }

    #endregion

    #region 观看完视频奖励处理
    /// <summary>
    /// Runs only while this component is enabled, because its subscription lasts from OnEnable to
    /// OnDisable.
    /// </summary>
    private void PlayVideoComplete()
    {
        MainPanelLogic.m_pIns.Invoke_ResurrectYesGoOn();
        GameRunningData.m_pIns.ReadVideoRevive = 1;
    }

    private void PlayVideoFail()
    {
        Debug.LogError("PlayVideoFail!");
    }
    #endregion


    #region 视频监听
    private void OnEnable()
    {
        // Pairing these += with the -= in OnDisable stops the static events from keeping a
        // disabled or destroyed instance, and avoids a double subscription when the object is
        // re-enabled.
        YouMiManager.OnPlayVideoComplete += PlayVideoComplete;
        YouMiManager.OnPlayVideoFail += PlayVideoFail;

    }
    private void OnDisable()
    {
        YouMiManager.OnPlayVideoComplete -= PlayVideoComplete;
        YouMiManager.OnPlayVideoFail -= PlayVideoFail;

    }
    #endregion
}
