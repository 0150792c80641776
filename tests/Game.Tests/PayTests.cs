/*
 * Exercises purchases, redeem replies, sharing, video revives and server switches through the same
 * scripted host, reading grants back from saved values through Saved. A purchase goes to the
 * billing plug-in, which answers unpaid unless AndroidJavaObject.PayNextPurchase was called first;
 * each test that expects a grant calls it right before the click, and it covers a single purchase.
 * The helpers chain: ToTheShop builds on ToCharacterSelect, and ToTheResults builds on DieInARun,
 * each starting a fresh game. Server.Date and Server.Switches are set before StartGame so the game
 * reads them as it starts.
 */
using System;
using GameLogicNew.ItemLogic;
using GameServer;
using Host;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>Purchases, redeem replies, share, video ads and the control server (its stand-in runs in-process).</summary>
    public class PayTests : GameTest
    {
        /// <summary>
        /// A default of 0 makes a key that was never saved read as 0, which is the balance of a
        /// fresh game.
        /// </summary>
        static int Saved(string key) { return LocalInfoLogic.m_pIns.GetInt(key, 0); }

        // A player past the tutorial goes from the title, past today's login award, to character select.
        void ToCharacterSelect(int frames = 30)
        {
            // Both preferences are written before StartGame, so the start already sees them.
            PlayerPrefs.SetInt("FirstStartGame", 1);
            PlayerPrefs.SetInt("TutorialState", 0);
            StartGame(frames);
            Run("click InitPanelLogic.Invoke_CharacterPanel", "click DailyLogPanel.Invoke_GetTodayAward", "click DailyLogPanel.Invoke_LogAwardOK");
        }

        // Then to a tab of the shop on the power-ups panel.
        void ToTheShop(string tab)
        {
            ToCharacterSelect();
            // The tab argument is a PowerupsPanelLogic handler name, such as "Invoke_CoinCard",
            // appended to the click.
            Run("click CharacterPanelLogic.Invoke_Powerups", "click PowerupsPanelLogic." + tab);
        }

        [Fact]
        public void APurchaseIsAnsweredUnpaidGrantsNothingAndShowsTheFailure()
        {
            ToTheShop("Invoke_CoinCard");
            // Baseline taken after the login award, so the assertions compare against what the
            // purchase alone would add.
            int gold = Saved("GOLD");
            Run("click PayManager.Invoke_BuyCoin1");
            Assert.Contains("plug-in: BillingForWoStore", Output);
            Assert.Contains("analytics: PayCancel", Output);
            Assert.Contains("label /UI Root/PopPackageLogic/FailureBuyPackage: 购买失败", Show());
            Assert.Equal(gold, Saved("GOLD"));
        }

        // What only a paid answer grants has no button, and the billing plug-in's receiver takes no message from elsewhere.
        [Fact]
        public void NoButtonOrMessageGrantsWhatOnlyAPaidAnswerGrants()
        {
            StartGame();
            // The host refuses each of these clicks; together with the refused message below, the
            // balances stay at a fresh game's zero.
            foreach (string handler in new[] { "PopPackageLogic.Invoke_CloseMonthPackageToday", "PopPackageLogic.Invoke_GetNewPlayerPackage",
                "PayManager.SuccessBuySuperPackage", "UpgradePanelLogic.UpgradeAllByOneClickSuccess" })
                Assert.False(GameHost.Click(handler));
            Assert.False(GameHost.Send("PGIAPManager", "SMSPurchaseResult", "SUCCESS;6"));
            Assert.Equal(0, Saved("GOLD"));
            Assert.Equal(0, Saved("GEM"));
        }

        [Fact]
        public void OnlyTheTestsOwnPaidAnswerGrantsAPurchaseAndOnlyOnce()
        {
            ToTheShop("Invoke_CoinCard");
            int gold = Saved("GOLD");
            // Arms the plug-in to answer the next purchase as paid; the second buy below is not
            // armed and fails.
            AndroidJavaObject.PayNextPurchase();
            Run("click PayManager.Invoke_BuyCoin1");
            // The first coin pack adds 5000 coins.
            Assert.Equal(gold + 5000, Saved("GOLD"));
            Assert.Contains("SuccessIntroduce: 金币X5000", Show());
            Run("click PopPackageLogic.Invoke_CloseSuccessBuy", "click PayManager.Invoke_BuyCoin1");
            Assert.Equal(gold + 5000, Saved("GOLD"));
            Assert.Contains("FailureBuyPackage: 购买失败", Show());
        }

        // Each channel's plug-in answers in its own format; the game reads a cancel from it and a payment only when paid.
        [Theory]
        [InlineData(PAY_CHANNEL.PC_WOSTORE)]
        [InlineData(PAY_CHANNEL.PC_GAME_BASE)]
        [InlineData(PAY_CHANNEL.PC_EGAME_OFFLINE)]
        public void EveryChannelReadsTheUnpaidAnswerAsACancel(PAY_CHANNEL channel)
        {
            ToTheShop("Invoke_CoinCard");
            int gold = Saved("GOLD");
            // The channel is switched and initialised before the click, so this purchase takes
            // that channel's answer format.
            PGIAPManager.sharedInstance.payChannel = channel;
            PGIAPManager.sharedInstance.InitSMSPayChannel();
            if (PGIAPManager.sharedInstance.payInfo.GetProduct(6) == null) // the carrier's product codes are not in the game
                PGIAPManager.sharedInstance.payInfo.itemList.Add(new PayItem(6, "6", "5000金币", 2, new int[] { }));
            Run("click PayManager.Invoke_BuyCoin1");
            Assert.Contains("analytics: PayCancel", Output);
            Assert.Equal(gold, Saved("GOLD"));
            // Same product on the same channel; only the armed answer grants the 5000.
            AndroidJavaObject.PayNextPurchase();
            Run("click PayManager.Invoke_BuyCoin1");
            Assert.Equal(gold + 5000, Saved("GOLD"));
        }

        [Fact]
        public void TheMonthCardOnceBoughtGivesItsDailyAwardWithoutPayingAgain()
        {
            ToTheShop("Invoke_PackageCard");
            int gold = Saved("GOLD"), gems = Saved("GEM");
            AndroidJavaObject.PayNextPurchase();
            // Buying the month card sets HaveBuyMonthPackage and opens today's award at once.
            Run("click PopPackageLogic.Invoke_BuyMonthPackageBtn");
            Assert.Equal(1, Saved("HaveBuyMonthPackage"));
            Assert.Contains("MonthPackageToday: 月卡今日奖励", Show());
            // The award is granted when its dialog is closed: 10000 coins and 10 gems, with
            // today's flag saved; a second close is refused and adds nothing.
            Run("click PopPackageLogic.Invoke_CloseMonthPackageToday");
            Assert.Equal(gold + 10000, Saved("GOLD"));
            Assert.Equal(gems + 10, Saved("GEM"));
            Assert.Equal(1, Saved("haveGetTodayMonthPackage"));
            Assert.False(GameHost.Click("PopPackageLogic.Invoke_CloseMonthPackageToday"));
            Assert.Equal(gold + 10000, Saved("GOLD"));
        }

        // A player past the tutorial starts a run (the pools fill a second after the start) and falls: the resurrect offer.
        void DieInARun()
        {
            ToCharacterSelect(150);
            // The 2.1 s wait covers the pools filling a second after the start, so the fall below
            // happens in a running game.
            Run("click CharacterPanelLogic.Invoke_StartGame", "click ItemBeginPanelLogic.Invoke_StartGame", "wait 2.1");
            Fall();
            Assert.Contains("/UI Root/MainPanel/ResurrectTip", Show());
        }

        void Fall()
        {
            Transform hero = RoleControl.m_pIns.transform;
            // Drops the hero 6 units below the road in the middle lane, keeping its z, so the run
            // ends in a fall without any obstacle.
            hero.position = new Vector3(0f, -6f, hero.position.z);
            Run("wait 1.5");
        }

        [Fact]
        public void TheFirstReviveIsAVideoThenRevivesArePaid()
        {
            DieInARun();
            // The first revive plays a video rather than charging, and ReadVideoRevive counts it
            // as 1.
            Run("click PayManager.Invoke_BuyRevive", "wait 1");
            Assert.Contains("video ad: played", Output);
            Assert.False(RoleControl.m_pIns.m_bDead);
            Assert.DoesNotContain("/UI Root/MainPanel/ResurrectTip", Show());
            Assert.Equal(1, GameRunningData.m_pIns.ReadVideoRevive);
            // Lets the revived run go on before the second fall.
            Run("wait 5");
            Fall();
            // This revive goes to the billing plug-in; unarmed, it fails and the resurrect offer
            // stays on screen.
            Run("click PayManager.Invoke_BuyRevive");
            Assert.Contains("plug-in: BillingForWoStore", Output);
            string shown = Show();
            Assert.Contains("FailureBuyPackage: 购买失败", shown);
            Assert.Contains("/UI Root/MainPanel/ResurrectTip", shown);
        }

        // The results of a new player's first runs offer the free package, got once without payment.
        [Fact]
        public void TheFreePackageNeedsNoPayment()
        {
            ToTheResults();
            int dash = ItemClassManager.m_pIns.GetItemSurplusNumber(ItemType.IPDash);
            int shield = ItemClassManager.m_pIns.GetItemSurplusNumber(ItemType.IPShield);
            Assert.Contains("FreePackage: 免费礼包", Show());
            Run("click PayManager.Invoke_BuyFreePackage");
            // The free package is got once; its button is refused afterwards.
            Assert.False(GameHost.Click("PayManager.Invoke_BuyFreePackage"));
            Assert.Equal(dash + 1, ItemClassManager.m_pIns.GetItemSurplusNumber(ItemType.IPDash));
            Assert.Equal(shield + 1, ItemClassManager.m_pIns.GetItemSurplusNumber(ItemType.IPShield));
            // No output line from any billing plug-in, so the dash and shield came without a
            // purchase.
            Assert.DoesNotContain(Output, l => l.StartsWith("plug-in: Billing"));
        }

        [Fact]
        public void ARedeemReplyGrantsItsRewards()
        {
            StartGame();
            // The first message carries one set of grants and the redeem reply another. The coins
            // (1100) and gems (7) asserted below are sums over both, and the remaining values are
            // read back from their own saved keys and the prop count label.
            Run("send PopPackageLogic dn 1:1000;2:5;", "send RedeemGiftLogic OnRedeemSuccess 2:100;4:2;5:3;6:1;7:2;8:1;9:4;");
            string shown = Show();
            Assert.Contains("RedeemSuccessPanel: 兑换成功", shown);
            Assert.Contains("RedeemSuccessTip: 兑换成功", shown);
            Assert.Contains("/PropLogicManager/PropLogic4BoostAhead/PropItemNumTxt: 4", shown);
            Assert.Equal(1100, Saved("GOLD"));
            Assert.Equal(7, Saved("GEM"));
            Assert.Equal(3, Saved("Own_SlotCount"));
            Assert.Equal(1, Saved("Own_ReviveCount"));
            Assert.Equal(2, Saved("DOUBLE_COIN"));
            Assert.Equal(1, Saved("DOUBLE_SOUL"));
            // Restarting shows that the DOUBLE_COIN count was saved and loaded back into PropMap.
            StartGame();
            Assert.Equal(2, GameRunningData.m_pIns.PropMap[PROP_TYPE.DOUBLE_COIN].m_PropNum);
        }

        [Fact]
        public void AFailedRedeemTellsAUselessCodeFromANetworkFailure()
        {
            StartGame();
            // An error reply shows the useless-code tip.
            Run("send RedeemGiftLogic OnRedeemFailed Error:used");
            Assert.Contains("RedeemFailUselessTip: 兑换码无效", Show());
            // A timeout shows the network tip and hides the useless-code tip; the second message
            // brings up the failed panel, and no coins are granted through any of these.
            Run("send RedeemGiftLogic OnRedeemFailed timeout", "send PopPackageLogic dp Error");
            string shown = Show();
            Assert.Contains("RedeemFailNoNetTip: 网络异常，兑换失败", shown);
            Assert.DoesNotContain("RedeemFailUselessTip", shown);
            Assert.Contains("RedeemFailedPanel: 兑换码无效", shown);
            Assert.Equal(0, Saved("GOLD"));
        }

        // A run given up at the resurrect offer ends on the results.
        void ToTheResults()
        {
            DieInARun();
            // Declining the resurrect offer and waiting 8 s reaches the finish panel.
            Run("click MainPanelLogic.Invoke_ResurrectNoReturn", "wait 8");
            Assert.StartsWith("panel: FINISH_PANEL", Show());
        }

        [Fact]
        public void AShareGivesItsGemsOnceADay()
        {
            // The once-a-day share limit follows the server's day, so the day is set before the
            // run.
            Server.Date = new DateTime(2024, 3, 6, 9, 0, 0);
            ToTheResults();
            Assert.True(FinishPanelLogic.m_pIns.SharaBtnObj.activeInHierarchy);
            int gems = Saved("GEM");
            Run("click GameUIController._invoke_Share");
            Assert.Contains("HighScoreSharePanel: 分享战绩", Show());
            // The first share of the day grants 2 gems. The Weibo share on the same day is still
            // sent but adds nothing more, so the total rises by exactly 2.
            Run("click GameUIController._invoke_ShareFriend");
            Assert.Contains("ShareSuccessAwardPop: 分享成功，获得棒棒糖X2", Show());
            Run("click GameUIController._invoke_Share", "click GameUIController._invoke_ShareWeibo");
            Assert.Contains("share to SINA", string.Join("\n", Output));
            Assert.Equal(gems + 2, Saved("GEM"));
            // Moving the server date on one day makes the next share grant 2 gems again.
            Server.Date = new DateTime(2024, 3, 7, 9, 0, 0);
            ToTheResults();
            gems = Saved("GEM");
            Run("click GameUIController._invoke_Share", "click GameUIController._invoke_ShareFriendQuan");
            Assert.Equal(gems + 2, Saved("GEM"));
        }

        [Fact]
        public void TheServerDateDrivesTheDailyLogin()
        {
            Server.Date = new DateTime(2024, 3, 6, 9, 0, 0);
            StartGame();
            // The saved login days, the weekday and today's answer chances are all checked against
            // the server's date rather than the machine clock.
            Assert.Equal(6, Saved("loginDays"));
            Assert.Equal((int)DayOfWeek.Wednesday, DayilyLoginLogic.m_pInstance.GetDayOfWeek());
            Assert.Equal(10, Saved("TodayAnswerChance"));
        }

        [Fact]
        public void TheServerSwitchesReachTheGame()
        {
            StartGame();
            // With the server's default switches, the IAP tip and video are both on.
            Assert.True(GameUIController.m_pIns.enable_IAP_tip);
            Assert.True(GameUIController.m_pIns.enableVideo);
            Server.Switches["ENABLE_SHARE"] = "0";
            Server.Switches["ENABLE_IAP_TIP"] = "0";
            Server.Switches["ENABLE_UPDATE"] = "1";
            // The switches are read during start, so the game is restarted for the changes to take
            // effect; ENABLE_UPDATE brings up the new-version tip.
            StartGame();
            Assert.False(GameUIController.m_pIns.enable_IAP_tip);
            Assert.Contains("HaveNewVersionTipPanel: 发现新版本", Show());
            Server.Switches["ENABLE_UPDATE"] = "0";
            ToTheResults();
            // With sharing switched off, the share button is not on screen at the results, so the
            // click is refused.
            Assert.False(GameHost.Click("GameUIController._invoke_Share"));
        }

        [Fact]
        public void WithoutTheServerTheGameKeepsItsOwnSwitches()
        {
            // The served address is kept so it can be put back after the unreachable one is tried.
            string served = Scenes.ServerAddress;
            Scenes.ServerAddress = "http://127.0.0.1:1";
            StartGame();
            // When the server cannot be reached, the game's own defaults apply: share on, video
            // and the IAP tip off, and no date obtained.
            Assert.True(GameUIController.m_pIns.enableShare);
            Assert.False(GameUIController.m_pIns.enableVideo);
            Assert.False(GameUIController.m_pIns.enable_IAP_tip);
            Assert.False(DailyLogPanel.m_pIns.m_bSuccessGetDate);

            // An answer that lacks a switch is asked for again until the tries run out; one more ask is then
            // reported as failed.
            Scenes.ServerAddress = served;
            Server.Switches.Remove("ENABLE_SHARE");
            StartGame();
            bool failed = false;
            // Subscribed after StartGame, so only the explicit request below can set the flag.
            ServerControl.OnGetServerControlInfoFailed += () => failed = true;
            ServerControl.m_pIns.StartCoroutine(ServerControl.m_pIns.RequestServer());
            Assert.True(failed);
        }
    }
}
