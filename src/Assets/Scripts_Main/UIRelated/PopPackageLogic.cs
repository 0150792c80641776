using UnityEngine;
using System.Security.Cryptography;

#if UNITY_ANDROID
using UM.GA;
#endif

using tDebug = MyDebug;

public class PopPackageLogic : MonoBehaviour {
    public GameObject FreePackage;
    public GameObject[] FreePackageGet;

    public GameObject SpecialOfferPackage;
    public GameObject[] SpecialOfferPackageGet;

    public GameObject OverValuePackage;
    public GameObject[] OverValuePackageGet;

    public GameObject SuperPackage;
    public GameObject[] SuperPackageGet;

    public GameObject MonthPackage;
    public GameObject MonthPackageToday;

    public GameObject MaxLevelPackage;

    public GameObject SuccessBuyPackage;
    public GameObject FailureBuyPackage;

    public GameObject IconFaceMainPackage;
    public GameObject[] AllPackageParObj;

    public GameObject SpecialOfferBtn;
    public GameObject OverValueBtn;

    public TweenScale FreeTween;
    public TweenScale SpecialOfferTween;
    public TweenScale OverValueTween;
    public TweenScale SuperTween;
    public TweenScale MonthTween;
    public TweenScale MonthTodayTween;
    public TweenScale MaxLevelTween;
    public TweenScale IconFaceMainTween;
    public TweenScale RedeemGiftPanelTween;//兑换码界面
    public TweenScale RedeemGiftSuccess;
    public TweenScale SuccessBuyTween;
    public TweenScale FailureBuyTween;

    int haveBuySpecialOfferPackage;
    int haveBuyMonthPackage;
    int timesPlayGame;
    public int haveGetTodayMonthPackage;
    bool isShowMonthPackageToday;

    public GameObject monthPackageBtn;
    public GameObject hasbuyMonthPackage;

    int GetMonthPackageallDays = 1;
    readonly int oneMonthDays = 30;

    int hadGetMonthPackageDays;
    int remainderDays;
    int remainderCandys;
    int remainderCoins;

    public UILabel text_hadGetMonthPackageDays;
    public UILabel text_remainderDays;
    public UILabel text_remainderCandys;
    public UILabel text_remainderCoins;

    public GameObject[] RolePicObj;
    public UILabel RoleName;
    static readonly string[] HeroNameString = { "大头儿子", "小头爸爸", "围裙妈妈", "棉花糖", "小明", "美仙老师", "铁面侠" };

    public static PopPackageLogic m_pIns = null;
    public UILabel SuccessIntroduce;
    public GameObject[] Pic_Candy;
    public GameObject[] Pic_Gold;

    public GameObject NewPlayerPackage;
    public GameObject[] NewPlayerPackageGet;
    public TweenScale NewPlayerTween;

    public GameObject NeedMoreCoinCandy;
    public TweenScale NeedMoreCoinCandyTween;

    public GameObject[] CoinOrCandy;
    CURRENCY_TYPE needCurrencyType;
    public GameObject DesObj;
    public UILabel NeedNumber;

    public UILabel text_Tips;
    public UILabel text_Money;
    private int NeedNum;
    private int costNum;
    private float costPrice;
    int curBuyIndex;//当前购买的道具编号

    public GameObject[] UnlockSucRoleIcon;
    public UILabel text_UnlockSucRoleName;
    public GameObject pop_UnlockSuccess;//解锁成功面板

    void Awake() {
        m_pIns = this;
    }

    /// <summary>
    /// ugui按钮变灰的刷新方法，无交互的面板可以直接调用：先隐藏，再显示
    /// </summary>
    /// <param name="_obj"></param>
    public void CallBack_RefreshUI(GameObject _obj) {
        _obj.SetActive(false);
        _obj.SetActive(true);
    }

