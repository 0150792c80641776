/*
 * Fills in the layouts of eight roads in one method, InitNormalRoad. Each road is a RoadInfo built
 * as a left, normal-difficulty, wall-shaped road. Each one gets normal sections, then optional
 * placements: coin lists, scenery ids, obstacles, roadside monsters, pickup items, speed pads and
 * fruit or number pickups. In every Vector3 below, x is chosen from lane constants such as
 * CENTER_POS and ±SIDE_POS, y is a height, and z is the distance along the road. Each road is
 * passed to AddRoad with two more RoadIDs only after all its lists are filled, so every entry
 * exists before AddRoad reads the road.
 */
using System.Collections.Generic;
using LitJson;
using UMGameAnalyticsLibForAndroid;
using UnityEngine;
using URnd;
using CrossObject;
using GameLogicNew.CheckPoint;
using GameLogicNew.ItemLogic;
using GameLogicNew.RewardLogic;
using GameLogicNew.SceneItem;
using GameLogicNew.BuffLogic;
using GameLogicNew.PassiveSkillLogic;
using GameLogicNew.GameLinkData;
using GameLogicNew.GameLogic;
using GameLogicNew.Gift;
using GameLogicNew.FirstChargeSpecialGift;
using GameLogicNew.ItemCoolDownLogic;
using GameLogicNew.Operation;
using GameLogicNew.Sound;
using GameLogicNew.Invade;

