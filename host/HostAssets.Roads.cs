// The roads' assets: the prefabs PrefabInterface hands to the road builder and the object pool. Each pooled
// prefab carries its own tag (the pool is keyed by tag): road sections with a floor box to run on, coins,
// zone triggers, roadside props and ornaments, items, study items, obstacles with the collider that hurts,
// roadside monsters, bounce pads and speed pads.
using System;
using System.Collections.Generic;
using UnityEngine;
using GameLogicNew.ItemLogic;

namespace Host
{
    public static partial class HostAssets
    {
        internal static GameObject EmptyPrefab, JewelPrefab;
        internal static GameObject[] Sections, Ornaments, OrnamentsHigh, Coins, Blocks, Stuff, SeaStuff, Items,
            Obstacles, RoadSideMonsters, StudyItems, BounceTricks, AccelerateTricks, RoadEffects;

        static partial void RegisterRoads()
        {
            EmptyPrefab = Tagged("Empty", "CEmpty");
            // Road sections by PrefabInterface's slots: 0 land, 5 sea (high), 11 sky, 12 the rainbow between.
            Sections = new GameObject[13];
            Sections[0] = Floor(Tagged("SectionLand", "Road"));
            Sections[5] = Floor(Tagged("SectionSea", "RoadHighStraight"));
            Sections[11] = Tagged("SectionSky", "RoadPlane");
            Sections[12] = Floor(Tagged("SectionRainbow", "RoadTrans"));

            Ornaments = Many(7, i => Tagged("Ornament" + (i + 1), "Ornament" + (i + 1)));
            OrnamentsHigh = Many(6, i => Tagged("OrnamentHigh" + (i + 1), "OrnamentHigh" + (i + 1)));
            Stuff = Many(6, i => Tagged("Stuff" + (i + 1), "Stuff" + (i + 1)));
            SeaStuff = Many(6, i => Tagged("SeaStuff" + (i + 1), "SeaStuff" + (i + 1)));
            RoadEffects = Many(2, i => Prefab("RoadEffect" + i));

            string[] coinTags = { "CoinGold", "CoinGreen", "CoinBlue", "CoinRed", "CoinPurple" };
            Coins = Many(5, i =>
            {
                GameObject c = Tagged(coinTags[i], coinTags[i]);
                c.AddComponent<MeshRenderer>();
                c.AddComponent<Coin>().m_CoinValue = i + 1;
                return c;
            });
            JewelPrefab = Prefab("Jewel");
            JewelPrefab.AddComponent<Jewel>();

            string[] blockTags = { "TriggerEnterPortal", "TriggerEnterSea", "TriggerEnterLand" };
            Blocks = Many(3, i => Trigger(Tagged(blockTags[i], blockTags[i]), new Vector3(8f, 4f, 1f), Common.ROAD_TRIGGER));

            // Pick-ups by item number (below 100 they lie on the road); the lottery coin and box fever are
            // the boss rewards the pool is asked for by name.
            int itemCount = 0;
            foreach (System.Reflection.FieldInfo f in typeof(ItemType).GetFields())
                if (f.FieldType == typeof(int) && (int)f.GetValue(new ItemType()) < 100) itemCount = Math.Max(itemCount, (int)f.GetValue(new ItemType()) + 1);
            Items = Many(itemCount, i =>
            {
                string tag = i == ItemType.ICPLottery ? "ItemSpin" : i == ItemType.ICPBoxFever ? "ItemTreasure" : "Item" + i;
                GameObject g = Trigger(Tagged(ItemType.GetNameByType(i) + i, tag), new Vector3(1f, 1f, 1f), 0);
                Item_Trigger t = g.AddComponent<Item_Trigger>();
                t.ItemType = i;
                t.RootObj = g;
                return g;
            });

            StudyItems = new GameObject[24];
            foreach (StudyItemType t in Enum.GetValues(typeof(StudyItemType)))
            {
                int i = SceneBuilder.GetStudyItemIndex(t);
                if (i < 0 || i >= StudyItems.Length || StudyItems[i] != null) continue;
                GameObject root = Tagged(t.ToString(), "StudyItem" + i);
                root.AddComponent<Animation>();
                GameObject body;
                using (EngineLoop.AssetScope()) body = Scenes.Child(root, "Body");
                Trigger(body, new Vector3(1f, 1f, 1f), 0);
                StudyItem si = i < 10 ? body.AddComponent<NumberItem>() : i < 19 ? (StudyItem)body.AddComponent<FruitItem>() : body.AddComponent<CollectionItem>();
                si.SIType = t;
                si.RootTrans = root.transform;
                si.AudioLst = new List<AudioClip>();
                StudyItems[i] = root;
            }

            Obstacles = Many(18, i => Obstacle((ObstacleType)i));

            // Roadside monsters by RoadSideMonsterType; slot 8 is empty (9 and 10 pick among the others).
            RoadSideMonsters = new GameObject[9];
            for (int i = 0; i < 8; i++)
            {
                GameObject m = Trigger(Tagged(((RoadSideMonsterType)i).ToString(), "RoadMonster" + i), new Vector3(1f, 1.5f, 1f), 0);
                m.AddComponent<Animation>();
                m.AddComponent(GameHost.FindGameType("RoadMonsterType" + (i + 1)));
                RoadSideMonsters[i] = m;
            }

            BounceTricks = Many(5, i =>
            {
                GameObject g = Trigger(Tagged("BounceTrick" + (i + 1), "BounceTrick" + (i + 1)), new Vector3(2f, 0.5f, 2f), Common.ROAD_TRIGGER);
                g.AddComponent<Animation>();
                BounceTrick b = g.AddComponent<BounceTrick>();
                b.BType = (BounceType)(i + 1);
                b.ZSpeed = 14f;       // the hero's run speed on, up twice a jump's height, speed factor unchanged
                b.YHeight = 5f;
                b.SpeedFactor = 1f;
                return g;
            });
            AccelerateTricks = Many(4, i =>
            {
                GameObject g = Trigger(Tagged("AccelerateTrick" + (i + 1), "AccelerateTrick" + (i + 1)), new Vector3(2f, 0.5f, 4f), Common.ROAD_TRIGGER);
                AccelerateTrick a = g.AddComponent<AccelerateTrick>();
                a.AType = (AccelerateType)(i + 1);
                // Speed pads run the hero faster for a stretch; the third kind (no speed-up effect) slows him.
                a.ZSpeed = a.AType == AccelerateType.Accelerate3 ? 8f : 18f + 4f * i;
                a.ZDistance = 60f;
                a.SpeedFactor = 1f;
                return g;
            });
        }

