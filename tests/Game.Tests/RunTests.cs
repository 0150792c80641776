/*
 * Plays real runs through the host's clicks, keys, swipes and waits, and reads the hero's
 * transform, the game's singletons and the UI labels from the text dump that Show returns.
 * StartRun brings each test into a running game with a fixed random seed, optionally buying items
 * first. Obstacles are placed relative to the hero's current z, so they meet him a known fraction
 * of a second later.
 */
using Host;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class RunTests : GameTest
    {

        // From the title (tutorial switched off) past today's award and the pre-run panel into a run, past the camera's start.
        void StartRun(params string[] beforeStart)
        {
            StartGame(60);
            // Fixing Unity's random seed makes random picks during the run repeat from one test
            // run to the next.
            Random.seed = 1;
            Run("click InitPanelLogic.Invoke_OptionsPanel", "click OptionPanelLogic.Invoke_EnableTutorial", "key Escape",
                "click InitPanelLogic.Invoke_CharacterPanel", "click DailyLogPanel.Invoke_GetTodayAward", "click DailyLogPanel.Invoke_LogAwardOK",
                "click CharacterPanelLogic.Invoke_StartGame");
            // Clicks passed in run on the pre-run panel before the run begins, for example buying
            // extra HP or a plane.
            Run(beforeStart);
            Run("click ItemBeginPanelLogic.Invoke_StartGame", "wait 2.1");
            Assert.Equal(PANEL_NAME.MAIN_PANEL, UILogic.m_pIns.CurPanelName);
        }

        string Label(string path)
        {
            // Show lists each label as "label <path>: <text>", and the text after the first ": "
            // is returned; for "label /UI Root/MainPanel/HPTxt: 12" the result is "12". The result
            // is null when the label is not listed, which the tests take to mean it is hidden.
            foreach (string line in Show().Split('\n'))
                if (line.StartsWith("label " + path + ": ")) return line.Substring(line.IndexOf(": ") + 2);
            return null;
        }

        /// <summary>
        /// int.Parse throws on a missing label, so reading Score while the score label is hidden
        /// fails the test.
        /// </summary>
        int Score { get { return int.Parse(Label("/UI Root/MainPanel/Score_Txt")); } }

        // An obstacle of the road's own kind, set down on the road ahead (or beside) the hero.
        static void Obstacle(ObstacleType type, float x, float ahead)
        {
            // The prefab is placed at road height y 0. x picks the lane, and ahead is the distance
            // in front of the hero.
            Object.Instantiate(PrefabInterface.m_pIns.getRoadObstacle(type), new Vector3(x, 0f, Hero.position.z + ahead), Quaternion.identity);
        }

        [Fact]
        public void ARunGainsDistanceAndScoreOverTime()
        {
            StartRun();
            RunOn(4);
            int early = Score;
            // The loop runs for up to 40 more seconds and stops as soon as the distance tip
            // appears.
            for (int s = 0; s < 40 && Label("/UI Root/MainPanel/DistanceTip") == null; s++) RunOn(1);
            Assert.False(RoleControl.m_pIns.m_bDead);
            // After four seconds the score must already exceed 30, and it must still have grown by
            // the time the tip appears.
            Assert.True(Score > early && early > 30, early + " then " + Score);
            Assert.Equal("250", Label("/UI Root/MainPanel/DistanceTip"));
        }

        [Fact]
        public void ASwipeMovesTheHeroOneLane()
        {
            StartRun();
            Run("swipe left", "wait 0.5");
            Assert.Equal(-2f, Hero.position.x, 2);
            // A second left swipe leaves x at −2, so −2 is the leftmost lane and lanes are 2 units
            // apart.
            Run("swipe left", "wait 0.5");
            Assert.Equal(-2f, Hero.position.x, 2);
            Run("swipe right", "wait 0.5");
            Assert.Equal(0f, Hero.position.x, 2);
        }

        [Fact]
        public void ASwipeIsRefusedBesideACar()
        {
            StartRun();
            // A still car 1.5 units ahead in the left lane makes the left swipe fail, so the hero
            // stays at x 0.
            Obstacle(ObstacleType.STILL_CAR, -2f, 1.5f);
            Run("swipe left", "wait 0.5");
            Assert.Equal(0f, Hero.position.x, 2);
        }

        [Fact]
        public void AJumpLeavesTheGroundAndLands()
        {
            StartRun();
            float top = 0f;
            GameHost.Swipe("up");
            // Twenty single frames are stepped so the highest point of the jump is caught, not
            // just where it lands.
            for (int i = 0; i < 20; i++) { GameHost.Frames(1); top = Mathf.Max(top, Hero.position.y); }
            Assert.True(top > 2f, "top " + top);
            Run("wait 1");
            Assert.Equal(0f, Hero.position.y, 1);
            Assert.Equal(CharacterState.Running, RoleControl.m_pIns.m_characterState);
        }

        [Fact]
        public void ASwipeDownThrowsTheHerosWeapon()
        {
            StartRun();
            Run("swipe down");
            Assert.Equal(CharacterState.Attacking, RoleControl.m_pIns.m_characterState);
            Run("wait 0.4");
            Weapon thrown = Object.FindObjectOfType<Weapon>();
            // The thrown weapon must be detached from the hero and more than 3 units in front of
            // him.
            Assert.True(thrown.transform.parent == null && thrown.transform.position.z > Hero.position.z + 3f, thrown.transform.position + " hero " + Hero.position);
        }

        [Fact]
        public void AHitCostsHP()
        {
            StartRun("click ItemBeginPanelLogic.Invoke_BuyIBMoreHP");
            // With the bought extra HP the run starts at 12. One flower bed hit takes 10, leaving
            // 2, and the tip shows −10.
            Assert.Equal("12", Label("/UI Root/MainPanel/HPTxt"));
            Obstacle(ObstacleType.FLOVER_BED, 0f, 3f);
            Run("wait 0.35");
            Assert.Equal("2", Label("/UI Root/MainPanel/HPTxt"));
            Assert.Equal("-10", Label("/UI Root/HPTip/HPTipReduceTxt"));
            Assert.False(RoleControl.m_pIns.m_bDead);
            // With HP left, the resurrect offer must stay hidden.
            Assert.Null(Label("/UI Root/MainPanel/ResurrectTip"));
        }

        [Fact]
        public void HPAtZeroOpensTheResurrectOffer()
        {
            StartRun();
            Obstacle(ObstacleType.FLOVER_BED, 0f, 3f);
            Run("wait 0.5");
            Assert.True(RoleControl.m_pIns.m_bDead);
            // The hero is dead at once, but the offer appears only after the further second; by
            // then the game is paused.
            Assert.Null(Label("/UI Root/MainPanel/ResurrectTip"));
            Run("wait 1");
            Assert.Equal("0", Label("/UI Root/MainPanel/HPTxt"));
            Assert.NotNull(Label("/UI Root/MainPanel/ResurrectTip"));
            Assert.True(GameUIController.m_pIns.m_PauseGame);
        }

        [Fact]
        public void AFallOpensTheResurrectOffer()
        {
            StartRun();
            // Dropping the hero to y −6 puts him below the road, which the game treats as a fall.
            Hero.position = new Vector3(0f, -6f, Hero.position.z);
            Run("wait 1.5");
            Assert.True(RoleControl.m_pIns.m_bDead);
            Assert.NotNull(Label("/UI Root/MainPanel/ResurrectTip"));
        }

        [Fact]
        public void APaperPlaneFliesItsDistanceThenLands()
        {
            StartRun("click ItemBeginPanelLogic.Invoke_BuyIBPlane");
            Run("wait 2");
            Assert.True(FlyControl.m_pIns.BeInAir && Hero.position.y > 10f, "y " + Hero.position.y);
            Run("wait 8");
            Assert.False(FlyControl.m_pIns.BeInAir || RoleControl.m_pIns.m_bDead);
            Assert.True(Hero.position.y < 1f);
            Assert.Equal("250", Label("/UI Root/MainPanel/DistanceTip"));
        }

        [Fact]
        public void ARevivedHeroRunsOnAfterTheCountdown()
        {
            StartRun();
            Obstacle(ObstacleType.FLOVER_BED, 0f, 3f);
            // The hero dies, the revive is bought, and a second later HP is back at 10 while the
            // countdown shows 2.
            Run("wait 1.5", "click PayManager.Invoke_BuyRevive", "wait 1");
            float z = Hero.position.z;
            Assert.Equal("10", Label("/UI Root/MainPanel/HPTxt"));
            Assert.Equal("2", Label("/UI Root/MainPanel/CountDown/CountDownTxt"));
            Run("wait 3");
            Assert.False(RoleControl.m_pIns.m_bDead);
            Assert.True(Hero.position.z > z + 5f && Hero.gameObject.activeInHierarchy);
        }

        [Fact]
        public void ResumingCountsDownBeforeTheRunGoesOn()
        {
            StartRun();
            Run("key Escape");
            if (UILogic.m_pIns.CurPanelName == PANEL_NAME.MAIN_PANEL) Run("key Escape"); // the first closed an offer that had popped up
            Assert.Equal(PANEL_NAME.PAUSE_PANEL, UILogic.m_pIns.CurPanelName);
            Run("click PausePanelLogic.Invoke_BackToGame", "wait 1");
            float z = Hero.position.z;
            Assert.Equal("2", Label("/UI Root/MainPanel/CountDown/CountDownTxt"));
            Run("wait 1.5");
            // The comparison is exact: the hero must not move at all while the countdown runs.
            Assert.Equal(z, Hero.position.z);
            Run("wait 1");
            Assert.Null(Label("/UI Root/MainPanel/CountDown/CountDownTxt"));
            Assert.True(Hero.position.z > z + 5f);
        }
    }
}
