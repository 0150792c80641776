// The sound clips (blank clips with a name and a length): every sound the game plays by name, each hero's
// voices (hero prefix + voice), and the music by the index the game asks for (0 title, 2 run, 3 boss,
// 4 results, 6 menus). The tutorial's animations are blank one-second clips named by the steps.
using System.Collections.Generic;
using UnityEngine;

namespace Host
{
    public static partial class HostAssets
    {
        internal static AudioClip[] Sounds, Music;

        static partial void RegisterSoundAndTutorial()
        {
            List<AudioClip> s = new List<AudioClip>();
            foreach (string n in new[] { "Button", "GetProp", "LevelUp", "Coins", "Sprint", "SlotWin", "SlotWinCoins", "SlotFaild",
                "JumpToOtherRoad", "Jump", "Hit", "HitBarrier", "CarCrash", "GetFruit", "Eatfruit", "FlyingMonster", "Failure", "Revive",
                "AddBlood", "Highscore", "RewardCoins", "ChangeRoles", "UnlockHero", "TutorialStepFinish", "Settlement of accounts",
                "Attack Son", "Attack Mum", "Attack Dad", "Attack Mianhuatang", "Attack Xiaoming", "Crecct", "Wrong", "Sui", "Over",
                "NO", "Pumping", "PullRocker", "Rotation", "BGM", "BigHead_Tutorial" })
                s.Add(AudioClip.Create(n, 1f));
            s.Add(AudioClip.Create("OpenBox", 3f));
            s.Add(AudioClip.Create("Time", 10f));
            foreach (string hero in RoleRunLogic.HeroTypeNameArr)
                foreach (string v in new[] { "Appear1", "Appear2", "Appear3", "Jump1", "Jump2", "Jump3", "Cheer1", "Cheer2", "Cheer3",
                    "BeAttack1", "BeAttack2", "Attack1", "Attack2", "Failure1", "Failure2", "Selected1", "Selected2", "PickUp1", "PickUp2",
                    "Stand1", "Stand2", "Death", "RecordBreak", "Characteristic" })
                    s.Add(AudioClip.Create(hero + v, 1f));
            Sounds = s.ToArray();
            Music = new AudioClip[7];
            Music[0] = AudioClip.Create("TitleMusic", 60f);
            Music[2] = AudioClip.Create("RunMusic", 60f);
            Music[3] = AudioClip.Create("BossMusic", 60f);
            Music[4] = AudioClip.Create("ResultMusic", 60f);
            Music[6] = AudioClip.Create("MenuMusic", 60f);
        }
    }
}