        static GameObject Tagged(string name, string tag)
        {
            GameObject g = Prefab(name);
            g.tag = tag;
            return g;
        }

        static GameObject[] Many(int n, Func<int, GameObject> make)
        {
            GameObject[] a = new GameObject[n];
            for (int i = 0; i < n; i++) a[i] = make(i);
            return a;
        }

        // A section's floor: its top at y 0, from its start to its end along +z, wider than the three lanes.
        static GameObject Floor(GameObject g)
        {
            BoxCollider b = g.AddComponent<BoxCollider>();
            b.center = new Vector3(0f, -0.5f, SectionFactory.NORMAL_SECTION_LENGTH * 0.5f);
            b.size = new Vector3(8f, 1f, SectionFactory.NORMAL_SECTION_LENGTH);
            return g;
        }

        static GameObject Trigger(GameObject g, Vector3 size, int layer)
        {
            BoxCollider b = g.AddComponent<BoxCollider>();
            b.isTrigger = true;
            b.center = new Vector3(0f, size.y * 0.5f, 0f);
            b.size = size;
            g.layer = layer;
            return g;
        }

        // An obstacle: its script (where it has one) on the root, and the solid box that hurts the hero on a
        // child (layer ROAD_BLOCK_COLLIDER, with its RoadHelpCollider), tagged as the root for the damage table.
        static readonly string[] ObstacleTags = { "CarStill", "CarMoving", "Bridge", "FlowerBed", "SpilingShort", "SpilingLong",
            "IndicatorBoard", "SeaObstacle1", "SeaObstacle2", "SeaObstacle3", "SeaObstacle4", "SeaObstacle5", "SeaObstacle6",
            "SeaObstacle7", "BridgeLong", "BridgeSea", "SpilingShortStatic", "SpilingLongStatic" };
        static readonly string[] ObstacleScripts = { "ObstacleStillCar", "ObstacleMovingCar", "ObstacleBridge", "ObstacleFlowerBed",
            "ObstacleSpilingShort", "ObstacleSpilingLong", "ObstacleIndicatorBoard", null, null, null, null, null, null,
            null, "ObstacleBridge", "ObstacleBridge", "ObstacleStaticSpilingShort", "ObstacleStaticSpilingLong" };

        static GameObject Obstacle(ObstacleType type)
        {
            int i = (int)type;
            GameObject g = Tagged(type.ToString(), ObstacleTags[i]);
            GameObject hit;
            using (EngineLoop.AssetScope()) hit = Scenes.Child(g, "Hit");
            hit.tag = ObstacleTags[i];
            hit.layer = Common.ROAD_BLOCK_COLLIDER;
            BoxCollider box = hit.AddComponent<BoxCollider>();
            box.center = new Vector3(0f, 0.75f, 0f);
            box.size = new Vector3(1.6f, 1.5f, 1f);
            RoadHelpCollider help = hit.AddComponent<RoadHelpCollider>();
            if (ObstacleScripts[i] == null) return g;
            ObstacleBase ob = (ObstacleBase)g.AddComponent(GameHost.FindGameType(ObstacleScripts[i]));
            ob.ObstaleType = type;
            ob.ThisRoot = g;
            Set(ob, "HelpCollider", help);
            Set(ob, "SelfCollider", box);
            Set(ob, "CenterPoint", hit);
            return g;
        }

        static void Set(Component c, string field, object value)
        {
            System.Reflection.FieldInfo f = c.GetType().GetField(field);
            if (f != null) f.SetValue(c, value);
        }
    }
}
