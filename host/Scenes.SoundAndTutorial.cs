// The sound objects (sounds, music, volumes, the heroes' voice sources) and the tutorial: TutorialManager
// with the first run's steps in the order of its tutorial roads (lanes and corners on the first two roads,
// a turn, tilt, the jump over the flower beds, a free stretch, the monsters, the magnets) and the boss step,
// each step's tips and arrows on the UI, and TutorialDialogManager's dialog label and pointing finger.
using UnityEngine;

namespace Host
{
    public static partial class Scenes
    {
        static partial void BuildSoundAndTutorial()
        {
            Place<SoundController>(Root("SoundController")).SoundClips = HostAssets.Sounds;
            Place<MusicController>(Root("MusicController")).MusicClips = HostAssets.Music;
            GameObject voices = Root("SoundPlayerController");
            foreach (string hero in RoleRunLogic.HeroTypeNameArr) voices.AddComponent<AudioSource>();
            Place<SoundPlayerController>(voices);

            GameObject ui = Child(UIRoot, "Tutorial");
            TutorialSwitchRoad lanes = Child(ui, "SwitchRoad").AddComponent<TutorialSwitchRoad>();
            lanes.m_LeftArrow = Tip(lanes, "LeftArrow", "<", "ArrowLeftAnim");
            lanes.m_RightArrow = Tip(lanes, "RightArrow", ">", "ArrowRightAnim");
            lanes.m_TryAgainTip = Tip(lanes, "TryAgain");
            lanes.m_NiceJobTip = Tip(lanes, "NiceJob");
            TutorialTurn turn = Child(ui, "Turn").AddComponent<TutorialTurn>();
            turn.m_LeftArrow = Tip(turn, "LeftArrow", "<");
            turn.m_RightArrow = Tip(turn, "RightArrow", ">");
            turn.m_TryAgainTip = Tip(turn, "TryAgain");
            turn.m_NiceJobTip = Tip(turn, "NiceJob");
            TutorialTilt tilt = Child(ui, "Tilt").AddComponent<TutorialTilt>();
            tilt.m_TeachTipTilt = Tip(tilt, "TeachTipTilt", "倾斜手机");
            tilt.m_Phone = Tip(tilt, "Phone", null, "PhoneAnim");
            tilt.m_TryAgainTip = Tip(tilt, "TryAgain");
            tilt.m_NiceJobTip = Tip(tilt, "NiceJob");
            TutorialJump jump = Child(ui, "Jump").AddComponent<TutorialJump>();
            jump.m_TeachTipSwipe = Tip(jump, "TeachTipSwipe", "向上滑动");
            jump.m_TeachTipToJump = Tip(jump, "TeachTipToJump", "跳起来");
            jump.m_UpArrow = Tip(jump, "UpArrow", "^", "ArrowUpAnim");
            jump.m_TryAgainTip = Tip(jump, "TryAgain");
            jump.m_NiceJobTip = Tip(jump, "NiceJob");
            TutorialBase run = Child(ui, "FreeRun").AddComponent<TutorialBase>();
            TutorialAttack attack = Child(ui, "Attack").AddComponent<TutorialAttack>();
            attack.m_TeachTipAttack = Tip(attack, "TeachTipAttack", "点击攻击");
            attack.m_Finger = Tip(attack, "Finger", null, "FingerAnim");
            attack.m_TryAgainTip = Tip(attack, "TryAgain");
            attack.m_NiceJobTip = Tip(attack, "NiceJob");
            TutorialMagnetRoad magnet = Child(ui, "MagnetRoad").AddComponent<TutorialMagnetRoad>();
            magnet.m_TryAgainTip = Tip(magnet, "TryAgain");
            magnet.m_NiceJobTip = Tip(magnet, "NiceJob");
            TutorialDeath boss = Child(ui, "Death").AddComponent<TutorialDeath>();
            boss.m_TeachTipCatchDeath = Tip(boss, "TeachTipCatchDeath", "追上死神");
            boss.m_ArrowPointToDeath = Tip(boss, "ArrowPointToDeath", "v");
            boss.m_TryAgainTip = Tip(boss, "TryAgain");
            boss.m_NiceJobTip = Tip(boss, "NiceJob");
            TutorialManager tm = Place<TutorialManager>(Root("TutorialManager"));
            tm.m_Tutorials = new TutorialBase[] { lanes, turn, tilt, jump, run, attack, magnet };
            tm.BossTutorial = boss;

            // The dialog box is the manager's own object: it hides itself, and is tapped to go on.
            TutorialDialogManager dialog = Place<TutorialDialogManager>(Child(UIRoot, "TutorialDialog"));
            dialog.m_DialogObj = dialog.gameObject;
            dialog.m_DialogLabel = Child(dialog.gameObject, "Text").AddComponent<UILabel>();
            dialog.m_ForceClickFinger = Tip(UIRoot.transform, "TutorialFinger");
            dialog.m_ForceClickFinger.SetActive(false);
        }

        // A tip of a tutorial step: an animated widget, with its text or arrow, and its own clip.
        static GameObject Tip(Component owner, string name, string text = null, string clip = null)
        {
            GameObject g = Child(owner.gameObject, name);
            Animation a = g.AddComponent<Animation>();
            if (clip != null) a.AddClip(AnimationClip.Named(clip), clip);
            if (text != null) g.AddComponent<UILabel>().text = text;
            return g;
        }
    }
}
