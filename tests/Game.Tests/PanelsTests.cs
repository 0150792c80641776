/*
 * Walks the title and menu panels the way a player would, by clicks and the Escape key, and checks
 * the rendered labels, saved prefs and game singletons after each step. Before every test the
 * constructor sets the server date to a fixed Monday and switches off the server's IAP tip. Tests
 * that cross days move Server.Date before a StartGame. Seed writes prefs without starting, so a
 * test can add more prefs before StartGame; StartRun and RunToTheResults chain from a fresh save
 * through a run to the finish panel. Several tests call StartGame a second time to check what the
 * save keeps.
 */
using System;
using System.Globalization;
using GameServer;
using Host;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>The start and the menu panels: title, options, records, daily login, character select, upgrade, back key, saved data.</summary>
    public class PanelsTests : GameTest
    {
        /// <summary>
        /// The day every test starts on; tests that need another day offset it with AddDays or
        /// AddHours.
        /// </summary>
        static readonly DateTime Monday = new DateTime(2026, 12, 7, 10, 0, 0);

        /// <summary>
        /// xUnit builds a new instance for each test, so this runs before every one of them.
        /// </summary>
        public PanelsTests()
        {
            Server.Date = Monday;
            Server.Switches["ENABLE_IAP_TIP"] = "0";
        }

        // A player's saved data before the game starts (the tutorial already switched off).
        static void Seed(string values)
        {
            // Each entry is "key:int" and the fixed prefix is set first, so a repeated key in
            // values wins; an empty values string leaves one empty entry that the length check
            // skips.
            foreach (string kv in ("FirstStartGame:1,TutorialState:0," + values).Split(','))
                if (kv.Length > 0) PlayerPrefs.SetInt(kv.Split(':')[0], int.Parse(kv.Split(':')[1]));
            PlayerPrefs.Save();
        }

        /// <summary>
        /// value is the default, so a missing key reads as 0 unless a caller passes another.
        /// </summary>
        static int Saved(string key, int value = 0) { return LocalInfoLogic.m_pIns.GetInt(key, value); }

        // Title -> daily login (claim today) -> character select.
        void ToCharacterSelect()
        {
            // From a fresh save the daily login comes first; claiming and confirming today's award
            // moves on to character select.
            Run("click InitPanelLogic.Invoke_CharacterPanel", "click DailyLogPanel.Invoke_GetTodayAward", "click DailyLogPanel.Invoke_LogAwardOK");
            // The assertion makes a skipped or changed step fail here and not in a later check.
            Assert.StartsWith("panel: CHARACTER_PANEL", Show());
        }

        // From the title into a run (the object pools fill a second after the start).
        void StartRun()
        {
            Seed("");
            StartGame(150);
            ToCharacterSelect();
            Run("click CharacterPanelLogic.Invoke_StartGame", "click ItemBeginPanelLogic.Invoke_StartGame");
            Assert.StartsWith("panel: MAIN_PANEL", Show());
        }

        // Runs on until the hero falls and the revive offer shows, then gives up and waits for the results' tally.
        void RunToTheResults()
        {
            // Polls once a second, for up to 60 seconds, until the revive offer shows.
            for (int i = 0; i < 60 && !Show().Contains("ResurrectTip"); i++) Run("wait 1");
            Run("click MainPanelLogic.Invoke_ResurrectNoReturn");
            Assert.StartsWith("panel: FINISH_PANEL", Show());
            Run("wait 8");
        }

        /// <summary>
        /// The run's distance as a float; the records show it as a whole number.
        /// </summary>
        static float Distance() { return RoleRunLogic.m_pIns.CurStatisticsInfo.Length; }

        [Fact]
        public void TheStartShowsTheTitleWithTheSavedCoinsAndGems()
        {
            Seed("GOLD:1234,GEM:56");
            // With no other prefs, the title shows the seeded 1234 coins and 56 gems.
            StartGame();
            string shown = Show();
            Assert.StartsWith("panel: INIT_PANEL", shown);
            Assert.Contains("label /UI Root/BackGround/Coins: 1234", shown);
            Assert.Contains("label /UI Root/BackGround/Gems: 56", shown);
        }

        [Fact]
        public void TheTitleLeadsThroughTheDueDailyLoginToCharacterSelectAndBack()
        {
            Seed("");
            StartGame();
            Run("click InitPanelLogic.Invoke_CharacterPanel");
            // The award is due, so the daily login panel shows before character select.
            Assert.StartsWith("panel: DAILYLOG_PANEL", Show());
            Run("click DailyLogPanel.Invoke_GetTodayAward", "click DailyLogPanel.Invoke_LogAwardOK");
            // After the claim, the default hero shows as equipped.
            Assert.Contains("label /Characters/CharacterBigHead/RoleModel/Equip: 已装备", Show());
            Run("key Escape");
            Assert.StartsWith("panel: INIT_PANEL", Show());
            // Today's award is already claimed, so the same click now goes straight to character
            // select.
            Run("click InitPanelLogic.Invoke_CharacterPanel");
            Assert.StartsWith("panel: CHARACTER_PANEL", Show());
        }

        [Fact]
        public void TheExitTipsYesQuitsTheGame()
        {
            Seed("");
            StartGame();
            Run("key Escape");
            // Escape on the title opens the exit tip and does not quit.
            Assert.False(Application.HasQuit);
            // The test expects Program.Run to return false for this click and the quit flag to be
            // set after it.
            Assert.False(Program.Run("click InitPanelLogic.Invoke_ExitGameTipYes"));
            Assert.True(Application.HasQuit);
        }

        [Fact]
        public void AnOptionSwitchedTakesEffectAndIsKeptAfterARestart()
        {
            Seed("");
            StartGame();
            Run("click InitPanelLogic.Invoke_OptionsPanel");
            // TutorialState:0 was seeded, so the tutorial switch starts off.
            Assert.DoesNotContain("Tutorial/On", Show());
            Run("click OptionPanelLogic.Invoke_EnableTutorial");
            Assert.Contains("label /UI Root/OptionsPanel/SystemSettings/Tutorial/On: 开", Show());
            Assert.True(TutorialManager.m_pIns.m_Enable);
            // This restart has no Seed, so the saved switch carries over.
            StartGame();
            Assert.Equal(1, Saved("TutorialState"));
            Assert.True(TutorialManager.m_pIns.m_Enable);
            Run("click InitPanelLogic.Invoke_OptionsPanel");
            Assert.Contains("Tutorial/On: 开", Show());
        }

        [Fact]
        public void SavedRecordsLoadAndShowOnTheRecordsPanel()
        {
            // The records panel shows these saved totals and bests unchanged.
            Seed("Total_Length:1234,Total_Score:5000,Total_GamePlayCount:3,Single_Score:2500,Single_Length:800");
            StartGame();
            Run("click InitPanelLogic.Invoke_RecordPanel");
            string shown = Show();
            Assert.StartsWith("panel: RECORD_PANEL", shown);
            Assert.Contains("TotalLengthTxt: 1234", shown);
            Assert.Contains("TotalGamePlayCountTxt: 3", shown);
            Assert.Contains("SingleScoreTxt: 2500", shown);
            Assert.Contains("SingleLengthTxt: 800", shown);
        }

        [Fact]
        public void TheRecordsShowTheTotalsAfterARun()
        {
            StartRun();
            RunToTheResults();
            // The totals add the run's distance as a whole number (rounded, as Convert.ToInt32 does).
            int score = RoleRunLogic.m_pIns.CurStatisticsInfo.Score, length = System.Convert.ToInt32(Distance());
            // Escape is pressed up to four times until the title shows, whatever panels the
            // results left open.
            for (int i = 0; i < 4 && !Show().StartsWith("panel: INIT_PANEL"); i++) Run("key Escape");
            Run("click InitPanelLogic.Invoke_RecordPanel");
            string shown = Show();
            Assert.StartsWith("panel: RECORD_PANEL", shown);
            Assert.Contains("TotalGamePlayCountTxt: 1", shown);
            Assert.Contains("TotalScoreTxt: " + score, shown);
            // The total length is the rounded length computed above.
            Assert.Contains("TotalLengthTxt: " + length, shown);
            Assert.Contains("SingleScoreTxt: " + score, shown);
        }

        [Fact]
        public void PauseStopsTheRunAndResumeGoesOnAfterTheCountdown()
        {
            StartRun();
            Run("wait 2", "key Escape");
            Assert.StartsWith("panel: PAUSE_PANEL", Show());
            // While paused, two more seconds must leave the distance unchanged.
            float paused = Distance();
            Run("wait 2");
            Assert.Equal(paused, Distance());
            Run("click PausePanelLogic.Invoke_BackToGame");
            string shown = Show();
            Assert.StartsWith("panel: MAIN_PANEL", shown);
            // Resuming starts a countdown at 3; after four seconds the distance must have grown.
            Assert.Contains("CountDownTxt: 3", shown);
            Run("wait 4");
            Assert.True(Distance() > paused);
        }

        [Fact]
        public void TheResultsAddTheRunsCoinsAndBestScoreThenPlayAgain()
        {
            StartRun();
            RunToTheResults();
            int coins = RoleRunLogic.m_pIns.CurStatisticsInfo.Gold, score = RoleRunLogic.m_pIns.CurStatisticsInfo.Score;
            string shown = Show();
            Assert.Contains("FinishPanel/TotalScoreText: " + score, shown);
            Assert.Contains("text_highRecord: 历史最高分" + score, shown);
            // The 1000 is today's daily award, claimed on the way into the run; the run's coins
            // come on top.
            Assert.Equal(1000 + coins, Saved("GOLD"));
            Assert.Equal(score, Saved("Single_Score"));
            Run("click FinishPanelLogic.Invoke_RestartGame", "wait 1");
            Assert.StartsWith("panel: MAIN_PANEL", Show());
            // Playing again resets the run's coin count to zero.
            Assert.Equal(0, RoleRunLogic.m_pIns.CurStatisticsInfo.Gold);
        }

        [Fact]
        public void TodaysDailyAwardIsGrantedOnceADay()
        {
            Seed("");
            StartGame();
            ToCharacterSelect();
            // From an empty save, today's award is 1000 coins.
            Assert.Equal(1000, Saved("GOLD"));
            StartGame();
            // On a restart the same day the award is not offered again, and the coins stay at
            // 1000.
            Run("click InitPanelLogic.Invoke_CharacterPanel");
            Assert.StartsWith("panel: CHARACTER_PANEL", Show());
            Assert.Equal(1000, Saved("GOLD"));
        }

        [Fact]
        public void AfterAFullyClaimedWeekTheNextMondaysAwardShowsAgain()
        {
            // All seven days are signed, and the week's last day is stored as the day before the
            // test's Monday, so this start begins a new week.
            Seed("LoginDayOfWeek0:1,LoginDayOfWeek1:1,LoginDayOfWeek2:1,LoginDayOfWeek3:1,LoginDayOfWeek4:1,LoginDayOfWeek5:1,LoginDayOfWeek6:1,ThisWeekSignNumber:7");
            PlayerPrefs.SetString("ThisWeekLastDay", Monday.AddDays(-1).ToString());
            PlayerPrefs.Save();
            StartGame();
            Run("click InitPanelLogic.Invoke_CharacterPanel");
            string shown = Show();
            Assert.StartsWith("panel: DAILYLOG_PANEL", shown);
            // No day shows as signed in the new week.
            Assert.DoesNotContain("Got", shown);
            Run("click DailyLogPanel.Invoke_GetTodayAward");
            shown = Show();
            Assert.Contains("AwardNumber: 金币X1000", shown);
            Assert.Contains("Day1/Got: 已签到", shown);
            // Claiming restarts the week count at one, with the first day's 1000 coins.
            Assert.Equal(1, Saved("ThisWeekSignNumber"));
        }

        [Fact]
        public void TheSundayThatStartsANewWeekShowsItsAwardAgain()
        {
            Seed("");
            // The first claim is made eight days before the test's Monday.
            Server.Date = Monday.AddDays(-8);
            StartGame();
            ToCharacterSelect();
            // The next start is an hour into the day before that Monday, and the award panel shows
            // again.
            Server.Date = Monday.AddDays(-1).AddHours(1);
            StartGame();
            Run("click InitPanelLogic.Invoke_CharacterPanel");
            Assert.StartsWith("panel: DAILYLOG_PANEL", Show());
        }

        [Fact]
        public void AHeroIsRefusedWhenCoinsAreShortThenUnlockedWithCoinsAndEquipped()
        {
            Seed("GOLD:29000");
            StartGame();
            ToCharacterSelect();
            // Three Next clicks reach the cotton candy hero, which the coins cannot buy; the
            // refused unlock opens the tip offering more coins.
            Run("click CharacterPanelLogic.Invoke_NextPresentShowRole", "click CharacterPanelLogic.Invoke_NextPresentShowRole",
                "click CharacterPanelLogic.Invoke_NextPresentShowRole", "click CharacterPanelLogic.Invoke_UnlockCharacter");
            string shown = Show();
            Assert.Contains("label /Characters/CharacterCottonCandy/RoleModel/Locked: 未解锁", shown);
            Assert.Contains("NeedMoreCoinCandy/text_Tips: 好可惜，金币不够了", shown);
            // 29000 seeded plus today's 1000 makes 30000; the refusal spends nothing.
            Assert.Equal(30000, Saved("GOLD"));
            // Closing the tip and going back twice lands on the hero one step from the default,
            // and unlocking it spends all 30000.
            Run("click PopPackageLogic.Invoke_GetMoreCoinCandyNO", "click CharacterPanelLogic.Invoke_LastPresentShowRole",
                "click CharacterPanelLogic.Invoke_LastPresentShowRole", "click CharacterPanelLogic.Invoke_UnlockCharacter");
            shown = Show();
            Assert.Contains("label /Characters/CharacterDad/RoleModel/Equip: 已装备", shown);
            Assert.Contains("label /UI Root/CharacterPanel/TotalCoinsTxt: 0", shown);
            Assert.Equal(2, Saved("CurActiveHeroType"));
            // Stepping away and back shows the new hero still equipped.
            Run("click CharacterPanelLogic.Invoke_LastPresentShowRole", "click CharacterPanelLogic.Invoke_NextPresentShowRole");
            Assert.Contains("CharacterDad/RoleModel/Equip: 已装备", Show());
        }

        [Fact]
        public void ALockedHeroStartedWithIsBoughtInTheUnlockWindow()
        {
            Seed("GOLD:29000");
            StartGame();
            ToCharacterSelect();
            // Starting with a locked hero opens the unlock window for it.
            Run("click CharacterPanelLogic.Invoke_NextPresentShowRole", "click CharacterPanelLogic.Invoke_StartGame");
            Assert.Contains("label /UI Root/UnLockCharacterWin/Win/RoleName: 小头爸爸", Show());
            Run("click UnLockCharacterWin.Invoke_BuyRole");
            string shown = Show();
            Assert.Contains("label /UI Root/PopPackageLogic/pop_UnlockSuccess/RoleName: 小头爸爸", shown);
            Assert.True(PopPackageLogic.m_pIns.UnlockSucRoleIcon[1].activeInHierarchy);
            Assert.DoesNotContain("UnLockCharacterWin/Win", shown);
            Assert.Contains("label /Characters/CharacterDad/RoleModel/Equip: 已装备", shown);
            // 29000 plus today's 1000, all spent on the hero.
            Assert.Equal(0, Saved("GOLD"));
        }

        [Fact]
        public void PassingTheBestScoreInARunPlaysTheRecordEffectOnce()
        {
            // A best score of 5 is passed early in the run; the test reads the sound lines from
            // Output, and SoundState:1 is seeded with that.
            Seed("Single_Score:5,SoundState:1");
            StartRun();
            // Polls every half second, for up to ten seconds, until the record sound is logged.
            for (int i = 0; i < 20 && !Output.Contains("sound: Highscore"); i++) Run("wait 0.5");
            Assert.Contains("label /UI Root/MainPanel/GameNewRecord: 新纪录", Show());
            Run("wait 1.5");
            Assert.DoesNotContain("GameNewRecord", Show());
            // Single requires the record sound once, although the run goes on past the record.
            Assert.Single(Output, "sound: Highscore");
            Assert.Contains("sound: BigHead_RecordBreak", Output);
            // No log line may start with Exception.
            Assert.DoesNotContain(Output, l => l.StartsWith("Exception"));
        }

        [Fact]
        public void AHeroIsUnlockedByItsChipsAndTheRightHeroIsEquipped()
        {
            // 50 saved chips and a start one day after the test's Monday; after today's award the
            // hero unlocks by its chips.
            Seed("FatherChip:50");
            Server.Date = Monday.AddDays(1);
            StartGame();
            ToCharacterSelect();
            string shown = Show();
            Assert.Contains("UnlockSuccess/RoleName: 小头爸爸", shown);
            Assert.Equal(2, Saved("CurActiveHeroType"));
            // Hero type 2 is the active one, and the string pref under key "1_HeroState" reads
            // ACTIVE.
            Assert.Equal("ACTIVE", LocalInfoLogic.m_pIns.GetString("1_HeroState", ""));
        }

        [Fact]
        public void AHeroPropertyIsUpgradedForCoinsUntilTheCoinsRunOut()
        {
            // On a phone set to a comma locale: the configs' decimals read the same.
            CultureInfo culture = CultureInfo.CurrentCulture;
            // Restored in finally, so a failed assertion does not leave later tests under this
            // culture.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                // 600 seeded plus today's 1000 makes 1600 coins.
                Seed("GOLD:600");
                StartGame();
                ToCharacterSelect();
                Run("click CharacterPanelLogic.Invoke_Upgrade");
                Assert.Contains("CurLevelTxt: LV.1", Show());
                Run("click UpgradePanelLogic.Invoke_UpgradeRole");
                string shown = Show();
                Assert.Contains("CurLevelTxt: LV.2", shown);
                // The first upgrade costs 500, leaving 1100.
                Assert.Contains("CurValueTxt: 11/39", shown);
                // The decimal shows with a comma, formatted for the current culture.
                Assert.Contains("SkillDescTxt: 道具持续时间延长1,1秒", shown);
                Assert.Contains("UpgradePanel/TotalCoinsTxt: 1100", shown);
                // The second upgrade costs 1000 and leaves 100, so the third click is refused:
                // level 3 and 100 coins.
                Run("click UpgradePanelLogic.Invoke_UpgradeRole", "click UpgradePanelLogic.Invoke_UpgradeRole");
                Assert.Contains("CurLevelTxt: LV.3", Show());
                Assert.Equal(3, Saved("1_PropertyLevel"));
                Assert.Equal(100, Saved("GOLD"));
            }
            finally { CultureInfo.CurrentCulture = culture; }
        }

        [Fact]
        public void EscapeStepsBackOnEachPanel()
        {
            Seed("");
            StartGame();
            Run("key Escape");
            // Escape on the title opens the exit tip, and No closes it.
            Assert.Contains("label /UI Root/InitPanel/ExitTip: 确定要退出游戏吗？", Show());
            Run("click InitPanelLogic.Invoke_ExitGameTipNo");
            Assert.DoesNotContain("ExitTip", Show());
            Run("click InitPanelLogic.Invoke_OptionsPanel", "key Escape");
            Assert.StartsWith("panel: INIT_PANEL", Show());
            Run("click InitPanelLogic.Invoke_RecordPanel", "key Escape");
            Assert.StartsWith("panel: INIT_PANEL", Show());
            ToCharacterSelect();
            // Escape from the upgrade panel returns to character select, and once more to the
            // title.
            Run("click CharacterPanelLogic.Invoke_Upgrade", "key Escape");
            Assert.StartsWith("panel: CHARACTER_PANEL", Show());
            Run("key Escape");
            Assert.StartsWith("panel: INIT_PANEL", Show());
        }

        [Fact]
        public void CoinsGemsHeroesLevelsAndSettingsSurviveARestart()
        {
            Seed("GOLD:30000,GEM:7");
            StartGame();
            ToCharacterSelect();
            // 30000 plus today's 1000 makes 31000; unlocking the next hero takes 30000, one
            // upgrade takes 500, and two Escapes reach the title before the tutorial is switched
            // on.
            Run("click CharacterPanelLogic.Invoke_NextPresentShowRole", "click CharacterPanelLogic.Invoke_UnlockCharacter",
                "click CharacterPanelLogic.Invoke_Upgrade", "click UpgradePanelLogic.Invoke_UpgradeRole", "key Escape", "key Escape",
                "click InitPanelLogic.Invoke_OptionsPanel", "click OptionPanelLogic.Invoke_EnableTutorial");
            StartGame();
            string shown = Show();
            // 31000 - 30000 - 500 = 500 coins, and the seeded 7 gems are untouched.
            Assert.Contains("BackGround/Coins: 500", shown);
            Assert.Contains("BackGround/Gems: 7", shown);
            Assert.True(TutorialManager.m_pIns.m_Enable);
            Assert.Equal(HERO_STATE.EQUIP, GameRunningData.m_pIns.LoadedHeroInfoMap[2].RoleRunningInfoObj.HeroState);
            // The unlocked hero is equipped and its level is 2 after the restart.
            Assert.Equal(2, GameRunningData.m_pIns.GetPropertyAndSkillLevel(2));
        }
    }
}
