/*
 * Registers eight hard-level road layouts, Blue_49 through Blue_70 in steps of three, each a
 * ROAD_LEFT, ROAD_HARD, ROAD_WALL road with 0 as its last constructor argument. InitHardRoad
 * reuses one local, roadInfo, for every road. For each road it constructs the object, adds one
 * section, fills the coin, obstacle, roadside monster, item, bounce trick, road stuff and study
 * item lists with Vector3 positions, then passes it to AddRoad with the next two IDs. Every Add
 * for a road comes before that road's AddRoad call, and the local is reassigned right after it.
 * The lists are not kept in z order.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml.Serialization;

public partial class RoadInfoManager
{
    /// <summary>
    /// Takes no input and returns nothing; its only effect is the eight AddRoad calls. Within a
    /// block, the groups of Adds to different lists come in varying order (Blue_49 adds items
    /// before road stuff, Blue_52 the reverse). Moving a whole group of Adds above or below another
    /// list's group leaves every list's contents and order unchanged.
    /// </summary>
    private void InitHardRoad()
    {
        // First road, Blue_49. All eight roads share the last four constructor arguments, so only
        // the ID and the lists below tell them apart.
        RoadInfo roadInfo = new RoadInfo(RoadID.RoadID_Blue_49,
                RoadType.ROAD_LEFT,
                RoadHardLevel.ROAD_HARD,
                RoadShapeType.ROAD_WALL, 0);

        // One SECTION_NORMAL_COMPLETE section with a second argument of 12. Across this method
        // that argument ranges from 11 (Blue_55, Blue_64) to 17 (Blue_52).
        roadInfo.AddSection(SectionType.SECTION_NORMAL_COMPLETE, 12);

        // Coin groups are picked by CoinListID. Their lanes come from Common.COIN_CENTER_POS and
        // Common.COIN_SIDE_POS, and negating the side value selects the opposite side. On this
        // road z runs from 9 to 129.
        roadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_03, new Vector3(Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 9)));
        roadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_01, new Vector3(Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 19)));
        roadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_02, new Vector3(Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 25)));
        // This entry and the one at z 126 use a literal x of 1 rather than a Common constant, so
        // changing the lane constants will not move them.
        roadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_01, new Vector3(1, Common.COIN_HEIGHT, 31)));
        roadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_01, new Vector3(Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 34)));
        roadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_04, new Vector3(Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 45)));
        roadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_11, new Vector3(Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 73)));
        roadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_11, new Vector3(Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 102)));
        roadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_01, new Vector3(1, Common.COIN_HEIGHT, 126)));
        roadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_02, new Vector3(Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 129)));

        // Obstacles use CENTER_POS and SIDE_POS without the Common prefix, so these names resolve
        // in RoadInfoManager's own scope. The y value is a height constant named for the obstacle
        // type, such as FLOVERBED_HEIGHT for beds.
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(CENTER_POS, FLOVERBED_HEIGHT, 13)));
        // Boards on both sides at z 28 leave only the CENTER_POS lane free of obstacles at that z.
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.INDICATORBOARD, new Vector3(SIDE_POS, INDICATORBOARD_HEIGHT, 28)));
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.INDICATORBOARD, new Vector3(-SIDE_POS, INDICATORBOARD_HEIGHT, 28)));
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(SIDE_POS, FLOVERBED_HEIGHT, 47)));
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(-SIDE_POS, FLOVERBED_HEIGHT, 47)));
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.INDICATORBOARD, new Vector3(CENTER_POS, INDICATORBOARD_HEIGHT, 67)));
        // At z 82 beds take SIDE_POS, -SIDE_POS and CENTER_POS, which fills all three lane values
        // at one z. The row at z 111 repeats the same pattern.
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(SIDE_POS, FLOVERBED_HEIGHT, 82)));
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(-SIDE_POS, FLOVERBED_HEIGHT, 82)));
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(CENTER_POS, FLOVERBED_HEIGHT, 82)));
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(SIDE_POS, FLOVERBED_HEIGHT, 111)));
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(-SIDE_POS, FLOVERBED_HEIGHT, 111)));
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(CENTER_POS, FLOVERBED_HEIGHT, 111)));
        // The still cars at z 150 take CENTER_POS and SIDE_POS and leave -SIDE_POS free.
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.STILL_CAR, new Vector3(CENTER_POS, CAR_HEIGHT, 150)));
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.STILL_CAR, new Vector3(SIDE_POS, CAR_HEIGHT, 150)));

        // Roadside monsters take a type, a position and a MonsterAIType. STAND entries use lane
        // constants for x. Every CORSSROAD entry in this method uses CORSSROAD_POS instead.
        roadInfo.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.HEN, new Vector3(SIDE_POS, ROADSIDEMONSTER_HEIGHT, 40), MonsterAIType.STAND));
        roadInfo.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.HEN, new Vector3(CORSSROAD_POS, ROADSIDEMONSTER_HEIGHT, 140), MonsterAIType.CORSSROAD));

        // Items take a position, a GameLogicNew.ItemLogic.ItemType and a final integer. That
        // integer is 100 on every item here except the ICPDash on Blue_70, which gets 40. This
        // magnet sits at z 5, before any coin or obstacle on the road.
        roadInfo.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(0, 1, 5), GameLogicNew.ItemLogic.ItemType.ICPMagnet, 100));

        // Every road in this method gets the same values 1 through 5 here. AddRange appends, so
        // repeating the call would duplicate them.
        roadInfo.m_RoadStuffList.AddRange(new int[] { 1, 2, 3, 4, 5 });

        // Study items mostly use ITEM_HEIGHT for y, with literal x values of 0, 2 or -2 instead of
        // lane constants.
        roadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, ITEM_HEIGHT, 22), StudyItemType.APPLE_GOLDEN));
        roadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2, ITEM_HEIGHT, 37), StudyItemType.BANARA));
        roadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, ITEM_HEIGHT, 57), StudyItemType.APPLE_RED));
        roadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, ITEM_HEIGHT, 97), StudyItemType.PEAR));
        // On each road here, the last study item added is a number-named or chip-named type, and
        // each of these uses a literal y (0.5 here) rather than ITEM_HEIGHT.
        roadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2, 0.5f, 137), StudyItemType.NINE));

        // Passes Blue_49 with Blue_50 and Blue_51; each call in this method passes the road's ID
        // and the next two in sequence. Anything for Blue_49 must be added above this line,
        // because the next statement points roadInfo at a new object and later lines cannot reach
        // this one.
        AddRoad(roadInfo, RoadID.RoadID_Blue_50, RoadID.RoadID_Blue_51);

        // Second road, Blue_52. The Adds below go to this new object, not to Blue_49's.
        roadInfo = new RoadInfo(RoadID.RoadID_Blue_52,
                    RoadType.ROAD_LEFT,
                    RoadHardLevel.ROAD_HARD,
                    RoadShapeType.ROAD_WALL, 0);

        // The second argument here, 17, is the largest in this method. This road also holds the
        // farthest obstacles, moving cars at z 240.
        roadInfo.AddSection(SectionType.SECTION_NORMAL_COMPLETE, 17);

        // Coin entries are not in z order: COINLIST_ID_06 at z 120 is added before COINLIST_ID_14
        // at z 81. Nothing in this method sorts entries, so list position says nothing about z.
        roadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_03, new Vector3(Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 7)));
        roadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_03, new Vector3(Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 35)));
        roadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_02, new Vector3(Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 44)));
        // The literal x of -1 mirrors the literal 1 on Blue_49 and is also unaffected by the
        // Common lane constants.
        roadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_01, new Vector3(-1, Common.COIN_HEIGHT, 50)));
        roadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_02, new Vector3(-Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 53)));
        roadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_06, new Vector3(-Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 120)));
        roadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_14, new Vector3(Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 81)));

        // Boards alternate every 15 units: both sides at z 10 and 40, and the center alone at 25
        // and 55.
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.INDICATORBOARD, new Vector3(SIDE_POS, INDICATORBOARD_HEIGHT, 10)));
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.INDICATORBOARD, new Vector3(-SIDE_POS, INDICATORBOARD_HEIGHT, 10)));
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.INDICATORBOARD, new Vector3(CENTER_POS, INDICATORBOARD_HEIGHT, 25)));
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.INDICATORBOARD, new Vector3(SIDE_POS, INDICATORBOARD_HEIGHT, 40)));
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.INDICATORBOARD, new Vector3(-SIDE_POS, INDICATORBOARD_HEIGHT, 40)));
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.INDICATORBOARD, new Vector3(CENTER_POS, INDICATORBOARD_HEIGHT, 55)));
        // At z 90, a board at -SIDE_POS and a bed at CENTER_POS share a row with the lottery item
        // added below at x 0, y 2.5.
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.INDICATORBOARD, new Vector3(-SIDE_POS, INDICATORBOARD_HEIGHT, 90)));
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(CENTER_POS, FLOVERBED_HEIGHT, 90)));
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.STILL_CAR, new Vector3(SIDE_POS, FLOVERBED_HEIGHT, 180)));
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.STILL_CAR, new Vector3(CENTER_POS, FLOVERBED_HEIGHT, 180)));
        // This board at z 158 is added after the cars at z 180, another case where insertion order
        // differs from z order.
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.INDICATORBOARD, new Vector3(-SIDE_POS, INDICATORBOARD_HEIGHT, 158)));
        // Moving cars at z 220 and 240 are the last obstacles. The pair at 240 takes both sides
        // and leaves CENTER_POS free.
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.MOVING_CAR, new Vector3(CENTER_POS, CAR_HEIGHT, 220)));
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.MOVING_CAR, new Vector3(-SIDE_POS, CAR_HEIGHT, 240)));
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.MOVING_CAR, new Vector3(SIDE_POS, CAR_HEIGHT, 240)));

        roadInfo.m_RoadStuffList.AddRange(new int[] { 1, 2, 3, 4, 5 });

        // The lottery item is raised to y 2.5 and uses the common final value of 100.
        roadInfo.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(0, 2.5f, 90), GameLogicNew.ItemLogic.ItemType.ICPLottery, 100));

        // Two STAND monsters on opposite sides at z 67 and 102.
        roadInfo.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.RABBIT, new Vector3(-SIDE_POS, ROADSIDEMONSTER_HEIGHT, 67), MonsterAIType.STAND));
        roadInfo.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.HEN, new Vector3(SIDE_POS, ROADSIDEMONSTER_HEIGHT, 102), MonsterAIType.STAND));
        // The CORSSROAD rabbit at z 134 is the only CORSSROAD entry in this method that is not a
        // HEN.
        roadInfo.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.RABBIT, new Vector3(CORSSROAD_POS, ROADSIDEMONSTER_HEIGHT, 134), MonsterAIType.CORSSROAD));

        // The TEN at z 146 uses a literal y of 0.5, like the NINE on Blue_49.
        roadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, ITEM_HEIGHT, 16), StudyItemType.APPLE_GOLDEN));
        roadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2, ITEM_HEIGHT, 59), StudyItemType.PEAR));
        roadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2, 0.5f, 146), StudyItemType.TEN));

        // Registers Blue_52 together with Blue_53 and Blue_54.
        AddRoad(roadInfo, RoadID.RoadID_Blue_53, RoadID.RoadID_Blue_54);

        // Third road, Blue_55. In its first 62 units, coins and beds alternate between CENTER_POS
        // and -SIDE_POS, and nothing is placed at SIDE_POS.
        roadInfo = new RoadInfo(RoadID.RoadID_Blue_55,
                     RoadType.ROAD_LEFT,
                     RoadHardLevel.ROAD_HARD,
                     RoadShapeType.ROAD_WALL, 0);

        roadInfo.AddSection(SectionType.SECTION_NORMAL_COMPLETE, 11);

        // Six COINLIST_ID_02 groups sit at z 15, 24, 33, 42, 51 and 60, 9 units apart, switching
        // lane each time. Each lands 5 to 7 units after the bed in the same lane: the center bed
        // at 10 is followed by the coin at 15, and the -side bed at 17 by the coin at 24.
        roadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_02, new Vector3(Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 15)));
        roadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_02, new Vector3(-Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 24)));
        roadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_02, new Vector3(Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 33)));
        roadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_02, new Vector3(-Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 42)));
        roadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_02, new Vector3(Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 51)));
        roadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_02, new Vector3(-Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 60)));
        // From here on, coins use a literal y of 3.5 instead of COIN_HEIGHT. This group shares z
        // 82 and the center lane with the BRIDGE_LONG added below.
        roadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(Common.COIN_CENTER_POS, 3.5f, 82)));
        roadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_02, new Vector3(Common.COIN_CENTER_POS, 3.5f, 97)));
        roadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_14, new Vector3(Common.COIN_CENTER_POS, 3.5f, 103)));

        // Beds sit at z 10, 17, 26, 35, 44, 53 and 62. The first gap is 7 and the rest are 9, the
        // same spacing as the coins.
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(CENTER_POS, FLOVERBED_HEIGHT, 10)));
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(-SIDE_POS, FLOVERBED_HEIGHT, 17)));
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(CENTER_POS, FLOVERBED_HEIGHT, 26)));
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(-SIDE_POS, FLOVERBED_HEIGHT, 35)));
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(CENTER_POS, FLOVERBED_HEIGHT, 44)));
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(-SIDE_POS, FLOVERBED_HEIGHT, 53)));
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(CENTER_POS, FLOVERBED_HEIGHT, 62)));
        // The center BRIDGE_LONG and a still car at -SIDE_POS share z 82, the same z as the first
        // raised coin group.
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.BRIDGE_LONG, new Vector3(CENTER_POS, BRIDGE_HEIGHT, 82)));
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.STILL_CAR, new Vector3(-SIDE_POS, CAR_HEIGHT, 82)));
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.INDICATORBOARD, new Vector3(CENTER_POS, INDICATORBOARD_HEIGHT, 142)));

        // The HEN at z 135 is added before the RABBIT at z 68, so this list is not in z order
        // either.
        roadInfo.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.HEN, new Vector3(CORSSROAD_POS, ROADSIDEMONSTER_HEIGHT, 135), MonsterAIType.CORSSROAD));
        roadInfo.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.RABBIT, new Vector3(CENTER_POS, ROADSIDEMONSTER_HEIGHT, 68), MonsterAIType.STAND));

        // This road's only study item, ONE, sits at a literal y of 5.7, beyond the last raised
        // coin group that starts at z 103.
        roadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 5.7f, 115), StudyItemType.ONE));
        roadInfo.m_RoadStuffList.AddRange(new int[] { 1, 2, 3, 4, 5 });

        // Registers Blue_55 together with Blue_56 and Blue_57.
        AddRoad(roadInfo, RoadID.RoadID_Blue_56, RoadID.RoadID_Blue_57);

        // Fourth road, Blue_58. Each bridge has a coin group at y 3.5 in the same lane and at the
        // same z.
        roadInfo = new RoadInfo(RoadID.RoadID_Blue_58,
                            RoadType.ROAD_LEFT,
                            RoadHardLevel.ROAD_HARD,
                            RoadShapeType.ROAD_WALL, 0);

        roadInfo.AddSection(SectionType.SECTION_NORMAL_COMPLETE, 13);

        // Coins at z 12, 54 and 87 match the bridges at those z values lane by lane: side, then
        // center, then -side.
        roadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_06, new Vector3(Common.COIN_SIDE_POS, 3.5f, 12)));
        roadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_03, new Vector3(Common.COIN_CENTER_POS, 3.5f, 54)));
        roadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_03, new Vector3(-Common.COIN_SIDE_POS, 3.5f, 87)));
        // Six single coins at -COIN_SIDE_POS, 3 units apart from z 102 to 117. Their y values are
        // 5.0, 6.0, 5.3, 4.0, 2.3 and 0.8: one step up, then down to near the ground just before
        // the TWO at z 122.
        roadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_01, new Vector3(-Common.COIN_SIDE_POS, 5.0f, 102)));
        roadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_01, new Vector3(-Common.COIN_SIDE_POS, 6.0f, 105)));
        roadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_01, new Vector3(-Common.COIN_SIDE_POS, 5.3f, 108)));
        roadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_01, new Vector3(-Common.COIN_SIDE_POS, 4.0f, 111)));
        roadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_01, new Vector3(-Common.COIN_SIDE_POS, 2.3f, 114)));
        roadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_01, new Vector3(-Common.COIN_SIDE_POS, 0.8f, 117)));


        // Obstacle z values go 12, 20, 54, 87 and then back to 40, so this list is unsorted as
        // well.
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.BRIDGE_LONG, new Vector3(SIDE_POS, BRIDGE_HEIGHT, 12)));
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.INDICATORBOARD, new Vector3(-SIDE_POS, INDICATORBOARD_HEIGHT, 20)));
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.BRIDGE, new Vector3(CENTER_POS, BRIDGE_HEIGHT, 54)));
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.BRIDGE, new Vector3(-SIDE_POS, BRIDGE_HEIGHT, 87)));
        // SPILING_SHORT entries use CAR_HEIGHT for y. At z 80 they take both sides, and at z 110
        // SIDE_POS and the center, so each row leaves one lane open.
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.SPILING_SHORT, new Vector3(CENTER_POS, CAR_HEIGHT, 40)));
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.SPILING_SHORT, new Vector3(SIDE_POS, CAR_HEIGHT, 80)));
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.SPILING_SHORT, new Vector3(-SIDE_POS, CAR_HEIGHT, 80)));
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.SPILING_SHORT, new Vector3(SIDE_POS, CAR_HEIGHT, 110)));
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.SPILING_SHORT, new Vector3(CENTER_POS, CAR_HEIGHT, 110)));
        // The road ends with moving cars: the center at z 150, then both sides at z 170.
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.MOVING_CAR, new Vector3(CENTER_POS, CAR_HEIGHT, 150)));
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.MOVING_CAR, new Vector3(-SIDE_POS, CAR_HEIGHT, 170)));
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.MOVING_CAR, new Vector3(SIDE_POS, CAR_HEIGHT, 170)));

        roadInfo.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.HEN, new Vector3(CORSSROAD_POS, ROADSIDEMONSTER_HEIGHT, 124), MonsterAIType.CORSSROAD));

        // The TWO sits at x -2, on the same side as the descending coins, 5 units past the last of
        // them.
        roadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2, 0.5f, 122), StudyItemType.TWO));
        roadInfo.m_RoadStuffList.AddRange(new int[] { 1, 2, 3, 4, 5 });

        // Registers Blue_58 together with Blue_59 and Blue_60.
        AddRoad(roadInfo, RoadID.RoadID_Blue_59, RoadID.RoadID_Blue_60);

		               // Fifth road, Blue_61. It relies on bounce tricks, and its only obstacles
		               // are four moving cars between z 117 and 158.
		               roadInfo = new RoadInfo(RoadID.RoadID_Blue_61,
		                            RoadType.ROAD_LEFT,
		                            RoadHardLevel.ROAD_HARD,
		                            RoadShapeType.ROAD_WALL, 0);
		
		                roadInfo.AddSection(SectionType.SECTION_NORMAL_COMPLETE, 13);
		
		                // At z 18, one COINLIST_ID_18 in the center and two COINLIST_ID_15 on the
		                // sides line up with the three Bounce1 entries at x -2, 2 and 0.
		                roadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_18, new Vector3(Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 18)));
		                roadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_15, new Vector3(Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 18)));
		                roadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_15, new Vector3(-Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 18)));
		                // The COINLIST_ID_16 groups at z 45 and 105 share z and the center with
		                // Bounce2 entries.
		                roadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_16, new Vector3(Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 45)));
		                roadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_16, new Vector3(Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 105)));
		
		                roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.MOVING_CAR, new Vector3(CENTER_POS, CAR_HEIGHT, 117)));
		                roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.MOVING_CAR, new Vector3(-SIDE_POS, CAR_HEIGHT, 132)));
		                roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.MOVING_CAR, new Vector3(CENTER_POS, CAR_HEIGHT, 142)));
		                roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.MOVING_CAR, new Vector3(SIDE_POS, CAR_HEIGHT, 158)));
		
		                // This magnet sits at y 7, z 30, far above the y values of the items on
		                // the earlier roads.
		                roadInfo.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(0, 7, 30), GameLogicNew.ItemLogic.ItemType.ICPMagnet, 100));

		                // Bounce tricks take a BounceType and a position with y 0 and a literal x
		                // of -2, 0 or 2. The rows are: all three lanes at z 18 (Bounce1); Bounce2
		                // in the center at 45, two lanes at 75, the center at 105 and all three at
		                // 135; and Bounce5 in all three at 165.
		                roadInfo.m_BounceTrickInfoList.Add(new BounceTrickInfo(BounceType.Bounce1, new Vector3(-2, 0, 18)));
		                roadInfo.m_BounceTrickInfoList.Add(new BounceTrickInfo(BounceType.Bounce1, new Vector3(2, 0, 18)));
		                roadInfo.m_BounceTrickInfoList.Add(new BounceTrickInfo(BounceType.Bounce1, new Vector3(0, 0, 18)));
		                roadInfo.m_BounceTrickInfoList.Add(new BounceTrickInfo(BounceType.Bounce2, new Vector3(0, 0, 45)));
		                roadInfo.m_BounceTrickInfoList.Add(new BounceTrickInfo(BounceType.Bounce2, new Vector3(2, 0, 75)));
		                roadInfo.m_BounceTrickInfoList.Add(new BounceTrickInfo(BounceType.Bounce2, new Vector3(0, 0, 75)));
		                roadInfo.m_BounceTrickInfoList.Add(new BounceTrickInfo(BounceType.Bounce2, new Vector3(0, 0, 105)));
		                roadInfo.m_BounceTrickInfoList.Add(new BounceTrickInfo(BounceType.Bounce2, new Vector3(-2, 0, 135)));
		                roadInfo.m_BounceTrickInfoList.Add(new BounceTrickInfo(BounceType.Bounce2, new Vector3(2, 0, 135)));
		                roadInfo.m_BounceTrickInfoList.Add(new BounceTrickInfo(BounceType.Bounce2, new Vector3(0, 0, 135)));
		                roadInfo.m_BounceTrickInfoList.Add(new BounceTrickInfo(BounceType.Bounce5, new Vector3(-2, 0, 165)));
		                roadInfo.m_BounceTrickInfoList.Add(new BounceTrickInfo(BounceType.Bounce5, new Vector3(2, 0, 165)));
		                roadInfo.m_BounceTrickInfoList.Add(new BounceTrickInfo(BounceType.Bounce5, new Vector3(0, 0, 165)));
		
		                roadInfo.m_RoadStuffList.AddRange(new int[] { 1, 2, 3, 4, 5 });
		
		                // Eight study items at x 2, spaced 3 units from z 81 to 102. Their y
		                // climbs 5.22, 6.82, 7.74 to a peak of 8 at z 90, then falls 7.56, 6.46,
		                // 4.69, 2.23. The run starts 6 units after the Bounce2 at x 2, z 75.
		                roadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2, 5.22f, 81), StudyItemType.CHERRY));
		                roadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2, 6.82f, 84), StudyItemType.APPLE_RED));
		                roadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2, 7.74f, 87), StudyItemType.APPLE_GREEN));
		                roadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2, 8, 90), StudyItemType.APPLE_GOLDEN));
		                roadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2, 7.56f, 93), StudyItemType.APPLE_GREEN));
		                roadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2, 6.46f, 96), StudyItemType.APPLE_RED));
		                roadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2, 4.69f, 99), StudyItemType.WATERMELON_HALF));
		                roadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2, 2.23f, 102), StudyItemType.PEAR));

						// Three items at y 8, z 150 across x -2, 2 and 0: a gem, a heal and a
						// lottery. They are added among the study items but go into
						// m_ItemInfoList, a separate list.
						roadInfo.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(-2, 8, 150), GameLogicNew.ItemLogic.ItemType.ICPGem, 100));
						roadInfo.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(2, 8, 150), GameLogicNew.ItemLogic.ItemType.ICPHealHP, 100));
						roadInfo.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(0, 8, 150), GameLogicNew.ItemLogic.ItemType.ICPLottery, 100));

		                // Added after everything else, the chip-named entry is last in its list,
		                // as the final study item is on the other roads.
		                roadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 3, 170), StudyItemType.MotherChip));

		                // Registers Blue_61 together with Blue_62 and Blue_63.
		                AddRoad(roadInfo, RoadID.RoadID_Blue_62, RoadID.RoadID_Blue_63);

        // Sixth road, Blue_64. It is built around full rows of beds at z 16, 46 and 89 that take
        // all three lane values.
        roadInfo = new RoadInfo(RoadID.RoadID_Blue_64,
                            RoadType.ROAD_LEFT,
                            RoadHardLevel.ROAD_HARD,
                            RoadShapeType.ROAD_WALL, 0);

        roadInfo.AddSection(SectionType.SECTION_NORMAL_COMPLETE, 11);

        // COINLIST_ID_03 appears in all three lanes at z 63, between the second and third bed
        // rows.
        roadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_11, new Vector3(Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 7)));
        roadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_11, new Vector3(Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 37)));
        roadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_03, new Vector3(Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 63)));
        roadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_03, new Vector3(Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 63)));
        roadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_03, new Vector3(-Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 63)));
        roadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_11, new Vector3(Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 80)));

        // Each bed row adds SIDE_POS, then -SIDE_POS, then CENTER_POS at one z.
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(SIDE_POS, FLOVERBED_HEIGHT, 16)));
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(-SIDE_POS, FLOVERBED_HEIGHT, 16)));
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(CENTER_POS, FLOVERBED_HEIGHT, 16)));
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(SIDE_POS, FLOVERBED_HEIGHT, 46)));
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(-SIDE_POS, FLOVERBED_HEIGHT, 46)));
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(CENTER_POS, FLOVERBED_HEIGHT, 46)));
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(SIDE_POS, FLOVERBED_HEIGHT, 89)));
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(-SIDE_POS, FLOVERBED_HEIGHT, 89)));
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(CENTER_POS, FLOVERBED_HEIGHT, 89)));
        // Boards come in pairs: SIDE_POS and the center at z 120, then -SIDE_POS and the center at
        // 138. The open lane switches from -SIDE_POS to SIDE_POS.
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.INDICATORBOARD, new Vector3(SIDE_POS, INDICATORBOARD_HEIGHT, 120)));
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.INDICATORBOARD, new Vector3(CENTER_POS, INDICATORBOARD_HEIGHT, 120)));
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.INDICATORBOARD, new Vector3(-SIDE_POS, INDICATORBOARD_HEIGHT, 138)));
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.INDICATORBOARD, new Vector3(CENTER_POS, INDICATORBOARD_HEIGHT, 138)));

        roadInfo.m_RoadStuffList.AddRange(new int[] { 1, 2, 3, 4, 5 });
        // This heal item at z 3 comes before every other entry on the road.
        roadInfo.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(0, 0.5f, 3), GameLogicNew.ItemLogic.ItemType.ICPHealHP, 100));

        // Rabbits on both sides at z 27 leave the center open. The CORSSROAD hen follows at z 100.
        roadInfo.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.RABBIT, new Vector3(SIDE_POS, ROADSIDEMONSTER_HEIGHT, 27), MonsterAIType.STAND));
        roadInfo.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.RABBIT, new Vector3(-SIDE_POS, ROADSIDEMONSTER_HEIGHT, 27), MonsterAIType.STAND));
        roadInfo.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.HEN, new Vector3(CORSSROAD_POS, ROADSIDEMONSTER_HEIGHT, 100), MonsterAIType.CORSSROAD));

        // Three study items share z 72 across x 0, 2 and -2. The APPLE_GREEN at z 31 is added
        // after them.
        roadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, ITEM_HEIGHT, 55), StudyItemType.APPLE_GOLDEN));
        roadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, ITEM_HEIGHT, 72), StudyItemType.BANARA));
        roadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2, ITEM_HEIGHT, 72), StudyItemType.PEAR));
        roadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2, ITEM_HEIGHT, 72), StudyItemType.CHERRY));
        roadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, ITEM_HEIGHT, 31), StudyItemType.APPLE_GREEN));
        // The TEN uses a literal y of 1.0, the only 1.0 among the final study items in this
        // method.
        roadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1.0f, 106), StudyItemType.TEN));

        // Registers Blue_64 together with Blue_65 and Blue_66.
        AddRoad(roadInfo, RoadID.RoadID_Blue_65, RoadID.RoadID_Blue_66);

        // Seventh road, Blue_67.
        roadInfo = new RoadInfo(RoadID.RoadID_Blue_67,
                            RoadType.ROAD_LEFT,
                            RoadHardLevel.ROAD_HARD,
                            RoadShapeType.ROAD_WALL, 0);

        roadInfo.AddSection(SectionType.SECTION_NORMAL_COMPLETE, 15);

        // Coins at y 3.5 sit at z 14 in all three lanes and at z 57 on both sides. They match the
        // bridges added below at the same z and lanes.
        roadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_06, new Vector3(Common.COIN_SIDE_POS, 3.5f, 14)));
        roadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_06, new Vector3(-Common.COIN_SIDE_POS, 3.5f, 14)));
        roadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_04, new Vector3(Common.COIN_CENTER_POS, 3.5f, 14)));
        roadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_04, new Vector3(Common.COIN_SIDE_POS, 3.5f, 57)));
        roadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_04, new Vector3(-Common.COIN_SIDE_POS, 3.5f, 57)));
        // This COINLIST_ID_18 at y 0, z 59 lines up in the center with the Bounce1 row at z 59.
        // The center has no bridge at z 57.
        roadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_18, new Vector3(Common.COIN_CENTER_POS, 0f, 59)));
        roadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_04, new Vector3(Common.COIN_CENTER_POS, 3.5f, 92)));
        roadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_04, new Vector3(Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 131)));
        roadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_03, new Vector3(Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 151)));


        // Bridges: long ones on both sides and a regular one in the center at z 14, regular ones
        // on the sides at 57 and in the center at 92. Each has a coin group at y 3.5.
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.BRIDGE_LONG, new Vector3(SIDE_POS, BRIDGE_HEIGHT, 14)));
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.BRIDGE_LONG, new Vector3(-SIDE_POS, BRIDGE_HEIGHT, 14)));
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.BRIDGE, new Vector3(CENTER_POS, BRIDGE_HEIGHT, 14)));
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.BRIDGE, new Vector3(SIDE_POS, BRIDGE_HEIGHT, 57)));
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.BRIDGE, new Vector3(-SIDE_POS, BRIDGE_HEIGHT, 57)));
        // The board rows at z 88 and 133 take both sides and leave the center open. The center
        // board at 121 stands alone.
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.INDICATORBOARD, new Vector3(-SIDE_POS, INDICATORBOARD_HEIGHT, 88)));
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.INDICATORBOARD, new Vector3(SIDE_POS, INDICATORBOARD_HEIGHT, 88)));
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.BRIDGE, new Vector3(CENTER_POS, BRIDGE_HEIGHT, 92)));
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.INDICATORBOARD, new Vector3(CENTER_POS, INDICATORBOARD_HEIGHT, 121)));
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.INDICATORBOARD, new Vector3(-SIDE_POS, INDICATORBOARD_HEIGHT, 133)));
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.INDICATORBOARD, new Vector3(SIDE_POS, INDICATORBOARD_HEIGHT, 133)));
        // Moving cars at z 185 and 200. The pair at 200 leaves the center open.
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.MOVING_CAR, new Vector3(CENTER_POS, CAR_HEIGHT, 185)));
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.MOVING_CAR, new Vector3(-SIDE_POS, CAR_HEIGHT, 200)));
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.MOVING_CAR, new Vector3(SIDE_POS, CAR_HEIGHT, 200)));

        // A center STAND rabbit at z 53, then STAND hens on both sides at z 121.
        roadInfo.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.RABBIT, new Vector3(CENTER_POS, ROADSIDEMONSTER_HEIGHT, 53), MonsterAIType.STAND));
        roadInfo.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.HEN, new Vector3(SIDE_POS, ROADSIDEMONSTER_HEIGHT, 121), MonsterAIType.STAND));
        roadInfo.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.HEN, new Vector3(-SIDE_POS, ROADSIDEMONSTER_HEIGHT, 121), MonsterAIType.STAND));

        // Bounce1 entries in all three lanes at z 59.
        roadInfo.m_BounceTrickInfoList.Add(new BounceTrickInfo(BounceType.Bounce1, new Vector3(-2, 0, 59)));
        roadInfo.m_BounceTrickInfoList.Add(new BounceTrickInfo(BounceType.Bounce1, new Vector3(2, 0, 59)));
        roadInfo.m_BounceTrickInfoList.Add(new BounceTrickInfo(BounceType.Bounce1, new Vector3(0, 0, 59)));

        // The lottery sits at y 6, z 71, between the bounce row at 59 and the center bridge at 92.
        roadInfo.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(0, 6f, 71), GameLogicNew.ItemLogic.ItemType.ICPLottery, 100));

        // As on Blue_55 and Blue_58, this is the road's only study item.
        roadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 3, 145), StudyItemType.XiaoMingChip));
        roadInfo.m_RoadStuffList.AddRange(new int[] { 1, 2, 3, 4, 5 });

        // Registers Blue_67 together with Blue_68 and Blue_69.
        AddRoad(roadInfo, RoadID.RoadID_Blue_68, RoadID.RoadID_Blue_69);

        // Eighth and last road, Blue_70. Its 22 obstacles make the longest obstacle list in this
        // method, placed in rows at z values that include fractions such as 28.5.
        roadInfo = new RoadInfo(RoadID.RoadID_Blue_70,
                            RoadType.ROAD_LEFT,
                            RoadHardLevel.ROAD_HARD,
                            RoadShapeType.ROAD_WALL, 0);

        roadInfo.AddSection(SectionType.SECTION_NORMAL_COMPLETE, 16);

        // Six coin groups. The last one, at z 180, lies beyond the final obstacle row at 170.
        roadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_04, new Vector3(-Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 10)));
        roadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 35)));
        roadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 63)));
        roadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_02, new Vector3(Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 90)));
        roadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_04, new Vector3(Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 100)));
        roadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 180)));

        // Each row mixes beds and boards. At z 28.5 the side beds stand half a unit past the
        // center board at 28.
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(SIDE_POS, FLOVERBED_HEIGHT, 28.5f)));
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(-SIDE_POS, FLOVERBED_HEIGHT, 28.5f)));
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.INDICATORBOARD, new Vector3(CENTER_POS, INDICATORBOARD_HEIGHT, 28)));
        // The rows at z 28.5, 56.5 and 84.5 are 28 apart and fill all three lanes. The later rows
        // at 100, 115, 140, 155 and 170 fill two or three lanes.
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.INDICATORBOARD, new Vector3(SIDE_POS, INDICATORBOARD_HEIGHT, 56.5f)));
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(-SIDE_POS, FLOVERBED_HEIGHT, 56.5f)));
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(CENTER_POS, FLOVERBED_HEIGHT, 56.5f)));
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(SIDE_POS, FLOVERBED_HEIGHT, 84.5f)));
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.INDICATORBOARD, new Vector3(-SIDE_POS, INDICATORBOARD_HEIGHT, 84.5f)));
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(CENTER_POS, FLOVERBED_HEIGHT, 84.5f)));
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.INDICATORBOARD, new Vector3(SIDE_POS, INDICATORBOARD_HEIGHT, 100)));
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.INDICATORBOARD, new Vector3(-SIDE_POS, INDICATORBOARD_HEIGHT, 100)));
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.INDICATORBOARD, new Vector3(SIDE_POS, INDICATORBOARD_HEIGHT, 115)));
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.INDICATORBOARD, new Vector3(CENTER_POS, INDICATORBOARD_HEIGHT, 115)));
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(SIDE_POS, FLOVERBED_HEIGHT, 140)));
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.INDICATORBOARD, new Vector3(-SIDE_POS, INDICATORBOARD_HEIGHT, 140)));
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.INDICATORBOARD, new Vector3(CENTER_POS, INDICATORBOARD_HEIGHT, 140)));
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.INDICATORBOARD, new Vector3(SIDE_POS, INDICATORBOARD_HEIGHT, 155)));
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.INDICATORBOARD, new Vector3(-SIDE_POS, INDICATORBOARD_HEIGHT, 155)));
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(CENTER_POS, FLOVERBED_HEIGHT, 155)));
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.INDICATORBOARD, new Vector3(SIDE_POS, INDICATORBOARD_HEIGHT, 170)));
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(-SIDE_POS, FLOVERBED_HEIGHT, 170)));
        roadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.INDICATORBOARD, new Vector3(CENTER_POS, INDICATORBOARD_HEIGHT, 170)));

        roadInfo.m_RoadStuffList.AddRange(new int[] { 1, 2, 3, 4, 5 });
        // The dash at x -2, z 135 carries 40 as its final value, the only item here that does not
        // use 100.
        roadInfo.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(-2, ITEM_HEIGHT, 135), GameLogicNew.ItemLogic.ItemType.ICPDash, 40));

        // Four fruit study items at z 22, 50, 78 and 96, with x moving -2, 0, 2, 0.
        roadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2, ITEM_HEIGHT, 22), StudyItemType.APPLE_GOLDEN));
        roadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, ITEM_HEIGHT, 50), StudyItemType.BANARA));
        roadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2, ITEM_HEIGHT, 78), StudyItemType.PEAR));
        roadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, ITEM_HEIGHT, 96), StudyItemType.CHERRY));
        // The TWO sits at y 2.7, z 198, farther out than any obstacle or coin group start on this
        // road.
        roadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2, 2.7f, 198), StudyItemType.TWO));

        // Registers Blue_70 together with Blue_71 and Blue_72. This is the method's last road.
        AddRoad(roadInfo, RoadID.RoadID_Blue_71, RoadID.RoadID_Blue_72);
    }
}
