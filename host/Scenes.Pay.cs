// The pay part's objects: the billing manager (the object the billing plug-in answers), the shop's
// purchases, the package and redeem popups (hidden until shown), share, video ads, and the control
// server's two clients pointed at the server stand-in on loopback.
using Assets.UMNA;
using UnityEngine;

namespace Host
{
    public static partial class Scenes
    {
        /// <summary>The control server's address: the server stand-in (stubs/GameServer) on loopback.</summary>
        public static string ServerAddress = "http://127.0.0.1:8731";

        static partial void BuildPay()
        {
            Place<PGIAPManager>(Root("PGIAPManager")).payChannel = PAY_CHANNEL.PC_WOSTORE;
            Place<PayManager>(Root("PayManager"));
            Place<SocialManager>(Root("SocialManager"));
            Place<YouMiManager>(Root("YouMiManager"));
            ServerControl control = Place<ServerControl>(Root("ServerControl"));
            control.url = ServerAddress + "/admanager/manager.php";
            control.m_ControlChannel = CONTROL_CHANNEL.CC_GAME_BASE;
            Place<ServerTime>(Root("ServerTime")).url = ServerAddress + "/plugin/servertime.php";

            // PopPackageLogic's own object stays active under UIRoot; only the popups it holds are
            // hidden.
            GameObject pop = Child(UIRoot, "PopPackageLogic");
            PopPackageLogic p = Place<PopPackageLogic>(pop);
            p.FreePackage = Popup(pop, "FreePackage", "免费礼包");
            // Each GetAndGot pair is made inside its package, so both pair objects show only while
            // that package popup is shown.
            p.FreePackageGet = GetAndGot(p.FreePackage);
            // The special offer has no fixed text; its description and price come from the two
            // labels filled at run time.
            p.SpecialOfferPackage = Popup(pop, "SpecialOfferPackage", null);
            p.SpecialOfferPackageGet = GetAndGot(p.SpecialOfferPackage);
            p.specialPackageDec_Lbl = Label(p.SpecialOfferPackage, "specialPackageDec_Lbl");
            p.specialPackagePrice_Lbl = Label(p.SpecialOfferPackage, "specialPackagePrice_Lbl");
            p.OverValuePackage = Popup(pop, "OverValuePackage", "超值大礼包");
            p.OverValuePackageGet = GetAndGot(p.OverValuePackage);
            p.SuperPackage = Popup(pop, "SuperPackage", "至尊大礼包");
            p.SuperPackageGet = GetAndGot(p.SuperPackage);
            p.MonthPackage = Popup(pop, "MonthPackage", "月卡");
            p.text_hadGetMonthPackageDays = Label(p.MonthPackage, "text_hadGetMonthPackageDays");
            p.text_remainderDays = Label(p.MonthPackage, "text_remainderDays");
            p.text_remainderCoins = Label(p.MonthPackage, "text_remainderCoins");
            p.text_remainderCandys = Label(p.MonthPackage, "text_remainderCandys");
            p.MonthPackageToday = Popup(pop, "MonthPackageToday", "月卡今日奖励：金币X10000 棒棒糖X10");
            p.SuccessBuyPackage = Popup(pop, "SuccessBuyPackage", "购买成功");
            p.SuccessIntroduce = Label(p.SuccessBuyPackage, "SuccessIntroduce");
            p.FailureBuyPackage = Popup(pop, "FailureBuyPackage", "购买失败");
            p.MaxLevelPackage = Popup(pop, "MaxLevelPackage", null);
            p.IconFaceMainPackage = Popup(pop, "IconFaceMainPackage", "铁面侠大礼包");
            p.NewPlayerPackage = Popup(pop, "NewPlayerPackage", "新手礼包");
            p.NewPlayerPackageGet = GetAndGot(p.NewPlayerPackage);
            p.NeedMoreCoinCandy = Popup(pop, "NeedMoreCoinCandy", null);
            p.text_Tips = Label(p.NeedMoreCoinCandy, "text_Tips");
            p.text_Money = Label(p.NeedMoreCoinCandy, "text_Money");
            p.NeedNumber = Label(p.NeedMoreCoinCandy, "NeedNumber");
            // CoinOrCandy[0] is the Coin object and [1] the Candy object, both bare children of
            // the shortage popup.
            p.CoinOrCandy = new[] { Child(p.NeedMoreCoinCandy, "Coin"), Child(p.NeedMoreCoinCandy, "Candy") };
            p.Pic_Gold = new GameObject[3];
            p.Pic_Candy = new GameObject[3];
            for (int i = 0; i < 3; i++)
            {
                // Pic_Gold0 to Pic_Gold2 and Pic_Candy0 to Pic_Candy2 stay active, but show only
                // while SuccessBuyPackage is shown.
                p.Pic_Gold[i] = Child(p.SuccessBuyPackage, "Pic_Gold" + i);
                p.Pic_Candy[i] = Child(p.SuccessBuyPackage, "Pic_Candy" + i);
            }
            p.RedeemGiftPanel = Popup(pop, "RedeemGiftPanel", "请输入兑换码");
            // The code's input field sits on the same object as the panel's fixed label.
            p.CDK = p.RedeemGiftPanel.AddComponent<UIInput>();
            p.RedeemSuccessPanel = Popup(pop, "RedeemSuccessPanel", "兑换成功");
            p.RedeemFailedPanel = Popup(pop, "RedeemFailedPanel", "兑换码无效");
            p.RedeemNetFailedPanel = Popup(pop, "RedeemNetFailedPanel", "网络异常，兑换失败");
            p.ConnectionFailed = Popup(pop, "ConnectionFailed", "网络连接失败");
            p.HaveNewVersionTipPanel = Popup(pop, "HaveNewVersionTipPanel", "发现新版本");
            p.pop_UnlockSuccess = Popup(pop, "pop_UnlockSuccess", "解锁成功");
            p.text_UnlockSucRoleName = Label(p.pop_UnlockSuccess, "RoleName");
            p.UnlockSucRoleIcon = Row(p.pop_UnlockSuccess, "RoleIcon", 7);
            // The shop's package tab: the month card (or its "bought" mark) and the big package.
            GameObject packages = Get<PowerupsPanelLogic>().OptionItems[(int)OptionItem.Package];
            // The package tab comes from the OptionItems array that BuildItems fills, so
            // BuildItems must run before BuildPay.
            p.monthPackageBtn = Child(packages, "MonthPackageBtn");
            // The bought mark starts hidden next to the always active month card button.
            p.hasbuyMonthPackage = Popup(packages, "HasBuyMonthPackage", "已购买月卡");
            p.OverValueBtn = Child(packages, "OverValueBtn");
            // Twelve popups make up this list; the redeem, connection, new version and unlock
            // popups and the tab's own objects are left out of it.
            p.AllPackageParObj = new[] { p.FreePackage, p.SpecialOfferPackage, p.OverValuePackage, p.SuperPackage, p.MonthPackage,
                p.MonthPackageToday, p.SuccessBuyPackage, p.FailureBuyPackage, p.MaxLevelPackage, p.IconFaceMainPackage, p.NewPlayerPackage, p.NeedMoreCoinCandy };

            PropLogicManager props = Place<PropLogicManager>(Root("PropLogicManager"));
            // Each prop object is named after its class, for example PropLogic4BDoubleCoin, and
            // records the PROP_TYPE it counts.
            props.PropDoubleCoin = PropLogic<PropLogic4BDoubleCoin>(props, PROP_TYPE.DOUBLE_COIN);
            props.PropDoubleSoul = PropLogic<PropLogic4DoubleSoul>(props, PROP_TYPE.DOUBLE_SOUL);
            props.PropBoostAhead = PropLogic<PropLogic4BoostAhead>(props, PROP_TYPE.BOOST_AHEAD);

            // A second redeem flow with its own objects, apart from PopPackageLogic's redeem
            // panels above.
            GameObject redeem = Child(UIRoot, "RedeemGiftLogic");
            RedeemGiftLogic r = Place<RedeemGiftLogic>(redeem);
            r.RedeemGiftTip = Popup(redeem, "RedeemGiftTip", "请输入兑换码");
            // The tip carries both its fixed UILabel and the SpriteText that holds the key.
            r.CDKey = r.RedeemGiftTip.AddComponent<SpriteText>();
            // RedeemTip is hidden and its three result tips are hidden too, so showing a result
            // needs RedeemTip and the chosen tip both active.
            r.RedeemTip = Popup(redeem, "RedeemTip", null);
            r.RedeemSuccessTip = Popup(r.RedeemTip, "RedeemSuccessTip", "兑换成功");
            r.RedeemFailNoNetTip = Popup(r.RedeemTip, "RedeemFailNoNetTip", "网络异常，兑换失败");
            r.RedeemFailUselessTip = Popup(r.RedeemTip, "RedeemFailUselessTip", "兑换码无效");
        }

