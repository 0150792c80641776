// The bosses' assets: the three boss prefabs with the clips BossLogic plays by name, the bombs they throw
// and the drop-point warning, the coin and gem drops (DetailRewardType 1..8), the HP bar's segment flag.
using System.Collections.Generic;
using UnityEngine;

namespace Host
{
    public static partial class HostAssets
    {
        internal static List<GameObject> BossPrefabs, BossRewardPrefabs, BossBombPrefabs;
        internal static GameObject BossDropTipPrefab, BossHPFlagPrefab;

        static partial void RegisterBossesAndLottery()
        {
            // The list order (Boss1 with BossLogic, Boss2 with BaldLogic, Boss3 with SnakeLogic)
            // is the order the boss manager receives these prefabs in.
            BossPrefabs = new List<GameObject> { Boss<BossLogic>("Boss1"), Boss<BaldLogic>("Boss2"), Boss<SnakeLogic>("Boss3") };
            BossRewardPrefabs = new List<GameObject>();
            foreach (DetailRewardType t in new[] { DetailRewardType.BigBigBigCoin, DetailRewardType.BigBigCoin, DetailRewardType.BigCoin, DetailRewardType.Coin,
                DetailRewardType.BigBigBigGem, DetailRewardType.BigBigGem, DetailRewardType.BigGem, DetailRewardType.Gem })
            {
                GameObject r = Prefab("Drop" + t);
                r.AddComponent<MeshRenderer>();
                r.AddComponent<DropItemAnim>();
                // Enum values up to and including Coin get DropCoin and the rest get DropGem, so
                // this test depends on the coin kinds sorting before the gem kinds in
                // DetailRewardType.
                if (t <= DetailRewardType.Coin) r.AddComponent<DropCoin>(); else r.AddComponent<DropGem>();
                BossRewardPrefabs.Add(r);
            }
            BossBombPrefabs = new List<GameObject>();
            // Four bombs, Bomb1 to Bomb4, each tagged BossWeapon and carrying a collider.
            for (int i = 1; i <= 4; i++)
            {
                GameObject b = Prefab("Bomb" + i);
                b.tag = "BossWeapon";
                b.AddComponent<BoxCollider>();
                BossWeapon w = b.AddComponent<BossWeapon>();
                // The child is made inside the asset scope, so it stays part of the prefab rather
                // than becoming a scene object.
                using (EngineLoop.AssetScope()) w.CenterPoint = Scenes.Child(b, "CenterPoint");
                w.BombExplodeClip = AudioClip.Create("BombExplode", 1f);
                BossBombPrefabs.Add(b);
            }
            BossDropTipPrefab = Prefab("DropTip");
            using (EngineLoop.AssetScope())
            {
                GameObject anim = Scenes.Child(BossDropTipPrefab, "Anim");
                anim.AddComponent<Animation>().AddClip(Clip("DropTip", 1f), "DropTip");
                Scenes.Child(anim, "Plane").AddComponent<MeshRenderer>();
            }
            BossHPFlagPrefab = Prefab("HPFlag");
        }

        static GameObject Boss<T>(string name) where T : BossLogic
        {
            GameObject g = Prefab(name);
            g.tag = "Death";  // the hero's thrown weapon hits the boss's body
            BoxCollider body = g.AddComponent<BoxCollider>();
            body.center = new Vector3(0f, 1.5f, 0f);
            // With center y 1.5 and size y 3, the box spans y 0 to 3 and z -4 to 4.
            body.size = new Vector3(2f, 3f, 8f);
            T b = g.AddComponent<T>();
            b.Anim = g.AddComponent<Animation>();
            // Parallel arrays: clips[i] takes lengths[i], so Hurt lasts 0.5 s and Appear lasts 2
            // s. These clips are added to the boss's Animation directly, not through Clip, so
            // AnimationClip.Register never sees them.
            string[] clips = { "Escape", "Appear", "Attack", "Hurt", "Die", "Jump" };
            float[] lengths = { 1f, 2f, 1f, 0.5f, 2f, 1f };
            for (int i = 0; i < clips.Length; i++) b.Anim.AddClip(new AnimationClip(clips[i], lengths[i]), clips[i]);
            using (EngineLoop.AssetScope()) b.HPTrans = Scenes.Child(g, "HPRoot").transform;
            b.HPTrans.localPosition = new Vector3(0f, 2.5f, 0f);
            b.BeAttackClip = AudioClip.Create(name + "Hurt", 1f);
            b.DieClip = AudioClip.Create(name + "Die", 1f);
            b.TauntClip = AudioClip.Create(name + "Taunt", 1f);
            // Only the BaldLogic and SnakeLogic bosses get an extra clip; plain BossLogic gets
            // none.
            if (b is BaldLogic bald) bald.AvoidClip = AudioClip.Create("BossAvoid", 1f);
            if (b is SnakeLogic snake) snake.HeroBeAttackClip = AudioClip.Create("BossHurtHero", 1f);
            return g;
        }
    }
}