    void Start() {
        haveBuySpecialOfferPackage = LocalInfoLogic.m_pIns.GetInt("HaveBuySpecialOfferPackage", 0);
        haveBuyMonthPackage = LocalInfoLogic.m_pIns.GetInt("HaveBuyMonthPackage", 0);
        timesPlayGame = LocalInfoLogic.m_pIns.GetInt("TimesOfPlayGame", 0);
        GetMonthPackageallDays = LocalInfoLogic.m_pIns.GetInt("GetMonthPackageallDay", 1);
        haveGetTodayMonthPackage = LocalInfoLogic.m_pIns.GetInt("haveGetTodayMonthPackage", 0);

        SpecialPackageInitByChannel();

        if (haveBuySpecialOfferPackage == 1)
        {
            SpecialOfferBtn.SetActive(false);
        }
        else
        {
            SpecialOfferBtn.SetActive(true);
        }

        if (PGIAPManager.sharedInstance.payChannel == PAY_CHANNEL.PC_EGAME_OFFLINE) {
            MoreGameBtnForEgame.SetActive (true);
        } else if (PGIAPManager.sharedInstance.payChannel == PAY_CHANNEL.PC_THREENET) {
            if (PGIAPManager.sharedInstance.MobileType == 3) {
                MoreGameBtnForEgame.SetActive (true);
            } else {
                MoreGameBtnForEgame.SetActive (false);
            }
        }else {
            MoreGameBtnForEgame.SetActive (false);
        }
       
        ConfigCurMonthPackage();
        initMonthPackageBtn();
    }

    public void ShowFreePackage() {
        FreePackage.SetActive(true);
        FreeTween.ResetToBeginning();
        FreeTween.PlayForward();
        SoundController.m_pIns.PlaySoundByName("LevelUp");
    }

    public void ShowSpecialOfferPackage() {
        SpecialOfferPackage.SetActive(true);
        SpecialOfferTween.ResetToBeginning();
        SpecialOfferTween.PlayForward();
        SoundController.m_pIns.PlaySoundByName("LevelUp");
    }

    public void ShowOverValuePackage() {
        OverValuePackage.SetActive(true);
        OverValueTween.ResetToBeginning();
        OverValueTween.PlayForward();
        SoundController.m_pIns.PlaySoundByName("LevelUp");
    }

    public void ShowSuperPackage() {
        SuperPackage.SetActive(true);
        SuperTween.ResetToBeginning();
        SuperTween.PlayForward();
        SoundController.m_pIns.PlaySoundByName("LevelUp");
    }

    public void ShowMonthPackage() {
        MonthPackage.SetActive(true);
        MonthTween.ResetToBeginning();
        MonthTween.PlayForward();
        SoundController.m_pIns.PlaySoundByName("LevelUp");
    }

    public void ShowMonthPackageToday() {
        isShowMonthPackageToday = true;
        MonthPackageToday.SetActive(true);
        MonthTodayTween.ResetToBeginning();
        MonthTodayTween.PlayForward();
        SoundController.m_pIns.PlaySoundByName("LevelUp");
    }

    public void ShowIconFaceMainPackage() {
        IconFaceMainPackage.SetActive(true);
        IconFaceMainTween.ResetToBeginning();
        IconFaceMainTween.PlayForward();
        SoundController.m_pIns.PlaySoundByName("GetProp");
    }

    public void initMonthPackageBtn() {
        monthPackageBtn.SetActive(false);
        hasbuyMonthPackage.SetActive(false);
        if (haveBuyMonthPackage == 1) {
            hasbuyMonthPackage.SetActive(true);
        }
        else {
            monthPackageBtn.SetActive(true);
        }
    }

    public void GetFreePackage() {
        FreePackageGet[0].SetActive(false);
        FreePackageGet[1].SetActive(true);
        FreeTween.ResetToBeginning();
        FreeTween.PlayForward();
        SoundController.m_pIns.PlaySoundByName("LevelUp");
    }

    public void GetSpecialOfferPackage() {
        SpecialOfferPackageGet[0].SetActive(false);
        SpecialOfferPackageGet[1].SetActive(true);
        SpecialOfferTween.ResetToBeginning();
        SpecialOfferTween.PlayForward();
        SoundController.m_pIns.PlaySoundByName("LevelUp");
        SpecialOfferBtn.SetActive(false);
        haveBuySpecialOfferPackage = 1;
        LocalInfoLogic.m_pIns.SetInt("HaveBuySpecialOfferPackage", haveBuySpecialOfferPackage);
    }

