/*
 * Builds three simple high roads as a coroutine that yields one frame after each AddRoad, so the
 * work spreads over frames. They go in order: one that climbs from the wall shape to the high
 * shape, one fully high, and one that returns to the wall shape, each registered by AddRoad
 * together with two further road IDs.
 */
using UnityEngine;
using System.Collections;
using GameLogicNew.ItemLogic;

public partial class RoadInfoManager
{
    // 简单难度的高空路：进入高空、高空、回到陆地各一条，只有金币、磁铁和路边物件
    private IEnumerator InitSimpleHighRoad()
    {
        RoadInfo _RoadInfo = new RoadInfo(RoadID.RoadID_High_018, RoadType.ROAD_LEFT, RoadHardLevel.ROAD_SIMPLE, RoadShapeType.ROAD_WALL_TO_HIGH, 0);
        // Same section type and 19 as the return road below, with the same trigger offsets 0 and
        // 270.8.
        _RoadInfo.AddSection(SectionType.SECTION_TRANS_1, 19);
        _RoadInfo.m_RoadBlockList.Add(new RoadBlock(BlockID.TRIGGER_ENTER_PORTAL, 0.0f, 0.0f, SectionShapeType.WALL));
        _RoadInfo.m_RoadBlockList.Add(new RoadBlock(BlockID.TRIGGER_ENTER_SEA, 270.8f, 0.0f, SectionShapeType.WALL));
        _RoadInfo.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(0.0f, 1.0f, 10.0f), ItemType.ICPMagnet, 100));
        _RoadInfo.m_CoinList.Add(CoinListPosInfo1);
        // Coin rows sit 60 apart from z 100: center, right side, then left side, all at height 0;
        // the return road mirrors the side order.
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(Common.COIN_CENTER_POS, 0.0f, 100.0f)));
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(Common.COIN_SIDE_POS, 0.0f, 160.0f)));
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(-Common.COIN_SIDE_POS, 0.0f, 220.0f)));
        AddRoad(_RoadInfo, RoadID.RoadID_High_019, RoadID.RoadID_High_020);
        yield return null;

        _RoadInfo = new RoadInfo(RoadID.RoadID_High_021, RoadType.ROAD_LEFT, RoadHardLevel.ROAD_SIMPLE, RoadShapeType.ROAD_HIGH, 0);
        _RoadInfo.AddSection(SectionType.SECTION_HIGH_COMPLETE, 12);
        // Coins on the high road sit 2.5 lower, at z 10, 60 and 110, going right side, left side,
        // then center.
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_04, new Vector3(Common.COIN_SIDE_POS, -2.5f, 10.0f)));
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_04, new Vector3(-Common.COIN_SIDE_POS, -2.5f, 60.0f)));
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_03, new Vector3(Common.COIN_CENTER_POS, -2.5f, 110.0f)));
        // All eight road stuff numbers are offered to this road, stored as ints.
        _RoadInfo.m_RoadStuffList.AddRange(new int[] { (int)RoadStuffNO.ROADSTUFF_NO1,
        (int)RoadStuffNO.ROADSTUFF_NO2, (int)RoadStuffNO.ROADSTUFF_NO3, (int)RoadStuffNO.ROADSTUFF_NO4,
        (int)RoadStuffNO.ROADSTUFF_NO5, (int)RoadStuffNO.ROADSTUFF_NO6, (int)RoadStuffNO.ROADSTUFF_NO7,
        (int)RoadStuffNO.ROADSTUFF_NO8 });
        AddRoad(_RoadInfo, RoadID.RoadID_High_022, RoadID.RoadID_High_023);
        yield return null;

        _RoadInfo = new RoadInfo(RoadID.RoadID_High_024, RoadType.ROAD_LEFT, RoadHardLevel.ROAD_SIMPLE, RoadShapeType.ROAD_HIGH_TO_WALL, 0);
        _RoadInfo.AddSection(SectionType.SECTION_TRANS_1, 19);
        _RoadInfo.m_RoadBlockList.Add(new RoadBlock(BlockID.TRIGGER_ENTER_PORTAL, 0.0f, 0.0f, SectionShapeType.WALL));
        // Same layout as the climbing road, but the far trigger is the land one instead of the sea
        // one, and coins use Common.COIN_HEIGHT.
        _RoadInfo.m_RoadBlockList.Add(new RoadBlock(BlockID.TRIGGER_ENTER_LAND, 270.8f, 0.0f, SectionShapeType.WALL));
        _RoadInfo.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(0.0f, 1.0f, 10.0f), ItemType.ICPMagnet, 100));
        _RoadInfo.m_CoinList.Add(CoinListPosInfo2);
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 100.0f)));
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(-Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 160.0f)));
        _RoadInfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 220.0f)));
        AddRoad(_RoadInfo, RoadID.RoadID_High_025, RoadID.RoadID_High_026);
        yield return null;
    }
}
