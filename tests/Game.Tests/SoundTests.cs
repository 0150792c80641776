/*
 * Checks audio through the lines the host writes to Output, "music: <name>" and "sound: <name>".
 * The option switches are checked by restarting the game and listening again.
 */
using Xunit;

namespace Game.Tests
{
    public class SoundTests : GameTest
    {
        /// <summary>
        /// Output is searched while holding its lock. A prefix match means "music:" catches any
        /// track.
        /// </summary>
        bool Heard(string prefix) { lock (Output) return Output.Exists(l => l.StartsWith(prefix)); }

        // Music per screen and button sounds are played by name, and the switches' choice is kept over a restart.
        [Fact]
        public void TitleMusicAndButtonSoundsPlayByName()
        {
            StartGame();
            Assert.Contains("music: TitleMusic", Output);
            Output.Clear();
            Run("click InitPanelLogic.Invoke_OptionsPanel", "click UILogic.BringLastPanelIn");
            // Each of the two clicks plays exactly one Button sound, and no other sound is played.
            Assert.Equal(new[] { "sound: Button", "sound: Button" }, Output.FindAll(l => l.StartsWith("sound:")));

            Output.Clear();
            StartGame();
            Assert.Contains("music: TitleMusic", Output);
            Run("click InitPanelLogic.Invoke_OptionsPanel");
            Assert.Contains("sound: Button", Output);
        }

        [Fact]
        public void MusicSwitchedOffStaysOffAfterRestart()
        {
            StartGame();
            Run("click InitPanelLogic.Invoke_OptionsPanel", "click OptionPanelLogic.Invoke_EnableMusic");
            Output.Clear();
            StartGame();
            Run("click InitPanelLogic.Invoke_OptionsPanel");
            Assert.Contains("sound: Button", Output);
            // After the restart the title plays no music at all, while button sounds still play.
            Assert.False(Heard("music:"));
            // switched on again, the music that is on plays again
            Run("click OptionPanelLogic.Invoke_EnableMusic");
            Assert.Contains("music: TitleMusic", Output);
        }

        [Fact]
        public void SoundSwitchedOffSilencesButtonsAfterRestart()
        {
            StartGame();
            Run("click InitPanelLogic.Invoke_OptionsPanel");
            Output.Clear();
            // The click that turns sound off makes no sound itself.
            Run("click OptionPanelLogic.Invoke_EnableSound");
            Assert.False(Heard("sound:"));
            StartGame();
            Run("click InitPanelLogic.Invoke_OptionsPanel", "click UILogic.BringLastPanelIn");
            Assert.Contains("music: TitleMusic", Output);
            // After the restart music still plays, but the buttons stay silent.
            Assert.False(Heard("sound:"));
        }
    }
}