    public void GetOverValuePackage() {
        OverValuePackage.SetActive(true);
        OverValuePackageGet[0].SetActive(false);
        OverValuePackageGet[1].SetActive(true);
        OverValueTween.ResetToBeginning();
        OverValueTween.PlayForward();
        SoundController.m_pIns.PlaySoundByName("LevelUp");
    }

    public void GetSuperPackage() {
        SuperPackage.SetActive(true);
        SuperPackageGet[0].SetActive(false);
        SuperPackageGet[1].SetActive(true);
        SuperTween.ResetToBeginning();
        SuperTween.PlayForward();
        SoundController.m_pIns.PlaySoundByName("LevelUp");
    }

    public void GetMonthPackage() {
        MonthPackage.SetActive(false);
        ShowMonthPackageToday();
        haveBuyMonthPackage = 1;
        LocalInfoLogic.m_pIns.SetInt("HaveBuyMonthPackage", haveBuyMonthPackage);
        initMonthPackageBtn();
    }

    public void Invoke_CloseFreePackage() {
        FreePackageGet[0].SetActive(true);
        FreePackageGet[1].SetActive(false);
        FreePackage.SetActive(false);
        SoundController.m_pIns.PlaySoundByName("Button");
    }

    public void Invoke_CloseSpecialOfferPackage() {
        SpecialOfferPackageGet[0].SetActive(true);
        SpecialOfferPackageGet[1].SetActive(false);
        SpecialOfferPackage.SetActive(false);
        SoundController.m_pIns.PlaySoundByName("Button");
    }

    public void Invoke_CloseOverValuePackage() {
        OverValuePackageGet[0].SetActive(true);
        OverValuePackageGet[1].SetActive(false);
        OverValuePackage.SetActive(false);
        SoundController.m_pIns.PlaySoundByName("Button");
    }

    public void Invoke_CloseSuperPackage() {
        SuperPackageGet[0].SetActive(true);
        SuperPackageGet[1].SetActive(false);
        SuperPackage.SetActive(false);
        SoundController.m_pIns.PlaySoundByName("Button");
    }

    public void Invoke_CloseMonthPackage() {

        MonthPackage.SetActive(false);
        SoundController.m_pIns.PlaySoundByName("Button");
    }

    public void Invoke_CloseMonthPackageToday() {
        //给玩家月卡奖励：金币面值与棒棒糖数量，但有时间限制，只能维持30天
        PayManager.m_pIns.AcceptPurchaseItem(PayType.Item5);

        MonthPackageToday.SetActive(false);
        isShowMonthPackageToday = false;

        haveGetTodayMonthPackage = 1;
        GetMonthPackageallDays += 1;
        LocalInfoLogic.m_pIns.SetInt("GetMonthPackageallDay", GetMonthPackageallDays);
        LocalInfoLogic.m_pIns.SetInt("haveGetTodayMonthPackage", haveGetTodayMonthPackage);

        SoundController.m_pIns.PlaySoundByName("Button");
        //领取30天后，恢复月卡为未购买状态
        if (GetMonthPackageallDays > oneMonthDays) {
            LocalInfoLogic.m_pIns.SetInt("HaveBuyMonthPackage", 0);
            LocalInfoLogic.m_pIns.SetInt("haveGetTodayMonthPackage", 0);
            LocalInfoLogic.m_pIns.SetInt("GetMonthPackageallDay", 1);
            haveBuyMonthPackage = 0;
            haveGetTodayMonthPackage = 0;
            GetMonthPackageallDays = 1;

            initMonthPackageBtn();
        }
    }

    public void ConfigCurMonthPackage() {
        hadGetMonthPackageDays = GetMonthPackageallDays;
        remainderDays = oneMonthDays - hadGetMonthPackageDays;
        remainderCoins = remainderDays * 10000;
        remainderCandys = remainderDays * 10;

        text_hadGetMonthPackageDays.SetText(hadGetMonthPackageDays);
        text_remainderDays.SetText(remainderDays);
        text_remainderCandys.SetText(remainderCandys);
        text_remainderCoins.SetText(remainderCoins);
    }

    public void Invoke_CloseIconFacePackage() {
        IconFaceMainPackage.SetActive(false);
        SoundController.m_pIns.PlaySoundByName("Button");
    }

