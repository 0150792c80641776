/*
 * Drives the game through its UI with clicks, waits and seeded random draws to check the lottery
 * spin after a run, the magic box bought before a run, the daily quiz and its reward box, the
 * third login day's chest, the lottery power-up and the older slot machine. Each test saves
 * integer prefs through StartWith, starts the game and walks from the title past today's award to
 * character select. It then checks saved values and the labels that Show reports.
 * UnityEngine.Random.seed is set just before the click or wait that makes a draw, so the item each
 * assertion expects follows from that seed.
 */
using System;
using Host;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>The lottery after a run, the pre-run magic box, and the daily quiz with its reward box.</summary>
    public class LotteryTests : GameTest
    {
        // A player's saved data (tutorial off) and the start.
        void StartWith(string saved)
        {
            // The fixed prefix comes first, so a key repeated in saved is set after it and wins.
            // Each entry is "key:int", and a non-integer value makes int.Parse throw. An empty
            // saved string leaves one empty trailing entry, which the length check skips.
            foreach (string kv in ("FirstStartGame:1,TutorialState:0," + saved).Split(','))
                if (kv.Length > 0) PlayerPrefs.SetInt(kv.Split(':')[0], int.Parse(kv.Split(':')[1]));
            // The prefs are written out before the start, so the game starts from them.
            PlayerPrefs.Save();
            StartGame(60);
        }

        // Then today's award and character select.
        void ToCharacterSelect(string saved)
        {
            StartWith(saved);
            // Opening the character panel first shows the due daily login; claiming and confirming
            // today's award leads on to character select.
            Run("click InitPanelLogic.Invoke_CharacterPanel", "click DailyLogPanel.Invoke_GetTodayAward", "click DailyLogPanel.Invoke_LogAwardOK");
        }

        /// <summary>
        /// Reads through the game's own store with 0 as the default, so a missing key and a saved 0
        /// look the same.
        /// </summary>
        static int Saved(string key) { return LocalInfoLogic.m_pIns.GetInt(key, 0); }

        /// <summary>
        /// Steps one frame at a time for at most 600 frames and returns quietly on timeout, so a
        /// stuck wait shows up as a failed assertion after it.
        /// </summary>
        static void Until(Func<bool> done) { for (int f = 0; f < 600 && !done(); f++) GameHost.Frames(1); }

        // Runs until the hero falls and gives up the revive offer.
        void RunAndGiveUp()
        {
            Run("click ItemBeginPanelLogic.Invoke_StartGame");
            // Polls once a second, for up to 120 seconds, until the revive offer shows; giving it
            // up then ends the run.
            for (int i = 0; i < 120 && !Show().Contains("ResurrectTip"); i++) Run("wait 1");
            Run("click MainPanelLogic.Invoke_ResurrectNoReturn");
        }

        [Fact]
        public void ASpinAfterARunStopsOnARewardThatIsGrantedAndSpendsOneLotteryCoin()
        {
            // One lottery coin is saved; the spin offered after the run spends it, so both the
            // label and the save read zero before the spin is stopped.
            ToCharacterSelect("CurLotteryCount:1");
            Run("click CharacterPanelLogic.Invoke_StartGame");
            RunAndGiveUp();
            Run("wait 2.1");
            Assert.Contains("label /UI Root/LotteryPanel/LotteryCountLeft: X0", Show());
            Assert.Equal(0, Saved("CurLotteryCount"));
            // Gold is read after the run but before the spin stops, so the +100 checked below is
            // the prize alone.
            int gold = Saved("GOLD");
            UnityEngine.Random.seed = 1;  // the machine's draw: 24.8 of 100, the small coins
            Run("click LotteryView.Invoke_End_Lottery_Anim", "wait 0.6");
            Assert.Equal(LotteryItemType.SmallCoin, LotteryView.m_pIns.m_SpinResult);
            Assert.Equal("获得金币100", LotteryView.m_pIns.LotteryResultDesc.text);
            Assert.Equal(gold + 100, Saved("GOLD"));
            // After the prize is shown, the lottery panel gives way to the results.
            Run("wait 5");
            Assert.StartsWith("panel: FINISH_PANEL", Show());
        }

        [Fact]
        public void TheMagicBoxTakesItsPriceAndItsBuffRaisesTheNextRunsCoins()
        {
            // The box costs 1000, so this seed leaves exactly its price on top of anything today's
            // award adds.
            ToCharacterSelect("GOLD:1000");
            Run("click CharacterPanelLogic.Invoke_StartGame");
            int gold = Saved("GOLD");
            UnityEngine.Random.seed = 5;  // the box drawn: more coins
            Run("click MagicBoxManager.Invoke_RandomMB");
            Assert.Equal(gold - 1000, Saved("GOLD"));
            Assert.Contains("label /UI Root/ItemBeginPanel/MagicBox/Active/Desc: 本局金币增加20%", Show());
            Assert.Equal((int)MagicBoxType.MBCoin, Saved("CurActiveMBType"));
            RunAndGiveUp();
            Run("wait 8");  // the results' tally
            Assert.Contains("label /UI Root/FinishPanel/CoinBuff/Number: 20%", Show());
            // GetInt is called with default 0, so the -1 means the buff's type was saved as -1
            // after one run, not that the key is missing.
            Assert.Equal(-1, LocalInfoLogic.m_pIns.GetInt("CurActiveMBType", 0));
        }

        [Fact]
        public void AQuizRoundPaysItsRightAnswersAndABoxForThreeOrMoreAndSpendsADailyChance()
        {
            // No extra prefs: a fresh player shows three chances left, and starting the round
            // leaves 9 saved.
            ToCharacterSelect("");
            Run("click CharacterPanelLogic.Invoke_QuestionButton");
            Assert.Contains("label /UI Root/QuestionPanel/Regulation/RemainChance: 3", Show());
            int gold = Saved("GOLD");
            Run("click QuestionPanelLogic.Invoke_StartAnswerBtn");
            Assert.Equal(9, Saved("TodayAnswerChance"));
            // The options share a parent, the question view, which goes inactive between
            // questions; each round waits for it to hide and show again before clicking.
            GameObject asking = QuestionPanelLogic.m_pIns.QuestionOption[0].transform.parent.gameObject;
            for (int q = 1; q <= 5; q++)
            {
                Until(() => !asking.activeInHierarchy);  // the last answer shown, then the next question's title
                Until(() => asking.activeInHierarchy);
                // The first option whose right flag equals q != 4 is clicked; on the fourth
                // question that is false, so a wrong option is picked and four answers are right.
                foreach (QuesOptionsLogic o in QuestionPanelLogic.m_pIns.QuestionOption)  // right but for the fourth
                    if (o.thisOptionIsRight == (q != 4)) { Run("click QuesOptionsLogic.Invoke_ChoiceOption " + o.name); break; }
            }
            UnityEngine.Random.seed = 1;  // the box: 24 and 11 of 100, three of Sugar's chips
            // The seed is set before this wait, so the box drawn at the finish uses it.
            Until(() => QuestionPanelLogic.m_pIns.CurQuestionState == QuestionState.FINISH);
            string shown = Show();
            Assert.Contains("label /UI Root/QuestionPanel/Finish/Introduce: 恭喜您答对4题", shown);
            Assert.Contains("label /UI Root/QuestionPanel/Finish/TotalCoin: 290", shown);
            Assert.Contains("label /UI Root/QuestionPanel/RandomItemName: 棉花糖碎片", shown);
            // 10 + 30 + 50 + 200 = 290, the same total the finish screen shows.
            Assert.Equal(gold + 10 + 30 + 50 + 200, Saved("GOLD"));
            Assert.Equal(3, (int)GameRunningData.m_pIns.CollectionManager.PersistantCollectionMap[StudyItemType.SugarChip].ItemCount);
        }

        [Fact]
        public void AfterTheDaysFreeRoundsAnotherCostsAGem()
        {
            PlayerPrefs.SetString("ThisWeekLastDay", new DateTime(2026, 12, 13, 10, 0, 0).ToString());
            // Seven chances saved shows none remaining; the single gem pays for one more round,
            // which lowers the saved count to six.
            ToCharacterSelect("LoginDayOfWeek3:1,ThisWeekSignNumber:1,TodayAnswerChance:7,GEM:1");
            Run("click CharacterPanelLogic.Invoke_QuestionButton");
            Assert.Contains("label /UI Root/QuestionPanel/Regulation/RemainChance: 0", Show());
            Run("click QuestionPanelLogic.Invoke_StartAnswerBtn");
            // Starting with no chance left opens the more-chances offer instead of the quiz, and
            // the state stays REGULATION.
            Assert.True(QuestionPanelLogic.m_pIns.MoreAnswerChanceObj.activeSelf);
            Assert.Equal(QuestionState.REGULATION, QuestionPanelLogic.m_pIns.CurQuestionState);
            Run("click QuestionPanelLogic.Invoke_MoreAnswerChanceYes");
            Assert.Equal(0, Saved("GEM"));
            Assert.Equal(6, Saved("TodayAnswerChance"));
            Assert.Equal(QuestionState.ANSWER, QuestionPanelLogic.m_pIns.CurQuestionState);
        }

        [Fact]
        public void TheThirdLoginDaysChestRollsItsBoxByItsTable()
        {
            PlayerPrefs.SetString("ThisWeekLastDay", new DateTime(2026, 12, 13, 10, 0, 0).ToString());
            // Two login days are already signed, so today's claim is the third day's award.
            StartWith("LoginDayOfWeek1:1,LoginDayOfWeek2:1,ThisWeekSignNumber:2");
            Run("click InitPanelLogic.Invoke_CharacterPanel", "click DailyLogPanel.Invoke_GetTodayAward");
            // Read after claiming but before confirming, so the differences checked below come
            // from the confirm and its box.
            int gold = Saved("GOLD"), gem = Saved("GEM");
            UnityEngine.Random.seed = 1;  // the box: 24 and 11 of 100, 500 coins
            Run("click DailyLogPanel.Invoke_LogAwardOK", "wait 5");
            string shown = Show();
            Assert.Contains("label /UI Root/DailyLogPanel/BoxAnimation/GetItemAnim/RandItemName: 金币", shown);
            Assert.Contains("label /UI Root/DailyLogPanel/BoxAnimation/GetItemAnim/RandItemNumber: x500", shown);
            Assert.Equal(gold + 500, Saved("GOLD"));
            // Besides the box's 500 coins, the test expects the gem count to rise by 10.
            Assert.Equal(gem + 10, Saved("GEM"));
        }

        [Fact]
        public void UpgradingTheLotteryPowerUpRaisesTheLotteryLevelToItsLast()
        {
            // 10000 coins cover three upgrades of the lottery power-up.
            ToCharacterSelect("GOLD:10000");
            Run("click CharacterPanelLogic.Invoke_Powerups");
            for (int i = 0; i < 3; i++) Run("click PowerupsPanelLogic.Invoke_UpgradICPLottery");
            // This read uses default 1 instead of the 0 that Saved passes.
            Assert.Equal(3, LocalInfoLogic.m_pIns.GetInt("ICPLotteryLevel", 1));
            Assert.Equal(3, Saved("CurLotteryLevel"));
            // The level in the running data is checked against the config's maximum, so three
            // upgrades must reach the last level.
            Assert.Equal(LotteryManager.m_pIns.LConfig.MaxLevel, (int)LotteryManager.m_pIns.LRunningData.LotteryLevel);
        }

        [Fact]
        public void TheOlderSlotMachineSpendsTheOwnSlotCountsAndGrantsWhereItStops()
        {
            ToCharacterSelect("Own_SlotCount:1");
            Run("click UI_SlotMachine.BeginSpin");
            // Beginning the spin takes the one saved slot count at once.
            Assert.Equal(0, Saved("Own_SlotCount"));
            Run("click UI_SlotMachine.PullSlot", "wait 0.6");
            SLOT_ITEM result = UI_SlotMachine.m_pIns.m_SpinResult;
            Assert.Equal(MACHINE_STATE.SLOT_DISPLAY, UI_SlotMachine.m_pIns.m_State);
            foreach (UI_Slot reel in UI_SlotMachine.m_pIns.m_SlotArray)
                if (result != SLOT_ITEM.NOTHING) Assert.Equal(SlotData.ITEM_POS[(int)result], reel.transform.localPosition.y, 2);
            PropLogicManager props = PropLogicManager.m_pIns;
            // Each of the three prop flags is set only when the result is its own item, and all
            // stay false otherwise.
            Assert.Equal(result == SLOT_ITEM.DASH, props.PropBoostAhead.BuffPropItemFlagBySlot);
            Assert.Equal(result == SLOT_ITEM.DOUBLE_COIN, props.PropDoubleCoin.BuffPropItemFlagBySlot);
            Assert.Equal(result == SLOT_ITEM.DOUBLE_SOUL, props.PropDoubleSoul.BuffPropItemFlagBySlot);
            Run("wait 2.5");  // unless it revives, the machine spins again and finds no count left
            // The test passes either on a revive result or on the logged shortage error.
            Assert.True(result == SLOT_ITEM.REVIVE || Output.Contains("Error: Slot Count Not Enough!!"));
        }
    }
}
