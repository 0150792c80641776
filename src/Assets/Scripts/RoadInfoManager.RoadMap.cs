/*
 * Builds a catalog of road segment definitions keyed by RoadID and hands them out exactly or at
 * random by type, difficulty and shape. A single lazily created instance owns the dictionary. Init
 * starts a coroutine on the GameUIController instance that fills the catalog in stages spread over
 * frames and seconds. Each stage creates RoadInfo objects, attaches sections, coin rows, items,
 * obstacles and roadside monsters at fixed positions, and registers them through AddRoad. The two
 * random pickers share one scratch list, which they fill, sample and clear within a single call.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public partial class RoadInfoManager
{
    /// <summary>
    /// CENTER_POS has no initializer, so it is 0, the middle lane; with SIDE_POS at 2 the three
    /// lanes sit at x = -2, 0 and 2.
    /// </summary>
    private static readonly float CENTER_POS;
    private static readonly float SIDE_POS = 2.0f;
    /// <summary>
    /// The ±1 values fall halfway between the centre lane and a side lane, so coin rows placed
    /// there sit between two lanes.
    /// </summary>
    private static readonly float SPILINGLONG_LEFTPOS = -1.0f;
    private static readonly float SPILINGLONG_RIGHTPOS = 1.0f;

    /// <summary>
    /// CAR_HEIGHT, FLOVERBED_HEIGHT and INDICATORBOARD_HEIGHT have no initializer, so they are 0
    /// and those obstacles are placed at ground level.
    /// </summary>
    private static readonly float CAR_HEIGHT;
    private static readonly float FLOVERBED_HEIGHT;
    private static readonly float ARCHEDDOOR_HEIGHT = 0.11f;
    private static readonly float INDICATORBOARD_HEIGHT;

    private static readonly float ITEM_HEIGHT = 1.5f;

    private static readonly float ROADSIDEMONSTER_HEIGHT = 0.02f;

    private static readonly float JellyFishAndSeaHorse_HEIGHT = 1.5f;

    /// <summary>
    /// At -3.6 this x lies beyond the left lane at -2; crossroad monsters start from here.
    /// </summary>
    private static readonly float CORSSROAD_POS = -3.6f;

    /// <summary>
    /// Dictionary.Add is used when filling this map, so registering the same RoadID twice throws
    /// instead of overwriting.
    /// </summary>
    private Dictionary<RoadID, RoadInfo> m_RoadMap = new Dictionary<RoadID, RoadInfo>();
	private static RoadInfoManager m_pInstance;

    /// <summary>
    /// Creates the instance on first call and returns the same object afterwards; the catalog stays
    /// empty until Init's coroutine has run.
    /// </summary>
    public static RoadInfoManager GetSingleton()
    {
        if (m_pInstance == null)
        {
            m_pInstance = new RoadInfoManager();
        }
        return m_pInstance;
    }

    /// <summary>
    /// Only info is stored; its own m_ID is the key.
    /// </summary>
    void AddRoad(RoadInfo info, RoadID id_right, RoadID id_both)
    {
        // The length is computed here, after the caller has added all sections, so AddSection
        // calls must come before AddRoad.
        info.CalRoadLength();
        m_RoadMap.Add(info.m_ID, info);
    }
    /// <summary>
    /// Returns null for an ID that has not been registered yet, which includes IDs whose loading
    /// stage has not run.
    /// </summary>
    public RoadInfo GetRoadInfo(RoadID id)
    {
        if (!m_RoadMap.ContainsKey(id))
        {
            return null;
        }

        return m_RoadMap[id];
    }

    /// <summary>
    /// Scratch buffer shared by both random pickers. It is cleared before a successful return, and
    /// when nothing matches it is already empty, so each call starts with an empty list.
    /// </summary>
    List<RoadID> list = new List<RoadID>();
    /// <summary>
    /// Collects every road matching type, hard level and shape, skips IDs whose enum name begins
    /// with "RoadID_Plane_", and picks one uniformly. roadNum plays no part in the choice.
    /// </summary>
    public RoadInfo GetRandomRoad(RoadType type, int roadNum, RoadShapeType shape,RoadHardLevel hard)
    {
        foreach (KeyValuePair<RoadID, RoadInfo> pair in m_RoadMap)
        {
            if (pair.Value.m_type == type
                && pair.Value.m_hardLevel == hard
                && pair.Value.m_shapeType == shape
                && pair.Key.ToString().StartsWith("RoadID_Plane_")==false)
            {
                list.Add(pair.Key);
            }
        }
        if (list.Count == 0)
        {
            Debug.LogError("Can't found road   " + shape + "   " + hard);
            return null;
        }
        // The int overload of Random.Range excludes the upper bound; with 3 matches, n is 0, 1 or
        // 2.
        int n = UnityEngine.Random.Range(0, list.Count);
        RoadID id = list[n];

        list.Clear();
        return m_RoadMap[id];
    }
    /// <summary>
    /// Works like GetRandomRoad but always matches the ROAD_PLANE shape and does not filter by
    /// name.
    /// </summary>
    public RoadInfo GetRandomRoad4Plane(RoadType type,int roadNum, RoadHardLevel hard)
    {

        foreach (KeyValuePair<RoadID, RoadInfo> pair in m_RoadMap)
        {
            if (pair.Value.m_type == type
                && pair.Value.m_hardLevel == hard
                && pair.Value.m_shapeType == RoadShapeType.ROAD_PLANE
                )
            {
                list.Add(pair.Key);
            }
        }
        if (list.Count == 0)
        {
            Debug.LogError("Can't found road      " + hard);
            return null;
        }
        int n = UnityEngine.Random.Range(0, list.Count);
        RoadID id = list[n];
        list.Clear();
		return m_RoadMap[id];
    }

    /// <summary>
    /// GameUIController.m_pIns must already exist, because the loading coroutine runs on that
    /// MonoBehaviour.
    /// </summary>
    public void Init()
    {
        GameUIController.m_pIns.StartCoroutine(coroutineInit());
    }
    /// <summary>
    /// Loading order: tutorial roads if enabled, then plane roads in parallel, then simple, normal,
    /// hard and very hard, then the four high-road sets one after another. A random lookup made
    /// before a tier is loaded logs an error and returns null.
    /// </summary>
    IEnumerator coroutineInit()
    {
        // Tutorial roads are registered only when the tutorial is enabled, so tutorial IDs are
        // absent from the map otherwise.
        if (TutorialManager.m_pIns.m_Enable)
        {
            InitTutorialRoad();
            yield return null;
        }

        // This coroutine is started but not awaited, so plane roads load alongside the stages that
        // follow.
        GameUIController.m_pIns.StartCoroutine(initPlaneRoad());
        yield return null;
        InitSimpleRoad();
        // The normal, hard and very hard tiers are registered about four seconds after the simple
        // tier.
        yield return new WaitForSeconds(4);
        InitNormalRoad();
        yield return null;
        InitHardRoad();
        yield return null;
        InitVeryHardRoad();
        yield return null;

        // Yielding on each started coroutine makes each high-road set finish before the next one
        // begins.
        yield return GameUIController.m_pIns.StartCoroutine(InitSimpleHighRoad());
        yield return GameUIController.m_pIns.StartCoroutine(InitNormalHighRoad());
        yield return GameUIController.m_pIns.StartCoroutine(InitHardHighRoad());
        yield return GameUIController.m_pIns.StartCoroutine(InitVeryHardHighRoad());
    }

    /// <summary>
    /// Registers the tutorial roads. All use the ROAD_TUTORIAL level and ROAD_WALL shape and
    /// alternate between ROAD_LEFT and ROAD_RIGHT types. The positions below are x for lane, y for
    /// height and z along the segment.
    /// </summary>
    void InitTutorialRoad()
    {
        RoadInfo pInfo = null;

        // The same pInfo variable is reused for each road; every new RoadInfo must be passed to
        // AddRoad before the variable is reassigned.
        pInfo = new RoadInfo(RoadID.RoadID_Tutorial_01, RoadType.ROAD_LEFT, RoadHardLevel.ROAD_TUTORIAL, RoadShapeType.ROAD_WALL, (int)0);
        // The second argument is a section count: 5 here, while other tutorial roads use 4 or 6.
        pInfo.AddSection(SectionType.SECTION_NORMAL_COMPLETE, 5);
        // The two coin rows on this road sit in the left lane at z 15 and 40, after the indicator
        // board at z 5.
        pInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(-SIDE_POS, Common.COIN_HEIGHT, 15.0f)));
        pInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(-SIDE_POS, Common.COIN_HEIGHT, 40.0f)));
        pInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.INDICATORBOARD, new Vector3(CENTER_POS, INDICATORBOARD_HEIGHT, 5.0f)));
        AddRoad(pInfo, RoadID.RoadID_Tutorial_02, RoadID.RoadID_Tutorial_03);
        
        pInfo = new RoadInfo(RoadID.RoadID_Tutorial_04, RoadType.ROAD_LEFT, RoadHardLevel.ROAD_TUTORIAL, RoadShapeType.ROAD_WALL, (int)0);
        pInfo.AddSection(SectionType.SECTION_NORMAL_COMPLETE, 5);
        // One magnet item is placed in each of the three lanes at the same z, so one is in reach
        // whichever lane is used. The last argument, 100, is passed through unchanged.
        pInfo.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(0.0f, 0.5f, 5.0f), GameLogicNew.ItemLogic.ItemType.ICPMagnet, 100));
        pInfo.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(SIDE_POS, 0.5f, 5.0f), GameLogicNew.ItemLogic.ItemType.ICPMagnet, 100));
        pInfo.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(-SIDE_POS, 0.5f, 5.0f), GameLogicNew.ItemLogic.ItemType.ICPMagnet, 100));
        pInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_06, new Vector3(-SIDE_POS, Common.COIN_HEIGHT, 10.0f)));
        pInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_06, new Vector3(SIDE_POS, Common.COIN_HEIGHT, 10.0f)));
        pInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_06, new Vector3(0.0f, Common.COIN_HEIGHT, 10.0f)));

        // These rows are raised off the ground: the side rows at height 3 and the centre row at 5,
        // all at z 40.
        pInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_06, new Vector3(-SIDE_POS, 3.0f, 40.0f)));
        pInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_06, new Vector3(SIDE_POS, 3.0f, 40.0f)));
        pInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_06, new Vector3(0.0f, 5.0f, 40.0f)));
        AddRoad(pInfo, RoadID.RoadID_Tutorial_05, RoadID.RoadID_Tutorial_06);
        

        pInfo = new RoadInfo(RoadID.RoadID_Tutorial_07, RoadType.ROAD_RIGHT, RoadHardLevel.ROAD_TUTORIAL, RoadShapeType.ROAD_WALL, (int)0);
        pInfo.AddSection(SectionType.SECTION_NORMAL_COMPLETE, 5);
        pInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(0.0f, Common.COIN_HEIGHT, 10.0f)));
        pInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(-SIDE_POS, Common.COIN_HEIGHT, 35.0f)));
        AddRoad(pInfo, RoadID.RoadID_Tutorial_08, RoadID.RoadID_Tutorial_09);
        
        pInfo = new RoadInfo(RoadID.RoadID_Tutorial_10, RoadType.ROAD_RIGHT, RoadHardLevel.ROAD_TUTORIAL, RoadShapeType.ROAD_WALL, (int)0);
        pInfo.AddSection(SectionType.SECTION_NORMAL_COMPLETE, 5);
        pInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(0.0f, Common.COIN_HEIGHT, 15.0f)));
        pInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(SIDE_POS, Common.COIN_HEIGHT, 40.0f)));
        // A still car blocks the left lane at z 8, while the coins on this road are in the centre
        // and right lanes.
        pInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.STILL_CAR, new Vector3(-SIDE_POS, CAR_HEIGHT, 8.0f)));
        AddRoad(pInfo, RoadID.RoadID_Tutorial_11, RoadID.RoadID_Tutorial_12);
        
        pInfo = new RoadInfo(RoadID.RoadID_Tutorial_13, RoadType.ROAD_LEFT, RoadHardLevel.ROAD_TUTORIAL, RoadShapeType.ROAD_WALL, (int)0);
        pInfo.AddSection(SectionType.SECTION_NORMAL_COMPLETE, 4);
        // Flower beds fill all three lanes at z 21, so no lane is free there; the coin rows at z
        // 12 lie in front of them.
        pInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(SIDE_POS, FLOVERBED_HEIGHT, 21.0f)));
		pInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(CENTER_POS, FLOVERBED_HEIGHT, 21.0f)));
		pInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(-SIDE_POS, FLOVERBED_HEIGHT, 21.0f)));
        pInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_10, new Vector3(0.0f, Common.COIN_HEIGHT, 12.0f)));
        pInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_10, new Vector3(SIDE_POS, Common.COIN_HEIGHT, 12.0f)));
        pInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_10, new Vector3(-SIDE_POS, Common.COIN_HEIGHT, 12.0f)));
        AddRoad(pInfo, RoadID.RoadID_Tutorial_14, RoadID.RoadID_Tutorial_15);
        
        pInfo = new RoadInfo(RoadID.RoadID_Tutorial_16, RoadType.ROAD_LEFT, RoadHardLevel.ROAD_TUTORIAL, RoadShapeType.ROAD_WALL, (int)0);
        pInfo.AddSection(SectionType.SECTION_NORMAL_COMPLETE, 5);
        pInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(0.0f, Common.COIN_HEIGHT, 10.0f)));
        pInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(SIDE_POS, Common.COIN_HEIGHT, 35.0f)));
        AddRoad(pInfo, RoadID.RoadID_Tutorial_17, RoadID.RoadID_Tutorial_18);
        
        pInfo = new RoadInfo(RoadID.RoadID_Tutorial_19, RoadType.ROAD_LEFT, RoadHardLevel.ROAD_TUTORIAL, RoadShapeType.ROAD_WALL, 0);
        pInfo.AddSection(SectionType.SECTION_NORMAL_COMPLETE, 6);
        // Three rows of monsters across the lanes: hens standing at z 10, then rabbits walking
        // back and ladybirds standing, both at z 45.
        pInfo.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.HEN, new Vector3(-SIDE_POS, ROADSIDEMONSTER_HEIGHT, 10), MonsterAIType.STAND));
        pInfo.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.HEN, new Vector3(CENTER_POS, ROADSIDEMONSTER_HEIGHT, 10), MonsterAIType.STAND));
        pInfo.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.HEN, new Vector3(SIDE_POS, ROADSIDEMONSTER_HEIGHT, 10), MonsterAIType.STAND));

        pInfo.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.RABBIT, new Vector3(-SIDE_POS, ROADSIDEMONSTER_HEIGHT, 45),MonsterAIType.WALKBACK));
        pInfo.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.RABBIT, new Vector3(CENTER_POS, ROADSIDEMONSTER_HEIGHT, 45), MonsterAIType.WALKBACK));
        pInfo.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.RABBIT, new Vector3(SIDE_POS, ROADSIDEMONSTER_HEIGHT, 45), MonsterAIType.WALKBACK));

        pInfo.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.LadyBird, new Vector3(-SIDE_POS, ROADSIDEMONSTER_HEIGHT, 45), MonsterAIType.STAND));
        pInfo.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.LadyBird, new Vector3(CENTER_POS, ROADSIDEMONSTER_HEIGHT, 45), MonsterAIType.STAND));
        pInfo.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.LadyBird, new Vector3(SIDE_POS, ROADSIDEMONSTER_HEIGHT, 45), MonsterAIType.STAND));


        // The values 4, 5 and 8 are added to m_RoadStuffList as they are.
        pInfo.m_RoadStuffList.Add(4);
        pInfo.m_RoadStuffList.Add(5);
        pInfo.m_RoadStuffList.Add(8);
        AddRoad(pInfo, RoadID.RoadID_Tutorial_20, RoadID.RoadID_Tutorial_21);
        
        pInfo = new RoadInfo(RoadID.RoadID_Tutorial_22, RoadType.ROAD_LEFT, RoadHardLevel.ROAD_TUTORIAL, RoadShapeType.ROAD_WALL, (int)0);
        pInfo.AddSection(SectionType.SECTION_NORMAL_COMPLETE, 5);
        pInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_10, new Vector3(0.0f, Common.COIN_HEIGHT, 22.0f)));
        pInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_10, new Vector3(SIDE_POS, Common.COIN_HEIGHT, 22.0f)));
        pInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_10, new Vector3(-SIDE_POS, Common.COIN_HEIGHT, 22.0f)));
        AddRoad(pInfo, RoadID.RoadID_Tutorial_23, RoadID.RoadID_Tutorial_24);
        
        pInfo = new RoadInfo(RoadID.RoadID_Tutorial_25, RoadType.ROAD_LEFT, RoadHardLevel.ROAD_TUTORIAL, RoadShapeType.ROAD_WALL, (int)0);
        pInfo.AddSection(SectionType.SECTION_NORMAL_COMPLETE, 5);
        pInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_03, new Vector3(-SIDE_POS, Common.COIN_HEIGHT, 5.0f)));
        // The coin rows alternate between lanes and the ±1 in-between positions so the line sweeps
        // across the road: x = -2 at z 5, -1 at 14, 0 at 17, 1 at 26, 2 at 29, 1 at 38 and 0 at
        // 41.
        pInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_01, new Vector3(SPILINGLONG_LEFTPOS, Common.COIN_HEIGHT, 14.0f)));
        pInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_03, new Vector3(0.0f, Common.COIN_HEIGHT, 17.0f)));
        pInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_01, new Vector3(SPILINGLONG_RIGHTPOS, Common.COIN_HEIGHT, 26.0f)));
        pInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_03, new Vector3(SIDE_POS, Common.COIN_HEIGHT, 29.0f)));
        pInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_01, new Vector3(SPILINGLONG_RIGHTPOS, Common.COIN_HEIGHT, 38.0f)));
        pInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_03, new Vector3(0.0f, Common.COIN_HEIGHT, 41.0f)));
  
        // Three crossroad monsters start at x = -3.6 at z 50, 55 and 60, five units apart.
        pInfo.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.RandomMonster1,new Vector3(CORSSROAD_POS,ROADSIDEMONSTER_HEIGHT,50),MonsterAIType.CORSSROAD));
        pInfo.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.RandomMonster1,new Vector3(CORSSROAD_POS,ROADSIDEMONSTER_HEIGHT,55),MonsterAIType.CORSSROAD));
        pInfo.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.RandomMonster1,new Vector3(CORSSROAD_POS,ROADSIDEMONSTER_HEIGHT,60),MonsterAIType.CORSSROAD));
        AddRoad(pInfo, RoadID.RoadID_Tutorial_26, RoadID.RoadID_Tutorial_27);
        
        pInfo = new RoadInfo(RoadID.RoadID_Tutorial_28, RoadType.ROAD_LEFT, RoadHardLevel.ROAD_TUTORIAL, RoadShapeType.ROAD_WALL, (int)0);
        pInfo.AddSection(SectionType.SECTION_NORMAL_COMPLETE, 5);
        pInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_02, new Vector3(0.0f, Common.COIN_HEIGHT, 5.0f)));
        pInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_01, new Vector3(SPILINGLONG_LEFTPOS, Common.COIN_HEIGHT, 11.0f)));
        pInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_06, new Vector3(-SIDE_POS, Common.COIN_HEIGHT, 14.0f)));
        pInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_01, new Vector3(SPILINGLONG_LEFTPOS, Common.COIN_HEIGHT, 38.0f)));
        pInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(0.0f, Common.COIN_HEIGHT, 41.0f)));

        // Three rabbits, each with a different AI type: walking back in the left lane at z 80,
        // crossroad in the centre at z 65 and walking in the right lane at z 10.
        pInfo.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.RABBIT, new Vector3(-SIDE_POS, ROADSIDEMONSTER_HEIGHT, 80), MonsterAIType.WALKBACK));
        pInfo.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.RABBIT, new Vector3(CENTER_POS, ROADSIDEMONSTER_HEIGHT, 65), MonsterAIType.CORSSROAD));
        pInfo.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.RABBIT, new Vector3(SIDE_POS, ROADSIDEMONSTER_HEIGHT, 10), MonsterAIType.WALK));

        AddRoad(pInfo, RoadID.RoadID_Tutorial_29, RoadID.RoadID_Tutorial_30);
    }
}
