using System;
using Host;
using Xunit;

namespace Game.Tests
{
    public class TutorialTests : GameTest
    {
        // Runs frames until the condition holds, at most the given seconds of game time.
        static bool Until(Func<bool> done, float seconds)
        {
            // Game time is counted at 30 frames a second, so 10 seconds is at most 300 frames. The
            // condition is checked again after the loop, so one met on the last frame still
            // counts.
            for (int i = 0; i < seconds * 30 && !done(); i++) GameHost.Frames(1);
            return done();
        }

        string Label(string path)
        {
            // 8 is the length of "label " plus ": ", so only the text after the path is returned.
            // Null means no such label is shown.
            foreach (string l in Show().Split('\n')) if (l.StartsWith("label " + path + ": ")) return l.Substring(path.Length + 8);
            return null;
        }

        int Heard(string line) { lock (Output) return Output.FindAll(l => l == line).Count; }

        // The score stands still while the game waits for the step's action.
        void AssertWaits()
        {
            string score = Label("/UI Root/MainPanel/Score_Txt");
            // 30 frames is one second of game time, and a running score would change in it.
            GameHost.Frames(30);
            Assert.Equal(score, Label("/UI Root/MainPanel/Score_Txt"));
        }

        void Next(int pages) { for (int i = 0; i < pages; i++) Run("click TutorialDialogManager.Invoke_NextDialog"); }

        // From a fresh start the title's first tap opens the tutorial: the dialogs, then a run on the tutorial roads.
        void StartTutorialRun()
        {
            StartGame(60);
            Run("click InitPanelLogic.Invoke_CharacterPanel");
            Assert.Contains("sound: BigHead_Tutorial", Output);
            Assert.Equal("嗨，我是大头儿子！我来教你怎么跑。", Label("/UI Root/TutorialDialog/Text"));
            Next(3);
            Assert.Equal(RoadID.RoadID_Tutorial_01, SceneBuilder.m_pIns.m_CurrentRoad.m_ID);
            Assert.True(Until(() => Label("/UI Root/TutorialDialog/Text") == "向上滑动，跳起来。", 10));
            Next(4);
        }

        [Fact]
        public void FirstRunStepsShowTheirTipsWaitAndEndOnTheAction()
        {
            StartTutorialRun();
            // lanes and corners: the arrow at each corner, the game waits for the swipe, and the step ends on the next road
            Assert.True(Until(() => Label("/UI Root/Tutorial/SwitchRoad/LeftArrow") == "<", 10));
            AssertWaits();
            GameHost.Swipe("left");
            Assert.True(Until(() => Label("/UI Root/Tutorial/SwitchRoad/RightArrow") == ">", 10));
            AssertWaits();
            GameHost.Swipe("right");
            // The first step finish sound comes only after both corner swipes.
            Assert.True(Until(() => Heard("sound: TutorialStepFinish") == 1, 10));
            // the jump over the flower beds: the tips, the game waits for the jump, the step ends after it
            Assert.True(Until(() => Label("/UI Root/Tutorial/Jump/TeachTipSwipe") == "向上滑动", 30));
            Assert.Equal("跳起来", Label("/UI Root/Tutorial/Jump/TeachTipToJump"));
            AssertWaits();
            // The count stays at 3 while the game waits, because the jump step is not finished
            // before the swipe.
            Assert.Equal(3, Heard("sound: TutorialStepFinish"));
            GameHost.Swipe("up");
            Assert.Equal(1, Heard("sound: Jump"));
            Assert.True(Until(() => Heard("sound: TutorialStepFinish") == 4, 10));
            Assert.Null(Label("/UI Root/Tutorial/Jump/TeachTipSwipe"));
        }

        // Once the first run's key steps are done, a restart keeps that: the title opens the panels, not the intro.
        [Fact]
        public void KeyStepsDoneAreKeptOverARestart()
        {
            StartTutorialRun();
            // Each frame acts on whatever is shown, a dialog page or a tip, until the closing
            // dialog appears, within 60 seconds.
            Assert.True(Until(() =>
            {
                string dialog = Label("/UI Root/TutorialDialog/Text");
                if (dialog == "现在尽情地跑吧！") return true;
                if (dialog != null) Next(1);
                else if (Label("/UI Root/Tutorial/SwitchRoad/LeftArrow") != null) GameHost.Swipe("left");
                else if (Label("/UI Root/Tutorial/SwitchRoad/RightArrow") != null) GameHost.Swipe("right");
                else if (Label("/UI Root/Tutorial/Jump/TeachTipSwipe") != null) GameHost.Swipe("up");
                return false;
            }, 60));
            // Six finished steps make up the first run's key steps.
            Assert.Equal(6, Heard("sound: TutorialStepFinish"));
            StartGame(60);
            Run("click InitPanelLogic.Invoke_CharacterPanel");
            Assert.Null(Label("/UI Root/TutorialDialog/Text"));
            // The first line of Show names the open panel.
            Assert.Equal("panel: DAILYLOG_PANEL", Show().Split('\n')[0]);
        }

        [Fact]
        public void OptionsSwitchTurnsTheTutorialOffForGood()
        {
            StartGame(60);
            Run("click InitPanelLogic.Invoke_OptionsPanel", "click OptionPanelLogic.Invoke_EnableTutorial");
            Assert.Null(Label("/UI Root/OptionsPanel/SystemSettings/Tutorial/On"));
            StartGame(60);
            Run("click InitPanelLogic.Invoke_CharacterPanel");
            Assert.Null(Label("/UI Root/TutorialDialog/Text"));
            Assert.Equal("panel: DAILYLOG_PANEL", Show().Split('\n')[0]);
            Run("click DailyLogPanel.Invoke_GetTodayAward", "click DailyLogPanel.Invoke_LogAwardOK", "click CharacterPanelLogic.Invoke_StartGame",
                "click ItemBeginPanelLogic.Invoke_StartGame");
            Assert.False(RoadInfoManager.GetSingleton().GetRoadInfo(SceneBuilder.m_pIns.m_CurrentRoad.m_ID).m_hardLevel == RoadHardLevel.ROAD_TUTORIAL);
            // Waits for the run to truly start, so a tutorial dialog shown late would still be
            // caught.
            Assert.True(Until(() => CameraFocus.GameStartTruly, 10));
            Assert.Null(Label("/UI Root/TutorialDialog/Text"));
        }
    }
}