    public void CharacterPanelPopPackage() {
        if (TutorialManager.m_pIns.m_Enable == false) {
            if (haveBuyMonthPackage == 1) {
                haveGetTodayMonthPackage = LocalInfoLogic.m_pIns.GetInt("haveGetTodayMonthPackage", 0);
                if (haveGetTodayMonthPackage == 0) {
                    ShowMonthPackageToday();
                }
            }
            characterPanelOtherPackage();
        }
    }

    void characterPanelOtherPackage() {
        if (isShowMonthPackageToday == true) {
            Invoke("characterPanelOtherPackage", 2);
        }
        else {
            if (GameUIController.m_pIns.enable_IAP_tip == false)
                return;

            if (haveBuySpecialOfferPackage == 0) {
                if (GetResultByProbability(0.5f)) {
                    ShowSpecialOfferPackage();
                }
            }
            else {
                if (timesPlayGame >= 5) {
                    if (GetResultByProbability(0.4f)) {
                    }
                    else {
                        if (GetResultByProbability(0.5f))
                            ShowOverValuePackage();
                        else
                            ShowSuperPackage();
                    }
                }
            }
        }
    }

    public void FinishPanelPopPackage() {
        if (TutorialManager.m_pIns.m_Enable == false) {
            if (timesPlayGame < 3) {
                ShowFreePackage();
            }
            else if (GetResultByProbability(0.05f)) {
                ShowFreePackage();
            }

            timesPlayGame += 1;
            LocalInfoLogic.m_pIns.SetInt("TimesOfPlayGame", timesPlayGame);
        }
    }

    public void UpgradePanelPopPackage() {
        if (TutorialManager.m_pIns.m_Enable == false) {
            if (haveBuyMonthPackage == 0) {
                if (GetResultByProbability(0.3f)) {

                    if (GameUIController.m_pIns.enable_IAP_tip == false)
                        return;

                    ShowMonthPackage();
                }
            }
        }
    }

    public void PowerupPanelPopPackage() {
        if (TutorialManager.m_pIns.m_Enable == false) {
            if (haveBuyMonthPackage == 0) {
                if (GetResultByProbability(0.3f)) {

                    if (GameUIController.m_pIns.enable_IAP_tip == false)
                        return;

                    ShowMonthPackage();
                }
            }
        }
    }

    bool GetResultByProbability(float probability) {
        float finalRandom = UnityEngine.Random.Range(0f, 1f);

        if (finalRandom < probability)
            return true;


        return false;
    }

    public void ShowMaxLevel() {
        for (int i = 0; i < RolePicObj.Length; ++i) {
            RolePicObj[i].SetActive(false);
        }

        RolePicObj[GameRunningData.m_pIns.CurHeroType - 1].SetActive(true);
        RoleName.SetText(HeroNameString[GameRunningData.m_pIns.CurHeroType - 1]);

        MaxLevelPackage.SetActive(true);
        MaxLevelTween.ResetToBeginning();
        MaxLevelTween.PlayForward();
        SoundController.m_pIns.PlaySoundByName("LevelUp");
    }

    public void Invoke_CloseMaxLevel() {
        MaxLevelPackage.SetActive(false);
        SoundController.m_pIns.PlaySoundByName("Button");
    }

    public void ShowSuccessBuy(CURRENCY_TYPE type, int Number) {
        for (int i = 0; i < Pic_Candy.Length; ++i) {
            Pic_Candy[i].SetActive(false);
            Pic_Gold[i].SetActive(false);
        }

        SuccessBuyPackage.SetActive(true);
        SuccessBuyTween.ResetToBeginning();
        SuccessBuyTween.PlayForward();

        if (type == CURRENCY_TYPE.GOLD) {
            SuccessIntroduce.SetText("金币X" + Number);

            int index = -1;
            switch (Number) {
                case 5000:
                    index = 0;
                    break;
                case 18000:
                    index = 1;
                    break;
                case 45000:
                    index = 2;
                    break;
                default:
                    index = -1;
                    break;
            }

            if (index >= 0)
                Pic_Gold[index].SetActive(true);
        }
        else {
            int index = -1;
            switch (Number) {
                case 10:
                    index = 0;
                    break;
                case 50:
                    index = 1;
                    break;
                case 150:
                    index = 2;
                    break;
                default:
                    index = -1;
                    break;
            }

            SuccessIntroduce.SetText("棒棒糖X" + Number);

            if (index >= 0)
                Pic_Candy[index].SetActive(true);
        }
    }

