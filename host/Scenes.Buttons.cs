// The scene's NGUI buttons: each object a player presses and the handler its onClick calls. A button sits
// where the game shows and hides it (a panel, a popup, a dialog, a tab, an option), so it can be pressed only
// while that object is on screen. Purchase results have no button: the billing plug-in alone answers them.
using UnityEngine;

namespace Host
{
    public static partial class Scenes
    {
        /// <summary>
        /// Adds SceneButton components for the pressable NGUI controls. Each object gets one
        /// component per handler, and the target named with it need not be the script on that
        /// object, so a press can run a method of another panel, of UILogic or of PayManager.
        /// </summary>
        static void BuildButtons()
        {
            // Get looks up each placed script, so the scripts and the objects read from their
            // fields below must already exist when this runs; a null object passed on throws
            // inside Buttons.
            UILogic ui = Get<UILogic>();
            // BringLastPanelIn goes on the background here and also on the HUD and the pause
            // panel, and all three call the same UILogic.
            Buttons(ui.BackGround, ui, "BringLastPanelIn");

            InitPanelLogic init = Get<InitPanelLogic>();
            // The exit tip's yes and no sit on the tip itself, apart from the title's four menu
            // handlers on the panel object.
            Buttons(init.gameObject, init, "Invoke_CharacterPanel", "Invoke_OptionsPanel", "Invoke_RecordPanel", "Invoke_ShowExitGameTip");
            Buttons(init.ExitTip, init, "Invoke_ExitGameTipYes", "Invoke_ExitGameTipNo");

            OptionPanelLogic option = Get<OptionPanelLogic>();
            Buttons(option.SystemSettings_Obj, option, "Invoke_EnableMusic", "Invoke_EnableSound", "Invoke_EnableTutorial", "Invoke_About");
            // Both about pages close through the same Invoke_CloseAout handler.
            Buttons(option.About_Obj, option, "Invoke_CloseAout");
            Buttons(option.AboutEgame_Obj, option, "Invoke_CloseAout");

            DailyLogPanel daily = Get<DailyLogPanel>();
            Buttons(daily.gameObject, daily, "Invoke_GetTodayAward");
            Buttons(daily.LogAward, daily, "Invoke_LogAwardOK");
            Buttons(daily.BoxAnimation, daily, "Invoke_CloseOpenBox");
            Buttons(daily.AddUpLogAward, daily, "Invoke_AddUpLogAwardOK");

            CharacterPanelLogic character = Get<CharacterPanelLogic>();
            Buttons(character.gameObject, character, "Invoke_StartGame", "Invoke_ActiveCharacter", "Invoke_Powerups", "Invoke_QuestionButton",
                "Invoke_AddCoin", "Invoke_AddCandy", "Invoke_ShowComingSoon");
            Buttons(character.NextRoleBtn, character, "Invoke_NextPresentShowRole");
            Buttons(character.LastRoleBtn, character, "Invoke_LastPresentShowRole");
            Buttons(character.button_Upgrade, character, "Invoke_Upgrade");
            Buttons(character.button_Unlock, character, "Invoke_UnlockCharacter");
            Buttons(character.pop_UnlockSuccess, character, "Invoke_ClosePOP");
            Buttons(character.pop_HandUnlockRoleTip, character, "Invoke_ClosePOP");
            Buttons(character.ComingSoon, character, "Invoke_HideComingSoon");
            // The unlock window's buttons sit on WinObj, not on the script's own object.
            UnLockCharacterWin win = Get<UnLockCharacterWin>();
            Buttons(win.WinObj, win, "Invoke_BuyRole", "Invoke_Close");

            UpgradePanelLogic upgrade = Get<UpgradePanelLogic>();
            UpgradeView upgradeView = Get<UpgradeView>();
            PayManager pay = Get<PayManager>();
            // Level button index 0 upgrades through the upgrade panel, while index 1 calls
            // PayManager's Invoke_UpgradeAllByOneClick.
            Buttons(upgradeView.UpLevelBtn[0], upgrade, "Invoke_UpgradeRole");
            Buttons(upgradeView.UpLevelBtn[1], pay, "Invoke_UpgradeAllByOneClick");

            PowerupsPanelLogic powerups = Get<PowerupsPanelLogic>();
            Buttons(powerups.gameObject, powerups, "Invoke_PeopCard", "Invoke_CoinCard", "Invoke_CandyCard", "Invoke_PackageCard", "Invoke_AddCoin", "Invoke_AddCandy");
            // Tabs are OptionItems indexed by OptionItem: the prop tab takes the ten upgrade
            // handlers, the gold and candy tabs take three purchases each on PayManager, and the
            // package tab gets its button further down.
            Buttons(powerups.OptionItems[(int)OptionItem.Prop], powerups, "Invoke_UpgradICPMagnet", "Invoke_UpgradICPDash", "Invoke_UpgradICPJump",
                "Invoke_UpgradICPPlane", "Invoke_UpgradICPHealHP", "Invoke_UpgradIBPlane", "Invoke_UpgradIBMoreHP", "Invoke_UpgradIBDash",
                "Invoke_UpgradICPBoxFever", "Invoke_UpgradICPLottery");
            Buttons(powerups.OptionItems[(int)OptionItem.Gold], pay, "Invoke_BuyCoin1", "Invoke_BuyCoin2", "Invoke_BuyCoin3");
            Buttons(powerups.OptionItems[(int)OptionItem.Candy], pay, "Invoke_BuyCandy1", "Invoke_BuyCandy2", "Invoke_BuyCandy3");

            ItemBeginPanelLogic begin = Get<ItemBeginPanelLogic>();
            Buttons(begin.gameObject, begin, "Invoke_BuyIBPlane", "Invoke_BuyIBMoreHP", "Invoke_BuyIBDash", "Invoke_StartGame", "Invoke_AddCoin", "Invoke_AddCandy");
            MagicBoxManager magicBox = Get<MagicBoxManager>();
            Buttons(magicBox.gameObject, magicBox, "Invoke_RandomMB");

            // The HUD: pause, the three items (shown once the camera's chase is over), their buy dialogs, the revive offer.
            MainPanelLogic main = Get<MainPanelLogic>();
            // The HUD's own object carries the back-to-last-panel handler, and each item button
            // carries only its own use handler.
            Buttons(main.gameObject, ui, "BringLastPanelIn");
            Buttons(main.IPItemBtnObj[0], main, "Invoke_UseIPDash");
            Buttons(main.IPItemBtnObj[1], main, "Invoke_UseIPShield");
            Buttons(main.IPItemBtnObj[2], main, "Invoke_UseIPHealHP");
            // Each buy dialog pairs its purchase with Invoke_ReturnFromShop, the same return
            // handler in all three.
            Buttons(main.IPDashBuyDialog, main, "Invoke_BuyIPDash", "Invoke_ReturnFromShop");
            Buttons(main.IPShieldBuyDialog, main, "Invoke_BuyIPShield", "Invoke_ReturnFromShop");
            Buttons(main.IPHealHPBuyDialog, main, "Invoke_BuyIPHealHP", "Invoke_ReturnFromShop");
            // The revive tip gets three buttons from two calls: the two revive purchases on
            // PayManager and Invoke_ResurrectNoReturn on MainPanelLogic; a later call adds
            // components and never replaces earlier ones.
            Buttons(main.ResurrectTip, pay, "Invoke_BuyRevive", "Invoke_BuySuperRevive");
            Buttons(main.ResurrectTip, main, "Invoke_ResurrectNoReturn");
            Buttons(main.Unlock_Button, main, "Invoke_ResurrectLockCurRole");
            PausePanelLogic pause = Get<PausePanelLogic>();
            Buttons(pause.gameObject, pause, "Invoke_BackToGame");
            Buttons(pause.gameObject, ui, "BringLastPanelIn");
            TutorialDialogManager dialog = Get<TutorialDialogManager>();
            Buttons(dialog.m_DialogObj, dialog, "Invoke_NextDialog");

            LotteryView lottery = Get<LotteryView>();
            Buttons(lottery.gameObject, lottery, "Invoke_Start_Lottery_Anim", "Invoke_End_Lottery_Anim");
            UI_SlotMachine slotMachine = Get<UI_SlotMachine>();
            Buttons(slotMachine.gameObject, slotMachine, "BeginSpin", "PullSlot");

            FinishPanelLogic finish = Get<FinishPanelLogic>();
            GameUIController game = Get<GameUIController>();
            Buttons(finish.gameObject, finish, "Invoke_RestartGame", "Invoke_PowerupItem", "Invoke_UpgradeRole");
            // Sharing runs on GameUIController, while closing the share panel and its award pop
            // stays with FinishPanelLogic.
            Buttons(finish.SharaBtnObj, game, "_invoke_Share");
            Buttons(finish.HighScoreSharePanel, game, "_invoke_ShareFriend", "_invoke_ShareFriendQuan", "_invoke_ShareWeibo");
            Buttons(finish.HighScoreSharePanel, finish, "Invoke_CloseSharePanel");
            Buttons(finish.ShareSuccessAwardPop, finish, "Invoke_CloseShareAwardPanel");

            QuestionPanelLogic quiz = Get<QuestionPanelLogic>();
            Buttons(quiz.gameObject, quiz, "Invoke_Return", "Invoke_AddCoin", "Invoke_AddCandy");
            // QuestionThreeState is indexed by the state's value minus one.
            Buttons(quiz.QuestionThreeState[(int)QuestionState.REGULATION - 1], quiz, "Invoke_StartAnswerBtn");
            Buttons(quiz.QuestionThreeState[(int)QuestionState.FINISH - 1], quiz, "Invoke_ContinueAnswer");
            // Each answer option gets its own button targeting its own QuesOptionsLogic, so the
            // handler runs on the option that was pressed.
            foreach (QuesOptionsLogic o in quiz.QuestionOption) Buttons(o.gameObject, o, "Invoke_ChoiceOption");
            Buttons(quiz.MoreAnswerChanceObj, quiz, "Invoke_MoreAnswerChanceYes", "Invoke_MoreAnswerChancNo");
            Buttons(quiz.HaveNoChanceObj, quiz, "Invoke_HaveNoChanceOK");
            Buttons(quiz.ExitObj, quiz, "Invoke_ReturnYes", "Invoke_ReturnNo");
            Buttons(quiz.ItemBoxAnim, quiz, "Invoke_CloseOpenBox");

            // The packages: each popup with its buy or get button and its close button, the shop's package tab.
            PopPackageLogic p = Get<PopPackageLogic>();
            // The first four packages put their buy handler on the first entry of their Get array,
            // on PayManager, and close from the popup itself.
            Buttons(p.FreePackageGet[0], pay, "Invoke_BuyFreePackage");
            Buttons(p.FreePackage, p, "Invoke_CloseFreePackage");
            Buttons(p.SpecialOfferPackageGet[0], pay, "Invoke_BuySpecialOfferPackage");
            Buttons(p.SpecialOfferPackage, p, "Invoke_CloseSpecialOfferPackage");
            Buttons(p.OverValuePackageGet[0], pay, "Invoke_BuyOverValuePackage");
            Buttons(p.OverValuePackage, p, "Invoke_CloseOverValuePackage");
            Buttons(p.SuperPackageGet[0], pay, "Invoke_BuySuperPackage");
            Buttons(p.SuperPackage, p, "Invoke_CloseSuperPackage");
            // The month package popup holds both buy and close, while its today variant only
            // closes.
            Buttons(p.MonthPackage, pay, "Invoke_BuyMonthPackage");
            Buttons(p.MonthPackage, p, "Invoke_CloseMonthPackage");
            Buttons(p.MonthPackageToday, p, "Invoke_CloseMonthPackageToday");
            Buttons(p.IconFaceMainPackage, pay, "Invoke_BuyIronMan");
            Buttons(p.IconFaceMainPackage, p, "Invoke_CloseIconFacePackage");
            // The character panel's icon-face unlock shows the icon-face package popup instead of
            // buying anything itself.
            Buttons(character.unlock_IconFace, p, "ShowIconFaceMainPackage");
            Buttons(p.MaxLevelPackage, p, "Invoke_CloseMaxLevel");
            Buttons(p.SuccessBuyPackage, p, "Invoke_CloseSuccessBuy");
            Buttons(p.FailureBuyPackage, p, "Invoke_CloseFailureBuy");
            // The new-player package is collected through PopPackageLogic, not PayManager.
            Buttons(p.NewPlayerPackageGet[0], p, "Invoke_GetNewPlayerPackage");
            Buttons(p.NewPlayerPackage, p, "Invoke_CloseNewPlayerPackage");
            Buttons(p.NeedMoreCoinCandy, p, "Invoke_GetMoreCoinCandyYES", "Invoke_GetMoreCoinCandyNO");
            Buttons(p.pop_UnlockSuccess, p, "Invoke_CloseHandRoleSucesssPanel");
            Buttons(p.ConnectionFailed, p, "Invoke_CloseConnectPanel");
            Buttons(p.HaveNewVersionTipPanel, p, "Invoke_CloseNewVersionPanel");
            // The new-version tip closes through PopPackageLogic and goes to the download link
            // through GameUIController.
            Buttons(p.HaveNewVersionTipPanel, game, "Invoke_GotoDownLoadUrl");
            Buttons(p.MoreGameBtnForEgame, p, "Invoke_MoreGame");
            Buttons(p.monthPackageBtn, p, "Invoke_BuyMonthPackageBtn");
            Buttons(p.OverValueBtn, p, "Invoke_BuyOverValuePackageBtn");
            Buttons(powerups.OptionItems[(int)OptionItem.Package], p, "Invoke_BuySuperPackageBtn");

            // Gift codes: the title's redeem button opens the code panel; the redeem service's replies close with OK.
            Buttons(init.RedeemBtn, p, "Invoke_OpemRedeemPanel");
            Buttons(p.RedeemGiftPanel, p, "Invoke_CloseRedeemPanel");
            // All three redeem replies share the handler named for the failed panel.
            foreach (GameObject reply in new[] { p.RedeemSuccessPanel, p.RedeemFailedPanel, p.RedeemNetFailedPanel })
                Buttons(reply, p, "Invoke_CloseRedeemFailedPanel");
            RedeemGiftLogic redeem = Get<RedeemGiftLogic>();
            Buttons(redeem.RedeemGiftTip, redeem, "_invoke_RedeemCancel");
            Buttons(redeem.RedeemTip, redeem, "_invoke_redeemsuccess_close");
        }

        /// <summary>
        /// Casts what Placed returns for the type to T.
        /// </summary>
        static T Get<T>() where T : Component { return (T)Placed(typeof(T)); }

        /// <summary>
        /// Stores handler names as plain strings and checks none of them; with no handlers nothing
        /// is added.
        /// </summary>
        static void Buttons(GameObject on, MonoBehaviour target, params string[] handlers)
        {
            foreach (string h in handlers)
            {
                // A new component for every handler, so one object can hold several SceneButtons.
                SceneButton b = on.AddComponent<SceneButton>();
                b.Target = target;
                b.Handler = h;
            }
        }
    }
}