public partial class RoadInfoManager
{
    /// <summary>
    /// Holds no state between calls and returns nothing. Its only output is the eight AddRoad
    /// calls. Each road uses its own local variable, so the entries of one road never end up in
    /// another road's lists. If the method runs twice, AddRoad receives the same RoadIDs twice.
    /// What that does depends on AddRoad.
    /// </summary>
    private void InitNormalRoad()
    {
        // The first road is the only one here built with a fifth constructor argument (0). The
        // other seven use the four-argument form.
        RoadInfo road1 = new RoadInfo(RoadID.RoadID_Blue_25, RoadType.ROAD_LEFT, RoadHardLevel.ROAD_NORMAL, RoadShapeType.ROAD_WALL,0);
        // Fifteen normal sections. The highest z used on this road is 197, for the FIVE pickup
        // near the end of the method's entries for road1.
        road1.AddSection(SectionType.SECTION_NORMAL_COMPLETE, 15);
        // This coin list sits at height 3.5 and z 14, the same z as the long bridge added below.
        // Coins at that height are placed over the bridge instead of at ground coin height.
        road1.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_06, new Vector3(Common.COIN_SIDE_POS, 3.5f, 14f)));                            //断桥拐弯处-左
        road1.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_13, new Vector3(Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 110f)));          //井盖拐弯三种
        road1.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_12, new Vector3(Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 146f)));            //小车右边拐弯
        // Every road in this method gets the same scenery id set, 1 to 5.
        road1.m_RoadStuffList.AddRange(new int[] { 1, 2, 3, 4, 5 });
        // The bridge is on the SIDE_POS lane at z 14. The coin list above uses the matching side
        // coin constant at the same z.
        road1.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.BRIDGE_LONG, new Vector3(SIDE_POS, BRIDGE_HEIGHT, 14f)));
        road1.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(-SIDE_POS, FLOVERBED_HEIGHT, 85f)));
        road1.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(SIDE_POS, FLOVERBED_HEIGHT, 155f)));
        // A moving car near the end of the road at z 171. The pear arc below runs over the +2 side
        // from z 170 to 190, so it passes this point.
        road1.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.MOVING_CAR, new Vector3(CENTER_POS, CAR_HEIGHT, 171f)));
        // The rabbit uses CORSSROAD_POS with the CORSSROAD AI type. The hen uses a lane position
        // with STAND. Later roads keep this pairing: crossing monsters at CORSSROAD_POS (or
        // offsets from it), standing and walking ones on lanes.
        road1.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.RABBIT, new Vector3(CORSSROAD_POS, ROADSIDEMONSTER_HEIGHT, 47f), MonsterAIType.CORSSROAD));
        road1.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.HEN, new Vector3(SIDE_POS, ROADSIDEMONSTER_HEIGHT, 141f), MonsterAIType.STAND));
        // A jump pickup placed high (y 6) at x 2, z 43. The third constructor value, 100, is
        // passed as given.
        road1.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(2f, 6f, 43f), ItemType.ICPJump,100));
        //集中道具
        road1.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2, 1, 75), StudyItemType.BANARA));
        // Eleven bananas at x −2 form a symmetric arc. They run from z 75 to z 95 in steps of 2:
        // (95 − 75) / 2 + 1 = 11. Heights are 1, 2, 3.2, 4.1, 4.7, then a peak of 5 at z 85, then
        // the same heights in reverse. The peak z matches the flower bed at z 85. Changing one
        // height without its mirror breaks the symmetry.
        road1.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2, 2, 77), StudyItemType.BANARA));
        road1.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2, 3.2f, 79), StudyItemType.BANARA));
        road1.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2, 4.1f, 81), StudyItemType.BANARA));
        road1.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2, 4.7f, 83), StudyItemType.BANARA));
        road1.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2, 5, 85), StudyItemType.BANARA));
        road1.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2, 4.7f, 87), StudyItemType.BANARA));
        road1.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2, 4.1f, 89), StudyItemType.BANARA));
        road1.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2, 3.2f, 91), StudyItemType.BANARA));
        road1.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2, 2, 93), StudyItemType.BANARA));
        road1.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2, 1, 95), StudyItemType.BANARA));
        // The same eleven-step height profile as the banana arc, but at x 2, from z 170 to 190. It
        // peaks at 5 at z 180.
        road1.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2, 1, 170), StudyItemType.PEAR));
        road1.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2, 2, 172), StudyItemType.PEAR));
        road1.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2, 3.2f, 174), StudyItemType.PEAR));
        road1.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2, 4.1f, 176), StudyItemType.PEAR));
        road1.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2, 4.7f, 178), StudyItemType.PEAR));
        road1.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2, 5, 180), StudyItemType.PEAR));
        road1.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2, 4.7f, 182), StudyItemType.PEAR));
        road1.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2, 4.1f, 184), StudyItemType.PEAR));
        road1.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2, 3.2f, 186), StudyItemType.PEAR));
        road1.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2, 2, 188), StudyItemType.PEAR));
        road1.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2, 1, 190), StudyItemType.PEAR));
        // A single raised half watermelon at the centre, height 6, z 119, above coin height.
        road1.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 6, 119), StudyItemType.WATERMELON_HALF));
        // Number pickup FIVE at z 197, the largest z on this road. Other roads also end their
        // pickup lists with a number pickup placed late on the road.
        road1.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2, 0.5f, 197), StudyItemType.FIVE));
        // Registers road1 after all its lists are filled.
        AddRoad(road1, RoadID.RoadID_Blue_26, RoadID.RoadID_Blue_27);

        // Twelve sections, with no fifth constructor argument. This road has the most coin lists
        // placed in quick pairs.
        RoadInfo road2 = new RoadInfo(RoadID.RoadID_Blue_28, RoadType.ROAD_LEFT, RoadHardLevel.ROAD_NORMAL, RoadShapeType.ROAD_WALL);
        road2.AddSection(SectionType.SECTION_NORMAL_COMPLETE, 12);
        // Several COINLIST_ID_01 entries below sit 3 units of z before the next list: 39 then 42,
        // 69 then 72 then 75. This is the same 3-unit spacing used on roads 3, 5 and 7.
        road2.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_04, new Vector3(Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 7f)));         //一字三个
        road2.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_04, new Vector3(Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 27f)));           //一字三个 不带拐弯
        road2.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_01, new Vector3(1, Common.COIN_HEIGHT, 39f)));                               //1杠3个
        road2.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_03, new Vector3(Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 42f)));          //左拐弯相交路口
        road2.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_01, new Vector3(Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 69f)));          //1杠3个
        road2.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_01, new Vector3(1, Common.COIN_HEIGHT, 72f)));                               //1杠3个
        road2.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_04, new Vector3(Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 75f)));           //一字三个 不带拐弯
        road2.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_03, new Vector3(Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 102f)));         //左拐弯相交路口
        road2.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_03, new Vector3(-Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 122f)));          //右拐弯相交路口
        road2.m_RoadStuffList.AddRange(new int[] { 1, 2, 3, 4, 5 });
        // The magnet is on the SIDE_POS lane at z 96, the same lane and z as the flower bed added
        // below. It is raised to y 2.5 so it sits above that obstacle. Its third constructor
        // value, 80, is passed as given.
        road2.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(SIDE_POS, 2.5f, 96), ItemType.ICPMagnet, 80));

        
        // Indicator boards appear at z 48, 123, 143 and 152 across different lanes. The short
        // spiling at z 130 sits between two of them on the centre lane.
        road2.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.INDICATORBOARD, new Vector3(SIDE_POS, INDICATORBOARD_HEIGHT, 48f)));
        // Two still cars share z 80, on the −SIDE_POS and centre lanes. That leaves only the
        // SIDE_POS lane free at that distance.
        road2.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.STILL_CAR, new Vector3(-SIDE_POS, FLOVERBED_HEIGHT, 80f))); 
        road2.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.STILL_CAR, new Vector3(CENTER_POS, FLOVERBED_HEIGHT, 80f)));
        road2.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(SIDE_POS, FLOVERBED_HEIGHT, 96f))); 
        road2.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.INDICATORBOARD, new Vector3(CENTER_POS, INDICATORBOARD_HEIGHT, 123f))); 
        road2.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.INDICATORBOARD, new Vector3(-SIDE_POS, INDICATORBOARD_HEIGHT, 143f)));  
        road2.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.INDICATORBOARD, new Vector3(CENTER_POS, INDICATORBOARD_HEIGHT, 152f)));
        road2.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.SPILING_SHORT, new Vector3(CENTER_POS, SPILING_HEIGHT, 130f))); 
        // A hen stands on the −SIDE_POS lane at z 53 and a rabbit on the SIDE_POS lane at z 90.
        // Neither uses the crossing AI on this road.
        road2.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.HEN, new Vector3(-SIDE_POS, ROADSIDEMONSTER_HEIGHT, 53f), MonsterAIType.STAND));
        road2.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.RABBIT, new Vector3(SIDE_POS, ROADSIDEMONSTER_HEIGHT, 90F), MonsterAIType.STAND));

        //集中道具
        road2.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, ITEM_HEIGHT, 19), StudyItemType.CHERRY));
        // Single fruit pickups are spread at z 19, 51, 87 and 112, all at ITEM_HEIGHT. They end
        // with the number pickup SIX at x −2, z 133.
        road2.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, ITEM_HEIGHT, 51), StudyItemType.WATERMELON));
        road2.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2, ITEM_HEIGHT, 87), StudyItemType.APPLE_RED));
        road2.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, ITEM_HEIGHT, 112), StudyItemType.BANARA));
        road2.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2, ITEM_HEIGHT, 133), StudyItemType.SIX));
        // Registers road2.
        AddRoad(road2, RoadID.RoadID_Blue_29, RoadID.RoadID_Blue_30);

        // Fifteen sections. The coin, board, monster and fruit layout here matches road7 below in
        // almost every entry. The differences are in section count, spilings, the extra still car,
        // the dash item and the SEVEN height.
        RoadInfo road3 = new RoadInfo(RoadID.RoadID_Blue_31, RoadType.ROAD_LEFT, RoadHardLevel.ROAD_NORMAL, RoadShapeType.ROAD_WALL);
        road3.AddSection(SectionType.SECTION_NORMAL_COMPLETE, 15);
        // Two COINLIST_ID_05 lists on the centre at z 8 and 43 open the road. The pairs after them
        // follow the 3-unit z spacing from a COINLIST_ID_01 into the next list: 81, 84, 87, then
        // 121, 124, then 133, 136.
        road3.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 8f)));          //弧形直行
        road3.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 43f)));         //弧形直行
        road3.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_01, new Vector3(Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 81f)));         //1杠3个
        road3.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_01, new Vector3(1, Common.COIN_HEIGHT, 84f)));                              //1杠3个
        road3.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_03, new Vector3(Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 87f)));          //左拐弯相交路口
        road3.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_03, new Vector3(-Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 112f)));        //右拐弯相交路口
        road3.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_01, new Vector3(-1, Common.COIN_HEIGHT, 121f)));                            //1杠3个
        road3.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_03, new Vector3(Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 124f)));         //右拐弯相交路口
        road3.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_01, new Vector3(1, Common.COIN_HEIGHT, 133f)));                             //1杠3个
        road3.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_02, new Vector3(Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 136f)));          //左十字交叉口正中心的币
        road3.m_RoadStuffList.AddRange(new int[] { 1, 2, 3, 4, 5 });

        // Indicator boards come in pairs at the same z. At z 33 they cover −SIDE_POS and centre;
        // at z 68 they cover SIDE_POS and centre. Each pair leaves one lane open on the opposite
        // side.
        road3.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.INDICATORBOARD, new Vector3(-SIDE_POS, INDICATORBOARD_HEIGHT, 33f)));
        road3.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.INDICATORBOARD, new Vector3(CENTER_POS, INDICATORBOARD_HEIGHT, 33f)));
        road3.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.INDICATORBOARD, new Vector3(SIDE_POS, INDICATORBOARD_HEIGHT, 68f))); 
        road3.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.INDICATORBOARD, new Vector3(CENTER_POS, INDICATORBOARD_HEIGHT, 68f)));
        // A moving car on the SIDE_POS lane at z 125. The coin list at z 124 just before it is on
        // the centre lane.
        road3.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.MOVING_CAR, new Vector3(SIDE_POS,CAR_HEIGHT,125f)));
        // The two long spilings use the dedicated left and right x constants instead of lane
        // positions. They sit at z 105 and z 120.
        road3.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.SPILING_LONG, new Vector3(SPILINGLONG_LEFTPOS,SPILING_HEIGHT,105)));
        road3.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.SPILING_LONG, new Vector3(SPILINGLONG_RIGHTPOS,SPILING_HEIGHT,120)));
        // A dash pickup at z 61, between the second board pair (z 68) and the earlier fruit. Its
        // third value, 33, is passed as given.
        road3.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(SIDE_POS, ITEM_HEIGHT, 61), ItemType.ICPDash, 33));
        road3.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.HEN, new Vector3(SIDE_POS, ROADSIDEMONSTER_HEIGHT, 28f), MonsterAIType.STAND));
        // The crossing rabbit is at z 105, the same z as the left long spiling.
        road3.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.RABBIT, new Vector3(CORSSROAD_POS, ROADSIDEMONSTER_HEIGHT, 105f), MonsterAIType.CORSSROAD));
        //集中道具
        road3.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 23), StudyItemType.BANARA));
        road3.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 58), StudyItemType.CHERRY));
        road3.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2, 1, 96), StudyItemType.WATERMELON_HALF));
        road3.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2, 0.5f, 144), StudyItemType.SEVEN));
        // Registers road3.
        AddRoad(road3, RoadID.RoadID_Blue_32, RoadID.RoadID_Blue_33);

        // Eleven sections. The same coin, obstacle and fruit layout is used by road8, except for
        // the entries noted there.
        RoadInfo road4 = new RoadInfo(RoadID.RoadID_Blue_34, RoadType.ROAD_LEFT, RoadHardLevel.ROAD_NORMAL, RoadShapeType.ROAD_WALL);
        road4.AddSection(SectionType.SECTION_NORMAL_COMPLETE, 11);
        // Coin lists come in mirrored pairs at the same z (17 and 53), one at −COIN_SIDE_POS and
        // one at +COIN_SIDE_POS.
        road4.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_04, new Vector3(-Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 17f)));                          //一字三个
        road4.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_04, new Vector3(Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 17f)));                           //一字三个
        road4.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_04, new Vector3(Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 53f)));                           //一字三个
        road4.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_04, new Vector3(-Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 53f)));                           //一字三个
        road4.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_11, new Vector3(Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 87f)));                          //左小车之后的币
        road4.m_RoadStuffList.AddRange(new int[] { 1, 2, 3, 4, 5 });
        // A still car on the centre lane at z 7, right at the start.
        road4.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.STILL_CAR, new Vector3(CENTER_POS, CAR_HEIGHT, 7f)));
        // Moving cars come in side pairs at z 58, 98 and 157, with single centre cars at z 73 and
        // 142. At each paired z only the centre lane is left without a car.
        road4.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.MOVING_CAR, new Vector3(-SIDE_POS, CAR_HEIGHT, 58f)));
        road4.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.MOVING_CAR, new Vector3(SIDE_POS, CAR_HEIGHT, 58f))); 
        road4.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.MOVING_CAR, new Vector3(CENTER_POS, CAR_HEIGHT, 73f))); 
        road4.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.MOVING_CAR, new Vector3(SIDE_POS, CAR_HEIGHT, 98f)));
        road4.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.MOVING_CAR, new Vector3(-SIDE_POS, CAR_HEIGHT, 98f))); 
        // The flower bed takes the centre lane at z 95, just before the side car pair at z 98.
        // Near z 95 to 98, all three lanes hold an obstacle.
        road4.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(CENTER_POS, CAR_HEIGHT, 95f))); 
        road4.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.MOVING_CAR, new Vector3(CENTER_POS, CAR_HEIGHT, 142f))); 
        road4.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.MOVING_CAR, new Vector3(SIDE_POS, CAR_HEIGHT, 157f))); 
        road4.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.MOVING_CAR, new Vector3(-SIDE_POS, CAR_HEIGHT, 157f)));
        // A crossing hen at z 38 and a standing rabbit on the centre lane at z 84, just before the
        // centre coin list at z 87.
        road4.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.HEN, new Vector3(CORSSROAD_POS, ROADSIDEMONSTER_HEIGHT, 38), MonsterAIType.CORSSROAD));
        road4.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.RABBIT, new Vector3(CENTER_POS, ROADSIDEMONSTER_HEIGHT, 84f), MonsterAIType.STAND));

        // Fruits are paired at x −2 and +2 at z 29 and 65. This matches the z pattern of the
        // mirrored coin pairs at 17 and 53, offset by 12.
        road4.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2, ITEM_HEIGHT, 29), StudyItemType.APPLE_GREEN));
        road4.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2, ITEM_HEIGHT, 29), StudyItemType.PEAR));
        road4.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2, ITEM_HEIGHT, 65), StudyItemType.BANARA));
        road4.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2, ITEM_HEIGHT, 65), StudyItemType.CHERRY));
        // Number pickup EIGHT on the centre at height 0.5, z 113.
        road4.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0f, 0.5f, 113), StudyItemType.EIGHT));
        // Registers road4.
        AddRoad(road4, RoadID.RoadID_Blue_35, RoadID.RoadID_Blue_36);

        // Seventeen sections, the most of any road here. Its entries reach z 236, the largest z in
        // the method.
        RoadInfo road5 = new RoadInfo(RoadID.RoadID_Blue_37, RoadType.ROAD_LEFT, RoadHardLevel.ROAD_NORMAL, RoadShapeType.ROAD_WALL);
        road5.AddSection(SectionType.SECTION_NORMAL_COMPLETE, 17);

        // A COINLIST_ID_01 at z 8 leads 3 units into the COINLIST_ID_05 at z 11, the same 3-unit
        // lead-in used elsewhere.
        road5.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_01, new Vector3(Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 8f)));            //桥前+斜线
        road5.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 11f)));
        // The coins climb toward the bridge at z 33: height 1.2 at z 26, 2.3 at z 29, then the
        // 3.5-high COINLIST_ID_06 at z 32. Each step is 3 units of z.
        road5.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_01, new Vector3(Common.COIN_CENTER_POS, 1.2f, 26f)));
        road5.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_01, new Vector3(Common.COIN_CENTER_POS, 2.3f, 29f)));
        road5.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_06, new Vector3(Common.COIN_CENTER_POS, 3.5f, 32f)));
        // The coins then descend in the same 3-unit steps after the bridge: 3.5 at z 56, 2.3 at
        // 59, 0.7 at 62. They return to coin height at z 65. Changing one height without the
        // others makes the slope uneven.
        road5.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_01, new Vector3(Common.COIN_CENTER_POS, 3.5f, 56f)));
        road5.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_01, new Vector3(Common.COIN_CENTER_POS, 2.3f, 59f)));
        road5.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_01, new Vector3(Common.COIN_CENTER_POS, 0.7f, 62f)));
        road5.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_06, new Vector3(Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 65f)));
        // Three lists at z 110, 140 and 170, spaced 30 apart. The flower beds at 119 and 149 and
        // the moving cars at 135 and 175 sit between or just after them.
        road5.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_11, new Vector3(Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 110f)));         //直接写死的坐标
        road5.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_11, new Vector3(Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 140f)));        //直接写死的坐标
        road5.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_03, new Vector3(Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 170f)));        //直接写死的坐标
        // The tail of the road repeats the lead-in pattern four times. A COINLIST_ID_01 at x ±1
        // sits 3 units before the next list: 179 then 182, 191 then 194, 203 then 206, 215 then
        // 218.
        road5.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_01, new Vector3(1, Common.COIN_HEIGHT, 179f)));                            //1杠3个
        road5.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_03, new Vector3(Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 182f)));         //左拐弯相交路口
        road5.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_01, new Vector3(1, Common.COIN_HEIGHT, 191f)));                            //1杠3个
        road5.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_03, new Vector3(Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 194f)));       //左拐弯相交路口
        road5.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_01, new Vector3(-1, Common.COIN_HEIGHT, 203f)));                           //1杠3个
        road5.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_03, new Vector3(-Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 206f)));       //左拐弯相交路口
        road5.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_01, new Vector3(-1, Common.COIN_HEIGHT, 215f)));                            //1杠3个
        road5.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 218f)));         //弧形直行
        road5.m_RoadStuffList.AddRange(new int[] { 1, 2, 3, 4, 5 });

        // The long bridge is on the centre lane at z 33, matching the climbing coin line above.
        road5.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.BRIDGE_LONG, new Vector3(CENTER_POS, BRIDGE_HEIGHT, 33f))); 
        road5.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(SIDE_POS, FLOVERBED_HEIGHT, 119f))); 
        road5.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(CENTER_POS, FLOVERBED_HEIGHT, 149f))); 
        // The moving car at z 135 sits on the centre lane between the flower beds at z 119 (side)
        // and z 149 (centre).
        road5.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.MOVING_CAR, new Vector3(CENTER_POS, CAR_HEIGHT, 135f))); 
        road5.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.MOVING_CAR, new Vector3(SIDE_POS, CAR_HEIGHT, 175f)));
        road5.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.INDICATORBOARD, new Vector3(-SIDE_POS, INDICATORBOARD_HEIGHT, 186f)));
        road5.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.INDICATORBOARD, new Vector3(SIDE_POS, INDICATORBOARD_HEIGHT, 210f)));
        // Three crossing monsters at z 100, 134 and 167. Each is placed a few units before a coin
        // list or car.
        road5.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.RABBIT, new Vector3(CORSSROAD_POS, ROADSIDEMONSTER_HEIGHT, 100f), MonsterAIType.CORSSROAD));
        road5.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.HEN, new Vector3(CORSSROAD_POS, ROADSIDEMONSTER_HEIGHT, 134), MonsterAIType.CORSSROAD));
        road5.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.RABBIT, new Vector3(CORSSROAD_POS, ROADSIDEMONSTER_HEIGHT, 167), MonsterAIType.CORSSROAD));
        // Two speed pads on the centre at ground level (y 0.05), at z 5 and z 66. They sit before
        // the climbing coins and just after the descending coins.
        road5.m_AccelerateTrickInfoList.Add(new AccelerateTrickInfo(AccelerateType.Accelerate1, new Vector3(0, 0.05f, 5)));
        road5.m_AccelerateTrickInfoList.Add(new AccelerateTrickInfo(AccelerateType.Accelerate1, new Vector3(0, 0.05f, 66)));

        // Only three pickups on this long road. The last is FIVE at z 236, beyond every obstacle
        // and coin list.
        road5.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, ITEM_HEIGHT, 89), StudyItemType.BANARA));
        road5.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, ITEM_HEIGHT, 164), StudyItemType.PEAR));
        road5.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 0.5f, 236), StudyItemType.FIVE));
        // Registers road5.
        AddRoad(road5, RoadID.RoadID_Blue_38, RoadID.RoadID_Blue_39);

        // Thirteen sections. This road has no coins, obstacles, items or fruit, only scenery ids
        // and roadside monsters. Its difficulty comes entirely from the 21 monsters below.
        RoadInfo road6 = new RoadInfo(RoadID.RoadID_Blue_40, RoadType.ROAD_LEFT, RoadHardLevel.ROAD_NORMAL, RoadShapeType.ROAD_WALL);
        road6.AddSection(SectionType.SECTION_NORMAL_COMPLETE, 13);

        road6.m_RoadStuffList.AddRange(new int[] { 1, 2, 3, 4, 5 });
        
        // Nine RandomMonster1 entries in three groups of three. Standing ones are on −SIDE_POS at
        // z 10, 20 and 30. Walking ones are on the centre at z 30, 40 and 50. WALKBACK ones are on
        // SIDE_POS at z 120, 110 and 100.
        road6.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.RandomMonster1, new Vector3(-SIDE_POS, ROADSIDEMONSTER_HEIGHT, 10), MonsterAIType.STAND));
        road6.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.RandomMonster1, new Vector3(-SIDE_POS, ROADSIDEMONSTER_HEIGHT, 20), MonsterAIType.STAND));
        road6.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.RandomMonster1, new Vector3(-SIDE_POS, ROADSIDEMONSTER_HEIGHT, 30), MonsterAIType.STAND));
        road6.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.RandomMonster1, new Vector3(CENTER_POS, ROADSIDEMONSTER_HEIGHT, 30), MonsterAIType.WALK)); 
        road6.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.RandomMonster1, new Vector3(CENTER_POS, ROADSIDEMONSTER_HEIGHT, 40), MonsterAIType.WALK)); 
        road6.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.RandomMonster1, new Vector3(CENTER_POS, ROADSIDEMONSTER_HEIGHT, 50), MonsterAIType.WALK)); 
        // These three are added in descending z order (120, 110, 100). The resulting order of the
        // list differs from the ascending order used elsewhere.
        road6.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.RandomMonster1, new Vector3(SIDE_POS, ROADSIDEMONSTER_HEIGHT, 120), MonsterAIType.WALKBACK)); 
        road6.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.RandomMonster1, new Vector3(SIDE_POS, ROADSIDEMONSTER_HEIGHT, 110), MonsterAIType.WALKBACK)); 
        road6.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.RandomMonster1, new Vector3(SIDE_POS, ROADSIDEMONSTER_HEIGHT, 100), MonsterAIType.WALKBACK)); 
        // Six crossing hens at z 120 to 170 in steps of 10. Their x is shifted from CORSSROAD_POS
        // by 0, +1, +2, −2, −1, 0, so they do not start at one point.
        road6.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.HEN, new Vector3(CORSSROAD_POS, ROADSIDEMONSTER_HEIGHT, 120), MonsterAIType.CORSSROAD));
        road6.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.HEN, new Vector3(CORSSROAD_POS + 1, ROADSIDEMONSTER_HEIGHT, 130), MonsterAIType.CORSSROAD));
        road6.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.HEN, new Vector3(CORSSROAD_POS + 2, ROADSIDEMONSTER_HEIGHT, 140), MonsterAIType.CORSSROAD));
        road6.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.HEN, new Vector3(CORSSROAD_POS - 2, ROADSIDEMONSTER_HEIGHT, 150), MonsterAIType.CORSSROAD));
        road6.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.HEN, new Vector3(CORSSROAD_POS - 1, ROADSIDEMONSTER_HEIGHT, 160), MonsterAIType.CORSSROAD));
        road6.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.HEN, new Vector3(CORSSROAD_POS, ROADSIDEMONSTER_HEIGHT, 170), MonsterAIType.CORSSROAD)); 
        // Six more crossing hens on the negated side (−CORSSROAD_POS), at z 125 to 175. They fall
        // halfway between the first group's z values, so along z 120 to 175 a hen starts every 5
        // units.
        road6.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.HEN, new Vector3(-CORSSROAD_POS, ROADSIDEMONSTER_HEIGHT, 125), MonsterAIType.CORSSROAD));  
        road6.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.HEN, new Vector3(-CORSSROAD_POS - 1, ROADSIDEMONSTER_HEIGHT, 135), MonsterAIType.CORSSROAD)); 
        road6.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.HEN, new Vector3(-CORSSROAD_POS - 2, ROADSIDEMONSTER_HEIGHT, 145), MonsterAIType.CORSSROAD)); 
        road6.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.HEN, new Vector3(-CORSSROAD_POS + 2, ROADSIDEMONSTER_HEIGHT, 155), MonsterAIType.CORSSROAD));
        road6.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.HEN, new Vector3(-CORSSROAD_POS - 1, ROADSIDEMONSTER_HEIGHT, 165), MonsterAIType.CORSSROAD));
        road6.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.HEN, new Vector3(-CORSSROAD_POS, ROADSIDEMONSTER_HEIGHT, 175), MonsterAIType.CORSSROAD));
        // Registers road6.
        AddRoad(road6, RoadID.RoadID_Blue_41, RoadID.RoadID_Blue_42);

        // Eleven sections. The ten coin lists below match road3's in id, x and z.
        RoadInfo road7 = new RoadInfo(RoadID.RoadID_Blue_43, RoadType.ROAD_LEFT, RoadHardLevel.ROAD_NORMAL, RoadShapeType.ROAD_WALL);
        road7.AddSection(SectionType.SECTION_NORMAL_COMPLETE, 11);

        road7.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 8f)));          //弧形直行
        road7.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 43f)));         //弧形直行
        road7.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_01, new Vector3(Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 81f)));         //1杠3个
        road7.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_01, new Vector3(1, Common.COIN_HEIGHT, 84f)));                              //1杠3个
        road7.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_03, new Vector3(Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 87f)));          //左拐弯相交路口
        road7.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_03, new Vector3(-Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 112f)));        //右拐弯相交路口
        road7.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_01, new Vector3(-1, Common.COIN_HEIGHT, 121f)));                            //1杠3个
        road7.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_03, new Vector3(Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 124f)));         //右拐弯相交路口
        road7.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_01, new Vector3(1, Common.COIN_HEIGHT, 133f)));                             //1杠3个
        road7.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_02, new Vector3(Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 136f)));          //左十字交叉口正中心的币
        road7.m_RoadStuffList.AddRange(new int[] { 1, 2, 3, 4, 5 });
        // The same board pairs as road3 at z 33 and z 68.
        road7.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.INDICATORBOARD, new Vector3(-SIDE_POS, INDICATORBOARD_HEIGHT, 33f)));
        road7.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.INDICATORBOARD, new Vector3(CENTER_POS, INDICATORBOARD_HEIGHT, 33f))); 
        road7.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.INDICATORBOARD, new Vector3(SIDE_POS, INDICATORBOARD_HEIGHT, 68f))); 
        road7.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.INDICATORBOARD, new Vector3(CENTER_POS, INDICATORBOARD_HEIGHT, 68f)));
        road7.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.MOVING_CAR, new Vector3(SIDE_POS,CAR_HEIGHT,125f)));
        // A still car on the centre lane at z 88, just after the side coin list at z 87. Road3 has
        // no such car.
        road7.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.STILL_CAR, new Vector3(CENTER_POS, CAR_HEIGHT, 88f))); 
        // The long spilings are at z 165 and 180 here, instead of road3's 105 and 120.
        road7.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.SPILING_LONG, new Vector3(SPILINGLONG_LEFTPOS,SPILING_HEIGHT,165)));
        road7.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.SPILING_LONG, new Vector3(SPILINGLONG_RIGHTPOS,SPILING_HEIGHT,180)));
        // The monsters match road3's: a standing hen at z 28 and a crossing rabbit at z 105.
        road7.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.HEN, new Vector3(SIDE_POS, ROADSIDEMONSTER_HEIGHT, 28f), MonsterAIType.STAND));
        road7.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.RABBIT, new Vector3(CORSSROAD_POS, ROADSIDEMONSTER_HEIGHT, 105f), MonsterAIType.CORSSROAD));

        // These fruits match road3's. SEVEN is raised to height 3 here instead of 0.5, at the same
        // x and z.
        road7.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1f, 23), StudyItemType.BANARA));
        road7.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1f, 58f), StudyItemType.CHERRY));
        road7.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2, 1, 96), StudyItemType.WATERMELON_HALF));
        road7.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2, 3f, 144), StudyItemType.SEVEN));
        // Registers road7.
        AddRoad(road7, RoadID.RoadID_Blue_44, RoadID.RoadID_Blue_45);

        // Eleven sections. The coins, study items and most obstacles match road4.
        RoadInfo road8 = new RoadInfo(RoadID.RoadID_Blue_46, RoadType.ROAD_LEFT, RoadHardLevel.ROAD_NORMAL, RoadShapeType.ROAD_WALL);
        road8.AddSection(SectionType.SECTION_NORMAL_COMPLETE, 11);
        road8.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_04, new Vector3(-Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 17f)));                          //一字三个
        road8.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_04, new Vector3(Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 17f)));                           //一字三个
        road8.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_04, new Vector3(Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 53f)));                           //一字三个
        road8.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_04, new Vector3(-Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 53f)));                           //一字三个
        road8.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_11, new Vector3(Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 87f)));                          //左小车之后的币
        road8.m_RoadStuffList.AddRange(new int[] { 1, 2, 3, 4, 5 });
        // Compared with road4, there is no centre moving car at z 73. Around z 58 to 98, the
        // centre lane is clear except for the flower bed at z 95.
        road8.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.STILL_CAR, new Vector3(CENTER_POS, CAR_HEIGHT, 7f)));
        road8.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.MOVING_CAR, new Vector3(-SIDE_POS, CAR_HEIGHT, 58f)));
        road8.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.MOVING_CAR, new Vector3(SIDE_POS, CAR_HEIGHT, 58f))); 
        road8.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.MOVING_CAR, new Vector3(SIDE_POS, CAR_HEIGHT, 98f))); 
        road8.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.MOVING_CAR, new Vector3(-SIDE_POS, CAR_HEIGHT, 98f))); 
        road8.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(CENTER_POS, CAR_HEIGHT, 95f))); 
        road8.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.MOVING_CAR, new Vector3(CENTER_POS, CAR_HEIGHT, 142f))); 
        road8.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.MOVING_CAR, new Vector3(SIDE_POS, CAR_HEIGHT, 157f))); 
        road8.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.MOVING_CAR, new Vector3(-SIDE_POS, CAR_HEIGHT, 157f)));
        // Two pickups on the centre that road4 lacks. A plane at height 2.5, z 75, has third value
        // 50. A magnet at height 1, z 65, has third value 100. The magnet sits between the two
        // fruits at z 65, which are at x −2 and +2.
        road8.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(0f, 2.5f, 75f), ItemType.ICPPlane, 50));
        road8.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(0f, 1f, 65f), ItemType.ICPMagnet, 100));
        road8.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.HEN, new Vector3(CORSSROAD_POS, ROADSIDEMONSTER_HEIGHT, 38), MonsterAIType.CORSSROAD));
        // The standing rabbit is on the SIDE_POS lane here, where road4 puts it on the centre.
        road8.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.RABBIT, new Vector3(SIDE_POS, ROADSIDEMONSTER_HEIGHT, 84f), MonsterAIType.STAND));
        // The same paired fruits at z 29 and 65 and the same EIGHT at z 113 as road4.
        road8.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2, ITEM_HEIGHT, 29), StudyItemType.APPLE_GREEN));
        road8.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2, ITEM_HEIGHT, 29), StudyItemType.PEAR));
        road8.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2, ITEM_HEIGHT, 65), StudyItemType.BANARA));
        road8.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2, ITEM_HEIGHT, 65), StudyItemType.CHERRY));
        road8.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 0.5f, 113), StudyItemType.EIGHT));
        // Registers road8, the last road built by this method.
        AddRoad(road8, RoadID.RoadID_Blue_47, RoadID.RoadID_Blue_48);
    }
}