    public void Invoke_CloseSuccessBuy() {
        SuccessBuyPackage.SetActive(false);
        PayManager.m_pIns.purchaseSuccess = false;
        SoundController.m_pIns.PlaySoundByName("Button");
        PayManager.m_pIns.ShowBuyRoleSuccess();

        if (MainPanelLogic.m_pIns.buyItem) {
            if (MainPanelLogic.m_pIns.buyItemIndex == 1) {
                MainPanelLogic.m_pIns.Invoke_BuyIPDash();
                CollectInfoManager.instance.FinishBuyItem("IPDash");
            }
            else if (MainPanelLogic.m_pIns.buyItemIndex == 2) {
                MainPanelLogic.m_pIns.Invoke_BuyIPShield();
                CollectInfoManager.instance.FinishBuyItem("IPShield");
            }
            else {
                MainPanelLogic.m_pIns.Invoke_BuyIPHealHP();
                CollectInfoManager.instance.FinishBuyItem("IPHealHP");
            }
            MainPanelLogic.m_pIns.buyItem = false;
        }

        if (QuestionPanelLogic.m_pIns.BuyQuesChance)
        {
            QuestionPanelLogic.m_pIns.Invoke_MoreAnswerChanceYes();
            QuestionPanelLogic.m_pIns.BuyQuesChance = false;
        }     
    }

    public void ShowFailureBuy() {
        FailureBuyPackage.SetActive(true);
        FailureBuyTween.ResetToBeginning();
        FailureBuyTween.PlayForward();
    }

    public void Invoke_CloseFailureBuy() {
        FailureBuyPackage.SetActive(false);
        SoundController.m_pIns.PlaySoundByName("Button");
    }

    public void ShowNewPlayerPackage() {
        NewPlayerPackage.SetActive(true);
        NewPlayerTween.ResetToBeginning();
        NewPlayerTween.PlayForward();
        SoundController.m_pIns.PlaySoundByName("LevelUp");
    }

    public void Invoke_GetNewPlayerPackage() {
        GameRunningData.m_pIns.CurrencyInfoMap[CURRENCY_TYPE.GOLD].AddCurrency(4250);
        NewPlayerPackageGet[0].SetActive(false);
        NewPlayerPackageGet[1].SetActive(true);
        NewPlayerTween.ResetToBeginning();
        NewPlayerTween.PlayForward();
        SoundController.m_pIns.PlaySoundByName("LevelUp");
    }

    public void Invoke_CloseNewPlayerPackage() {
        TutorialDialogManager.m_pIns.TutorialDialogLogic(-1);

        NewPlayerPackageGet[0].SetActive(true);
        NewPlayerPackageGet[1].SetActive(false);
        NewPlayerPackage.SetActive(false);
        SoundController.m_pIns.PlaySoundByName("Button");
    }

    #region 直接购买礼包
    public void Invoke_BuyMonthPackageBtn() {
        int _HaveBuyMonthPackage = LocalInfoLogic.m_pIns.GetInt("HaveBuyMonthPackage", 0);
        if (_HaveBuyMonthPackage == 1) {
            return;
        }

        PayManager.m_pIns.Invoke_BuyMonthPackage();
        SoundController.m_pIns.PlaySoundByName("Button");
    }

    //购买超值大礼包
    public void Invoke_BuyOverValuePackageBtn() {
        ShowOverValuePackage();
        PayManager.m_pIns.Invoke_BuyOverValuePackage();
        SoundController.m_pIns.PlaySoundByName("Button");
    }

    //购买超级大礼包
    public void Invoke_BuySuperPackageBtn() {
        ShowSuperPackage();
        PayManager.m_pIns.Invoke_BuySuperPackage();
        SoundController.m_pIns.PlaySoundByName("Button");
    }
    #endregion

    #region 金币棒棒糖不够的情况

