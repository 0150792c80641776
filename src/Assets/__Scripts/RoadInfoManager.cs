/*
 * Builds the catalogue of easy roads. InitSimpleRoad creates eleven RoadInfo objects, one per
 * brace block. All of them use ROAD_LEFT, ROAD_SIMPLE, ROAD_WALL and a trailing 0. Each road gets
 * one AddSection call and is then filled with coin rows, obstacles, roadside monsters, pickup
 * items, study items and speed or bounce pads before it is handed to AddRoad along with two more
 * RoadIDs. The blocks share only the local tmpRoad and the class's position and height constants.
 * Nothing is read back, so block order only sets the order of the AddRoad calls. In every Vector3,
 * x is the sideways offset, y the height and z the distance into the road.
 */
using UnityEngine;

public partial class RoadInfoManager
{
    /// <summary>
    /// Private, so it runs from elsewhere in RoadInfoManager. Each block has the same shape:
    /// construct, AddSection, fill lists, AddRoad. A new road should follow that shape and take a
    /// fresh set of IDs.
    /// </summary>
    private void InitSimpleRoad()
    {
        // The spawn road is the only one constructed with RoadID_None. Every later block takes its
        // own ID from the RoadID_Blue range and passes the next two Blue IDs to AddRoad.
        RoadInfo tmpRoad = new RoadInfo(RoadID.RoadID_None, RoadType.ROAD_LEFT, RoadHardLevel.ROAD_SIMPLE, RoadShapeType.ROAD_WALL, 0);
        //出生點
        {
            // Each road in this method calls AddSection exactly once, with SECTION_NORMAL_COMPLETE
            // and a count between 10 and 16. Roads whose content reaches further get larger
            // counts; for example, 16 goes with the 123-1 block, whose last spikes sit at z 235.
            tmpRoad.AddSection(SectionType.SECTION_NORMAL_COMPLETE, 11);

            // Each CoinListPosInfo pairs a CoinListID with one anchor position, and the same ID
            // can appear many times in a road. Most rows sit at Common.COIN_HEIGHT with x among
            // -2, -1, 0, 1 and 2.
            tmpRoad.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_03, new Vector3(0f, Common.COIN_HEIGHT, 6f)));
            tmpRoad.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_01, new Vector3(1f, Common.COIN_HEIGHT, 15f)));
            tmpRoad.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(2f, Common.COIN_HEIGHT, 18f)));

            tmpRoad.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_11, new Vector3(0f, Common.COIN_HEIGHT, 48f)));
            tmpRoad.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_06, new Vector3(-2f, Common.COIN_HEIGHT, 85f)));

            // These four rows step x from -1 to 0 to 1 to 2 as z goes 112, 115, 127, 131, so
            // consecutive rows move one x unit sideways.
            tmpRoad.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_01, new Vector3(-1f, Common.COIN_HEIGHT, 112f)));
            tmpRoad.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_04, new Vector3(0f, Common.COIN_HEIGHT, 115f)));
            tmpRoad.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_01, new Vector3(1f, Common.COIN_HEIGHT, 127f)));
            tmpRoad.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(2f, Common.COIN_HEIGHT, 131f)));

            // Obstacle x values come from the named constants CENTER_POS and SIDE_POS, negated for
            // the other side. y comes from a height constant chosen to match each obstacle type.
            tmpRoad.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.INDICATORBOARD, new Vector3(CENTER_POS, INDICATORBOARD_HEIGHT, 23f)));
            // The two flower beds share z 58 at CENTER_POS and SIDE_POS. That leaves -SIDE_POS as
            // the only one of the three obstacle x positions used here that is free at that
            // distance.
            tmpRoad.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(CENTER_POS, FLOVERBED_HEIGHT, 58f)));
            tmpRoad.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(SIDE_POS, FLOVERBED_HEIGHT, 58f)));
            tmpRoad.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.INDICATORBOARD, new Vector3(CENTER_POS, INDICATORBOARD_HEIGHT, 85f)));
            // The parked car at -SIDE_POS, z 120 comes ten units after the ladybird that crosses
            // at z 110.
            tmpRoad.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.STILL_CAR, new Vector3(-SIDE_POS, CAR_HEIGHT, 120f)));
            tmpRoad.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.STILL_CAR, new Vector3(CENTER_POS, CAR_HEIGHT, 138f)));

            // Each RoadSideMonsterInfo takes a type, a position and an AI type. STAND and WALKBACK
            // monsters use the lane constants. CORSSROAD monsters start from CORSSROAD_POS
            // instead.
            tmpRoad.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.RABBIT, new Vector3(-SIDE_POS, ROADSIDEMONSTER_HEIGHT, 78f), MonsterAIType.STAND));
            tmpRoad.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.LadyBird, new Vector3(CORSSROAD_POS, ROADSIDEMONSTER_HEIGHT, 110f), MonsterAIType.CORSSROAD));

            // Every block except 101-2 adds these same five integers, and 101-2 adds none.
            tmpRoad.m_RoadStuffList.AddRange(new int[] { 1, 2, 3, 4, 5 });

            // ItemCreateInfo takes a position, an ItemType from GameLogicNew.ItemLogic and an
            // integer. Across this method that integer takes the values 30, 50, 60, 80 and 100.
            tmpRoad.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(0f, 0.5f, 42f), GameLogicNew.ItemLogic.ItemType.ICPLottery, 80));

            // Each CreateInfo4SI pairs a position with a StudyItemType. Fruit entries sit at y 1
            // or ITEM_HEIGHT, while the numbered types ONE to FOUR mostly sit at y 0.5.
            tmpRoad.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2f, 1f, 33f), StudyItemType.APPLE_GOLDEN));
            tmpRoad.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0f, 1f, 72f), StudyItemType.CHERRY));
            tmpRoad.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2f, 1f, 109f), StudyItemType.WATERMELON_HALF));
            // The numbered study item for this road is ONE. Later roads use TWO, THREE or FOUR,
            // and FOUR appears in four different roads.
            tmpRoad.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2f, 0.5f, 148f), StudyItemType.ONE));

            // The two RoadIDs after the road follow its own ID by one and two in every later block
            // (Blue_04 passes Blue_05 and Blue_06), so each block uses three consecutive IDs.
            AddRoad(tmpRoad, RoadID.RoadID_Blue_02, RoadID.RoadID_Blue_03);
        }

        //路段 4
        {
            // tmpRoad is reassigned to a new object before anything is added. Adding entries
            // without this would put them into the object just passed to AddRoad for the previous
            // road.
            tmpRoad = new RoadInfo(RoadID.RoadID_Blue_04, RoadType.ROAD_LEFT, RoadHardLevel.ROAD_SIMPLE, RoadShapeType.ROAD_WALL, 0);
            tmpRoad.AddSection(SectionType.SECTION_NORMAL_COMPLETE, 12);

            // The first four rows weave x from 2 to 1 to 0 and back to 2 over z 6, 15, 18 and 30.
            tmpRoad.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_03, new Vector3(2f, Common.COIN_HEIGHT, 6f)));
            tmpRoad.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_01, new Vector3(1f, Common.COIN_HEIGHT, 15f)));
            tmpRoad.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_02, new Vector3(0f, Common.COIN_HEIGHT, 18f)));
            tmpRoad.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_04, new Vector3(2f, Common.COIN_HEIGHT, 30f)));
            tmpRoad.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(0f, Common.COIN_HEIGHT, 60f)));
            tmpRoad.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(-2f, Common.COIN_HEIGHT, 91f)));
            tmpRoad.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(0f, Common.COIN_HEIGHT, 114f)));
            tmpRoad.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_04, new Vector3(2f, Common.COIN_HEIGHT, 135f)));

            tmpRoad.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(SIDE_POS, FLOVERBED_HEIGHT, 54f)));
            // Flower beds at both SIDE_POS and -SIDE_POS share z 116, and a further bed sits at
            // CENTER_POS, z 139.
            tmpRoad.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(SIDE_POS, FLOVERBED_HEIGHT, 116f)));
            tmpRoad.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(-SIDE_POS, FLOVERBED_HEIGHT, 116f)));
            tmpRoad.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(CENTER_POS, FLOVERBED_HEIGHT, 139f)));
            // This spike strip at z 125 is added after the bed at z 139, so obstacle lists here
            // are not kept in z order.
            tmpRoad.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.SPILING_SHORT, new Vector3(CENTER_POS, FLOVERBED_HEIGHT, 125f)));

            // This gem floats at y 2.5 at z 54, the same distance as the first flower bed at
            // SIDE_POS.
            tmpRoad.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(2f, 2.5f, 54f), GameLogicNew.ItemLogic.ItemType.ICPGem, 30));

            tmpRoad.m_RoadStuffList.AddRange(new int[] { 1, 2, 3, 4, 5 });

            // The hen crosses at z 89. The ladybird stands at SIDE_POS, z 106, the same z as the
            // cherry placed at x -2.
            tmpRoad.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.HEN, new Vector3(CORSSROAD_POS, ROADSIDEMONSTER_HEIGHT, 89f), MonsterAIType.CORSSROAD));
            tmpRoad.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.LadyBird, new Vector3(SIDE_POS, ROADSIDEMONSTER_HEIGHT, 106f), MonsterAIType.STAND));

            // This block and the 16 block use ITEM_HEIGHT for fruit, where the other blocks write
            // 1f directly.
            tmpRoad.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0f, ITEM_HEIGHT, 24f), StudyItemType.BANARA));
            tmpRoad.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2f, ITEM_HEIGHT, 42f), StudyItemType.PEAR));
            tmpRoad.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0f, ITEM_HEIGHT, 75f), StudyItemType.WATERMELON));
            tmpRoad.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2f, ITEM_HEIGHT, 106f), StudyItemType.CHERRY));
            tmpRoad.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0f, ITEM_HEIGHT, 129f), StudyItemType.APPLE_GOLDEN));
            tmpRoad.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2f, 0.5f, 149f), StudyItemType.TWO));

            AddRoad(tmpRoad, RoadID.RoadID_Blue_05, RoadID.RoadID_Blue_06);
        }

        //路段 7
        {
            // Blue_07 gets 15 sections, and its content reaches z 202, the furthest of the first
            // eight roads.
            tmpRoad = new RoadInfo(RoadID.RoadID_Blue_07, RoadType.ROAD_LEFT, RoadHardLevel.ROAD_SIMPLE, RoadShapeType.ROAD_WALL, 0);
            tmpRoad.AddSection(SectionType.SECTION_NORMAL_COMPLETE, 15);

            tmpRoad.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_04, new Vector3(0f, Common.COIN_HEIGHT, 15f)));

            tmpRoad.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_06, new Vector3(0f, Common.COIN_HEIGHT, 41f)));
            tmpRoad.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_04, new Vector3(0f, Common.COIN_HEIGHT, 68f)));

            tmpRoad.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(0f, Common.COIN_HEIGHT, 100f)));
            // These five rows sweep x from 2 through 1, 0 and -1 to -2 across z 125, 140, 143, 149
            // and 152, alternating row IDs 05, 01, 02, 01, 05.
            tmpRoad.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(2f, Common.COIN_HEIGHT, 125f)));
            tmpRoad.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_01, new Vector3(1f, Common.COIN_HEIGHT, 140f)));
            tmpRoad.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_02, new Vector3(0f, Common.COIN_HEIGHT, 143f)));
            tmpRoad.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_01, new Vector3(-1f, Common.COIN_HEIGHT, 149f)));
            tmpRoad.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(-2f, Common.COIN_HEIGHT, 152f)));
            tmpRoad.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(0f, Common.COIN_HEIGHT, 184f)));

            tmpRoad.m_RoadStuffList.AddRange(new int[] { 1, 2, 3, 4, 5 });

            tmpRoad.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(CENTER_POS, FLOVERBED_HEIGHT, 7f)));
            // Two parked cars at -SIDE_POS and SIDE_POS share z 39, and the speed pad below sits
            // at x 0, z 35, four units before them.
            tmpRoad.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.STILL_CAR, new Vector3(-SIDE_POS, FLOVERBED_HEIGHT, 39f)));
            tmpRoad.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.STILL_CAR, new Vector3(SIDE_POS, FLOVERBED_HEIGHT, 39f)));
            tmpRoad.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(CENTER_POS, FLOVERBED_HEIGHT, 93f)));
            tmpRoad.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(CENTER_POS, FLOVERBED_HEIGHT, 121f)));
            // The long static spike strip at z 184 is added before the bed at z 152. It shares z
            // 184 with the last coin row at x 0.
            tmpRoad.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.SPILING_LONG_STATIC, new Vector3(-SIDE_POS, FLOVERBED_HEIGHT, 184f)));
            tmpRoad.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(SIDE_POS, FLOVERBED_HEIGHT, 152f)));

            // Speed pads sit at y 0.05, while the bounce pads in the 19 block sit at y 0.
            tmpRoad.m_AccelerateTrickInfoList.Add(new AccelerateTrickInfo(AccelerateType.Accelerate2, new Vector3(0f, 0.05f, 35f)));

            tmpRoad.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.RABBIT, new Vector3(-SIDE_POS, ROADSIDEMONSTER_HEIGHT, 16f), MonsterAIType.STAND));
            tmpRoad.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.HEN, new Vector3(CORSSROAD_POS, ROADSIDEMONSTER_HEIGHT, 169f), MonsterAIType.CORSSROAD));

            // THREE at z 202 is the furthest object in this road and is added before the fruit, so
            // study item order also does not follow z.
            tmpRoad.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0f, 0.5f, 202f), StudyItemType.THREE));

            tmpRoad.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0f, 1f, 65f), StudyItemType.APPLE_RED));
            tmpRoad.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0f, 1f, 80f), StudyItemType.BANARA));
            tmpRoad.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0f, 1f, 115f), StudyItemType.WATERMELON_HALF));

            AddRoad(tmpRoad, RoadID.RoadID_Blue_08, RoadID.RoadID_Blue_09);
        }

        //路段 10
        {
            // Blue_10 gets 11 sections, and its content stops at z 148.
            tmpRoad = new RoadInfo(RoadID.RoadID_Blue_10, RoadType.ROAD_LEFT, RoadHardLevel.ROAD_SIMPLE, RoadShapeType.ROAD_WALL, 0);
            tmpRoad.AddSection(SectionType.SECTION_NORMAL_COMPLETE, 11);

            // The four COINLIST_ID_05 rows zigzag x through 0, -2, 0, 2 at z 11, 40, 63, 86, a
            // 29-unit gap and then 23-unit gaps.
            tmpRoad.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(0f, Common.COIN_HEIGHT, 11f)));
            tmpRoad.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(-2f, Common.COIN_HEIGHT, 40f)));
            tmpRoad.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(0f, Common.COIN_HEIGHT, 63f)));
            tmpRoad.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(2f, Common.COIN_HEIGHT, 86f)));

            // The next five rows swing x 0, -1, -2, -1, 0 over z 113 to 137, alternating row IDs
            // 03 and 01.
            tmpRoad.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_03, new Vector3(0f, Common.COIN_HEIGHT, 113f)));
            tmpRoad.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_01, new Vector3(-1f, Common.COIN_HEIGHT, 122f)));
            tmpRoad.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_03, new Vector3(-2f, Common.COIN_HEIGHT, 125f)));
            tmpRoad.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_01, new Vector3(-1f, Common.COIN_HEIGHT, 134f)));
            tmpRoad.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_03, new Vector3(0f, Common.COIN_HEIGHT, 137f)));

            tmpRoad.m_RoadStuffList.AddRange(new int[] { 1, 2, 3, 4, 5 });

            // Boards at SIDE_POS and -SIDE_POS share z 8, and a further board at CENTER_POS sits
            // at z 34.
            tmpRoad.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.INDICATORBOARD, new Vector3(SIDE_POS, INDICATORBOARD_HEIGHT, 8f)));
            tmpRoad.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.INDICATORBOARD, new Vector3(-SIDE_POS, INDICATORBOARD_HEIGHT, 8f)));
            tmpRoad.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.INDICATORBOARD, new Vector3(CENTER_POS, INDICATORBOARD_HEIGHT, 34f)));
            // Spike strips in this block use SPILING_HEIGHT for y.
            tmpRoad.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.SPILING_SHORT, new Vector3(-SIDE_POS, SPILING_HEIGHT, 90f)));
            tmpRoad.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.SPILING_SHORT, new Vector3(CENTER_POS, SPILING_HEIGHT, 113f)));
            tmpRoad.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.INDICATORBOARD, new Vector3(SIDE_POS, INDICATORBOARD_HEIGHT, 109f)));
            tmpRoad.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.STILL_CAR, new Vector3(CENTER_POS, CAR_HEIGHT, 130f)));

            // The heal item takes its x from the obstacle constant -SIDE_POS rather than a
            // literal, at y 0.5, z 30.
            tmpRoad.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(-SIDE_POS, 0.5f, 30f), GameLogicNew.ItemLogic.ItemType.ICPHealHP, 60));

            // The walking-back hen starts at SIDE_POS, z 100, one unit before the pear placed at x
            // 2, z 101.
            tmpRoad.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.HEN, new Vector3(SIDE_POS, ROADSIDEMONSTER_HEIGHT, 100f), MonsterAIType.WALKBACK));
            tmpRoad.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.LadyBird, new Vector3(CORSSROAD_POS, ROADSIDEMONSTER_HEIGHT, 82f), MonsterAIType.CORSSROAD));

            tmpRoad.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0f, 1f, 26f), StudyItemType.WATERMELON));
            tmpRoad.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2f, 1f, 55f), StudyItemType.APPLE_GOLDEN));
            tmpRoad.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0f, 1f, 78f), StudyItemType.BANARA));
            tmpRoad.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2f, 1f, 101f), StudyItemType.PEAR));
            tmpRoad.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0f, 0.5f, 148f), StudyItemType.FOUR));

            AddRoad(tmpRoad, RoadID.RoadID_Blue_11, RoadID.RoadID_Blue_12);
        }

        //路段 13
        {
            // Blue_13 gets 12 sections.
            tmpRoad = new RoadInfo(RoadID.RoadID_Blue_13, RoadType.ROAD_LEFT, RoadHardLevel.ROAD_SIMPLE, RoadShapeType.ROAD_WALL, 0);
            tmpRoad.AddSection(SectionType.SECTION_NORMAL_COMPLETE, 12);

            // These rows step x from 2 to 1 to 0 over z 10, 22, 25.
            tmpRoad.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_04, new Vector3(2f, Common.COIN_HEIGHT, 10f)));
            tmpRoad.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_01, new Vector3(1f, Common.COIN_HEIGHT, 22f))); ;
            tmpRoad.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_03, new Vector3(0f, Common.COIN_HEIGHT, 25f)));

            tmpRoad.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(2f, Common.COIN_HEIGHT, 56f)));

            tmpRoad.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(0f, Common.COIN_HEIGHT, 93f)));

            tmpRoad.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(-2f, Common.COIN_HEIGHT, 130f)));

            tmpRoad.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.INDICATORBOARD, new Vector3(CENTER_POS, INDICATORBOARD_HEIGHT, 18f)));
            // These two flower beds use literal x values 2f and 0f instead of the lane constants.
            tmpRoad.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(2f, FLOVERBED_HEIGHT, 41f)));
            tmpRoad.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(0f, FLOVERBED_HEIGHT, 124f)));

            // Each Accelerate1 pad sits six units before a COINLIST_ID_05 row on the same x: (2,
            // 50) leads to (2, 56), (0, 87) to (0, 93) and (-2, 124) to (-2, 130).
            tmpRoad.m_AccelerateTrickInfoList.Add(new AccelerateTrickInfo(AccelerateType.Accelerate1, new Vector3(2f, 0.05f, 50f)));
            tmpRoad.m_AccelerateTrickInfoList.Add(new AccelerateTrickInfo(AccelerateType.Accelerate1, new Vector3(0f, 0.05f, 87f)));
            tmpRoad.m_AccelerateTrickInfoList.Add(new AccelerateTrickInfo(AccelerateType.Accelerate1, new Vector3(-2f, 0.05f, 124f)));

            // Both monsters here cross the road, at z 82 and z 119.
            tmpRoad.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.RABBIT, new Vector3(CORSSROAD_POS, ROADSIDEMONSTER_HEIGHT, 82f), MonsterAIType.CORSSROAD));
            tmpRoad.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.LadyBird, new Vector3(CORSSROAD_POS, ROADSIDEMONSTER_HEIGHT, 119f), MonsterAIType.CORSSROAD));

            tmpRoad.m_RoadStuffList.AddRange(new int[] { 1, 2, 3, 4, 5 });

            tmpRoad.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0f, 1f, 34f), StudyItemType.APPLE_GOLDEN));
            tmpRoad.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2f, 1f, 71f), StudyItemType.CHERRY));
            tmpRoad.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0f, 1f, 108f), StudyItemType.WATERMELON_HALF));
            // This chip-type study item sits at y 2.5, higher than the fruit at y 1.
            tmpRoad.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2f, 2.5f, 156f), StudyItemType.MotherChip));

            AddRoad(tmpRoad, RoadID.RoadID_Blue_14, RoadID.RoadID_Blue_15);
        }


        //路段 16
        {
            // Blue_16 gets 12 sections, and its spike strip reaches z 175.
            tmpRoad = new RoadInfo(RoadID.RoadID_Blue_16, RoadType.ROAD_LEFT, RoadHardLevel.ROAD_SIMPLE, RoadShapeType.ROAD_WALL, 0);
            tmpRoad.AddSection(SectionType.SECTION_NORMAL_COMPLETE, 12);

            tmpRoad.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_03, new Vector3(-2f, Common.COIN_HEIGHT, 6f)));
            tmpRoad.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_01, new Vector3(-1f, Common.COIN_HEIGHT, 15f)));
            tmpRoad.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(0f, Common.COIN_HEIGHT, 30f)));

            tmpRoad.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_03, new Vector3(0f, Common.COIN_HEIGHT, 66f)));

            tmpRoad.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(0f, Common.COIN_HEIGHT, 96f)));

            tmpRoad.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(-2f, Common.COIN_HEIGHT, 124f)));

            // The same pad-then-coins spacing is used here: the pad at x 0, z 24 is six units
            // before the COINLIST_ID_05 row at x 0, z 30.
            tmpRoad.m_AccelerateTrickInfoList.Add(new AccelerateTrickInfo(AccelerateType.Accelerate1, new Vector3(0f, 0.05f, 24f)));

            tmpRoad.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(CENTER_POS, FLOVERBED_HEIGHT, 58f)));
            tmpRoad.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(CENTER_POS, FLOVERBED_HEIGHT, 90f)));
            // At z 90 beds stand at CENTER_POS and -SIDE_POS, and the standing random monster
            // takes SIDE_POS at that same z.
            tmpRoad.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(-SIDE_POS, FLOVERBED_HEIGHT, 90f)));
            tmpRoad.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.INDICATORBOARD, new Vector3(SIDE_POS, INDICATORBOARD_HEIGHT, 102f)));
            // SPILING_LONG takes its x from SPILINGLONG_LEFTPOS instead of the lane constants. It
            // is added before the bed at z 123.
            tmpRoad.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.SPILING_LONG, new Vector3(SPILINGLONG_LEFTPOS, SPILING_HEIGHT, 175f)));
            tmpRoad.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(CENTER_POS, FLOVERBED_HEIGHT, 123f)));

            // The coin item hangs at y 2.5, four units before the centre bed at z 58.
            tmpRoad.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(0f, 2.5f, 54f), GameLogicNew.ItemLogic.ItemType.ICPCoin, 80));

            tmpRoad.m_RoadStuffList.AddRange(new int[] { 1, 2, 3, 4, 5 });

            // RandomMonster1 is used here in place of a fixed animal type, with STAND AI at
            // SIDE_POS and -SIDE_POS.
            tmpRoad.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.RandomMonster1, new Vector3(SIDE_POS, ROADSIDEMONSTER_HEIGHT, 90f), MonsterAIType.STAND));
            tmpRoad.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.RandomMonster1, new Vector3(-SIDE_POS, ROADSIDEMONSTER_HEIGHT, 120f), MonsterAIType.STAND));

            tmpRoad.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0f, ITEM_HEIGHT, 45f), StudyItemType.PEAR));
            tmpRoad.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0f, ITEM_HEIGHT, 75f), StudyItemType.WATERMELON));
            tmpRoad.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0f, ITEM_HEIGHT, 111f), StudyItemType.CHERRY));
            tmpRoad.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2f, 0.5f, 141f), StudyItemType.TWO));

            AddRoad(tmpRoad, RoadID.RoadID_Blue_17, RoadID.RoadID_Blue_18);
        }

        //路段 19
        {
            // Blue_19 gets 12 sections.
            tmpRoad = new RoadInfo(RoadID.RoadID_Blue_19, RoadType.ROAD_LEFT, RoadHardLevel.ROAD_SIMPLE, RoadShapeType.ROAD_WALL, 0);
            tmpRoad.AddSection(SectionType.SECTION_NORMAL_COMPLETE, 12);

            tmpRoad.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_03, new Vector3(0f, Common.COIN_HEIGHT, 5f)));

            // Coin rows 15 and 18 sit at x 0, z 37 and z 64, the same spots as the two Bounce1
            // pads.
            tmpRoad.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_15, new Vector3(0f, Common.COIN_HEIGHT, 37f)));

            tmpRoad.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_18, new Vector3(0f, Common.COIN_HEIGHT, 64f)));

            tmpRoad.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(0f, Common.COIN_HEIGHT, 91f)));
            tmpRoad.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_04, new Vector3(2f, Common.COIN_HEIGHT, 116f)));
            // These rows step x 2, 1, 0, 1, 2 over z 116 to 140, out and back across the road.
            tmpRoad.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_01, new Vector3(1f, Common.COIN_HEIGHT, 128f)));
            tmpRoad.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_02, new Vector3(0f, Common.COIN_HEIGHT, 131f)));
            tmpRoad.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_01, new Vector3(1f, Common.COIN_HEIGHT, 137f)));
            tmpRoad.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_01, new Vector3(2f, Common.COIN_HEIGHT, 140f)));

            tmpRoad.m_RoadStuffList.AddRange(new int[] { 1, 2, 3, 4, 5 });
            tmpRoad.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(-SIDE_POS, FLOVERBED_HEIGHT, 5f)));
            tmpRoad.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(CENTER_POS, FLOVERBED_HEIGHT, 25f)));
            // Parked cars at -SIDE_POS and SIDE_POS share z 39, as in the 7 block.
            tmpRoad.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.STILL_CAR, new Vector3(-SIDE_POS, FLOVERBED_HEIGHT, 39f)));
            tmpRoad.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.STILL_CAR, new Vector3(SIDE_POS, FLOVERBED_HEIGHT, 39f)));
            tmpRoad.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.INDICATORBOARD, new Vector3(CENTER_POS, INDICATORBOARD_HEIGHT, 112f)));
            tmpRoad.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(-SIDE_POS, FLOVERBED_HEIGHT, 131f)));

            // Bounce pads sit at y 0 and line up with the coin rows at z 37 and 64.
            tmpRoad.m_BounceTrickInfoList.Add(new BounceTrickInfo(BounceType.Bounce1, new Vector3(0f, 0f, 37f)));
            tmpRoad.m_BounceTrickInfoList.Add(new BounceTrickInfo(BounceType.Bounce1, new Vector3(0f, 0f, 64f)));

            // The lottery item sits at y 6, twelve units past the second bounce pad at z 64.
            tmpRoad.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(0f, 6f, 76f), GameLogicNew.ItemLogic.ItemType.ICPLottery, 50));

            tmpRoad.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.RABBIT, new Vector3(SIDE_POS, ROADSIDEMONSTER_HEIGHT, 113f), MonsterAIType.STAND));
            // The two hens cross from opposite sides, CORSSROAD_POS at z 154 and -CORSSROAD_POS at
            // z 160.
            tmpRoad.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.HEN, new Vector3(CORSSROAD_POS, ROADSIDEMONSTER_HEIGHT, 154f), MonsterAIType.CORSSROAD));
            tmpRoad.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.HEN, new Vector3(-CORSSROAD_POS, ROADSIDEMONSTER_HEIGHT, 160f), MonsterAIType.CORSSROAD));

            tmpRoad.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2f, 0.5f, 145f), StudyItemType.THREE));

            tmpRoad.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0f, 1f, 14f), StudyItemType.APPLE_RED));
            tmpRoad.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0f, 1f, 106f), StudyItemType.WATERMELON_HALF));
            // This chip-type study item is placed at y 3 on x -2.
            tmpRoad.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2f, 3f, 144f), StudyItemType.XiaoMingChip));

            AddRoad(tmpRoad, RoadID.RoadID_Blue_20, RoadID.RoadID_Blue_21);
        }

        //路段 22
        {
            // Blue_22 has the smallest section count in this method, 10.
            tmpRoad = new RoadInfo(RoadID.RoadID_Blue_22, RoadType.ROAD_LEFT, RoadHardLevel.ROAD_SIMPLE, RoadShapeType.ROAD_WALL, 0);
            tmpRoad.AddSection(SectionType.SECTION_NORMAL_COMPLETE, 10);

            tmpRoad.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_04, new Vector3(-2f, Common.COIN_HEIGHT, 16f)));

            tmpRoad.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(0f, Common.COIN_HEIGHT, 39f)));

            tmpRoad.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(2f, Common.COIN_HEIGHT, 62f)));

            tmpRoad.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_03, new Vector3(0f, Common.COIN_HEIGHT, 105f)));
            tmpRoad.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_01, new Vector3(1f, Common.COIN_HEIGHT, 114f)));
            tmpRoad.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_01, new Vector3(2f, Common.COIN_HEIGHT, 117f)));
            tmpRoad.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_01, new Vector3(1f, Common.COIN_HEIGHT, 120f)));
            tmpRoad.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_01, new Vector3(0f, Common.COIN_HEIGHT, 123f)));

            tmpRoad.m_RoadStuffList.AddRange(new int[] { 1, 2, 3, 4, 5 });
            tmpRoad.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.INDICATORBOARD, new Vector3(SIDE_POS, INDICATORBOARD_HEIGHT, 10f)));
            // Five moving cars at CAR_HEIGHT spread over z 70 to 150, switching between -SIDE_POS,
            // CENTER_POS and SIDE_POS.
            tmpRoad.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.MOVING_CAR, new Vector3(-SIDE_POS, CAR_HEIGHT, 70f)));
            tmpRoad.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.MOVING_CAR, new Vector3(CENTER_POS, CAR_HEIGHT, 83f)));
            tmpRoad.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.MOVING_CAR, new Vector3(SIDE_POS, CAR_HEIGHT, 105f)));
            tmpRoad.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.MOVING_CAR, new Vector3(-SIDE_POS, CAR_HEIGHT, 130f)));
            tmpRoad.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.MOVING_CAR, new Vector3(SIDE_POS, CAR_HEIGHT, 150f)));

            // The heal item shares x (-SIDE_POS) and z 70 with the first moving car.
            tmpRoad.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(-SIDE_POS, 0.5f, 70f), GameLogicNew.ItemLogic.ItemType.ICPHealHP, 60));

            // The walking-back hen starts at -SIDE_POS, z 33, and the rabbit crosses at z 100.
            tmpRoad.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.HEN, new Vector3(-SIDE_POS, ROADSIDEMONSTER_HEIGHT, 33f), MonsterAIType.WALKBACK));
            tmpRoad.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.RABBIT, new Vector3(CORSSROAD_POS, ROADSIDEMONSTER_HEIGHT, 100f), MonsterAIType.CORSSROAD));

            tmpRoad.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2f, 1f, 28f), StudyItemType.WATERMELON));
            tmpRoad.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0f, 1f, 54f), StudyItemType.APPLE_GOLDEN));
            tmpRoad.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2f, 1f, 77f), StudyItemType.BANARA));
            tmpRoad.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0f, 0.5f, 128f), StudyItemType.FOUR));

            AddRoad(tmpRoad, RoadID.RoadID_Blue_23, RoadID.RoadID_Blue_24);
        }
        //101-1
        {
            // This block takes Blue_97 as its ID and passes Blue_98 and Blue_99, leaving Blue_25
            // to Blue_96 unused in this method.
            tmpRoad = new RoadInfo(RoadID.RoadID_Blue_97, RoadType.ROAD_LEFT, RoadHardLevel.ROAD_SIMPLE, RoadShapeType.ROAD_WALL, 0);
            tmpRoad.AddSection(SectionType.SECTION_NORMAL_COMPLETE, 15);


            // Coin rows here sit at y 3.5 and follow the bridges. Short-bridge rows use
            // COINLIST_ID_03 at bridge z plus 0.5 (16 to 16.5), and each takes the same sign of
            // COIN_SIDE_POS as its bridge's SIDE_POS.
            tmpRoad.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_03, new Vector3(Common.COIN_SIDE_POS, 3.5f, 16.5f)));


            tmpRoad.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_03, new Vector3(-Common.COIN_SIDE_POS, 3.5f, 42.5f)));


            tmpRoad.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_03, new Vector3(Common.COIN_SIDE_POS, 3.5f, 68.5f)));


            // Long bridges get COINLIST_ID_06 rows at exactly the bridge's z, 94 and 130.
            tmpRoad.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_06, new Vector3(-Common.COIN_SIDE_POS, 3.5f, 94f)));


            tmpRoad.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_06, new Vector3(Common.COIN_SIDE_POS, 3.5f, 130f)));


            // The last row uses COIN_CENTER_POS to match the CENTER_POS bridge at z 175.
            tmpRoad.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_03, new Vector3(Common.COIN_CENTER_POS, 3.5f, 175f)));

            tmpRoad.m_RoadStuffList.AddRange(new int[] { 1, 2, 3, 4, 5 });

            // Bridges use BRIDGE_HEIGHT and alternate SIDE_POS, -SIDE_POS, SIDE_POS for the short
            // ones, then -SIDE_POS, SIDE_POS for the long ones, and finish at CENTER_POS.
            tmpRoad.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.BRIDGE, new Vector3(SIDE_POS, BRIDGE_HEIGHT, 16f)));
            tmpRoad.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.BRIDGE, new Vector3(-SIDE_POS, BRIDGE_HEIGHT, 42f)));
            tmpRoad.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.BRIDGE, new Vector3(SIDE_POS, BRIDGE_HEIGHT, 68f)));
            tmpRoad.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.BRIDGE_LONG, new Vector3(-SIDE_POS, BRIDGE_HEIGHT, 94f)));
            tmpRoad.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.BRIDGE_LONG, new Vector3(SIDE_POS, BRIDGE_HEIGHT, 130f)));
            tmpRoad.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.BRIDGE, new Vector3(CENTER_POS, BRIDGE_HEIGHT, 175f)));

            // The first three study items sit at y 4, each 9.5 units past a short bridge (16 to
            // 25.5), on x 2, -2, 2, following the bridges' side signs.
            tmpRoad.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2f, 4f, 25.5f), StudyItemType.APPLE_GOLDEN));
            tmpRoad.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2f, 4f, 51.5f), StudyItemType.CHERRY));
            tmpRoad.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2f, 4f, 77.5f), StudyItemType.PEAR));
            // The watermelon at y 6, z 86.5 lies between the third short bridge and the first long
            // one.
            tmpRoad.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0f, 6f, 86.5f), StudyItemType.WATERMELON));
            // FOUR sits at y 6, fifteen units past the centre bridge at z 175.
            tmpRoad.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0f, 6f, 190f), StudyItemType.FOUR));

            AddRoad(tmpRoad, RoadID.RoadID_Blue_98, RoadID.RoadID_Blue_99);
        }
        //101-2
        {
            // Blue_100 has only roadside monsters. It adds no coins, obstacles, stuff values,
            // items or study items.
            tmpRoad = new RoadInfo(RoadID.RoadID_Blue_100, RoadType.ROAD_LEFT, RoadHardLevel.ROAD_SIMPLE, RoadShapeType.ROAD_WALL, 0);
            tmpRoad.AddSection(SectionType.SECTION_NORMAL_COMPLETE, 12);

            // Three standing random monsters step across -SIDE_POS, CENTER_POS and SIDE_POS at z
            // 10, 20 and 30.
            tmpRoad.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.RandomMonster1, new Vector3(-SIDE_POS, ROADSIDEMONSTER_HEIGHT, 10f), MonsterAIType.STAND));
            tmpRoad.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.RandomMonster1, new Vector3(CENTER_POS, ROADSIDEMONSTER_HEIGHT, 20f), MonsterAIType.STAND));
            tmpRoad.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.RandomMonster1, new Vector3(SIDE_POS, ROADSIDEMONSTER_HEIGHT, 30f), MonsterAIType.STAND));

            // The walking group repeats that sweep at z 30, 40 and 50. Its first monster shares z
            // 30 with the last standing one, on the other side.
            tmpRoad.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.RandomMonster1, new Vector3(-SIDE_POS, ROADSIDEMONSTER_HEIGHT, 30f), MonsterAIType.WALK));
            tmpRoad.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.RandomMonster1, new Vector3(CENTER_POS, ROADSIDEMONSTER_HEIGHT, 40f), MonsterAIType.WALK));
            tmpRoad.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.RandomMonster1, new Vector3(SIDE_POS, ROADSIDEMONSTER_HEIGHT, 50f), MonsterAIType.WALK));

            // The walking-back group reverses the z order, from 120 down to 100, as x moves from
            // -SIDE_POS to SIDE_POS.
            tmpRoad.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.RandomMonster1, new Vector3(-SIDE_POS, ROADSIDEMONSTER_HEIGHT, 120f), MonsterAIType.WALKBACK));
            tmpRoad.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.RandomMonster1, new Vector3(CENTER_POS, ROADSIDEMONSTER_HEIGHT, 110f), MonsterAIType.WALKBACK));
            tmpRoad.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.RandomMonster1, new Vector3(SIDE_POS, ROADSIDEMONSTER_HEIGHT, 100f), MonsterAIType.WALKBACK));

            // Four hens cross from CORSSROAD_POS, with x growing by 0.5 for every 10 of z: +0,
            // +0.5, +1 and +1.5 at z 120, 130, 140 and 150.
            tmpRoad.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.HEN, new Vector3(CORSSROAD_POS, ROADSIDEMONSTER_HEIGHT, 120f), MonsterAIType.CORSSROAD));
            tmpRoad.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.HEN, new Vector3(CORSSROAD_POS + .5f, ROADSIDEMONSTER_HEIGHT, 130f), MonsterAIType.CORSSROAD));
            tmpRoad.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.HEN, new Vector3(CORSSROAD_POS + 1f, ROADSIDEMONSTER_HEIGHT, 140f), MonsterAIType.CORSSROAD));
            tmpRoad.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.HEN, new Vector3(CORSSROAD_POS + 1.5f, ROADSIDEMONSTER_HEIGHT, 150f), MonsterAIType.CORSSROAD));

            // The mirrored group starts from -CORSSROAD_POS and moves outward by the same 0.5
            // steps at z 125 to 155. It falls five units after each hen of the first group, so the
            // two sides take turns.
            tmpRoad.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.HEN, new Vector3(-CORSSROAD_POS, ROADSIDEMONSTER_HEIGHT, 125f), MonsterAIType.CORSSROAD));
            tmpRoad.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.HEN, new Vector3(-CORSSROAD_POS - .5f, ROADSIDEMONSTER_HEIGHT, 135f), MonsterAIType.CORSSROAD));
            tmpRoad.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.HEN, new Vector3(-CORSSROAD_POS - 1f, ROADSIDEMONSTER_HEIGHT, 145f), MonsterAIType.CORSSROAD));
            tmpRoad.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.HEN, new Vector3(-CORSSROAD_POS - 1.5f, ROADSIDEMONSTER_HEIGHT, 155f), MonsterAIType.CORSSROAD));


            AddRoad(tmpRoad, RoadID.RoadID_Blue_101, RoadID.RoadID_Blue_102);
        }
        //123-1
        {
            // Blue_103 has the largest section count in this method, 16, and its content runs to z
            // 235.
            tmpRoad = new RoadInfo(RoadID.RoadID_Blue_103, RoadType.ROAD_LEFT, RoadHardLevel.ROAD_SIMPLE, RoadShapeType.ROAD_WALL, 0);
            tmpRoad.AddSection(SectionType.SECTION_NORMAL_COMPLETE, 16);

            // The two early coin rows use opposite signs of COIN_SIDE_POS at z 10 and z 90.
            tmpRoad.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_04, new Vector3(-Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 10f)));

            tmpRoad.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_13, new Vector3(Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 90f)));


            // Ten cherries form an arc at x 0. y climbs 1, 2, 3.2, 4.1, 4.7 over z 49 to 57 and
            // falls the same way over z 61 to 69. The arc is centred on z 59, where the centre
            // flower bed stands and the gem at y 5 fills the top.
            tmpRoad.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0f, 1f, 49f), StudyItemType.CHERRY));
            tmpRoad.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0f, 2f, 51f), StudyItemType.CHERRY));
            tmpRoad.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0f, 3.2f, 53f), StudyItemType.CHERRY));
            tmpRoad.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0f, 4.1f, 55f), StudyItemType.CHERRY));
            tmpRoad.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0f, 4.7f, 57f), StudyItemType.CHERRY));
            tmpRoad.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0f, 4.7f, 61f), StudyItemType.CHERRY));
            tmpRoad.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0f, 4.1f, 63f), StudyItemType.CHERRY));
            tmpRoad.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0f, 3.2f, 65f), StudyItemType.CHERRY));
            tmpRoad.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0f, 2f, 67f), StudyItemType.CHERRY));
            tmpRoad.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0f, 1f, 69f), StudyItemType.CHERRY));

            // Eleven bananas form a second arc at x -2, every 2 units from z 140 to 160. It peaks
            // at y 5 at z 150, with matching heights either side (4.7 at both 148 and 152).
            tmpRoad.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2f, 1f, 140f), StudyItemType.BANARA));
            tmpRoad.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2f, 2f, 142f), StudyItemType.BANARA));
            tmpRoad.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2f, 3.2f, 144f), StudyItemType.BANARA));
            tmpRoad.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2f, 4.1f, 146f), StudyItemType.BANARA));
            tmpRoad.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2f, 4.7f, 148f), StudyItemType.BANARA));
            tmpRoad.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2f, 5f, 150f), StudyItemType.BANARA));
            tmpRoad.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2f, 4.7f, 152f), StudyItemType.BANARA));
            tmpRoad.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2f, 4.1f, 154f), StudyItemType.BANARA));
            tmpRoad.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2f, 3.2f, 156f), StudyItemType.BANARA));
            tmpRoad.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2f, 2f, 158f), StudyItemType.BANARA));
            tmpRoad.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2f, 1f, 160f), StudyItemType.BANARA));


            // These five rows use a literal y of 0. They sweep x from COIN_SIDE_POS through 1, 0,
            // -1 to -COIN_SIDE_POS over z 180 to 204.
            tmpRoad.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_03, new Vector3(Common.COIN_SIDE_POS, 0, 180f)));
            tmpRoad.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_01, new Vector3(1f, 0, 189f)));
            tmpRoad.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_03, new Vector3(0, 0, 192f)));
            tmpRoad.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_01, new Vector3(-1f, 0, 201f)));
            tmpRoad.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_03, new Vector3(-Common.COIN_SIDE_POS, 0, 204f)));

            tmpRoad.m_RoadStuffList.AddRange(new int[] { 1, 2, 3, 4, 5 });
            // One flower bed each at -SIDE_POS, CENTER_POS and SIDE_POS, at z 30, 59 and 99.
            tmpRoad.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(-SIDE_POS, FLOVERBED_HEIGHT, 30f)));
            tmpRoad.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(CENTER_POS, FLOVERBED_HEIGHT, 59f)));
            tmpRoad.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(SIDE_POS, FLOVERBED_HEIGHT, 99f)));


            // The two short spike strips at z 225 and 235 are the furthest content of any road in
            // this method.
            tmpRoad.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.SPILING_SHORT, new Vector3(SIDE_POS, SPILING_HEIGHT, 225f)));
            tmpRoad.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.SPILING_SHORT, new Vector3(CENTER_POS, SPILING_HEIGHT, 235f)));




            tmpRoad.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.RABBIT, new Vector3(CORSSROAD_POS, ROADSIDEMONSTER_HEIGHT, 47f), MonsterAIType.CORSSROAD));
            tmpRoad.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.HEN, new Vector3(-SIDE_POS, ROADSIDEMONSTER_HEIGHT, 165f), MonsterAIType.STAND));

            // The jump item hangs at y 2.5 over z 30, the distance of the -SIDE_POS flower bed.
            // The gem at y 5, z 59 sits above the centre bed and in the gap of the cherry arc.
            tmpRoad.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(-2.2f, 2.5f, 30f), GameLogicNew.ItemLogic.ItemType.ICPJump, 100));
            tmpRoad.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(0f, 5f, 59f), GameLogicNew.ItemLogic.ItemType.ICPGem, 30));

            tmpRoad.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2f, 1f, 22f), StudyItemType.APPLE_RED));
            tmpRoad.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0f, 1f, 74f), StudyItemType.WATERMELON_HALF));
            // FOUR is raised to y 5 at z 100.8, just past the SIDE_POS bed at z 99.
            tmpRoad.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2f, 5f, 100.8f), StudyItemType.FOUR));

            // The last registration in this method passes Blue_104 and Blue_105, continuing the
            // three-IDs-per-road pattern from Blue_103.
            AddRoad(tmpRoad, RoadID.RoadID_Blue_104, RoadID.RoadID_Blue_105);

        }
    }
}