        // An object hidden until the game shows it (a popup, a tip), with its fixed text.
        static GameObject Popup(GameObject parent, string name, string text)
        {
            // Unlike Hidden, the label goes on the object only when text is given, so a null text
            // yields a bare, inactive object.
            GameObject g = Child(parent, name);
            if (text != null) g.AddComponent<UILabel>().text = text;
            g.SetActive(false);
            return g;
        }

        // A prop's in-run button, set to the prop it counts.
        static T PropLogic<T>(PropLogicManager manager, PROP_TYPE type) where T : PropLogicBase
        {
            // The object is named after the prop class, so two props of the same class would get
            // two objects with the same name.
            T logic = Child(manager.gameObject, typeof(T).Name).AddComponent<T>();
            logic.CurPropType = type;
            return logic;
        }

        /// <summary>
        /// The label starts with no text.
        /// </summary>
        static UILabel Label(GameObject parent, string name) { return Child(parent, name).AddComponent<UILabel>(); }

        // A package's two states: [0] the buy/get button, [1] the "got it" mark.
        static GameObject[] GetAndGot(GameObject package)
        {
            // Get stays active and Got is hidden, so a new package first shows its button.
            return new[] { Child(package, "Get"), Popup(package, "Got", "已领取") };
        }
    }
}