    /// <summary>
    /// 弹出提示面板，引导玩家当金币，棒棒糖不够时购买
    /// </summary>
    /// <param name="_type">类型0：金币，1：棒棒糖</param>
    /// <param name="_curCost">当前所花费数值</param>
    public void ShowNeedMoreCoinCandy(CURRENCY_TYPE _type, int _curCost) {
        needCurrencyType = _type;
        NeedNum = _curCost;

        DesObj.transform.localPosition = new Vector3(-88.90381f, 17.99927f, 0);
        if (needCurrencyType == CURRENCY_TYPE.GOLD) {
            if (NeedNum <= 5000) {
                costNum = 5000;
                costPrice = 2f;
                curBuyIndex = 6;
            }
            else if (NeedNum > 5000 && NeedNum <= 18000) {
                costNum = 18000;
                costPrice = 6f;
                curBuyIndex = 7;
            }
            else {
                costNum = 45000;
                costPrice = 12f;
                curBuyIndex = 8;
            }
            CoinOrCandy[0].SetActive(true);
            CoinOrCandy[1].SetActive(false);

            text_Tips.SetText("好可惜，金币不够了……");
            text_Money.SetText("￥" + costPrice.ToString("f2"));
            NeedNumber.SetText(costNum);
        }
        else {
            DesObj.transform.localPosition = new Vector3(-75.77515f, 17.99927f, 0);
            if (NeedNum <= 10) {
                costNum = 10;
                costPrice = 2f;
                curBuyIndex = 9;
            }
            else if (NeedNum > 10 && NeedNum <= 50) {
                costNum = 50;
                costPrice = 8f;
                curBuyIndex = 10;
            }
            else {
                costNum = 150;
                costPrice = 20f;
                curBuyIndex = 11;
            }
            CoinOrCandy[0].SetActive(false);
            CoinOrCandy[1].SetActive(true);
            text_Tips.SetText("好可惜，棒棒糖不够了……");
            text_Money.SetText("￥" + costPrice.ToString("f2"));
            NeedNumber.SetText(costNum);
        }
        NeedMoreCoinCandy.SetActive(true);
        NeedMoreCoinCandyTween.PlayForward();
    }

    public void Invoke_GetMoreCoinCandyYES() {
        NeedMoreCoinCandy.SetActive(false);
        SoundController.m_pIns.PlaySoundByName("Button");

        PayManager.m_pIns.callPluginPurchase((PayType)curBuyIndex);
    }

    public void Invoke_GetMoreCoinCandyNO() {
        NeedMoreCoinCandy.SetActive(false);
        SoundController.m_pIns.PlaySoundByName("Button");
    }

    public void HandRoleSucesss(int _index) {
        for (int i = 0; i < UnlockSucRoleIcon.Length; ++i) {
            UnlockSucRoleIcon[i].SetActive(false);
        }

        UnlockSucRoleIcon[_index - 1].SetActive(true);
        text_UnlockSucRoleName.SetText(HeroNameString[_index - 1]);

        pop_UnlockSuccess.SetActive(true);
        CharacterPanelLogic.m_pIns.RefreshUpdateAndUnlockState();
        SoundController.m_pIns.PlaySoundByName("GetProp");
    }

    public void Invoke_CloseHandRoleSucesssPanel() {
        pop_UnlockSuccess.SetActive(false);

        SoundController.m_pIns.PlaySoundByName("Button");
    }

    #endregion

    //链接错误面板
    public GameObject ConnectionFailed;
    public void ShowConnectionFailedPanel() {
        ConnectionFailed.SetActive(true);
    }

    public void Invoke_CloseConnectPanel() {
        Application.Quit();
    }

    //新版本提示面板
    public GameObject HaveNewVersionTipPanel;
    public void ShowHaveNewVersionTipPanel() {
        HaveNewVersionTipPanel.SetActive(true);
    }

    public void Invoke_CloseNewVersionPanel() {
        HaveNewVersionTipPanel.SetActive(false);
        Application.Quit();
    }

