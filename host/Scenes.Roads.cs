// The roads' objects: the object pool (SceneManager, with the pool sizes the scene sets for each prefab list),
// the road builders (SceneBuilder with its sky builder SceneBuilder4Plane), PrefabInterface holding the roads'
// prefabs, and the start scenery (a piece of road behind the start line, the start coins' root).
// AILogicManager, RoadSideMonsterManager, PortalLogic, MonsterManager, ConditionController and CoinAnim are
// singletons the scene places on their own objects.
using UnityEngine;

namespace Host
{
    public static partial class Scenes
    {
        static partial void BuildRoads()
        {
            PrefabInterface prefabs = Place<PrefabInterface>(Root("PrefabInterface"));
            prefabs.m_EmptyObj = HostAssets.EmptyPrefab;
            prefabs.m_SectionPrefabArray = HostAssets.Sections;
            prefabs.m_OrnamentArray = HostAssets.Ornaments;
            prefabs.m_OrnamentHighArray = HostAssets.OrnamentsHigh;
            prefabs.m_CoinArray = HostAssets.Coins;
            prefabs.m_BlockList = HostAssets.Blocks;
            prefabs.m_StuffList = HostAssets.Stuff;
            prefabs.m_SeaStuffList = HostAssets.SeaStuff;
            prefabs.m_Item = HostAssets.Items;
            prefabs.m_ObstacleLst = HostAssets.Obstacles;
            prefabs.m_RoadSideMonsterLst = HostAssets.RoadSideMonsters;
            prefabs.m_StudyItemLst = HostAssets.StudyItems;
            prefabs.m_BounceTrickLst = HostAssets.BounceTricks;
            prefabs.m_AccelerateTrickLst = HostAssets.AccelerateTricks;
            prefabs.m_EffectList = HostAssets.RoadEffects;
            prefabs.m_JewelArray = new GameObject[] { HostAssets.JewelPrefab };

            SceneManager pool = Place<SceneManager>(Root("SceneManager"));
            pool.m_MaxOrnamentNum = Counts(HostAssets.Ornaments.Length, 10);
            pool.m_MaxBlockNum = Counts(HostAssets.Blocks.Length, 2);
            pool.m_MaxItemNum = Counts(HostAssets.Items.Length, 2);
            pool.MaxObstacleNum = Counts(HostAssets.Obstacles.Length, 4);
            pool.MaxRoadSideMonsterNum = Counts(HostAssets.RoadSideMonsters.Length, 4);
            pool.m_MaxStudyItemNum = Counts(HostAssets.StudyItems.Length, 2);
            pool.m_MaxAccelerateTrickNum = Counts(HostAssets.AccelerateTricks.Length, 2);

            SceneBuilder builder = Place<SceneBuilder>(Root("SceneBuilder"));
            builder.PlaneSceneBuilder = Place<SceneBuilder4Plane>(Root("SceneBuilder4Plane"));

            SceneStartObj start = Place<SceneStartObj>(Root("SceneStartObj"));
            GameObject startRoad = Child(start.gameObject, "StartRoad");
            startRoad.tag = "Road";
            BoxCollider floor = startRoad.AddComponent<BoxCollider>();
            floor.center = new Vector3(0f, -0.5f, -30f);
            floor.size = new Vector3(8f, 1f, 60f);
            start.m_StartRoad = new GameObject[] { startRoad };
            start.m_StartRoadSceneObj = Child(start.gameObject, "StartRoadSceneObj");
            start.CoinRoot = Child(start.gameObject, "CoinRoot");
            start.CoinPrefab = HostAssets.Coins[0];
        }

        static int[] Counts(int n, int each)
        {
            int[] a = new int[n];
            for (int i = 0; i < n; i++) a[i] = each;
            return a;
        }
    }
}
