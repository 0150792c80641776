/*
 * Plays whole runs through the host's command interface and checks how bosses behave: when they
 * arrive and how the HUD shows them, what their bombs cost the hero, how his weapon lowers their
 * HP, and what they drop as that HP falls until they flee, come back and die. Each test calls
 * StartRun to stock items and enter a run. It then alternates PlayUntil, which moves time on while
 * steering the hero as a player would, with assertions on boss state, on the text from Show and on
 * scene objects tallied by Count. PlayUntil also records m_NameShown as it goes, and tests read it
 * afterwards.
 */
using System;
using GameLogicNew.ItemLogic;
using Host;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>The bosses of a run: they come after their distance, throw bombs, take the hero's hits, drop rewards, run away and die.</summary>
    public class BossTests : GameTest
    {
        /// <summary>
        /// The manager is read on each access, so once the next boss arrives this returns the new
        /// one; a test that keeps the earlier reference can tell the two apart.
        /// </summary>
        static BossLogic Boss { get { return BossLogicManager.m_pIns.CurBossLogic; } }
        static BossViewLogic View { get { return BossViewLogic.m_pIns; } }
        static int HeroHP { get { return ((CurStatistics)RoleRunLogic.m_pIns.CurStatisticsInfo).HP; } }
        /// <summary>
        /// Dead counts as fighting, so PlayUntil keeps raising shields and does not dash while a
        /// boss dies; a boss that is running away or dismissed is not fighting, so the hero dashes
        /// then.
        /// </summary>
        static bool Fighting { get { return Boss != null && (Boss.BStatus == BossLogic.BossStatus.Appear || Boss.BStatus == BossLogic.BossStatus.NormalAppear || Boss.BStatus == BossLogic.BossStatus.Dead); } }
        /// <summary>
        /// Highest alpha seen on the current boss's name label. It is gathered over many frames
        /// inside PlayUntil and checked only afterwards.
        /// </summary>
        float m_NameShown;

        // Into a run from the title (tutorial off), with the hero upgraded to the full and power-ups bought before.
        void StartRun(int shields)
        {
            // Written and saved before StartGame, so they are in place when the game starts; the
            // potion count follows the shield count, so StartRun(0) leaves neither.
            PlayerPrefs.SetInt("1_PropertyLevel", 30);
            PlayerPrefs.SetInt("IPDashCount", 40);
            PlayerPrefs.SetInt("IPShieldCount", shields);
            PlayerPrefs.SetInt("IPHealHPCount", shields);
            PlayerPrefs.Save();
            StartGame(60);
            // Seeded after the game starts and before the run begins, so the run's random choices
            // repeat from test to test.
            UnityEngine.Random.seed = 1;
            // Turns the tutorial off in the options, closes them with Escape, takes the daily
            // award on the way to character select, starts from both panels, then waits 2.1 s into
            // the run.
            Run("click InitPanelLogic.Invoke_OptionsPanel", "click OptionPanelLogic.Invoke_EnableTutorial", "key Escape",
                "click InitPanelLogic.Invoke_CharacterPanel", "click DailyLogPanel.Invoke_GetTodayAward", "click DailyLogPanel.Invoke_LogAwardOK",
                "click CharacterPanelLogic.Invoke_StartGame", "click ItemBeginPanelLogic.Invoke_StartGame", "wait 2.1");
        }

        // Plays on as a player does until the condition holds: dashes while no boss is near, raises a shield in a
        // fight and drinks a potion when hurt while any are left, and jumps over what blocks the lane and (unless
        // told not to dodge) over bombs.
        void PlayUntil(Func<bool> done, float seconds = 120f, bool dodge = true)
        {
            Transform hero = RoleControl.m_pIns.transform;
            // Thirty iterations per second: the default 120 s allows 3600. The loop ends as soon
            // as done holds, and the assertion after it fails if time ran out first.
            for (int i = 0; i < seconds * 30 && !done(); i++)
            {
                // The failure message quotes every captured output line that starts with
                // "analytics: Dead".
                Assert.False(RoleControl.m_pIns.m_bDead, "the hero died: " + string.Join(" / ", Output.FindAll(l => l.StartsWith("analytics: Dead"))));
                if (Boss != null && !Fighting && !RoleControl.m_pIns.m_bDash) Run("click MainPanelLogic.Invoke_UseIPDash");
                if (HeroHP <= 20 && ItemClassManager.m_pIns.GetItemSurplusNumber(ItemType.IPHealHP) > 0) Run("click MainPanelLogic.Invoke_UseIPHealHP");
                if (Fighting && !RoleRunLogic.m_pIns.BeInShield && ItemClassManager.m_pIns.GetItemSurplusNumber(ItemType.IPShield) > 0) Run("click MainPanelLogic.Invoke_UseIPShield");
                // BossNameLst is indexed only when Index is zero or more.
                if (BossLogicManager.m_pIns.Index >= 0) m_NameShown = Mathf.Max(m_NameShown, View.BossNameLst[BossLogicManager.m_pIns.Index].alpha);
                bool blocked = false;
                foreach (GameObject g in EngineLoop.AllSceneObjects)
                {
                    Collider c = g.GetComponent<Collider>();
                    // Skips any object that is neither a road block nor, when dodging, a boss
                    // weapon, and any object without an enabled collider or not active in the
                    // hierarchy.
                    if (g.layer != Common.ROAD_BLOCK_COLLIDER && (!dodge || g.GetComponent<BossWeapon>() == null) || c == null || !c.enabled || !g.activeInHierarchy) continue;
                    float gap = c.bounds.min.z - hero.position.z;
                    // Blocked when the object's near edge is between 2.5 and 9 units ahead and its
                    // centre is within 1 unit sideways. For example, a bomb 5 ahead and 0.5 aside
                    // counts, but one 10 ahead does not yet. The reach is longer than RunOn's 6.5.
                    blocked |= Mathf.Abs(c.bounds.center.x - hero.position.x) < 1f && gap > 2.5f && gap < 9f;
                }
                // A swipe moves the counter on by five, so the time limit charges each jump as
                // five frames.
                if (blocked && RoleControl.m_pIns.m_characterState != CharacterState.Jumping) { GameHost.Swipe("up"); i += 4; }
                else GameHost.Frames(1);
            }
            Assert.True(done(), "not reached in " + seconds + " s: " + (Boss == null ? "no boss" : Boss.BStatus + " HP " + Boss.CurHP));
        }

        /// <summary>
        /// Counts the scene objects whose component of type T passes match; objects without a T are
        /// skipped.
        /// </summary>
        static int Count<T>(Func<T, bool> match) where T : Component
        {
            int n = 0;
            foreach (GameObject g in EngineLoop.AllSceneObjects)
            {
                T c = g.GetComponent<T>();
                if (c != null && match(c)) n++;
            }
            return n;
        }

        [Fact]
        public void ABossComesAfterItsDistanceWithItsNameHPBarAndDistance()
        {
            StartRun(0);
            // The text is tested for empty before parsing. The loop stops once the boss is under
            // 200 away, within 20 s.
            PlayUntil(() => View.DistanceTxt.text != "" && int.Parse(View.DistanceTxt.text) < 200, 20f);
            Assert.Contains("label /UI Root/MainPanel/BossView/DistanceTxt: ", Show());
            PlayUntil(() => Boss.BStatus == BossLogic.BossStatus.NormalAppear);
            Assert.True(Vector3.Distance(DeathControl.m_pIns.transform.position, RoleControl.m_pIns.transform.position) <= 12.5f);
            Assert.True(m_NameShown > 0.5f, "the boss's name was not shown");
            Assert.True(View.HPSprite.transform.parent.gameObject.activeInHierarchy);
            Assert.Equal(1f, View.HPSprite.fillAmount);
            // Once the boss has appeared, the distance label is cleared and the battle marker
            // shows.
            Assert.Equal("", View.DistanceTxt.text);
            Assert.True(View.BeInBattleObj.activeInHierarchy);
        }

        [Fact]
        public void ItsBombsCostTheHeroHPWhenTheyLandNearHim()
        {
            StartRun(0);
            PlayUntil(() => Boss.BStatus == BossLogic.BossStatus.NormalAppear);
            int full = HeroHP;
            // With dodge off the hero stays in the bombs' path. StartRun(0) gave no shield or
            // potion, so the first loss must be exactly 8.
            PlayUntil(() => HeroHP < full, 30f, false);
            Assert.Equal(full - 8, HeroHP);
            Assert.Contains("label /UI Root/MainPanel/HPTxt: " + HeroHP, Show());
        }

        [Fact]
        public void TheHerosWeaponLowersItsHPAndItsBar()
        {
            // Ten shields and ten potions keep the hero alive long enough to land a hit.
            StartRun(10);
            PlayUntil(() => Boss.CurHP < Boss.AllHP);
            string shown = Show();
            // The bar is written with two decimals in the invariant culture; for example, 25 of 30
            // HP shows as 0.83.
            Assert.Contains("bar /UI Root/MainPanel/BossView/HPBar/HP: " + (Boss.CurHP / (float)Boss.AllHP).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture), shown);
            // The tip shows the damage taken so far as a negative number.
            Assert.Contains("label /UI Root/MainPanel/BossView/HPTipTxt: -" + (Boss.AllHP - Boss.CurHP), shown);
        }

        [Fact]
        public void ItDropsRewardsAtItsThresholdsRunsAwayAndDiesWhenItsHPIsGone()
        {
            StartRun(30);
            // Kept so that the arrival of the next boss can be detected later.
            BossLogic first = Boss;
            // The first threshold: 10 hurt while still in period 0 drops one gem of value 1.
            PlayUntil(() => Boss.SumHurt >= 10 && Boss.CurPeriod == 0, 60f);
            Assert.Equal(1, Count<DropGem>(d => d.m_Value == 1));
            PlayUntil(() => Boss.CurPeriod == 1);
            // Reaching period 1 sends the boss away and drops one coin of value 50.
            Assert.Equal(BossLogic.BossStatus.StartRunAway, Boss.BStatus);
            Assert.Equal(1, Count<DropCoin>(d => d.m_Value == 50));
            PlayUntil(() => Boss.BStatus == BossLogic.BossStatus.Dismiss, 20f);
            // One more frame passes so DistanceTxt is read after the game has updated it.
            GameHost.Frames(1);
            Assert.InRange(int.Parse(View.DistanceTxt.text), 140, 150);
            int coins = RoleRunLogic.m_pIns.CurStatisticsInfo.Gold;
            PlayUntil(() => Boss.BStatus == BossLogic.BossStatus.Dead, 240f);
            // A dying boss slows time to a quarter, and the next boss restores it to 1.
            Assert.Equal(0.25f, Time.timeScale);
            Assert.True(Count<DropCoin>(d => true) >= 6);
            PlayUntil(() => Boss != first, 10f);
            Assert.Equal(1f, Time.timeScale);
            // The gold is checked against the count taken before the death, so at least 300 must
            // have been gained meanwhile.
            Assert.True(RoleRunLogic.m_pIns.CurStatisticsInfo.Gold >= coins + 300, coins + " then " + RoleRunLogic.m_pIns.CurStatisticsInfo.Gold);
            Assert.Equal(90, Boss.AllHP);  // the second boss: three periods of 30
        }
    }
}
