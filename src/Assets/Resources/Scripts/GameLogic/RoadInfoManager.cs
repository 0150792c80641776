/*
 用于存储RoadInfo的管理类
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using GameLogicNew.ItemLogic;

public partial class RoadInfoManager
{
    #region 把这个地图所有RoadInfo全部生成
    /// <summary>
    /// Builds thirteen road layouts as RoadInfo objects and passes each to AddRoad along with the
    /// two RoadIDs that follow its own. The method is an iterator: it yields null after each of the
    /// first eight roads and once more at the very end, so a caller that steps it, such as a Unity
    /// coroutine, spreads the work over several steps. Each layout starts with a constructor call
    /// and one AddSection call, then fills the road's lists with coin rows, pickups, study items
    /// and triggers. The last five roads also get obstacles, roadside monsters, boost pads and road
    /// stuff numbers. Roads 01 to 10 are ROAD_WALL_TO_HIGH, 13 to 22 are ROAD_HIGH_TO_WALL, and 25
    /// to 37 are ROAD_HIGH.
    /// </summary>
    private IEnumerator InitNormalHighRoad()
    {
        // First of eight transition roads. All thirteen roads in this method use
        // RoadType.ROAD_LEFT and RoadHardLevel.ROAD_NORMAL and pass 0 as the last constructor
        // argument. Only the ID, the shape type and the list contents set them apart, so a new
        // road copied from this block needs at least a new ID and the right shape type.
        RoadInfo _RoadInfo = new RoadInfo(RoadID.RoadID_High_01, RoadType.ROAD_LEFT, RoadHardLevel.ROAD_NORMAL, RoadShapeType.ROAD_WALL_TO_HIGH, 0); /* 从左边进入的道路 */
        // All eight transition roads call AddSection with SECTION_TRANS_1 and 19. The ROAD_HIGH
        // roads later use SECTION_HIGH_COMPLETE with 13, 12, 12, 12 and 10, so the section call is
        // set for each road and is not shared.
        _RoadInfo.AddSection(SectionType.SECTION_TRANS_1, 19);
        // Every transition road places a portal trigger at 0.0 and an end trigger at 270.8, both
        // with SectionShapeType.WALL. All other positions on these roads have z between 5 and 250,
        // so every coin, pickup and study item sits between the two triggers.
        _RoadInfo.m_RoadBlockList.Add(new RoadBlock(BlockID.TRIGGER_ENTER_PORTAL, 0.0f, 0.0f, SectionShapeType.WALL));
        // The end trigger follows the shape type. The four WALL_TO_HIGH roads end in
        // TRIGGER_ENTER_SEA, and the four HIGH_TO_WALL roads (from RoadID_High_13 on) end in
        // TRIGGER_ENTER_LAND. Changing a road's shape type without changing this trigger would
        // leave the two out of step.
        _RoadInfo.m_RoadBlockList.Add(new RoadBlock(BlockID.TRIGGER_ENTER_SEA, 270.8f, 0.0f, SectionShapeType.WALL));
        // Three entries that share one z, with x at COIN_CENTER_POS, COIN_SIDE_POS and
        // -COIN_SIDE_POS, make a full-width row. This road has full rows at 30, 90, 130, 160, 210
        // and 230 and single centre entries at 60, 110 and 190. All its coins use y 0.0, while
        // road 07 uses Common.COIN_HEIGHT.
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05,
            new Vector3(Common.COIN_CENTER_POS, 0.0f, 30.0f)));
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05,
            new Vector3(Common.COIN_SIDE_POS, 0.0f, 30.0f)));
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05,
            new Vector3(-Common.COIN_SIDE_POS, 0.0f, 30.0f)));
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05,
            new Vector3(Common.COIN_CENTER_POS, 0.0f, 60.0f)));
        // Adds the prebuilt entry CoinListPosInfo2 as it is, since this method sets none of its
        // values. CoinListPosInfo1 to CoinListPosInfo8 are each added to exactly one road here, in
        // the order 2, 1, 3, 4, 5, 6, 7, 8 across roads 01 to 22.
        _RoadInfo.m_CoinList.Add(CoinListPosInfo2);
        // Magnets come in sets of three at x 0, -2 and 2, all at y 1.0 and one z, with a third
        // argument of 100 on every transition road. Roads 31 and 34 use 50 and the heal item uses
        // 80. These entries are not added in z order: this set at z 25 follows coins at z 60, so
        // nothing in this method sorts a list by distance.
        _RoadInfo.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(0.0f, 1.0f, 25.0f), ItemType.ICPMagnet, 100));
        _RoadInfo.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(-2.0f, 1.0f, 25.0f), ItemType.ICPMagnet, 100));
        _RoadInfo.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(2.0f, 1.0f, 25.0f), ItemType.ICPMagnet, 100));
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05,
            new Vector3(Common.COIN_SIDE_POS, 0.0f, 90.0f)));
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05,
            new Vector3(Common.COIN_CENTER_POS, 0.0f, 90.0f)));
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05,
            new Vector3(-Common.COIN_SIDE_POS, 0.0f, 90.0f)));
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05,
            new Vector3(Common.COIN_CENTER_POS, 0.0f, 110.0f)));
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05,
            new Vector3(Common.COIN_SIDE_POS, 0.0f, 130.0f)));
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05,
            new Vector3(Common.COIN_CENTER_POS, 0.0f, 130.0f)));
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05,
            new Vector3(-Common.COIN_SIDE_POS, 0.0f, 130.0f)));
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05,
            new Vector3(Common.COIN_SIDE_POS, 0.0f, 160.0f)));
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05,
            new Vector3(Common.COIN_CENTER_POS, 0.0f, 160.0f)));
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05,
            new Vector3(-Common.COIN_SIDE_POS, 0.0f, 160.0f)));
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05,
            new Vector3(Common.COIN_CENTER_POS, 0.0f, 190.0f)));
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05,
            new Vector3(Common.COIN_SIDE_POS, 0.0f, 210.0f)));
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05,
            new Vector3(Common.COIN_CENTER_POS, 0.0f, 210.0f)));
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05,
            new Vector3(-Common.COIN_SIDE_POS, 0.0f, 210.0f)));
        // The last row on this road uses COINLIST_ID_07 instead of COINLIST_ID_05, so the road
        // closes at z 230 with a different list than the rows before it.
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_07,
            new Vector3(Common.COIN_CENTER_POS, 0.0f, 230.0f)));
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_07,
            new Vector3(Common.COIN_SIDE_POS, 0.0f, 230.0f)));
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_07,
            new Vector3(-Common.COIN_SIDE_POS, 0.0f, 230.0f)));
        // The second magnet set is at z 150. Roads 01, 04 and 07 all place it there, while road 10
        // uses 167 and roads 13 to 22 use 130 or 140.
        _RoadInfo.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(0.0f, 1.0f, 150.0f), ItemType.ICPMagnet, 100));
        _RoadInfo.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(-2.0f, 1.0f, 150.0f), ItemType.ICPMagnet, 100));
        _RoadInfo.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(2.0f, 1.0f, 150.0f), ItemType.ICPMagnet, 100));
        // Every road here is registered as ID n together with n+1 and n+2, for example 01 with 02
        // and 03. Across the thirteen calls, each ID from RoadID_High_01 to RoadID_High_39 appears
        // exactly once.
        AddRoad(_RoadInfo, RoadID.RoadID_High_02, RoadID.RoadID_High_03);
        // Ends this step of the iterator. When it runs as a Unity coroutine, a null yield resumes
        // on the next frame, so roads 01 to 22 are built one per step.
        yield return null;

        // Assigning a fresh RoadInfo to the same local leaves the road already given to AddRoad
        // unchanged by the Adds that follow. Clearing and reusing the old object instead would
        // also alter the registered road.
        _RoadInfo = new RoadInfo(RoadID.RoadID_High_04, RoadType.ROAD_LEFT, RoadHardLevel.ROAD_NORMAL, RoadShapeType.ROAD_WALL_TO_HIGH, 0); /* 从左边进入的道路 */
        _RoadInfo.AddSection(SectionType.SECTION_TRANS_1, 19);
        _RoadInfo.m_RoadBlockList.Add(new RoadBlock(BlockID.TRIGGER_ENTER_PORTAL, 0.0f, 0.0f, SectionShapeType.WALL));
        _RoadInfo.m_RoadBlockList.Add(new RoadBlock(BlockID.TRIGGER_ENTER_SEA, 270.8f, 0.0f, SectionShapeType.WALL));
        // Road 04 puts its first magnet set at z 10, closer to the start than road 01 (z 25).
        // Roads 07 and 10 use 20, and roads 13 to 22 use 10 again.
        _RoadInfo.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(0.0f, 1.0f, 10.0f), ItemType.ICPMagnet, 100));
        _RoadInfo.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(-2.0f, 1.0f, 10.0f), ItemType.ICPMagnet, 100));
        _RoadInfo.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(2.0f, 1.0f, 10.0f), ItemType.ICPMagnet, 100));
        // CoinListPosInfo1 is the only coin entry on this road, so its whole coin layout comes
        // from that object. Only the two magnet sets at 10 and 150 are set here.
        _RoadInfo.m_CoinList.Add(CoinListPosInfo1);
        _RoadInfo.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(0.0f, 1.0f, 150.0f), ItemType.ICPMagnet, 100));
        _RoadInfo.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(-2.0f, 1.0f, 150.0f), ItemType.ICPMagnet, 100));
        _RoadInfo.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(2.0f, 1.0f, 150.0f), ItemType.ICPMagnet, 100));
        AddRoad(_RoadInfo, RoadID.RoadID_High_05, RoadID.RoadID_High_06);
        yield return null;

        _RoadInfo = new RoadInfo(RoadID.RoadID_High_07, RoadType.ROAD_LEFT, RoadHardLevel.ROAD_NORMAL, RoadShapeType.ROAD_WALL_TO_HIGH, 0); /* 从左边进入的道路 */
        _RoadInfo.AddSection(SectionType.SECTION_TRANS_1, 19);
        _RoadInfo.m_RoadBlockList.Add(new RoadBlock(BlockID.TRIGGER_ENTER_PORTAL, 0.0f, 0.0f, SectionShapeType.WALL));
        _RoadInfo.m_RoadBlockList.Add(new RoadBlock(BlockID.TRIGGER_ENTER_SEA, 270.8f, 0.0f, SectionShapeType.WALL));
        _RoadInfo.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(0.0f, 1.0f, 20.0f), ItemType.ICPMagnet, 100));
        _RoadInfo.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(-2.0f, 1.0f, 20.0f), ItemType.ICPMagnet, 100));
        _RoadInfo.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(2.0f, 1.0f, 20.0f), ItemType.ICPMagnet, 100));
        // Every coin on road 07 uses Common.COIN_HEIGHT for y, while roads 01 and 10 keep coins at
        // 0.0. Rows at 30, 100, 160 and 230 are full width.
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05,
            new Vector3(Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 30.0f)));
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05,
            new Vector3(Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 30.0f)));
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05,
            new Vector3(-Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 30.0f)));
        // The prebuilt CoinListPosInfo3 falls in order between the full rows at 30 and 100. Its
        // actual position is held in the entry itself.
        _RoadInfo.m_CoinList.Add(CoinListPosInfo3);
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05,
            new Vector3(Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 100.0f)));
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05,
            new Vector3(Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 100.0f)));
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05,
            new Vector3(-Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 100.0f)));
        // At 120 and 250 only the two side positions get coins and the centre is left empty,
        // unlike the full rows around them.
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05,
            new Vector3(Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 120.0f)));
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05,
            new Vector3(-Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 120.0f)));
        // The second magnet set sits in the middle of the coin entries in code order but at z 150,
        // between the rows at 120 and 160.
        _RoadInfo.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(0.0f, 1.0f, 150.0f), ItemType.ICPMagnet, 100));
        _RoadInfo.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(-2.0f, 1.0f, 150.0f), ItemType.ICPMagnet, 100));
        _RoadInfo.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(2.0f, 1.0f, 150.0f), ItemType.ICPMagnet, 100));
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05,
            new Vector3(Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 160.0f)));
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05,
            new Vector3(Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 160.0f)));
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05,
            new Vector3(-Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 160.0f)));
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05,
            new Vector3(Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 230.0f)));
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05,
            new Vector3(Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 230.0f)));
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05,
            new Vector3(-Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 230.0f)));
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05,
            new Vector3(Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 250.0f)));
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05,
            new Vector3(-Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 250.0f)));
        // Registers road 07 as RoadID_High_07 with 08 and 09, keeping the step of three.
        AddRoad(_RoadInfo, RoadID.RoadID_High_08, RoadID.RoadID_High_09);
        yield return null;

        // Road 10 is the last WALL_TO_HIGH road. After it come four HIGH_TO_WALL roads.
        _RoadInfo = new RoadInfo(RoadID.RoadID_High_10, RoadType.ROAD_LEFT, RoadHardLevel.ROAD_NORMAL, RoadShapeType.ROAD_WALL_TO_HIGH, 0); /* 从左边进入的道路 */
        _RoadInfo.AddSection(SectionType.SECTION_TRANS_1, 19);
        _RoadInfo.m_RoadBlockList.Add(new RoadBlock(BlockID.TRIGGER_ENTER_PORTAL, 0.0f, 0.0f, SectionShapeType.WALL));
        _RoadInfo.m_RoadBlockList.Add(new RoadBlock(BlockID.TRIGGER_ENTER_SEA, 270.8f, 0.0f, SectionShapeType.WALL));
        _RoadInfo.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(0.0f, 1.0f, 20.0f), ItemType.ICPMagnet, 100));
        _RoadInfo.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(-2.0f, 1.0f, 20.0f), ItemType.ICPMagnet, 100));
        _RoadInfo.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(2.0f, 1.0f, 20.0f), ItemType.ICPMagnet, 100));
        // CoinListPosInfo4 is added after the first magnet set at z 20. The other coins on this
        // road are two ID_06 full rows and one ID_05 centre entry.
        _RoadInfo.m_CoinList.Add(CoinListPosInfo4);
        // Full COINLIST_ID_06 rows are placed at z 120 and 240, with a single COINLIST_ID_05
        // centre entry at 145 between them.
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_06,
            new Vector3(Common.COIN_CENTER_POS, 0.0f, 120.0f)));
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_06,
            new Vector3(Common.COIN_SIDE_POS, 0.0f, 120.0f)));
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_06,
            new Vector3(-Common.COIN_SIDE_POS, 0.0f, 120.0f)));
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05,
            new Vector3(Common.COIN_CENTER_POS, 0.0f, 145.0f)));
        // Road 10 puts its second magnet set at z 167, between the centre coin at 145 and the last
        // row at 240.
        _RoadInfo.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(0.0f, 1.0f, 167.0f), ItemType.ICPMagnet, 100));
        _RoadInfo.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(-2.0f, 1.0f, 167.0f), ItemType.ICPMagnet, 100));
        _RoadInfo.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(2.0f, 1.0f, 167.0f), ItemType.ICPMagnet, 100));
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_06,
            new Vector3(Common.COIN_CENTER_POS, 0.0f, 240.0f)));
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_06,
            new Vector3(Common.COIN_SIDE_POS, 0.0f, 240.0f)));
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_06,
            new Vector3(-Common.COIN_SIDE_POS, 0.0f, 240.0f)));
        AddRoad(_RoadInfo, RoadID.RoadID_High_11, RoadID.RoadID_High_12);
        yield return null;

        // The first HIGH_TO_WALL road. Its portal trigger, section call and first magnet set match
        // the earlier roads, and only the end trigger and the study items differ.
        _RoadInfo = new RoadInfo(RoadID.RoadID_High_13, RoadType.ROAD_LEFT, RoadHardLevel.ROAD_NORMAL, RoadShapeType.ROAD_HIGH_TO_WALL, 0); /* 从左边进入的道路 */
        _RoadInfo.AddSection(SectionType.SECTION_TRANS_1, 19);
        _RoadInfo.m_RoadBlockList.Add(new RoadBlock(BlockID.TRIGGER_ENTER_PORTAL, 0.0f, 0.0f, SectionShapeType.WALL));
        _RoadInfo.m_RoadBlockList.Add(new RoadBlock(BlockID.TRIGGER_ENTER_LAND, 270.8f, 0.0f, SectionShapeType.WALL));
        _RoadInfo.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(0.0f, 1.0f, 10.0f), ItemType.ICPMagnet, 100));
        _RoadInfo.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(-2.0f, 1.0f, 10.0f), ItemType.ICPMagnet, 100));
        _RoadInfo.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(2.0f, 1.0f, 10.0f), ItemType.ICPMagnet, 100));
        // CoinListPosInfo5 is added before the banana column. The coins set by position on this
        // road start at z 139.
        _RoadInfo.m_CoinList.Add(CoinListPosInfo5);
        // Builds a straight BANARA column of 31 entries at x 0 and y 1.0, from z 26 to 116 in
        // steps of 3, so the last one is 26 + 30 × 3. Each z is a literal, so changing the spacing
        // means editing every entry.
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 26f), StudyItemType.BANARA));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 29f), StudyItemType.BANARA));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 32f), StudyItemType.BANARA));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 35f), StudyItemType.BANARA));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 38f), StudyItemType.BANARA));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 41f), StudyItemType.BANARA));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 44f), StudyItemType.BANARA));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 47f), StudyItemType.BANARA));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 50f), StudyItemType.BANARA));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 53f), StudyItemType.BANARA));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 56f), StudyItemType.BANARA));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 59f), StudyItemType.BANARA));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 62f), StudyItemType.BANARA));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 65f), StudyItemType.BANARA));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 68f), StudyItemType.BANARA));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 71f), StudyItemType.BANARA));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 74f), StudyItemType.BANARA));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 77f), StudyItemType.BANARA));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 80f), StudyItemType.BANARA));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 83f), StudyItemType.BANARA));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 86f), StudyItemType.BANARA));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 89f), StudyItemType.BANARA));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 92f), StudyItemType.BANARA));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 95f), StudyItemType.BANARA));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 98f), StudyItemType.BANARA));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 101f), StudyItemType.BANARA));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 104f), StudyItemType.BANARA));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 107f), StudyItemType.BANARA));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 110f), StudyItemType.BANARA));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 113f), StudyItemType.BANARA));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 116f), StudyItemType.BANARA));
        // The magnet set at z 130 falls between the end of the banana column at 116 and the first
        // coin entry at 139.
        _RoadInfo.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(0.0f, 1.0f, 130.0f), ItemType.ICPMagnet, 100));
        _RoadInfo.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(-2.0f, 1.0f, 130.0f), ItemType.ICPMagnet, 100));
        _RoadInfo.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(2.0f, 1.0f, 130.0f), ItemType.ICPMagnet, 100));
        // These coins use a literal x 0.0 instead of Common.COIN_CENTER_POS. The entries are ID_04
        // at 139, ID_06 at 169 and 209, and ID_05 at 249, so after the first one they are spaced
        // 40 apart.
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_04,
            new Vector3(0.0f, 0.0f, 139.0f)));
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_06,
            new Vector3(0.0f, 0.0f, 169.0f)));
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_06,
            new Vector3(0.0f, 0.0f, 209.0f)));
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05,
            new Vector3(0.0f, 0.0f, 249.0f)));
        // Three PEAR arcs of five entries each, with y 1.0, 1.9, 2.2, 1.9, 1.0 over 12 units of z.
        // The arcs start at 154, 194 and 234, which is 40 apart, and each ends 3 units before a
        // coin entry (166 before 169, 206 before 209, 246 before 249).
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 154f), StudyItemType.PEAR));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.9f, 157f), StudyItemType.PEAR));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 2.2f, 160f), StudyItemType.PEAR));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.9f, 163f), StudyItemType.PEAR));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 166f), StudyItemType.PEAR));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 194f), StudyItemType.PEAR));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.9f, 197f), StudyItemType.PEAR));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 2.2f, 200f), StudyItemType.PEAR));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.9f, 203f), StudyItemType.PEAR));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 206f), StudyItemType.PEAR));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 234f), StudyItemType.PEAR));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.9f, 237f), StudyItemType.PEAR));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 2.2f, 240f), StudyItemType.PEAR));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.9f, 243f), StudyItemType.PEAR));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 246f), StudyItemType.PEAR));
        // Registers road 13 with 14 and 15.
        AddRoad(_RoadInfo, RoadID.RoadID_High_14, RoadID.RoadID_High_15);
        yield return null;

        // Road 16 has the same start, end triggers and first magnets as road 13, and differs in
        // its study items.
        _RoadInfo = new RoadInfo(RoadID.RoadID_High_16, RoadType.ROAD_LEFT, RoadHardLevel.ROAD_NORMAL, RoadShapeType.ROAD_HIGH_TO_WALL, 0); /* 从左边进入的道路 */
        _RoadInfo.AddSection(SectionType.SECTION_TRANS_1, 19);
        _RoadInfo.m_RoadBlockList.Add(new RoadBlock(BlockID.TRIGGER_ENTER_PORTAL, 0.0f, 0.0f, SectionShapeType.WALL));
        _RoadInfo.m_RoadBlockList.Add(new RoadBlock(BlockID.TRIGGER_ENTER_LAND, 270.8f, 0.0f, SectionShapeType.WALL));
        _RoadInfo.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(0.0f, 1.0f, 10.0f), ItemType.ICPMagnet, 100));
        _RoadInfo.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(-2.0f, 1.0f, 10.0f), ItemType.ICPMagnet, 100));
        _RoadInfo.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(2.0f, 1.0f, 10.0f), ItemType.ICPMagnet, 100));
        // CoinListPosInfo6 is the only coin entry on road 16. The rest of the road is watermelon
        // study items and two magnet sets.
        _RoadInfo.m_CoinList.Add(CoinListPosInfo6);
        // Humps of ten WATERMELON_HALF entries at x 0, with y mostly rising 1.0, 1.4, 1.7, 1.9,
        // 2.0 and falling back. Within a hump z steps by 3, with a 4-unit gap between the two 2.0
        // peaks (32 to 36). Humps start at 20, 52, 84 and 116, which is 32 apart, and the last one
        // stops at its peak, z 128.
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 20f), StudyItemType.WATERMELON_HALF));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.4f, 23f), StudyItemType.WATERMELON_HALF));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.7f, 26f), StudyItemType.WATERMELON_HALF));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.9f, 29f), StudyItemType.WATERMELON_HALF));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 2.0f, 32f), StudyItemType.WATERMELON_HALF));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 2.0f, 36f), StudyItemType.WATERMELON_HALF));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.9f, 39f), StudyItemType.WATERMELON_HALF));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.7f, 42f), StudyItemType.WATERMELON_HALF));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.4f, 45f), StudyItemType.WATERMELON_HALF));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 48f), StudyItemType.WATERMELON_HALF));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 52f), StudyItemType.WATERMELON_HALF));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.4f, 55f), StudyItemType.WATERMELON_HALF));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.7f, 58f), StudyItemType.WATERMELON_HALF));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.9f, 61f), StudyItemType.WATERMELON_HALF));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 2.0f, 64f), StudyItemType.WATERMELON_HALF));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 2.0f, 68f), StudyItemType.WATERMELON_HALF));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.9f, 71f), StudyItemType.WATERMELON_HALF));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.7f, 74f), StudyItemType.WATERMELON_HALF));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.7f, 77f), StudyItemType.WATERMELON_HALF));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 80f), StudyItemType.WATERMELON_HALF));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 84f), StudyItemType.WATERMELON_HALF));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.4f, 87f), StudyItemType.WATERMELON_HALF));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.7f, 90f), StudyItemType.WATERMELON_HALF));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.9f, 93f), StudyItemType.WATERMELON_HALF));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 2.0f, 96f), StudyItemType.WATERMELON_HALF));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 2.0f, 100f), StudyItemType.WATERMELON_HALF));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.9f, 103f), StudyItemType.WATERMELON_HALF));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.7f, 106f), StudyItemType.WATERMELON_HALF));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.4f, 109f), StudyItemType.WATERMELON_HALF));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 112f), StudyItemType.WATERMELON_HALF));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 116f), StudyItemType.WATERMELON_HALF));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.4f, 119f), StudyItemType.WATERMELON_HALF));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.7f, 122f), StudyItemType.WATERMELON_HALF));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.9f, 125f), StudyItemType.WATERMELON_HALF));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 2.0f, 128f), StudyItemType.WATERMELON_HALF));
        // The magnet set at z 140 falls between the hump run ending at 128 and the weaving line
        // starting at 150.
        _RoadInfo.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(0.0f, 1.0f, 140.0f), ItemType.ICPMagnet, 100));
        _RoadInfo.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(-2.0f, 1.0f, 140.0f), ItemType.ICPMagnet, 100));
        _RoadInfo.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(2.0f, 1.0f, 140.0f), ItemType.ICPMagnet, 100));
        // Starts a weaving line whose heights keep rising and falling. Its x moves from 0 through
        // 1 to 2 between z 165 and 168 and stays at 2 until 180. It comes back through 1 at 183 to
        // 0 at 186, then goes through -1 at 201 to -2 from 204 to 216, and returns through -1 at
        // 219 to 0 from 222 on. Each lane change has one point at x ±1 between lanes.
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 150f), StudyItemType.WATERMELON_HALF));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.4f, 153f), StudyItemType.WATERMELON_HALF));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.7f, 156f), StudyItemType.WATERMELON_HALF));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.9f, 159f), StudyItemType.WATERMELON_HALF));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 2.0f, 162f), StudyItemType.WATERMELON_HALF));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(1.0f, 2.0f, 165f), StudyItemType.WATERMELON_HALF));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2.0f, 1.9f, 168f), StudyItemType.WATERMELON_HALF));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2.0f, 1.7f, 171f), StudyItemType.WATERMELON_HALF));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2.0f, 1.4f, 174f), StudyItemType.WATERMELON_HALF));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2.0f, 1.0f, 177f), StudyItemType.WATERMELON_HALF));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2.0f, 1.0f, 180f), StudyItemType.WATERMELON_HALF));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(1.0f, 1.0f, 183f), StudyItemType.WATERMELON_HALF));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.4f, 186f), StudyItemType.WATERMELON_HALF));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.7f, 189f), StudyItemType.WATERMELON_HALF));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.9f, 192f), StudyItemType.WATERMELON_HALF));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 2.0f, 195f), StudyItemType.WATERMELON_HALF));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 2.0f, 198f), StudyItemType.WATERMELON_HALF));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-1.0f, 1.9f, 201f), StudyItemType.WATERMELON_HALF));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2.0f, 1.7f, 204f), StudyItemType.WATERMELON_HALF));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2.0f, 1.7f, 207f), StudyItemType.WATERMELON_HALF));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2.0f, 1.0f, 210f), StudyItemType.WATERMELON_HALF));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2.0f, 1.0f, 213f), StudyItemType.WATERMELON_HALF));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2.0f, 1.4f, 216f), StudyItemType.WATERMELON_HALF));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-1.0f, 1.7f, 219f), StudyItemType.WATERMELON_HALF));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.9f, 222f), StudyItemType.WATERMELON_HALF));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 2.0f, 225f), StudyItemType.WATERMELON_HALF));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 2.0f, 228f), StudyItemType.WATERMELON_HALF));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.9f, 231f), StudyItemType.WATERMELON_HALF));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.7f, 234f), StudyItemType.WATERMELON_HALF));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.4f, 237f), StudyItemType.WATERMELON_HALF));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 240f), StudyItemType.WATERMELON_HALF));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 243f), StudyItemType.WATERMELON_HALF));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.4f, 246f), StudyItemType.WATERMELON_HALF));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.7f, 249f), StudyItemType.WATERMELON_HALF));
        // Registers road 16 with 17 and 18.
        AddRoad(_RoadInfo, RoadID.RoadID_High_17, RoadID.RoadID_High_18);
        yield return null;

        // Road 19 repeats road 13's frame with cherries and has no coin entries except the
        // prebuilt one.
        _RoadInfo = new RoadInfo(RoadID.RoadID_High_19, RoadType.ROAD_LEFT, RoadHardLevel.ROAD_NORMAL, RoadShapeType.ROAD_HIGH_TO_WALL, 0); /* 从左边进入的道路 */
        _RoadInfo.AddSection(SectionType.SECTION_TRANS_1, 19);
        _RoadInfo.m_RoadBlockList.Add(new RoadBlock(BlockID.TRIGGER_ENTER_PORTAL, 0.0f, 0.0f, SectionShapeType.WALL));
        _RoadInfo.m_RoadBlockList.Add(new RoadBlock(BlockID.TRIGGER_ENTER_LAND, 270.8f, 0.0f, SectionShapeType.WALL));
        _RoadInfo.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(0.0f, 1.0f, 10.0f), ItemType.ICPMagnet, 100));
        _RoadInfo.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(-2.0f, 1.0f, 10.0f), ItemType.ICPMagnet, 100));
        _RoadInfo.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(2.0f, 1.0f, 10.0f), ItemType.ICPMagnet, 100));
        // CoinListPosInfo7 is the only coin entry on road 19.
        _RoadInfo.m_CoinList.Add(CoinListPosInfo7);
        // A flat CHERRY line of 35 entries at x 0 and y 1.0. Its z values (20 to 128, steps of 3
        // with a 4-unit step after every fifth entry: 32 to 36, 48 to 52, 64 to 68 and so on) are
        // the same list road 16 uses for its watermelon humps, without the height changes.
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 20f), StudyItemType.CHERRY));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 23f), StudyItemType.CHERRY));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 26f), StudyItemType.CHERRY));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 29f), StudyItemType.CHERRY));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 32f), StudyItemType.CHERRY));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 36f), StudyItemType.CHERRY));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 39f), StudyItemType.CHERRY));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 42f), StudyItemType.CHERRY));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 45f), StudyItemType.CHERRY));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 48f), StudyItemType.CHERRY));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 52f), StudyItemType.CHERRY));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 55f), StudyItemType.CHERRY));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 58f), StudyItemType.CHERRY));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 61f), StudyItemType.CHERRY));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 64f), StudyItemType.CHERRY));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 68f), StudyItemType.CHERRY));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 71f), StudyItemType.CHERRY));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 74f), StudyItemType.CHERRY));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 77f), StudyItemType.CHERRY));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 80f), StudyItemType.CHERRY));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 84f), StudyItemType.CHERRY));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 87f), StudyItemType.CHERRY));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 90f), StudyItemType.CHERRY));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 93f), StudyItemType.CHERRY));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 96f), StudyItemType.CHERRY));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 100f), StudyItemType.CHERRY));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 103f), StudyItemType.CHERRY));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 106f), StudyItemType.CHERRY));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 109f), StudyItemType.CHERRY));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 112f), StudyItemType.CHERRY));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 116f), StudyItemType.CHERRY));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 119f), StudyItemType.CHERRY));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 122f), StudyItemType.CHERRY));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 125f), StudyItemType.CHERRY));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 128f), StudyItemType.CHERRY));
        // The last entries on road 19 are this magnet set at z 140. Nothing is placed between it
        // and the end trigger at 270.8.
        _RoadInfo.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(0.0f, 1.0f, 140.0f), ItemType.ICPMagnet, 100));
        _RoadInfo.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(-2.0f, 1.0f, 140.0f), ItemType.ICPMagnet, 100));
        _RoadInfo.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(2.0f, 1.0f, 140.0f), ItemType.ICPMagnet, 100));
        AddRoad(_RoadInfo, RoadID.RoadID_High_20, RoadID.RoadID_High_21);
        yield return null;

        // The last HIGH_TO_WALL road. It combines raised coin rows, straight apple lines and a
        // weaving golden apple line.
        _RoadInfo = new RoadInfo(RoadID.RoadID_High_22, RoadType.ROAD_LEFT, RoadHardLevel.ROAD_NORMAL, RoadShapeType.ROAD_HIGH_TO_WALL, 0); /* 从左边进入的道路 */
        _RoadInfo.AddSection(SectionType.SECTION_TRANS_1, 19);
        _RoadInfo.m_RoadBlockList.Add(new RoadBlock(BlockID.TRIGGER_ENTER_PORTAL, 0.0f, 0.0f, SectionShapeType.WALL));
        _RoadInfo.m_RoadBlockList.Add(new RoadBlock(BlockID.TRIGGER_ENTER_LAND, 270.8f, 0.0f, SectionShapeType.WALL));
        _RoadInfo.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(0.0f, 1.0f, 10.0f), ItemType.ICPMagnet, 100));
        _RoadInfo.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(-2.0f, 1.0f, 10.0f), ItemType.ICPMagnet, 100));
        _RoadInfo.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(2.0f, 1.0f, 10.0f), ItemType.ICPMagnet, 100));
        // The first row mixes heights: the centre at y 3.0 and the sides at Common.COIN_HEIGHT.
        // The row at 40 puts all three at 3.0.
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05,
            new Vector3(Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 20.0f)));
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05,
            new Vector3(Common.COIN_CENTER_POS, 3.0f, 20.0f)));
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05,
            new Vector3(-Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 20.0f)));
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05,
            new Vector3(Common.COIN_CENTER_POS, 3.0f, 40.0f)));
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05,
            new Vector3(Common.COIN_SIDE_POS, 3.0f, 40.0f)));
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05,
            new Vector3(-Common.COIN_SIDE_POS, 3.0f, 40.0f)));
        // At z 60 and z 100, four COINLIST_ID_07 entries each. The outer pair is at x ±4 and y
        // 5.0, and the inner pair is at x ±2 and Common.COIN_HEIGHT. That is wider than the
        // COIN_SIDE_POS positions used in other rows.
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_07,
            new Vector3(-4.0f, 5.0f, 60.0f)));
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_07,
            new Vector3(4.0f, 5.0f, 60.0f)));
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_07,
            new Vector3(-2.0f, Common.COIN_HEIGHT, 60.0f)));
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_07,
            new Vector3(2.0f, Common.COIN_HEIGHT, 60.0f)));
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_07,
            new Vector3(-4.0f, 5.0f, 100.0f)));
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_07,
            new Vector3(4.0f, 5.0f, 100.0f)));
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_07,
            new Vector3(-2.0f, Common.COIN_HEIGHT, 100.0f)));
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_07,
            new Vector3(2.0f, Common.COIN_HEIGHT, 100.0f)));
        // Ten APPLE_RED entries in the centre from z 60 to 87 in steps of 3, starting at the same
        // z as the first four-coin group. The ten APPLE_GREEN entries that follow run from 100 to
        // 127, starting at the second group.
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 60.0f), StudyItemType.APPLE_RED));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 63.0f), StudyItemType.APPLE_RED));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 66.0f), StudyItemType.APPLE_RED));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 69.0f), StudyItemType.APPLE_RED));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 72.0f), StudyItemType.APPLE_RED));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 75.0f), StudyItemType.APPLE_RED));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 78.0f), StudyItemType.APPLE_RED));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 81.0f), StudyItemType.APPLE_RED));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 84.0f), StudyItemType.APPLE_RED));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 87.0f), StudyItemType.APPLE_RED));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 100.0f), StudyItemType.APPLE_GREEN));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 103.0f), StudyItemType.APPLE_GREEN));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 106.0f), StudyItemType.APPLE_GREEN));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 109.0f), StudyItemType.APPLE_GREEN));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 112.0f), StudyItemType.APPLE_GREEN));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 115.0f), StudyItemType.APPLE_GREEN));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 118.0f), StudyItemType.APPLE_GREEN));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 121.0f), StudyItemType.APPLE_GREEN));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 124.0f), StudyItemType.APPLE_GREEN));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 127.0f), StudyItemType.APPLE_GREEN));
        // CoinListPosInfo8 is added between the apple lines and the magnet set at 140.
        _RoadInfo.m_CoinList.Add(CoinListPosInfo8);
        _RoadInfo.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(0.0f, 1.0f, 140.0f), ItemType.ICPMagnet, 100));
        _RoadInfo.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(-2.0f, 1.0f, 140.0f), ItemType.ICPMagnet, 100));
        _RoadInfo.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(2.0f, 1.0f, 140.0f), ItemType.ICPMagnet, 100));
        // The golden apple line follows the same x and z path as road 16's weaving line from 150
        // to 234, but y stays at 1.0. The four between-lane points are the odd ones out: APPLE_RED
        // on the way out (x 1 at 165, x -1 at 201) and APPLE_GREEN on the way back (x 1 at 183, x
        // -1 at 219).
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 150f), StudyItemType.APPLE_GOLDEN));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 153f), StudyItemType.APPLE_GOLDEN));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 156f), StudyItemType.APPLE_GOLDEN));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 159f), StudyItemType.APPLE_GOLDEN));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 162f), StudyItemType.APPLE_GOLDEN));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(1.0f, 1.0f, 165f), StudyItemType.APPLE_RED));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2.0f, 1.0f, 168f), StudyItemType.APPLE_GOLDEN));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2.0f, 1.0f, 171f), StudyItemType.APPLE_GOLDEN));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2.0f, 1.0f, 174f), StudyItemType.APPLE_GOLDEN));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2.0f, 1.0f, 177f), StudyItemType.APPLE_GOLDEN));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2.0f, 1.0f, 180f), StudyItemType.APPLE_GOLDEN));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(1.0f, 1.0f, 183f), StudyItemType.APPLE_GREEN));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 186f), StudyItemType.APPLE_GOLDEN));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 189f), StudyItemType.APPLE_GOLDEN));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 192f), StudyItemType.APPLE_GOLDEN));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 195f), StudyItemType.APPLE_GOLDEN));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 198f), StudyItemType.APPLE_GOLDEN));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-1.0f, 1.0f, 201f), StudyItemType.APPLE_RED));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2.0f, 1.0f, 204f), StudyItemType.APPLE_GOLDEN));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2.0f, 1.0f, 207f), StudyItemType.APPLE_GOLDEN));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2.0f, 1.0f, 210f), StudyItemType.APPLE_GOLDEN));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2.0f, 1.0f, 213f), StudyItemType.APPLE_GOLDEN));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2.0f, 1.0f, 216f), StudyItemType.APPLE_GOLDEN));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-1.0f, 1.0f, 219f), StudyItemType.APPLE_GREEN));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 222f), StudyItemType.APPLE_GOLDEN));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 225f), StudyItemType.APPLE_GOLDEN));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 228f), StudyItemType.APPLE_GOLDEN));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 231f), StudyItemType.APPLE_GOLDEN));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 234f), StudyItemType.APPLE_GOLDEN));
        // A full COINLIST_ID_06 row at Common.COIN_HEIGHT and z 240 closes road 22, just after the
        // last golden apple at 234.
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_06,
            new Vector3(Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 240.0f)));
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_06,
            new Vector3(Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 240.0f)));
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_06,
            new Vector3(-Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 240.0f)));
        // Registers road 22 with 23 and 24.
        AddRoad(_RoadInfo, RoadID.RoadID_High_23, RoadID.RoadID_High_24);
        // The last yield between roads. Roads 25 to 37 below are all built in the single step that
        // ends at the final yield.
        yield return null;

        // The first of five ROAD_HIGH roads. These have no portal or end triggers and no magnet
        // triplets. They put coins at y -2.5 and add obstacles, roadside monsters and road stuff
        // numbers.
        _RoadInfo = new RoadInfo(RoadID.RoadID_High_25, RoadType.ROAD_LEFT, RoadHardLevel.ROAD_NORMAL, RoadShapeType.ROAD_HIGH, 0); /* 从左边进入的道路 */
        // This road calls AddSection with 13. Roads 28, 31 and 34 use 12, and road 37 uses 10.
        _RoadInfo.AddSection(SectionType.SECTION_HIGH_COMPLETE, 13);
        // On the ROAD_HIGH roads coins sit at y -2.5, below the 0.0 used for obstacles. The one
        // exception is the coin on road 28 over the bridge, at y 1.0.
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_04,
            new Vector3(Common.COIN_SIDE_POS, -2.5f, 7.0f)));
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_04,
            new Vector3(-Common.COIN_SIDE_POS, -2.5f, 32.0f)));
        // COINLIST_ID_01 at x -1.0 falls between the centre and the left side position, not on one
        // of the Common positions. The ID_03 entry at the centre at 47 is 3 units further on.
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_01,
            new Vector3(-1.0f, -2.5f, 44.0f)));
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_03,
            new Vector3(Common.COIN_CENTER_POS, -2.5f, 47.0f)));
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_01,
            new Vector3(Common.COIN_CENTER_POS, -2.5f, 74.0f)));
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_01,
            new Vector3(-1.0f, -2.5f, 77.0f)));
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_04,
            new Vector3(-Common.COIN_SIDE_POS, -2.5f, 79.0f)));
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_03,
            new Vector3(Common.COIN_CENTER_POS, -2.5f, 107.0f)));
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_03,
            new Vector3(-Common.COIN_SIDE_POS, -2.5f, 127.0f)));
        // Appends nine ints: ROADSTUFF_NO1 through NO8 and then NO1 again, cast because the list
        // holds int. The same block runs again at the end of this road, and AddRange appends, so
        // this method adds eighteen entries to road 25's list.
        _RoadInfo.m_RoadStuffList.AddRange(new int[] { (int)RoadStuffNO.ROADSTUFF_NO1,
        (int)RoadStuffNO.ROADSTUFF_NO2, (int)RoadStuffNO.ROADSTUFF_NO3, (int)RoadStuffNO.ROADSTUFF_NO4,
        (int)RoadStuffNO.ROADSTUFF_NO5, (int)RoadStuffNO.ROADSTUFF_NO6, (int)RoadStuffNO.ROADSTUFF_NO7,
        (int)RoadStuffNO.ROADSTUFF_NO8, (int)RoadStuffNO.ROADSTUFF_NO1 });
        // The heal item shares lane -SIDE_POS and z 101 with the SEAOBSTACLE5 obstacle added
        // below, but sits at y 2.5 above the obstacle's 0.0.
        _RoadInfo.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(-SIDE_POS, 2.5f, 101.0f), ItemType.ICPHealHP, 80)); //一个回血物品
        // Obstacles use the class-level SIDE_POS and CENTER_POS, not Common's coin positions or
        // the literal ±2 used for pickups, and every obstacle is at y 0.0.
        _RoadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.SEAOBSTACLE4, new Vector3(-SIDE_POS, 0.0f, 48))); //-1海大石1
        _RoadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.SEAOBSTACLE7, new Vector3(SIDE_POS, 0.0f, 85))); //1(右边)海星星
        _RoadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.SEAOBSTACLE7, new Vector3(CENTER_POS, 0.0f, 87))); //0海星星
        _RoadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.SEAOBSTACLE5, new Vector3(-SIDE_POS, 0.0f, 101))); //-1海绿星
        _RoadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.SEAOBSTACLE4, new Vector3(CENTER_POS, 0.0f, 155))); //0海大石1
        _RoadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.SEAOBSTACLE4, new Vector3(-SIDE_POS, 0.0f, 175))); //-1海大石1
        // Both monsters on this road use JellyFishAndSeaHorse_HEIGHT for y, and the third argument
        // sets how each moves. MonsterAIType.CORSSROAD is spelt as in the enum.
        _RoadInfo.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.SeaHorse,
            new Vector3(-SIDE_POS, JellyFishAndSeaHorse_HEIGHT, 124), MonsterAIType.CORSSROAD)); //海马总是在左边走
        _RoadInfo.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.JellyFish,
            new Vector3(SIDE_POS, JellyFishAndSeaHorse_HEIGHT, 42), MonsterAIType.WALKBACK)); //水母在右边走
        // One study item each at z 19, 56, 92, 117 and 138, moving between lanes. The last is
        // FOUR. Roads 28, 31 and 34 place SEVEN, EIGHT and NINE near z 153 to 157.
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2.0f, 1.0f, 19f), StudyItemType.APPLE_RED));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 56f), StudyItemType.WATERMELON_HALF));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2.0f, 1.0f, 92f), StudyItemType.APPLE_GREEN));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 117f), StudyItemType.BANARA));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2.0f, 1.0f, 138f), StudyItemType.FOUR));
        // This repeats the nine-value AddRange from earlier in this road, which doubles the
        // entries rather than replacing them.
        _RoadInfo.m_RoadStuffList.AddRange(new int[] { (int)RoadStuffNO.ROADSTUFF_NO1,
        (int)RoadStuffNO.ROADSTUFF_NO2, (int)RoadStuffNO.ROADSTUFF_NO3, (int)RoadStuffNO.ROADSTUFF_NO4,
        (int)RoadStuffNO.ROADSTUFF_NO5, (int)RoadStuffNO.ROADSTUFF_NO6, (int)RoadStuffNO.ROADSTUFF_NO7,
        (int)RoadStuffNO.ROADSTUFF_NO8, (int)RoadStuffNO.ROADSTUFF_NO1 });
        // No yield follows this AddRoad. From here to the end of the method, roads are built and
        // registered without a break.
        AddRoad(_RoadInfo, RoadID.RoadID_High_26, RoadID.RoadID_High_27);

        // Road 28 has no comment on its constructor line but follows the same ROAD_HIGH setup as
        // road 25, with 12 passed to AddSection.
        _RoadInfo = new RoadInfo(RoadID.RoadID_High_28, RoadType.ROAD_LEFT, RoadHardLevel.ROAD_NORMAL, RoadShapeType.ROAD_HIGH, 0);
        _RoadInfo.AddSection(SectionType.SECTION_HIGH_COMPLETE, 12);
        // COINLIST_ID_14 at the centre and z 10 is the only use of that list ID in this method.
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_14,
            new Vector3(Common.COIN_CENTER_POS, -2.5f, 10.0f)));
        // A watermelon arc at x 2. Going up, y is 1.0, 2.0, 3.2, 4.1, 4.7 in z steps of 2 from 100
        // to 108. It stays at 4.7 for 4 units (108 to 112) and mirrors back down to 120. The
        // lottery item at (2, 5, 110) sits in the middle of that top, 0.3 above it.
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2.0f, 1.0f, 100f), StudyItemType.WATERMELON_HALF));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2.0f, 2.0f, 102f), StudyItemType.WATERMELON_HALF));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2.0f, 3.2f, 104f), StudyItemType.WATERMELON_HALF));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2.0f, 4.1f, 106f), StudyItemType.WATERMELON_HALF));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2.0f, 4.7f, 108f), StudyItemType.WATERMELON_HALF));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2.0f, 4.7f, 112f), StudyItemType.WATERMELON_HALF));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2.0f, 4.1f, 114f), StudyItemType.WATERMELON_HALF));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2.0f, 3.2f, 116f), StudyItemType.WATERMELON_HALF));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2.0f, 2.0f, 118f), StudyItemType.WATERMELON_HALF));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2.0f, 1.0f, 120f), StudyItemType.WATERMELON_HALF));
        // This coin is raised to y 1.0 at -COIN_SIDE_POS and z 56, the same distance as the
        // BRIDGE_SEA obstacle on the -SIDE_POS lane. Every other ROAD_HIGH coin is at -2.5.
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_03,
            new Vector3(-Common.COIN_SIDE_POS, 1.0f, 56.0f)));
        // An apple arc at x -2 from 141 to 165 with the same heights as the watermelon arc,
        // alternating green and red. It rises in steps of 2 but falls in steps of 3. SEVEN at (-2,
        // 5, 153) sits 0.3 above the arc's 4.7 point at z 153.
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2.0f, 1.0f, 141f), StudyItemType.APPLE_GREEN));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2.0f, 2.0f, 143f), StudyItemType.APPLE_RED));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2.0f, 3.2f, 145f), StudyItemType.APPLE_GREEN));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2.0f, 4.1f, 147f), StudyItemType.APPLE_RED));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2.0f, 4.7f, 149f), StudyItemType.APPLE_GREEN));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2.0f, 4.7f, 153f), StudyItemType.APPLE_GREEN));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2.0f, 4.1f, 156f), StudyItemType.APPLE_RED));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2.0f, 3.2f, 159f), StudyItemType.APPLE_GREEN));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2.0f, 2.0f, 162f), StudyItemType.APPLE_RED));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2.0f, 1.0f, 165f), StudyItemType.APPLE_GREEN));
        // This first AddRange adds only ROADSTUFF_NO1 to NO5. The nine-value block added later
        // brings the total this method appends for road 28 to fourteen.
        _RoadInfo.m_RoadStuffList.AddRange(new int[] { (int)RoadStuffNO.ROADSTUFF_NO1,
        (int)RoadStuffNO.ROADSTUFF_NO2, (int)RoadStuffNO.ROADSTUFF_NO3, (int)RoadStuffNO.ROADSTUFF_NO4,
        (int)RoadStuffNO.ROADSTUFF_NO5});
        // The centre obstacle at z 19 has APPLE_RED at (0, 3, 19) placed above it.
        _RoadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.SEAOBSTACLE5, new Vector3(CENTER_POS, 0.0f, 19))); //0海绿星
        _RoadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.BRIDGE_SEA, new Vector3(-SIDE_POS, 0.0f, 56))); //-1海
        _RoadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.SEAOBSTACLE5, new Vector3(SIDE_POS, 0.0f, 110))); //1(右边)海绿星
        _RoadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.SEAOBSTACLE5, new Vector3(-SIDE_POS, 0.0f, 151))); //-1海绿星
        // A standing starfish at y 1.6 on the -SIDE_POS lane at z 52, four units before the bridge
        // at 56.
        _RoadInfo.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.Starfish,
            new Vector3(-SIDE_POS, 1.6f, 52), MonsterAIType.STAND));
        _RoadInfo.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.JellyFish,
            new Vector3(SIDE_POS, JellyFishAndSeaHorse_HEIGHT, 162), MonsterAIType.WALKBACK)); //水母在右边走
        // The jump pickup at x -2.2 and y 3.0 is one of the few pickups off the ±2 positions. Road
        // 31's magnet also uses -2.2.
        _RoadInfo.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(-2.2f, 3.0f, 71), ItemType.ICPJump, 100));
        // The lottery pickup is at the top of the watermelon arc, at the same z 110 as the
        // SEAOBSTACLE5 obstacle on the SIDE_POS lane.
        _RoadInfo.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(2.0f, 5.0f, 110.0f), ItemType.ICPLottery, 100));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 3.0f, 19), StudyItemType.APPLE_RED));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2.0f, 5.0f, 153), StudyItemType.SEVEN));
        _RoadInfo.m_RoadStuffList.AddRange(new int[] {(int)RoadStuffNO.ROADSTUFF_NO1,
        (int)RoadStuffNO.ROADSTUFF_NO2, (int)RoadStuffNO.ROADSTUFF_NO3, (int)RoadStuffNO.ROADSTUFF_NO4,
        (int)RoadStuffNO.ROADSTUFF_NO5, (int)RoadStuffNO.ROADSTUFF_NO6, (int)RoadStuffNO.ROADSTUFF_NO7,
        (int)RoadStuffNO.ROADSTUFF_NO8, (int)RoadStuffNO.ROADSTUFF_NO1 });
        // Registers road 28 with 29 and 30.
        AddRoad(_RoadInfo, RoadID.RoadID_High_29, RoadID.RoadID_High_30);

        // Road 31 adds boost pads through m_AccelerateTrickInfoList, which no other road in this
        // method fills.
        _RoadInfo = new RoadInfo(RoadID.RoadID_High_31, RoadType.ROAD_LEFT, RoadHardLevel.ROAD_NORMAL, RoadShapeType.ROAD_HIGH, 0);
        _RoadInfo.AddSection(SectionType.SECTION_HIGH_COMPLETE, 12);
        // Four COINLIST_ID_05 entries at z 17, 58, 99 and 140, each 41 apart, moving through
        // centre, +side, -side and centre.
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05,
            new Vector3(Common.COIN_CENTER_POS, -2.5f, 17.0f)));
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05,
            new Vector3(Common.COIN_SIDE_POS, -2.5f, 58.0f)));
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05,
            new Vector3(-Common.COIN_SIDE_POS, -2.5f, 99.0f)));
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05,
            new Vector3(Common.COIN_CENTER_POS, -2.5f, 140.0f)));
        // At z 11 both side lanes get an obstacle and the centre is left open. The centre is where
        // the boost pad at (0, 0.05, 11) is placed.
        _RoadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.SEAOBSTACLE4, new Vector3(SIDE_POS, 0.0f, 11))); //1(右边)海大石1
        _RoadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.SEAOBSTACLE4, new Vector3(-SIDE_POS, 0.0f, 11))); //-1海大石1
        _RoadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.SEAOBSTACLE4, new Vector3(CENTER_POS, 0.0f, 44))); //0海大石1
        _RoadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.SEAOBSTACLE4, new Vector3(SIDE_POS, 0.0f, 85))); //1(右边)海大石1
        _RoadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.SEAOBSTACLE4, new Vector3(-SIDE_POS, 0.0f, 123))); //-1海大石1
        // The two obstacles at z 160 cover both side lanes with different types. EIGHT at (0, 2.5,
        // 157) is in the open centre lane 3 units before them.
        _RoadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.SEAOBSTACLE1, new Vector3(SIDE_POS, 0.0f, 160))); //1(右边)海蓝星
        _RoadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.SEAOBSTACLE7, new Vector3(-SIDE_POS, 0.0f, 160))); //-1海星星
        _RoadInfo.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.SeaHorse,
            new Vector3(-SIDE_POS, JellyFishAndSeaHorse_HEIGHT, 49), MonsterAIType.CORSSROAD));
        _RoadInfo.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.JellyFish,
            new Vector3(SIDE_POS, JellyFishAndSeaHorse_HEIGHT, 90), MonsterAIType.CORSSROAD));
        // Boost pads sit at y 0.05, just above the 0.0 used for obstacles. They are added in the
        // order z 52, 11, 93, so as with the other lists, position comes only from the Vector3.
        _RoadInfo.m_AccelerateTrickInfoList.Add(new AccelerateTrickInfo(AccelerateType.Accelerate1,
    new Vector3(2f, 0.05f, 52f)));
        _RoadInfo.m_AccelerateTrickInfoList.Add(new AccelerateTrickInfo(AccelerateType.Accelerate1,
    new Vector3(0f, 0.05f, 11f)));
        _RoadInfo.m_AccelerateTrickInfoList.Add(new AccelerateTrickInfo(AccelerateType.Accelerate1,
    new Vector3(-2f, 0.05f, 93f)));
        // A single magnet with third argument 50 at x -2.2 and z 114, instead of the three-magnet
        // sets of the transition roads.
        _RoadInfo.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(-2.2f, 1.0f, 114), ItemType.ICPMagnet, 50));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 1.0f, 32), StudyItemType.APPLE_RED));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2.0f, 1.0f, 73), StudyItemType.WATERMELON_HALF));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 2.5f, 157), StudyItemType.EIGHT));
        _RoadInfo.m_RoadStuffList.AddRange(new int[] {(int)RoadStuffNO.ROADSTUFF_NO1,
        (int)RoadStuffNO.ROADSTUFF_NO2, (int)RoadStuffNO.ROADSTUFF_NO3, (int)RoadStuffNO.ROADSTUFF_NO4,
        (int)RoadStuffNO.ROADSTUFF_NO5, (int)RoadStuffNO.ROADSTUFF_NO6, (int)RoadStuffNO.ROADSTUFF_NO7,
        (int)RoadStuffNO.ROADSTUFF_NO8, (int)RoadStuffNO.ROADSTUFF_NO1 });
        // Registers road 31 with 32 and 33.
        AddRoad(_RoadInfo, RoadID.RoadID_High_32, RoadID.RoadID_High_33);

        // Road 34 is laid out almost symmetrically about the centre lane.
        _RoadInfo = new RoadInfo(RoadID.RoadID_High_34, RoadType.ROAD_LEFT, RoadHardLevel.ROAD_NORMAL, RoadShapeType.ROAD_HIGH, 0);
        _RoadInfo.AddSection(SectionType.SECTION_HIGH_COMPLETE, 12);
        // Coins come in mirrored pairs: ±COIN_SIDE_POS at 17, 53 and 129, and x ±1 for
        // COINLIST_ID_01 at 126 and 144. The unpaired entries (ID_11 at 87 and ID_02 at 120 and
        // 147) are all at the centre.
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_04,
            new Vector3(Common.COIN_SIDE_POS, -2.5f, 17.0f)));
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_04,
            new Vector3(-Common.COIN_SIDE_POS, -2.5f, 17.0f)));
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_04,
            new Vector3(Common.COIN_SIDE_POS, -2.5f, 53.0f)));
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_04,
            new Vector3(-Common.COIN_SIDE_POS, -2.5f, 53.0f)));
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_11,
            new Vector3(Common.COIN_CENTER_POS, -2.5f, 87.0f)));
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_02,
            new Vector3(Common.COIN_CENTER_POS, -2.5f, 120.0f)));
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_01,
            new Vector3(1f, -2.5f, 126f)));
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_01,
            new Vector3(-1f, -2.5f, 126f)));
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05,
            new Vector3(Common.COIN_SIDE_POS, -2.5f, 129f)));
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05,
            new Vector3(-Common.COIN_SIDE_POS, -2.5f, 129f)));
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_01,
            new Vector3(1f, -2.5f, 144f)));
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_01,
            new Vector3(-1f, -2.5f, 144f)));
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_02,
            new Vector3(Common.COIN_CENTER_POS, -2.5f, 147f)));
        // Side obstacles always come as mirrored pairs on ±SIDE_POS (58, 93, 168). Centre
        // obstacles at 30, 68, 95 and 155 stand alone.
        _RoadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.SEAOBSTACLE1, new Vector3(CENTER_POS, 0.0f, 30))); //0海蓝星
        _RoadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.SEAOBSTACLE7, new Vector3(SIDE_POS, 0.0f, 58))); //1(右边)海星星
        _RoadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.SEAOBSTACLE7, new Vector3(-SIDE_POS, 0.0f, 58))); //-1海星星
        _RoadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.SEAOBSTACLE1, new Vector3(CENTER_POS, 0.0f, 68))); //0海蓝星
        _RoadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.SEAOBSTACLE7, new Vector3(SIDE_POS, 0.0f, 93))); //1(右边)海星星
        _RoadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.SEAOBSTACLE7, new Vector3(-SIDE_POS, 0.0f, 93))); //-1海星星
        _RoadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.SEAOBSTACLE5, new Vector3(CENTER_POS, 0.0f, 95))); //0海绿星
        _RoadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.SEAOBSTACLE7, new Vector3(CENTER_POS, 0.0f, 155))); //0海星星
        _RoadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.SEAOBSTACLE1, new Vector3(SIDE_POS, 0.0f, 168))); //1(右边)海蓝星
        _RoadInfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.SEAOBSTACLE1, new Vector3(-SIDE_POS, 0.0f, 168))); //-1海蓝星
        // Both monsters on this road stand in the centre lane: the starfish at y 0.15 and z 81,
        // and the jellyfish at JellyFishAndSeaHorse_HEIGHT and z 131.
        _RoadInfo.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.Starfish,
            new Vector3(CENTER_POS, 0.15f, 81), MonsterAIType.STAND)); //不会动的海星
        _RoadInfo.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.JellyFish,
            new Vector3(CENTER_POS, JellyFishAndSeaHorse_HEIGHT, 131), MonsterAIType.STAND));
        // The only pickup on road 34 is a magnet at z 5 with third argument 50.
        _RoadInfo.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(0f, 1.0f, 5f), ItemType.ICPMagnet, 50));
        // Study items at x ±2 come in pairs at z 29 and 65, matching the road's mirrored layout.
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2.0f, 1.0f, 29f), StudyItemType.APPLE_RED));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2.0f, 1.0f, 29f), StudyItemType.APPLE_GREEN));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2.0f, 1.0f, 65f), StudyItemType.PEAR));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2.0f, 1.0f, 65f), StudyItemType.PEAR));
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 3.0f, 111), StudyItemType.XiaoMingChip));
        // NINE at (0, 2.5, 155) is directly above the centre SEAOBSTACLE7 obstacle at z 155.
        _RoadInfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0.0f, 2.5f, 155), StudyItemType.NINE));
        _RoadInfo.m_RoadStuffList.AddRange(new int[] {(int)RoadStuffNO.ROADSTUFF_NO1,
        (int)RoadStuffNO.ROADSTUFF_NO2, (int)RoadStuffNO.ROADSTUFF_NO3, (int)RoadStuffNO.ROADSTUFF_NO4,
        (int)RoadStuffNO.ROADSTUFF_NO5, (int)RoadStuffNO.ROADSTUFF_NO6, (int)RoadStuffNO.ROADSTUFF_NO7,
        (int)RoadStuffNO.ROADSTUFF_NO8, (int)RoadStuffNO.ROADSTUFF_NO1 });
        // Registers road 34 with 35 and 36.
        AddRoad(_RoadInfo, RoadID.RoadID_High_35, RoadID.RoadID_High_36);

        // The last road passes 10 to AddSection and adds no coins, pickups or study items. It
        // fills only the road stuff list and eighteen roadside monsters.
        _RoadInfo = new RoadInfo(RoadID.RoadID_High_37, RoadType.ROAD_LEFT, RoadHardLevel.ROAD_NORMAL, RoadShapeType.ROAD_HIGH, 0);
        _RoadInfo.AddSection(SectionType.SECTION_HIGH_COMPLETE, 10);
        // The same nine-value block as the other ROAD_HIGH roads, added only once here.
        _RoadInfo.m_RoadStuffList.AddRange(new int[] {(int)RoadStuffNO.ROADSTUFF_NO1,
        (int)RoadStuffNO.ROADSTUFF_NO2, (int)RoadStuffNO.ROADSTUFF_NO3, (int)RoadStuffNO.ROADSTUFF_NO4,
        (int)RoadStuffNO.ROADSTUFF_NO5, (int)RoadStuffNO.ROADSTUFF_NO6, (int)RoadStuffNO.ROADSTUFF_NO7,
        (int)RoadStuffNO.ROADSTUFF_NO8, (int)RoadStuffNO.ROADSTUFF_NO1 });
        // Three standing starfish across the -SIDE_POS, SIDE_POS and CENTER_POS lanes at z 10, all
        // at y 0.15.
        _RoadInfo.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.Starfish,
            new Vector3(-SIDE_POS, 0.15f, 10.0f), MonsterAIType.STAND));
        _RoadInfo.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.Starfish,
            new Vector3(SIDE_POS, 0.15f, 10.0f), MonsterAIType.STAND));
        _RoadInfo.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.Starfish,
            new Vector3(CENTER_POS, 0.15f, 10.0f), MonsterAIType.STAND));
        // Four RandomMonster2 crossers on the +CORSSROAD_POS side with x offsets 0, +1, +2, -1 at
        // z 20, 40, 60, 80, set 1.5 higher than their partners. The set at 665 mirrors them on
        // -CORSSROAD_POS with offsets 0, -1, -2, +1 at z 30, 50, 70, 90. Each x is the negation of
        // its partner, and the sides alternate every 10 units: for example CORSSROAD_POS + 2 at 60
        // pairs with -CORSSROAD_POS - 2 at 70.
        _RoadInfo.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.RandomMonster2,
            new Vector3(CORSSROAD_POS, JellyFishAndSeaHorse_HEIGHT + 1.5f, 20f), MonsterAIType.CORSSROAD));
        _RoadInfo.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.RandomMonster2,
            new Vector3(CORSSROAD_POS + 1f, JellyFishAndSeaHorse_HEIGHT + 1.5f, 40f), MonsterAIType.CORSSROAD));
        _RoadInfo.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.RandomMonster2,
            new Vector3(CORSSROAD_POS + 2f, JellyFishAndSeaHorse_HEIGHT + 1.5f, 60f), MonsterAIType.CORSSROAD));
        _RoadInfo.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.RandomMonster2,
            new Vector3(CORSSROAD_POS - 1f, JellyFishAndSeaHorse_HEIGHT + 1.5f, 80f), MonsterAIType.CORSSROAD));
        // Standing starfish on SIDE_POS at 100 and 120 alternate with the ones on -SIDE_POS at 110
        // and 130, so the side changes every 10 units of z.
        _RoadInfo.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.Starfish,
            new Vector3(SIDE_POS, 0.15f, 100.0f), MonsterAIType.STAND));
        _RoadInfo.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.Starfish,
            new Vector3(SIDE_POS, 0.15f, 120.0f), MonsterAIType.STAND));
        // The mirrored crossers use JellyFishAndSeaHorse_HEIGHT without the +1.5 added on the
        // other side. Changing either height breaks the offset between the two sets.
        _RoadInfo.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.RandomMonster2,
            new Vector3(-CORSSROAD_POS, JellyFishAndSeaHorse_HEIGHT, 30f), MonsterAIType.CORSSROAD));
        _RoadInfo.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.RandomMonster2,
            new Vector3(-CORSSROAD_POS - 1f, JellyFishAndSeaHorse_HEIGHT, 50f), MonsterAIType.CORSSROAD));
        _RoadInfo.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.RandomMonster2,
            new Vector3(-CORSSROAD_POS - 2f, JellyFishAndSeaHorse_HEIGHT, 70f), MonsterAIType.CORSSROAD));
        _RoadInfo.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.RandomMonster2,
            new Vector3(-CORSSROAD_POS + 1f, JellyFishAndSeaHorse_HEIGHT, 90f), MonsterAIType.CORSSROAD));
        _RoadInfo.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.Starfish,
            new Vector3(-SIDE_POS, 0.15f, 110.0f), MonsterAIType.STAND));
        _RoadInfo.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.Starfish,
            new Vector3(-SIDE_POS, 0.15f, 130.0f), MonsterAIType.STAND));
        // Three walking jellyfish across all lanes, with the side ones at z 50 and the centre one
        // 10 units further at 60.
        _RoadInfo.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.JellyFish,
            new Vector3(-SIDE_POS, JellyFishAndSeaHorse_HEIGHT, 50f), MonsterAIType.WALK));
        _RoadInfo.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.JellyFish,
            new Vector3(CENTER_POS, JellyFishAndSeaHorse_HEIGHT, 60f), MonsterAIType.WALK));
        _RoadInfo.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.JellyFish,
            new Vector3(SIDE_POS, JellyFishAndSeaHorse_HEIGHT, 50f), MonsterAIType.WALK));
        // Registers road 37 with 38 and 39, the last IDs used in this method.
        AddRoad(_RoadInfo, RoadID.RoadID_High_38, RoadID.RoadID_High_39);

        // The final yield. When the iterator resumes after it, the method ends, and the step
        // before this yield has already built and registered roads 25 to 37.
        yield return null;
    }
    #endregion


}
