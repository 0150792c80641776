/*
 * Drives the game through scripted clicks, key presses and waits from the GameTest base to check
 * how power-ups, start items and in-run items are bought, spent and timed. ToCharacterPanel brings
 * each test to character select with an exact coin and candy balance, and StartRun enters a run
 * with a fixed random seed. The tests then place obstacles or item prefabs in front of the hero.
 * They read the results back from HUD text through Label, from counts saved in LocalInfoLogic, and
 * from singletons such as RoleControl and RoleRunLogic. The RunOn override also asserts after each
 * advance that the hero is alive, so tests that expect a death advance with Run("wait ...")
 * instead.
 */
using GameLogicNew.ItemLogic;
using Host;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class ItemsTests : GameTest
    {
        // The start (the road catalogue loads on), the tutorial switched off, then character select past today's
        // login award; the player then holds the coins and candy given.
        void ToCharacterPanel(int gold, int gems = 0)
        {
            StartGame(150);
            Run("click InitPanelLogic.Invoke_OptionsPanel", "click OptionPanelLogic.Invoke_EnableTutorial", "key Escape",
                "click InitPanelLogic.Invoke_CharacterPanel", "click DailyLogPanel.Invoke_GetTodayAward", "click DailyLogPanel.Invoke_LogAwardOK");
            // Guards the click chain above: if any step was refused, the test stops here rather
            // than failing later on a panel it never reached.
            Assert.Equal(PANEL_NAME.CHARACTER_PANEL, UILogic.m_pIns.CurPanelName);
            // Adds the difference between the wanted and the current balance, so the balance ends
            // at exactly gold whatever the login award gave; with 300 held and 4500 wanted it adds
            // 4200, and with 0 wanted it adds -300.
            Currency(CURRENCY_TYPE.GOLD).AddCurrency(gold - Currency(CURRENCY_TYPE.GOLD).CurrencyValue);
            Currency(CURRENCY_TYPE.GEM).AddCurrency(gems - Currency(CURRENCY_TYPE.GEM).CurrencyValue);
        }

        /// <summary>
        /// Reads the live entry from the running data's map, so a change made through it is the
        /// balance the panels show.
        /// </summary>
        static CurrencyTypeValuePair Currency(CURRENCY_TYPE type) { return GameRunningData.m_pIns.CurrencyInfoMap[type]; }


        // Through the pre-run panel into a run, past the camera's start.
        void StartRun()
        {
            // Fixes Unity's random seed before the run starts, so random draws made during the run
            // repeat from one test run to the next.
            Random.seed = 2;
            Run("click CharacterPanelLogic.Invoke_StartGame", "click ItemBeginPanelLogic.Invoke_StartGame");
            // Four seconds is long enough for the camera's start to finish, and the assertion
            // after it fails the test if it has not.
            RunOn(4);
            Assert.True(CameraFocus.GameStartTruly);
        }

        // Runs on until the camera has caught up with the hero and the HUD's item buttons show.
        void UntilTheItemButtonsShow()
        {
            // Polls in 0.2 s steps for at most 20 steps, or 4 s; it returns quietly if the first
            // item button never becomes active, and a later click on it is then refused.
            for (int i = 0; i < 20 && !MainPanelLogic.m_pIns.IPItemBtnObj[0].activeInHierarchy; i++) RunOn(0.2f);
        }

        // Runs on as a player does; the hero must still be running.
        new void RunOn(float seconds)
        {
            // Declared with new, so it hides rather than overrides the base method, and only calls
            // made through this class get the alive check that follows.
            base.RunOn(seconds);
            Assert.False(RoleControl.m_pIns.m_bDead);
        }

        // An obstacle of the road's own kind, set down on the road ahead of the hero.
        static void Obstacle(ObstacleType type, float ahead)
        {
            // Places the obstacle in the hero's current lane (same x) at ground height 0, ahead
            // along z by the given distance.
            Object.Instantiate(PrefabInterface.m_pIns.getRoadObstacle(type), new Vector3(Hero.position.x, 0f, Hero.position.z + ahead), Quaternion.identity);
        }

        /// <summary>
        /// Returns the text after "label /UI Root/&lt;path&gt;: " in the first line of Show() that
        /// starts with it. It returns null when no such label is on screen, which the tests use to
        /// assert that a label is hidden.
        /// </summary>
        string Label(string path)
        {
            foreach (string line in Show().Split('\n'))
                if (line.StartsWith("label /UI Root/" + path + ": ")) return line.Substring(line.IndexOf(": ") + 2);
            return null;
        }

        [Fact]
        public void PowerupUpgradeSpendsCoinsUpToTheMaximumLevel()
        {
            ToCharacterPanel(4500);
            Run("click CharacterPanelLogic.Invoke_Powerups");
            Assert.Equal("1", Label("PowerupsPanel/Prop/ICPMagnet/Level"));
            Assert.Equal("3", Label("PowerupsPanel/Prop/ICPMagnet/MaxLevel"));
            // With 4500 coins and a first-level price of 1000, one upgrade leaves 3500. The next
            // price of 3000 then leaves 500, the numbers checked below.
            Assert.Equal("1000", Label("PowerupsPanel/Prop/ICPMagnet/Currency/GOLD/Value"));

            Run("click PowerupsPanelLogic.Invoke_UpgradICPMagnet");
            Assert.Equal("2", Label("PowerupsPanel/Prop/ICPMagnet/Level"));
            Assert.Equal("3000", Label("PowerupsPanel/Prop/ICPMagnet/Currency/GOLD/Value"));
            Assert.Equal("3500", Label("PowerupsPanel/TotalCoinsTxt"));

            Run("click PowerupsPanelLogic.Invoke_UpgradICPMagnet");
            Assert.Equal("3", Label("PowerupsPanel/Prop/ICPMagnet/Level"));
            // At the maximum level the MAX label replaces the price, so the price label is no
            // longer found and Label returns null.
            Assert.Equal("MAX", Label("PowerupsPanel/Prop/ICPMagnet/FullLevel"));
            Assert.Null(Label("PowerupsPanel/Prop/ICPMagnet/Currency/GOLD/Value"));
            Assert.Equal("500", Label("PowerupsPanel/TotalCoinsTxt"));
            // The default of 1 means a power-up that was never saved reads as level one, so 3 here
            // proves the upgrade was written to local storage.
            Assert.Equal(3, LocalInfoLogic.m_pIns.GetInt("ICPMagnetLevel", 1));

            // Past the maximum, and with too few coins for another power-up, nothing is spent or raised.
            Run("click PowerupsPanelLogic.Invoke_UpgradICPMagnet", "click PowerupsPanelLogic.Invoke_UpgradICPDash");
            Assert.Equal("3", Label("PowerupsPanel/Prop/ICPMagnet/Level"));
            Assert.Equal("1", Label("PowerupsPanel/Prop/ICPDash/Level"));
            Assert.Equal("500", Label("PowerupsPanel/TotalCoinsTxt"));
        }

        [Fact]
        public void StartItemsBoughtBeforeTheRunAreUsedInIt()
        {
            ToCharacterPanel(2500);
            Run("click CharacterPanelLogic.Invoke_StartGame");
            Assert.Equal("X1000", Label("ItemBeginPanel/IBMoreHP/Currency/GOLD/Value"));
            // Two start items at 1000 each take 2500 down to 500.
            Run("click ItemBeginPanelLogic.Invoke_BuyIBMoreHP", "click ItemBeginPanelLogic.Invoke_BuyIBDash");
            Assert.Equal("1", Label("ItemBeginPanel/IBMoreHP/Count"));
            Assert.Equal("1", Label("ItemBeginPanel/IBDash/Count"));
            Assert.Equal("500", Label("ItemBeginPanel/TotalCoinsTxt"));
            // A second MoreHP buy changes neither the count nor the 500 coins.
            Run("click ItemBeginPanelLogic.Invoke_BuyIBMoreHP");
            Assert.Equal("1", Label("ItemBeginPanel/IBMoreHP/Count"));
            Assert.Equal("500", Label("ItemBeginPanel/TotalCoinsTxt"));

            // More HP by 20 % of the hero's 10 for this run; both items are spent.
            StartRun();
            Assert.Equal("12", Label("MainPanel/HPMaxTxt"));
            // A default of -1 tells a count saved as 0, meaning the item was spent, apart from a
            // key that was never written.
            Assert.Equal(0, LocalInfoLogic.m_pIns.GetInt("IBMoreHPCount", -1));
            Assert.Equal(0, LocalInfoLogic.m_pIns.GetInt("IBDashCount", -1));

            // The hit that would end the run starts the limit dash instead, for its 6 s.
            Obstacle(ObstacleType.FLOVER_BED, 3f);
            Run("wait 0.5");
            Obstacle(ObstacleType.FLOVER_BED, 3f);
            Run("wait 0.5");
            Assert.True(RoleControl.m_pIns.m_bDash);
            Assert.Equal("BDash", Label("MainPanel/Progress/BDash/Name"));
            // 5 s in, the dash still holds; 0.7 s more, at 6.2 s, it has ended, which brackets its
            // 6 s length.
            Run("wait 5");
            Assert.True(RoleControl.m_pIns.m_bDash);
            Run("wait 0.7");
            Assert.False(RoleControl.m_pIns.m_bDash);
            Assert.Null(Label("MainPanel/Progress/BDash/Name"));
        }

        [Fact]
        public void AStartItemHeldAtTheMostIsNeitherBoughtNorPaidFor()
        {
            ToCharacterPanel(2500);
            // Puts the item straight into stock at ItemRunning.MaxItemCount, which the count label
            // then shows as 99; the buy click that follows leaves both the count and the 2500
            // coins as they were.
            ItemClassManager.m_pIns.GetItem(ItemType.IBMoreHP, ItemRunning.MaxItemCount);
            Run("click CharacterPanelLogic.Invoke_StartGame", "click ItemBeginPanelLogic.Invoke_BuyIBMoreHP");
            Assert.Equal("99", Label("ItemBeginPanel/IBMoreHP/Count"));
            Assert.Equal("2500", Label("ItemBeginPanel/TotalCoinsTxt"));
        }

        [Fact]
        public void MagnetJarLastsItsTimeLengthenedByTheHerosSkill()
        {
            ToCharacterPanel(0);
            StartRun();
            // The magnet jar is set 3 units ahead in the hero's lane, so running on for 0.3 s
            // picks it up.
            Object.Instantiate(PrefabInterface.m_pIns.GetItem(ItemType.ICPMagnet), Hero.position + new Vector3(0f, 0f, 3f), Quaternion.identity);
            RunOn(0.3f);
            Assert.True(RoleRunLogic.m_pIns.BeSorbCoin());
            Assert.Equal("CPMagnet", Label("MainPanel/Progress/CPMagnet/Name"));
            // A coin in the next lane, ahead, is drawn to the hero and counted.
            GameObject coin = (GameObject)Object.Instantiate(PrefabInterface.m_pIns.getCoinPrefab(0), Hero.position + new Vector3(2f, 1f, 8f), Quaternion.identity);
            int gold = RoleRunLogic.m_pIns.CurStatisticsInfo.Gold;
            RunOn(0.2f);
            // A drawn coin is re-parented under the hero, which this checks as proof that the
            // magnet pulled it.
            Assert.True(coin.transform.IsChildOf(RoleControl.m_pIns.transform));
            RunOn(0.8f);
            // Greater-or-equal because other coins on the road may be collected in the same
            // second.
            Assert.True(RoleRunLogic.m_pIns.CurStatisticsInfo.Gold >= gold + coin.GetComponent<Coin>().m_CoinValue);

            // The magnet's 8 s, one more from the big-head son's skill (items last longer).
            Assert.Equal(SkillType.MoreTime4Item, RoleRunLogic.m_pIns.CurSkill.CurSkillType);
            // Counting from the jar's placement, 0.3 + 0.2 + 0.8 + 7.3 = 8.6 s have passed, beyond
            // the magnet's 8 s, so it is still active only because of the skill. The next 0.6 s
            // reaches 9.2 s, past the lengthened 9 s.
            RunOn(7.3f);
            Assert.True(RoleRunLogic.m_pIns.BeSorbCoin());
            Assert.NotNull(Label("MainPanel/Progress/CPMagnet/Name"));
            RunOn(0.6f);
            Assert.False(RoleRunLogic.m_pIns.BeSorbCoin());
            Assert.Null(Label("MainPanel/Progress/CPMagnet/Name"));
        }

        [Fact]
        public void XiaoMingsSkillRevivesHimOnceWithPartOfHisHP()
        {
            ToCharacterPanel(40000);
            // Four steps through the characters reach the fifth one, which is then unlocked with
            // the 40000 coins set above.
            Run("click CharacterPanelLogic.Invoke_NextPresentShowRole", "click CharacterPanelLogic.Invoke_NextPresentShowRole",
                "click CharacterPanelLogic.Invoke_NextPresentShowRole", "click CharacterPanelLogic.Invoke_NextPresentShowRole",
                "click CharacterPanelLogic.Invoke_UnlockCharacter");
            StartRun();
            Assert.Equal(SkillType.Revive, RoleRunLogic.m_pIns.CurSkill.CurSkillType);
            Obstacle(ObstacleType.FLOVER_BED, 3f);
            Run("wait 4");
            Assert.False(RoleControl.m_pIns.m_bDead);
            // Surviving the hit with HP 3 and a revive count of 1 shows that the skill's revive
            // happened.
            Assert.Equal("3", Label("MainPanel/HPTxt"));
            Assert.Equal("1", Label("MainPanel/ReviveCount_Txt"));

            // Once a run: past the revived hero's short invincibility, the next hit that would end it does.
            RunOn(3);
            Obstacle(ObstacleType.FLOVER_BED, 3f);
            // Advanced with Run rather than RunOn, because RunOn would fail its alive check on the
            // death this test expects.
            Run("wait 0.5");
            Assert.True(RoleControl.m_pIns.m_bDead);
        }

        [Fact]
        public void ShieldInStockIsUsedShowsItsTimerBarAndTakesAHit()
        {
            ToCharacterPanel(0);
            ItemClassManager.m_pIns.GetItem(ItemType.IPShield, 1);
            StartRun();
            UntilTheItemButtonsShow();
            Run("click MainPanelLogic.Invoke_UseIPShield");
            // Index 1 of MainSurplusNumber is the shield's count text; it falls from 1 to 0 as the
            // stocked shield is used.
            Assert.Equal("0", MainPanelLogic.m_pIns.MainSurplusNumber[1].text);
            Assert.Equal(0, LocalInfoLogic.m_pIns.GetInt("IPShieldCount", -1));
            Assert.True(RoleRunLogic.m_pIns.BeInShield);
            Assert.Equal("PShield", Label("MainPanel/Progress/PShield/Name"));
            Run("wait 1");
            // Precision 1 rounds both values to one decimal, so the check passes when the bar has
            // dropped by about a tenth after one second.
            Assert.Equal(0.9f, ProgressManager.m_pIns.AttachedItemLst[0].SliderObj.value, 1);

            Obstacle(ObstacleType.FLOVER_BED, 3f);
            Run("wait 0.35");
            // HP stays at 10 because the shield takes the hit and is used up by it.
            Assert.Equal("10", Label("MainPanel/HPTxt"));
            Assert.False(RoleRunLogic.m_pIns.BeInShield);
            Assert.Null(Label("MainPanel/Progress/PShield/Name"));
        }

        [Fact]
        public void DashInStockLastsItsTimeAndEnds()
        {
            ToCharacterPanel(0);
            ItemClassManager.m_pIns.GetItem(ItemType.IPDash, 1);
            StartRun();
            // Before the camera has caught up, the item buttons are not on screen, so the host
            // refuses the click and logs why.
            Assert.False(GameHost.Click("MainPanelLogic.Invoke_UseIPDash"));
            Assert.Contains("click refused: MainPanelLogic.Invoke_UseIPDash is not on screen", Output);
            UntilTheItemButtonsShow();
            Run("click MainPanelLogic.Invoke_UseIPDash");
            Assert.True(RoleControl.m_pIns.m_bDash);
            Assert.Equal("Dash", Label("MainPanel/Progress/Dash/Name"));
            // Still dashing at 4.7 s and stopped by 5.2 s, which brackets the dash length.
            Run("wait 4.7");
            Assert.True(RoleControl.m_pIns.m_bDash);
            Run("wait 0.5");
            Assert.False(RoleControl.m_pIns.m_bDash);
            Assert.Null(Label("MainPanel/Progress/Dash/Name"));
        }

        [Fact]
        public void InRunItemWithNoneLeftIsBoughtWithCandyOrRefused()
        {
            // No coins and 2 candy, which is exactly the price of the in-run shield checked below.
            ToCharacterPanel(0, 2);
            StartRun();
            UntilTheItemButtonsShow();
            // The buy button belongs to the dialog, which has not been opened yet, so this click
            // is refused.
            Assert.False(GameHost.Click("MainPanelLogic.Invoke_BuyIPShield"));
            // With no shield in stock, Use pauses the game and opens the buy dialog instead of
            // raising a shield.
            Run("click MainPanelLogic.Invoke_UseIPShield");
            Assert.True(GameUIController.m_pIns.m_PauseGame);
            Assert.True(MainPanelLogic.m_pIns.IPShieldBuyDialog.activeSelf);
            Assert.False(RoleRunLogic.m_pIns.BeInShield);

            // Buying spends both candy, resumes the game and raises the shield at once, so the
            // stock stays at 0.
            Run("click MainPanelLogic.Invoke_BuyIPShield");
            Assert.Equal(0, (int)Currency(CURRENCY_TYPE.GEM).CurrencyValue);
            Assert.False(GameUIController.m_pIns.m_PauseGame);
            Assert.True(RoleRunLogic.m_pIns.BeInShield);
            Assert.Equal(0, ItemClassManager.m_pIns.GetItemSurplusNumber(ItemType.IPShield));

            // No candy left: once the day's dash is spent, the purchase goes to the billing plug-in, which answers unpaid.
            Run("click MainPanelLogic.Invoke_UseIPDash");
            // 5.5 s lets the first dash end before Use is pressed again.
            RunOn(5.5f);
            Run("click MainPanelLogic.Invoke_UseIPDash", "click MainPanelLogic.Invoke_BuyIPDash");
            Assert.Equal(0, ItemClassManager.m_pIns.GetItemSurplusNumber(ItemType.IPDash));
            Assert.Contains("plug-in: BillingForWoStore", Output);
        }
    }
}