    //EGAME
    public GameObject MoreGameBtnForEgame;
    public void Invoke_MoreGame() {
        if (PGIAPManager.sharedInstance.payChannel == PAY_CHANNEL.PC_EGAME_OFFLINE) {
            PayEGAME _payEGAME = (PayEGAME)PGIAPManager.sharedInstance.payInfo;
            _payEGAME.More();
        }
        else if (PGIAPManager.sharedInstance.payChannel == PAY_CHANNEL.PC_THREENET)
        {
            PayThreeNet payThreenet = (PayThreeNet)PGIAPManager.sharedInstance.payInfo;
            payThreenet.More();
        }
        SoundController.m_pIns.PlaySoundByName("Button");
    }

    //新特价礼包
    public UILabel specialPackageDec_Lbl;
    public UILabel specialPackagePrice_Lbl;

    void SpecialPackageInitByChannel() {
        if (PGIAPManager.sharedInstance.payChannel == PAY_CHANNEL.PC_WOSTORE || PGIAPManager.sharedInstance.payChannel == PAY_CHANNEL.PC_GAME_BASE) {
            specialPackageDec_Lbl.SetText("仅需0.1元！新春特价礼包带回家！");
            specialPackagePrice_Lbl.SetText("仅售\n0.1元");
        }
        else if (PGIAPManager.sharedInstance.payChannel == PAY_CHANNEL.PC_THREENET) {
            if (PGIAPManager.sharedInstance.MobileType == 3) {
                specialPackageDec_Lbl.SetText("仅需1元！新春特价礼包带回家！");
                specialPackagePrice_Lbl.SetText("仅售\n1 元");
            }
            else {
                specialPackageDec_Lbl.SetText("仅需0.1元！新春特价礼包带回家！");
                specialPackagePrice_Lbl.SetText("仅售\n0.1元");
            }
        }
        else {
            specialPackageDec_Lbl.SetText("仅需1元！新春特价礼包带回家！");
            specialPackagePrice_Lbl.SetText("仅售\n1 元");
        }
    }


    #region 兑换码
    public GameObject RedeemGiftPanel;//打开兑换界面
    public GameObject RedeemSuccessPanel;//兑换成功面板
    public GameObject RedeemFailedPanel;

    public GameObject RedeemNetFailedPanel;
    public UIInput CDK;
    string cdKey = string.Empty;


    public void Invoke_OpemRedeemPanel() {
        RedeemGiftPanelTween.ResetToBeginning();
        RedeemGiftPanelTween.PlayForward();

        RedeemGiftPanel.SetActive(true);
        SoundController.m_pIns.PlaySoundByName("Button");
        CDK.value = string.Empty;
    }

    public void Invoke_CloseRedeemPanel() {
        RedeemGiftPanel.SetActive(false);
        SoundController.m_pIns.PlaySoundByName("Button");
    }

    public void Invoke_CloseRedeemFailedPanel() {
        RedeemFailedPanel.SetActive(false);
        RedeemNetFailedPanel.SetActive(false);
        RedeemSuccessPanel.SetActive(false);
        SoundController.m_pIns.PlaySoundByName("Button");
    }

    void AnalyseGift(string msg) {
        string[] strArr = msg.Split(';');
        foreach (string item in strArr) {
            if (item.Equals(string.Empty))
                continue;

            string[] params2 = item.Split(':');
            if (params2.Length == 2) {
                AcceptLogic(int.Parse(params2[0]), int.Parse(params2[1]));
            }
        }
    }

    void AcceptLogic(int type, int count) {
        ChipType ctype = (ChipType)type;
        DailyLogPanel.m_pIns.AcceptReward(ctype, count);
    }

    void dn(string msg) {
        AnalyseGift(msg);

        RedeemGiftPanel.SetActive(false);
        RedeemGiftSuccess.ResetToBeginning();
        RedeemGiftSuccess.PlayForward();
        RedeemSuccessPanel.SetActive(true);
        SoundController.m_pIns.PlaySoundByName("LevelUp");
    }

    void dp(string msg) {
        RedeemGiftPanel.SetActive(false);
        if (msg.StartsWith("Error")) {
            RedeemNetFailedPanel.SetActive(false);
            RedeemFailedPanel.SetActive(true);
        }
        else {
            RedeemNetFailedPanel.SetActive(true);
            RedeemFailedPanel.SetActive(false);
        }
    }

    #endregion
}
