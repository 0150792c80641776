/*
 * Fills a road registry with seven fixed layouts, all built by one private method of the
 * RoadInfoManager partial class. Each layout starts as a RoadInfo created with ROAD_LEFT,
 * ROAD_VERYHARD, ROAD_WALL and 0. It then gets one SECTION_NORMAL_COMPLETE section, and its
 * per-road lists are filled with coins, obstacles, items, study items, roadside monsters and, on
 * some roads, bounce or accelerate points. Each finished RoadInfo goes to AddRoad along with two
 * more RoadIDs. The only state involved is one local reference that is reused for every road. Each
 * road must be fully filled before its AddRoad call, because the next statement points the local
 * at a new object.
 */
using System.Collections.Generic;
using System.Security.Cryptography;
using UnityEngine;
using LitJson;

public partial class RoadInfoManager
{
	/// <summary>
	/// Builds and registers the seven very-hard roads, Blue_73 through Blue_93, in a fixed order.
	/// Positions are Vector3 values: x picks a lateral slot (the ±SIDE_POS/CENTER_POS constants or
	/// the literals -2, 0 and 2), y is a height, and z is a distance along the road. Unqualified
	/// names such as SIDE_POS, FLOVERBED_HEIGHT and CAR_HEIGHT resolve within RoadInfoManager's
	/// scope. Coin positions use the separate Common.COIN_* constants.
	/// </summary>
	private void InitVeryHardRoad(){
		// One local is reused for all seven roads. Reassigning it after an AddRoad call does not
		// touch the object already passed, but every list call between a constructor and its
		// AddRoad must target that same road.
		RoadInfo roadinfo;
		// Road Blue_73 is registered with Blue_74 and Blue_75 at its AddRoad call. The trailing 0
		// is passed identically to all seven constructors here.
		roadinfo = new RoadInfo(RoadID.RoadID_Blue_73, RoadType.ROAD_LEFT, RoadHardLevel.ROAD_VERYHARD, RoadShapeType.ROAD_WALL, 0);
		// The count argument differs per road in this method: 14 here, then 20, 11, 21, 16, 13 and
		// 19 for the later roads.
		roadinfo.AddSection (SectionType.SECTION_NORMAL_COMPLETE, 14);
		// Coin groups are appended out of z order (15, 36, 15, 15, 36, ...), so a coin's index in
		// m_CoinList does not track its distance along the road.
		roadinfo.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_14, new Vector3 (Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 15)));
		roadinfo.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_01, new Vector3 (Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 36)));
		// These entries mirror the centre ones: the same CoinListID at the same z, placed at
		// +COIN_SIDE_POS and -COIN_SIDE_POS. For example, COINLIST_ID_14 at z 15 appears at all
		// three x values.
		roadinfo.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_14, new Vector3 (Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 15)));
		roadinfo.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_14, new Vector3 (-Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 15)));
		roadinfo.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_01, new Vector3 (Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 36)));
		roadinfo.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_01, new Vector3 (-Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 36)));
		// COINLIST_ID_11 is placed at all three x values at z 39 and again at z 64. These z values
		// fall between the flower-bed rows at 48 and 73.
		roadinfo.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_11, new Vector3 (Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 39)));
		roadinfo.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_11, new Vector3 (Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 39)));
		roadinfo.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_11, new Vector3 (-Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 39)));
		roadinfo.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_11, new Vector3 (Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 64)));
		roadinfo.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_11, new Vector3 (Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 64)));
		roadinfo.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_11, new Vector3 (-Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 64)));
		// The two COINLIST_ID_05 groups alternate sides: +COIN_SIDE_POS at z 130, then
		// -COIN_SIDE_POS at z 170.
		roadinfo.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_05, new Vector3 (Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 130)));
		roadinfo.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_05, new Vector3 (-Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 170)));
		//障碍物信息
		roadinfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(SIDE_POS, FLOVERBED_HEIGHT, 24.0f)));
		// With the entry just above, each bed trio at z 24, 48 and 73 fills -SIDE_POS, CENTER_POS
		// and SIDE_POS at one z. That gives three full rows, 24 and then 25 units apart.
		roadinfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(-SIDE_POS, FLOVERBED_HEIGHT, 24.0f)));
		roadinfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(CENTER_POS, FLOVERBED_HEIGHT, 24.0f)));
		roadinfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(SIDE_POS, FLOVERBED_HEIGHT, 48.0f)));
		roadinfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(-SIDE_POS, FLOVERBED_HEIGHT, 48.0f)));
		roadinfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(CENTER_POS, FLOVERBED_HEIGHT, 48.0f)));
		roadinfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(SIDE_POS, FLOVERBED_HEIGHT, 73.0f)));
		roadinfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(-SIDE_POS, FLOVERBED_HEIGHT, 73.0f)));
		roadinfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(CENTER_POS, FLOVERBED_HEIGHT, 73.0f)));
		// The moving cars come in pairs that leave one of the three x values free at each z. At z
		// 120 they occupy SIDE_POS and CENTER_POS; at z 150 they occupy -SIDE_POS and CENTER_POS.
		roadinfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.MOVING_CAR,new Vector3(SIDE_POS,CAR_HEIGHT,120.0f)));
		roadinfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.MOVING_CAR,new Vector3(CENTER_POS,CAR_HEIGHT,120.0f)));
		roadinfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.MOVING_CAR,new Vector3(-SIDE_POS,CAR_HEIGHT,150.0f)));
		roadinfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.MOVING_CAR,new Vector3(CENTER_POS,CAR_HEIGHT,150.0f)));
		// The long spikes sit at different z values, 180 on the left position and 210 on the
		// right, so they never share a z.
		roadinfo.ObstacleInfoLst.Add (new ObstacleInfo (ObstacleType.SPILING_LONG, new Vector3 (SPILINGLONG_LEFTPOS, SPILING_HEIGHT, 180.0f)));
		roadinfo.ObstacleInfoLst.Add (new ObstacleInfo (ObstacleType.SPILING_LONG, new Vector3 (SPILINGLONG_RIGHTPOS, SPILING_HEIGHT, 210.0f)));
		//路边怪物
		roadinfo.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.HEN, new Vector3(CORSSROAD_POS, ROADSIDEMONSTER_HEIGHT,120), MonsterAIType.CORSSROAD));
		// Both monsters use CORSSROAD_POS with the CORSSROAD AI, at z 120 and 160. The first
		// shares its z with the car pair at 120.
		roadinfo.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.RABBIT, new Vector3(CORSSROAD_POS, ROADSIDEMONSTER_HEIGHT,160), MonsterAIType.CORSSROAD));
		// The same five values 1 to 5 are added to Blue_76, Blue_88 and Blue_91. Blue_79, Blue_82
		// and Blue_85 add nothing to this list.
		roadinfo.m_RoadStuffList.AddRange (new int[]{ 1, 2, 3, 4, 5 });
		// Three magnets are placed at x 0, -2 and 2, all at z 24, the same z as the first full
		// flower-bed row. They sit at y 2.5, above the bed positions. All three pass 100 as the
		// last argument.
		roadinfo.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3(0,2.5f,24), GameLogicNew.ItemLogic.ItemType.ICPMagnet,100));
		roadinfo.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3(-2,2.5f,24), GameLogicNew.ItemLogic.ItemType.ICPMagnet,100));
		roadinfo.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3(2,2.5f,24), GameLogicNew.ItemLogic.ItemType.ICPMagnet,100));
		// Each road places one study item of a digit type (ONE here, then TWO, THREE, and so on),
		// and the digits rise with the road order.
		roadinfo.m_StudyItemInfoLst.Add ( new CreateInfo4SI(new Vector3 (-2, ITEM_HEIGHT, 187), StudyItemType.ONE));
		// Three consecutive IDs are used per call: the road's own ID from its constructor, then
		// the next two. The next road starts at Blue_76, so IDs do not overlap between calls.
		AddRoad (roadinfo, RoadID.RoadID_Blue_74, RoadID.RoadID_Blue_75);

		// Road Blue_76 follows the same construction pattern; its AddRoad call uses Blue_77 and
		// Blue_78.
		roadinfo = new RoadInfo(RoadID.RoadID_Blue_76, RoadType.ROAD_LEFT, RoadHardLevel.ROAD_VERYHARD, RoadShapeType.ROAD_WALL, 0);
		// This road has the most obstacle entries of the seven. Its flower beds span z 19 to 275.
		roadinfo.AddSection (SectionType.SECTION_NORMAL_COMPLETE, 20);
		// The first two groups both use -COIN_SIDE_POS, at z 10 and 28, ahead of the first full
		// bed row at z 19.
		roadinfo.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_14,new Vector3(-Common.COIN_SIDE_POS, Common.COIN_HEIGHT,10)));
		roadinfo.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_03,new Vector3(-Common.COIN_SIDE_POS, Common.COIN_HEIGHT,28)));
		// COINLIST_ID_12 is placed twice, centred at z 60 and on +COIN_SIDE_POS at z 110.
		// COINLIST_ID_13 follows centred at z 160.
		roadinfo.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_12,new Vector3(Common.COIN_CENTER_POS , Common.COIN_HEIGHT,60)));
		roadinfo.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_12,new Vector3(Common.COIN_SIDE_POS , Common.COIN_HEIGHT,110)));
		roadinfo.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_13,new Vector3(Common.COIN_CENTER_POS , Common.COIN_HEIGHT,160)));
		// The three COINLIST_ID_05 groups alternate +, -, + COIN_SIDE_POS at z 200, 230 and 260, a
		// 30-unit step.
		roadinfo.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_05,new Vector3(Common.COIN_SIDE_POS , Common.COIN_HEIGHT,200)));
		roadinfo.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_05,new Vector3(-Common.COIN_SIDE_POS , Common.COIN_HEIGHT,230)));
		roadinfo.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_05,new Vector3(Common.COIN_SIDE_POS , Common.COIN_HEIGHT,260)));
		// The stuff list is filled before the obstacles here, while Blue_73 fills it after them.
		// Because each call targets a separate list, the order of these blocks does not matter.
		roadinfo.m_RoadStuffList.AddRange(new int[]{ 1, 2, 3, 4, 5 });
		//障碍物
		roadinfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(-SIDE_POS, FLOVERBED_HEIGHT, 19f)));
		// Full three-position bed rows repeat every 50 units: z 19, 69, 119 and 169. Each row is
		// three consecutive Add calls starting at -SIDE_POS.
		roadinfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(CENTER_POS, FLOVERBED_HEIGHT, 19f)));
		roadinfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(SIDE_POS, FLOVERBED_HEIGHT, 19f)));
		roadinfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(-SIDE_POS, FLOVERBED_HEIGHT, 69f)));
		roadinfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(CENTER_POS, FLOVERBED_HEIGHT, 69f)));
		roadinfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(SIDE_POS, FLOVERBED_HEIGHT, 69f)));
		roadinfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(-SIDE_POS, FLOVERBED_HEIGHT, 119f)));
		roadinfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(CENTER_POS, FLOVERBED_HEIGHT, 119f)));
		roadinfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(SIDE_POS, FLOVERBED_HEIGHT, 119f)));
		roadinfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(-SIDE_POS, FLOVERBED_HEIGHT, 169f)));
		roadinfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(CENTER_POS, FLOVERBED_HEIGHT, 169f)));
		roadinfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(SIDE_POS, FLOVERBED_HEIGHT, 169f)));
		// From z 215 the rows hold only two beds. Pairs are at z 215 (-SIDE_POS, CENTER_POS), 245
		// (CENTER_POS, SIDE_POS) and 275 (-SIDE_POS, CENTER_POS), so one x value stays free at
		// each of these z values.
		roadinfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(-SIDE_POS, FLOVERBED_HEIGHT, 215f)));
		roadinfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(CENTER_POS, FLOVERBED_HEIGHT, 215f)));
		roadinfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(CENTER_POS, FLOVERBED_HEIGHT, 245f)));
		roadinfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(SIDE_POS, FLOVERBED_HEIGHT, 245f)));
		roadinfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(-SIDE_POS, FLOVERBED_HEIGHT, 275f)));
		roadinfo.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.FLOVER_BED, new Vector3(CENTER_POS, FLOVERBED_HEIGHT, 275f)));
		//道具
		roadinfo.m_ItemInfoList.Add( new ItemCreateInfo( new Vector3(-2.3f, 2.8f, 19.0f), GameLogicNew.ItemLogic.ItemType.ICPJump, 100));
		//课本道具
		roadinfo.m_StudyItemInfoLst.Add(new CreateInfo4SI( new Vector3(0f, 6.0f, 169.0f), StudyItemType.MotherChip));
		// The MotherChip item added just above sits at y 6.0 and z 169, the same z as the fourth
		// full bed row. The fruit items below use ITEM_HEIGHT and z values about 15 to 18 past
		// each row (37, 84, 134, 184).
		roadinfo.m_StudyItemInfoLst.Add(new CreateInfo4SI( new Vector3(-2f, ITEM_HEIGHT, 37f), StudyItemType.APPLE_GOLDEN));
		roadinfo.m_StudyItemInfoLst.Add(new CreateInfo4SI( new Vector3(0, ITEM_HEIGHT, 84f), StudyItemType.BANARA));
		roadinfo.m_StudyItemInfoLst.Add(new CreateInfo4SI( new Vector3(2f, ITEM_HEIGHT, 134f), StudyItemType.PEAR));
		roadinfo.m_StudyItemInfoLst.Add(new CreateInfo4SI( new Vector3(0, ITEM_HEIGHT, 184f), StudyItemType.CHERRY));
		// From here the heights are the literal 1 instead of ITEM_HEIGHT. Items at z 215 and 245
		// sit at x 2 and -2, while the bed pairs at those z values use -SIDE_POS/CENTER_POS and
		// CENTER_POS/SIDE_POS.
		roadinfo.m_StudyItemInfoLst.Add(new CreateInfo4SI( new Vector3(2, 1, 215), StudyItemType.APPLE_RED));
		roadinfo.m_StudyItemInfoLst.Add(new CreateInfo4SI( new Vector3(-2, 1, 245), StudyItemType.WATERMELON));
		// The TWO item sits at z 277, two units past the last bed pair at 275.
		roadinfo.m_StudyItemInfoLst.Add(new CreateInfo4SI( new Vector3(2, 1, 277), StudyItemType.TWO));
		//路边怪物
		roadinfo.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.RABBIT, new Vector3(CORSSROAD_POS, ROADSIDEMONSTER_HEIGHT,147), MonsterAIType.CORSSROAD));
		// This road mixes three monster AI types: a STAND ladybird at -SIDE_POS z 44, a WALKBACK
		// hen at CENTER_POS z 140, and CORSSROAD monsters at z 147 and 192.
		roadinfo.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.LadyBird, new Vector3(-SIDE_POS, ROADSIDEMONSTER_HEIGHT,44), MonsterAIType.STAND));
		roadinfo.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.HEN, new Vector3(CENTER_POS, ROADSIDEMONSTER_HEIGHT,140), MonsterAIType.WALKBACK));
		roadinfo.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.LadyBird, new Vector3(CORSSROAD_POS, ROADSIDEMONSTER_HEIGHT,192), MonsterAIType.CORSSROAD));
		// Blue_76 is registered together with Blue_77 and Blue_78.
		AddRoad (roadinfo, RoadID.RoadID_Blue_77, RoadID.RoadID_Blue_78);

		// Road Blue_79 interleaves coin and obstacle Adds in z order, unlike the other roads,
		// which group by list.
		roadinfo = new RoadInfo(RoadID.RoadID_Blue_79, RoadType.ROAD_LEFT, RoadHardLevel.ROAD_VERYHARD, RoadShapeType.ROAD_WALL, 0);
		// Its content ends by z 151, the shortest span of the seven roads.
		roadinfo.AddSection (SectionType.SECTION_NORMAL_COMPLETE, 11);
		// A single COINLIST_ID_02 group sits at +COIN_SIDE_POS, z 4, ahead of the first boards.
		roadinfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_02, new Vector3(Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 4)));
		//障碍物信息
		roadinfo.ObstacleInfoLst.Add( new ObstacleInfo(ObstacleType.INDICATORBOARD, new Vector3(-SIDE_POS, INDICATORBOARD_HEIGHT, 10)));
		// Indicator boards come in pairs at z 10, 49, 88 and 127, a 39-unit step. The pairs
		// alternate between {-SIDE_POS, CENTER_POS} and {SIDE_POS, CENTER_POS}, so one side
		// position at each of those z values has no board.
		roadinfo.ObstacleInfoLst.Add( new ObstacleInfo(ObstacleType.INDICATORBOARD, new Vector3(CENTER_POS, INDICATORBOARD_HEIGHT, 10)));
		// Coins sweep across the road after each board pair, with x stepping by 1 per group. Here
		// x goes 2, 1, 0, -1, -2 at z 13, 25, 28, 34 and 37, between the boards at z 10 and 49.
		roadinfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_04, new Vector3(2, Common.COIN_HEIGHT, 13)));
		roadinfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_01, new Vector3(1, Common.COIN_HEIGHT, 25)));
		roadinfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_02, new Vector3(0, Common.COIN_HEIGHT, 28)));
		roadinfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_01, new Vector3(-1, Common.COIN_HEIGHT, 34)));
		roadinfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_04, new Vector3(-2, Common.COIN_HEIGHT, 37)));
		// The second board pair flips to SIDE_POS and CENTER_POS. The following sweep runs the
		// other way.
		roadinfo.ObstacleInfoLst.Add( new ObstacleInfo(ObstacleType.INDICATORBOARD, new Vector3(SIDE_POS, INDICATORBOARD_HEIGHT, 49)));
		roadinfo.ObstacleInfoLst.Add( new ObstacleInfo(ObstacleType.INDICATORBOARD, new Vector3(CENTER_POS, INDICATORBOARD_HEIGHT, 49)));
		// The reverse sweep goes from x -2 to 2 at z 52, 64, 67, 73 and 76, each z exactly 39
		// above the matching coin in the first sweep.
		roadinfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_04, new Vector3(-2, Common.COIN_HEIGHT, 52)));
		roadinfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_01, new Vector3(-1, Common.COIN_HEIGHT, 64)));
		roadinfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_02, new Vector3(0, Common.COIN_HEIGHT, 67)));
		roadinfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_01, new Vector3(1, Common.COIN_HEIGHT, 73)));
		roadinfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_04, new Vector3(2, Common.COIN_HEIGHT, 76)));
		// The third board pair repeats the first pair's x values at z 88. The next sweep repeats
		// the first sweep shifted by 78.
		roadinfo.ObstacleInfoLst.Add( new ObstacleInfo(ObstacleType.INDICATORBOARD, new Vector3(-SIDE_POS, INDICATORBOARD_HEIGHT, 88)));
		roadinfo.ObstacleInfoLst.Add( new ObstacleInfo(ObstacleType.INDICATORBOARD, new Vector3(CENTER_POS, INDICATORBOARD_HEIGHT, 88)));
		roadinfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_04, new Vector3(2, Common.COIN_HEIGHT, 91)));
		roadinfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_01, new Vector3(1, Common.COIN_HEIGHT, 103)));
		roadinfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_02, new Vector3(0, Common.COIN_HEIGHT, 106)));
		roadinfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_01, new Vector3(-1, Common.COIN_HEIGHT, 112)));
		roadinfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_04, new Vector3(-2, Common.COIN_HEIGHT, 115)));
		// The fourth board pair at z 127 matches the second pair's x values.
		roadinfo.ObstacleInfoLst.Add( new ObstacleInfo(ObstacleType.INDICATORBOARD, new Vector3(SIDE_POS, INDICATORBOARD_HEIGHT, 127)));
		roadinfo.ObstacleInfoLst.Add( new ObstacleInfo(ObstacleType.INDICATORBOARD, new Vector3(CENTER_POS, INDICATORBOARD_HEIGHT, 127)));
		// The last sweep has four groups, stopping at x 1 and z 151, where the earlier sweeps had
		// five.
		roadinfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_04, new Vector3(-2, Common.COIN_HEIGHT, 130)));
		roadinfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_01, new Vector3(-1, Common.COIN_HEIGHT, 142)));
		roadinfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_02, new Vector3(0, Common.COIN_HEIGHT, 145)));
		roadinfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_01, new Vector3(1, Common.COIN_HEIGHT, 151)));
		//课本道具
		roadinfo.m_StudyItemInfoLst.Add(new CreateInfo4SI( new Vector3(2, 1, 10), StudyItemType.WATERMELON));
		// The study items sit at the board z values 10, 49 and 88, on the side opposite the
		// previous one (x 2, -2, 2). THREE sits at x -2, y 2.5, z 128.5, just past the fourth
		// board pair.
		roadinfo.m_StudyItemInfoLst.Add(new CreateInfo4SI( new Vector3(-2, 1, 49), StudyItemType.APPLE_GOLDEN));
		roadinfo.m_StudyItemInfoLst.Add(new CreateInfo4SI( new Vector3(2, 1, 88), StudyItemType.CHERRY));
		roadinfo.m_StudyItemInfoLst.Add(new CreateInfo4SI( new Vector3(-2, 2.5f, 128.5f), StudyItemType.THREE));
		// Blue_79 is registered together with Blue_80 and Blue_81.
		AddRoad (roadinfo, RoadID.RoadID_Blue_80, RoadID.RoadID_Blue_81);

		// Road Blue_82 uses bounce points. Its coins, spikes and bounce points line up on a
		// 70-unit cycle.
		roadinfo = new RoadInfo(RoadID.RoadID_Blue_82, RoadType.ROAD_LEFT, RoadHardLevel.ROAD_VERYHARD, RoadShapeType.ROAD_WALL, 0);
		roadinfo.AddSection (SectionType.SECTION_NORMAL_COMPLETE, 21);
		// COINLIST_ID_19 at z 10 and COINLIST_ID_20 at z 40 are each placed at x -2, 0 and 2. The
		// z 10 groups share their positions with the first bounce triple.
		roadinfo.m_CoinList.Add(new CoinListPosInfo( CoinListID.COINLIST_ID_19,new Vector3(-2,Common.COIN_HEIGHT,10) ));
		roadinfo.m_CoinList.Add(new CoinListPosInfo( CoinListID.COINLIST_ID_20,new Vector3(-2,Common.COIN_HEIGHT,40) ));
		roadinfo.m_CoinList.Add(new CoinListPosInfo( CoinListID.COINLIST_ID_19,new Vector3(0,Common.COIN_HEIGHT,10) ));
		roadinfo.m_CoinList.Add(new CoinListPosInfo( CoinListID.COINLIST_ID_20,new Vector3(0,Common.COIN_HEIGHT,40) ));
		roadinfo.m_CoinList.Add(new CoinListPosInfo( CoinListID.COINLIST_ID_19,new Vector3(2,Common.COIN_HEIGHT,10) ));
		roadinfo.m_CoinList.Add(new CoinListPosInfo( CoinListID.COINLIST_ID_20,new Vector3(2,Common.COIN_HEIGHT,40) ));
		// From z 55, one x value at a time carries a 21/22 pair: x -2 at z 80 and 110, x 0 at z
		// 150 and 180, x 2 at z 220 and 250. Each COINLIST_ID_21 starts at the z of a bounce
		// triple. The 01/04 pairs step x by 1 at 125/128, 195/198 and 265/268.
		roadinfo.m_CoinList.Add(new CoinListPosInfo( CoinListID.COINLIST_ID_05,new Vector3(-2.0f,Common.COIN_HEIGHT,55) ));
		roadinfo.m_CoinList.Add(new CoinListPosInfo( CoinListID.COINLIST_ID_21,new Vector3(-2.0f,Common.COIN_HEIGHT,80) ));
		roadinfo.m_CoinList.Add(new CoinListPosInfo( CoinListID.COINLIST_ID_22,new Vector3(-2.0f,Common.COIN_HEIGHT,110) ));
		roadinfo.m_CoinList.Add(new CoinListPosInfo( CoinListID.COINLIST_ID_01,new Vector3(-1.0f,Common.COIN_HEIGHT,125) ));
		roadinfo.m_CoinList.Add(new CoinListPosInfo( CoinListID.COINLIST_ID_04,new Vector3(0.0f,Common.COIN_HEIGHT,128) ));
		roadinfo.m_CoinList.Add(new CoinListPosInfo( CoinListID.COINLIST_ID_21,new Vector3(0.0f,Common.COIN_HEIGHT,150) ));
		roadinfo.m_CoinList.Add(new CoinListPosInfo( CoinListID.COINLIST_ID_22,new Vector3(0.0f,Common.COIN_HEIGHT,180) ));
		roadinfo.m_CoinList.Add(new CoinListPosInfo( CoinListID.COINLIST_ID_01,new Vector3(1.0f,Common.COIN_HEIGHT,195) ));
		roadinfo.m_CoinList.Add(new CoinListPosInfo( CoinListID.COINLIST_ID_04,new Vector3(2.0f,Common.COIN_HEIGHT,198) ));
		roadinfo.m_CoinList.Add(new CoinListPosInfo( CoinListID.COINLIST_ID_21,new Vector3(2.0f,Common.COIN_HEIGHT,220) ));
		roadinfo.m_CoinList.Add(new CoinListPosInfo( CoinListID.COINLIST_ID_22,new Vector3(2.0f,Common.COIN_HEIGHT,250) ));
		roadinfo.m_CoinList.Add(new CoinListPosInfo( CoinListID.COINLIST_ID_01,new Vector3(1.0f,Common.COIN_HEIGHT,265) ));
		roadinfo.m_CoinList.Add(new CoinListPosInfo( CoinListID.COINLIST_ID_04,new Vector3(0.0f,Common.COIN_HEIGHT,268) ));
		//障碍物
		roadinfo.ObstacleInfoLst.Add( new ObstacleInfo( ObstacleType.SPILING_LONG, new Vector3(SPILINGLONG_RIGHTPOS,SPILING_HEIGHT,40.0f)));
		// The long spikes come in pairs 20 units apart at z 40/60, 110/130, 180/200 and 250/270,
		// switching between the right and left position within each pair.
		roadinfo.ObstacleInfoLst.Add( new ObstacleInfo( ObstacleType.SPILING_LONG, new Vector3(SPILINGLONG_LEFTPOS,SPILING_HEIGHT,60.0f)));
		roadinfo.ObstacleInfoLst.Add( new ObstacleInfo( ObstacleType.SPILING_LONG, new Vector3(SPILINGLONG_LEFTPOS,SPILING_HEIGHT,110.0f)));
		roadinfo.ObstacleInfoLst.Add( new ObstacleInfo( ObstacleType.SPILING_LONG, new Vector3(SPILINGLONG_RIGHTPOS,SPILING_HEIGHT,130.0f)));
		roadinfo.ObstacleInfoLst.Add( new ObstacleInfo( ObstacleType.SPILING_LONG, new Vector3(SPILINGLONG_LEFTPOS,SPILING_HEIGHT,180.0f)));
		roadinfo.ObstacleInfoLst.Add( new ObstacleInfo( ObstacleType.SPILING_LONG, new Vector3(SPILINGLONG_RIGHTPOS,SPILING_HEIGHT,200.0f)));
		roadinfo.ObstacleInfoLst.Add( new ObstacleInfo( ObstacleType.SPILING_LONG, new Vector3(SPILINGLONG_LEFTPOS,SPILING_HEIGHT,250.0f)));
		roadinfo.ObstacleInfoLst.Add( new ObstacleInfo( ObstacleType.SPILING_LONG, new Vector3(SPILINGLONG_RIGHTPOS,SPILING_HEIGHT,270.0f)));
		//冲刺点
		roadinfo.m_BounceTrickInfoList.Add (new BounceTrickInfo (BounceType.Bounce3, new Vector3 (-2, 0, 10)));
		// The bounce points form full triples at x -2, 0 and 2 at z 10, 80, 150 and 220, a 70-unit
		// step. All use Bounce3 with y 0.
		roadinfo.m_BounceTrickInfoList.Add (new BounceTrickInfo (BounceType.Bounce3, new Vector3 (2,0, 10)));
		roadinfo.m_BounceTrickInfoList.Add (new BounceTrickInfo (BounceType.Bounce3, new Vector3 (0,0, 10)));
		roadinfo.m_BounceTrickInfoList.Add (new BounceTrickInfo (BounceType.Bounce3, new Vector3 (-2, 0, 80)));
		roadinfo.m_BounceTrickInfoList.Add (new BounceTrickInfo (BounceType.Bounce3, new Vector3 (2,0, 80)));
		roadinfo.m_BounceTrickInfoList.Add (new BounceTrickInfo (BounceType.Bounce3, new Vector3 (0,0, 80)));
		roadinfo.m_BounceTrickInfoList.Add (new BounceTrickInfo (BounceType.Bounce3, new Vector3 (-2, 0, 150)));
		roadinfo.m_BounceTrickInfoList.Add (new BounceTrickInfo (BounceType.Bounce3, new Vector3 (2,0, 150)));
		roadinfo.m_BounceTrickInfoList.Add (new BounceTrickInfo (BounceType.Bounce3, new Vector3 (0,0, 150)));
		roadinfo.m_BounceTrickInfoList.Add (new BounceTrickInfo (BounceType.Bounce3, new Vector3 (-2, 0, 220)));
		roadinfo.m_BounceTrickInfoList.Add (new BounceTrickInfo (BounceType.Bounce3, new Vector3 (2,0, 220)));
		roadinfo.m_BounceTrickInfoList.Add (new BounceTrickInfo (BounceType.Bounce3, new Vector3 (0,0, 220)));
		//路边怪物
		roadinfo.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.HEN, new Vector3(-SIDE_POS, ROADSIDEMONSTER_HEIGHT,75), MonsterAIType.STAND));
		// One monster sits in each gap between bounce triples: a STAND hen at -SIDE_POS z 75, a
		// CORSSROAD ladybird at z 145, and a STAND rabbit at SIDE_POS z 215.
		roadinfo.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.LadyBird, new Vector3(CORSSROAD_POS, ROADSIDEMONSTER_HEIGHT,145), MonsterAIType.CORSSROAD));
		roadinfo.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.RABBIT, new Vector3(SIDE_POS, ROADSIDEMONSTER_HEIGHT,215), MonsterAIType.STAND));
		//随机道具
		roadinfo.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3(-2,5.0f,104), GameLogicNew.ItemLogic.ItemType.ICPLottery,100));
		//课本道具
		roadinfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3( 0, 6.5f, 174), StudyItemType.WATERMELON_HALF));
		// Along with the lottery item just above (x -2, y 5.0, z 104), these study items mostly
		// sit high: WATERMELON_HALF at y 6.5 and FOUR at y 6. The closing PEAR at z 283 sits at y
		// 1.
		roadinfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3( 2, 6f, 245.5f), StudyItemType.FOUR));
		roadinfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3( 0, 1, 283), StudyItemType.PEAR));
		// Blue_82 is registered together with Blue_83 and Blue_84.
		AddRoad (roadinfo, RoadID.RoadID_Blue_83, RoadID.RoadID_Blue_84);

		// Road Blue_85 is built from moving cars, accelerate points and paired coin and study-item
		// slots.
		roadinfo = new RoadInfo(RoadID.RoadID_Blue_85, RoadType.ROAD_LEFT, RoadHardLevel.ROAD_VERYHARD, RoadShapeType.ROAD_WALL, 0);
		roadinfo.AddSection (SectionType.SECTION_NORMAL_COMPLETE, 16);
		// Every coin group here is COINLIST_ID_05. Pairs at x -2/2 (z 10, 70, 125, 190) alternate
		// with single centred groups (z 40, 160).
		roadinfo.m_CoinList.Add(new CoinListPosInfo( CoinListID.COINLIST_ID_05,new Vector3(-2,Common.COIN_HEIGHT,10) ));
		roadinfo.m_CoinList.Add(new CoinListPosInfo( CoinListID.COINLIST_ID_05,new Vector3(2,Common.COIN_HEIGHT,10) ));
		roadinfo.m_CoinList.Add(new CoinListPosInfo( CoinListID.COINLIST_ID_05,new Vector3(0,Common.COIN_HEIGHT,40) ));
		roadinfo.m_CoinList.Add(new CoinListPosInfo( CoinListID.COINLIST_ID_05,new Vector3(-2,Common.COIN_HEIGHT,70) ));
		roadinfo.m_CoinList.Add(new CoinListPosInfo( CoinListID.COINLIST_ID_05,new Vector3(2,Common.COIN_HEIGHT,70) ));
		roadinfo.m_CoinList.Add(new CoinListPosInfo( CoinListID.COINLIST_ID_05,new Vector3(-2,Common.COIN_HEIGHT,125) ));
		roadinfo.m_CoinList.Add(new CoinListPosInfo( CoinListID.COINLIST_ID_05,new Vector3(2,Common.COIN_HEIGHT,125) ));
		roadinfo.m_CoinList.Add(new CoinListPosInfo( CoinListID.COINLIST_ID_05,new Vector3(0,Common.COIN_HEIGHT,160) ));
		roadinfo.m_CoinList.Add(new CoinListPosInfo( CoinListID.COINLIST_ID_05,new Vector3(-2,Common.COIN_HEIGHT,190) ));
		roadinfo.m_CoinList.Add(new CoinListPosInfo( CoinListID.COINLIST_ID_05,new Vector3(2,Common.COIN_HEIGHT,190) ));
		//障碍物
		roadinfo.ObstacleInfoLst.Add(new ObstacleInfo( ObstacleType.MOVING_CAR,new Vector3(CENTER_POS,CAR_HEIGHT,20)));
		// The cars alternate between one at CENTER_POS (z 20, 100, 130, 210) and a pair at
		// ±SIDE_POS (z 60, 170). Each of these z values therefore has either the centre or the two
		// sides occupied.
		roadinfo.ObstacleInfoLst.Add(new ObstacleInfo( ObstacleType.MOVING_CAR,new Vector3(-SIDE_POS,CAR_HEIGHT,60) ));
		roadinfo.ObstacleInfoLst.Add(new ObstacleInfo( ObstacleType.MOVING_CAR, new Vector3(SIDE_POS,CAR_HEIGHT,60)));
		roadinfo.ObstacleInfoLst.Add(new ObstacleInfo( ObstacleType.MOVING_CAR,new Vector3(CENTER_POS,CAR_HEIGHT,100) ));
		roadinfo.ObstacleInfoLst.Add(new ObstacleInfo( ObstacleType.MOVING_CAR,new Vector3(CENTER_POS,CAR_HEIGHT,130) ));
		roadinfo.ObstacleInfoLst.Add(new ObstacleInfo( ObstacleType.MOVING_CAR,new Vector3(-SIDE_POS,CAR_HEIGHT,170) ));
		roadinfo.ObstacleInfoLst.Add(new ObstacleInfo( ObstacleType.MOVING_CAR,new Vector3(SIDE_POS,CAR_HEIGHT,170) ));
		roadinfo.ObstacleInfoLst.Add(new ObstacleInfo( ObstacleType.MOVING_CAR, new Vector3(CENTER_POS,CAR_HEIGHT,210)));
		//加速点
		roadinfo.m_AccelerateTrickInfoList.Add (new AccelerateTrickInfo (AccelerateType.Accelerate4, new Vector3(2,0.05f,100)));
		// The two Accelerate4 points at x ±2 share z 100 with the centre car, at y 0.05 rather
		// than the 0 used by bounce points.
		roadinfo.m_AccelerateTrickInfoList.Add (new AccelerateTrickInfo (AccelerateType.Accelerate4, new Vector3(-2,0.05f,100)));
		//路边怪物
		roadinfo.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.RandomMonster1, new Vector3(CORSSROAD_POS, ROADSIDEMONSTER_HEIGHT,35), MonsterAIType.CORSSROAD));
		// RandomMonster1 is placed twice: a CORSSROAD one at z 35 and a STAND one at CENTER_POS z
		// 150.
		roadinfo.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.RandomMonster1, new Vector3(CENTER_POS, ROADSIDEMONSTER_HEIGHT,150), MonsterAIType.STAND));
		//课本道具
		roadinfo.m_StudyItemInfoLst.Add(new CreateInfo4SI( new Vector3(-2, 1, 25), StudyItemType.BANARA));
		// Study items follow the coin layout's pattern of ±2 pairs and centred singles, at z 25,
		// 55, 85, 140, 175 and 205. FIVE is the centred item at z 175.
		roadinfo.m_StudyItemInfoLst.Add(new CreateInfo4SI( new Vector3(2, 1, 25), StudyItemType.PEAR));
		roadinfo.m_StudyItemInfoLst.Add(new CreateInfo4SI( new Vector3(0, 1, 55), StudyItemType.CHERRY));
		roadinfo.m_StudyItemInfoLst.Add(new CreateInfo4SI( new Vector3(-2, 1, 85), StudyItemType.APPLE_GREEN));
		roadinfo.m_StudyItemInfoLst.Add(new CreateInfo4SI( new Vector3(2, 1, 85), StudyItemType.APPLE_RED));
		roadinfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3( 2, 1, 140), StudyItemType.APPLE_GOLDEN));
		roadinfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3( -2, 1, 140), StudyItemType.APPLE_GOLDEN));
		roadinfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3( 0, 1, 175), StudyItemType.FIVE));
		roadinfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3( -2, 1, 205), StudyItemType.WATERMELON));
		roadinfo.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3( 2, 1, 205), StudyItemType.WATERMELON));
		// Blue_85 is registered together with Blue_86 and Blue_87.
		AddRoad (roadinfo, RoadID.RoadID_Blue_86, RoadID.RoadID_Blue_87);

		// Road Blue_88 places coins on top of bridges, then moving cars after the last bridge.
		roadinfo = new RoadInfo(RoadID.RoadID_Blue_88, RoadType.ROAD_LEFT, RoadHardLevel.ROAD_VERYHARD, RoadShapeType.ROAD_WALL, 0);
		roadinfo.AddSection (SectionType.SECTION_NORMAL_COMPLETE, 13);
		// Each coin group at y 3.5 sits 0.5 past a bridge on the matching x value. For example,
		// COIN_CENTER_POS at z 16.5 pairs with the CENTER_POS bridge at z 16, and -COIN_SIDE_POS
		// at 76.5 with the long bridge at 76. Moving a bridge means moving its coin group with it.
		roadinfo.m_CoinList.Add(new CoinListPosInfo( CoinListID.COINLIST_ID_03,new Vector3(Common.COIN_CENTER_POS,3.5f,16.5f) ));;
		roadinfo.m_CoinList.Add(new CoinListPosInfo( CoinListID.COINLIST_ID_03,new Vector3(Common.COIN_SIDE_POS,3.5f,50.5f) ));;
		roadinfo.m_CoinList.Add(new CoinListPosInfo( CoinListID.COINLIST_ID_06,new Vector3(-Common.COIN_SIDE_POS,3.5f,76.5f) ));
		roadinfo.m_CoinList.Add(new CoinListPosInfo( CoinListID.COINLIST_ID_03,new Vector3(Common.COIN_CENTER_POS,3.5f,96.5f) ));
		roadinfo.m_CoinList.Add(new CoinListPosInfo( CoinListID.COINLIST_ID_03,new Vector3(Common.COIN_CENTER_POS,3.5f,126.5f) ));
		// The stuff list is filled with the same 1 to 5 values used on Blue_73, Blue_76 and
		// Blue_91.
		roadinfo.m_RoadStuffList.AddRange(new int[]{ 1, 2, 3, 4, 5 });
		//道具信息
		roadinfo.m_ItemInfoList.Add( new ItemCreateInfo( new Vector3(0,6,115), GameLogicNew.ItemLogic.ItemType.ICPPlane,80));
		// Bridges stand at z 16, 50, 76, 96 and 126, all at BRIDGE_HEIGHT. The plane item added
		// just above (y 6, z 115) passes 80 where every other item in this method passes 100.
		roadinfo.ObstacleInfoLst.Add(new ObstacleInfo( ObstacleType.BRIDGE,new Vector3(CENTER_POS,BRIDGE_HEIGHT,16)));
		roadinfo.ObstacleInfoLst.Add(new ObstacleInfo( ObstacleType.BRIDGE,new Vector3(SIDE_POS,BRIDGE_HEIGHT,50)));
		// This is the only BRIDGE_LONG in the method. It takes the -SIDE_POS slot at z 76,
		// matching the COINLIST_ID_06 group placed there.
		roadinfo.ObstacleInfoLst.Add(new ObstacleInfo( ObstacleType.BRIDGE_LONG,new Vector3(-SIDE_POS,BRIDGE_HEIGHT,76) ));
		roadinfo.ObstacleInfoLst.Add(new ObstacleInfo( ObstacleType.BRIDGE,new Vector3(CENTER_POS,BRIDGE_HEIGHT,96)));
		roadinfo.ObstacleInfoLst.Add(new ObstacleInfo( ObstacleType.BRIDGE,new Vector3(CENTER_POS,BRIDGE_HEIGHT,126)));
		// After the bridges, cars fill a staggered diagonal: CENTER_POS at 185, SIDE_POS at 195
		// and -SIDE_POS at 205, one every 10 units.
		roadinfo.ObstacleInfoLst.Add(new ObstacleInfo( ObstacleType.MOVING_CAR,new Vector3(CENTER_POS,CAR_HEIGHT,185)));
		roadinfo.ObstacleInfoLst.Add(new ObstacleInfo( ObstacleType.MOVING_CAR, new Vector3(SIDE_POS,CAR_HEIGHT,195)));
		roadinfo.ObstacleInfoLst.Add(new ObstacleInfo( ObstacleType.MOVING_CAR, new Vector3(-SIDE_POS,CAR_HEIGHT,205)));
		//课本道具
		roadinfo.m_StudyItemInfoLst.Add(new CreateInfo4SI( new Vector3(0, 4, 26), StudyItemType.APPLE_GOLDEN));
		// Study items sit at y 4 or 6, up at bridge height rather than ground level. Each follows
		// a bridge by about 10 units (26, 59.5, 106, 137), and BANARA at z 70 is at y 6.
		roadinfo.m_StudyItemInfoLst.Add(new CreateInfo4SI( new Vector3(2, 4, 59.5f), StudyItemType.CHERRY));
		roadinfo.m_StudyItemInfoLst.Add(new CreateInfo4SI( new Vector3(0, 6, 70), StudyItemType.BANARA));
		roadinfo.m_StudyItemInfoLst.Add(new CreateInfo4SI( new Vector3(0, 4, 106), StudyItemType.WATERMELON));
		roadinfo.m_StudyItemInfoLst.Add(new CreateInfo4SI( new Vector3(0, 4, 137), StudyItemType.SIX));
		// Blue_88 is registered together with Blue_89 and Blue_90.
		AddRoad (roadinfo, RoadID.RoadID_Blue_89, RoadID.RoadID_Blue_90);

		// Road Blue_91 is the densest layout. Coins, accelerate points, bounce points, beds and
		// monsters are mostly placed as full triples across the three x values.
		roadinfo = new RoadInfo(RoadID.RoadID_Blue_91, RoadType.ROAD_LEFT, RoadHardLevel.ROAD_VERYHARD, RoadShapeType.ROAD_WALL, 0);
		roadinfo.AddSection (SectionType.SECTION_NORMAL_COMPLETE, 19);
		// Every coin group is added three times at one z: +COIN_SIDE_POS, centre, then
		// -COIN_SIDE_POS. There are nine such z values from 10 to 240.
		roadinfo.m_CoinList.Add(new CoinListPosInfo( CoinListID.COINLIST_ID_04,new Vector3(Common.COIN_SIDE_POS,Common.COIN_HEIGHT,10) ));
		roadinfo.m_CoinList.Add(new CoinListPosInfo( CoinListID.COINLIST_ID_04,new Vector3(Common.COIN_CENTER_POS,Common.COIN_HEIGHT,10) ));
		roadinfo.m_CoinList.Add(new CoinListPosInfo( CoinListID.COINLIST_ID_04,new Vector3(-Common.COIN_SIDE_POS,Common.COIN_HEIGHT,10) ));
		roadinfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_07,new Vector3(Common.COIN_SIDE_POS,Common.COIN_HEIGHT,40)));
		roadinfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_07,new Vector3(Common.COIN_CENTER_POS,Common.COIN_HEIGHT,40) ));
		roadinfo.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_07,new Vector3(-Common.COIN_SIDE_POS,Common.COIN_HEIGHT,40)));
		roadinfo.m_CoinList.Add(new CoinListPosInfo( CoinListID.COINLIST_ID_11,new Vector3(Common.COIN_SIDE_POS,Common.COIN_HEIGHT,90)));
		roadinfo.m_CoinList.Add(new CoinListPosInfo( CoinListID.COINLIST_ID_11,new Vector3(Common.COIN_CENTER_POS,Common.COIN_HEIGHT,90)));
		roadinfo.m_CoinList.Add(new CoinListPosInfo( CoinListID.COINLIST_ID_11,new Vector3(-Common.COIN_SIDE_POS,Common.COIN_HEIGHT,90)));
		roadinfo.m_CoinList.Add(new CoinListPosInfo( CoinListID.COINLIST_ID_04,new Vector3(Common.COIN_SIDE_POS,Common.COIN_HEIGHT,120)));
		roadinfo.m_CoinList.Add(new CoinListPosInfo( CoinListID.COINLIST_ID_04,new Vector3(Common.COIN_CENTER_POS,Common.COIN_HEIGHT,120)));
		roadinfo.m_CoinList.Add(new CoinListPosInfo( CoinListID.COINLIST_ID_04,new Vector3(-Common.COIN_SIDE_POS,Common.COIN_HEIGHT,120)));
		roadinfo.m_CoinList.Add(new CoinListPosInfo( CoinListID.COINLIST_ID_04,new Vector3(Common.COIN_SIDE_POS,Common.COIN_HEIGHT,140)));
		roadinfo.m_CoinList.Add(new CoinListPosInfo( CoinListID.COINLIST_ID_04,new Vector3(Common.COIN_CENTER_POS,Common.COIN_HEIGHT,140)));
		roadinfo.m_CoinList.Add(new CoinListPosInfo( CoinListID.COINLIST_ID_04,new Vector3(-Common.COIN_SIDE_POS,Common.COIN_HEIGHT,140)));
		roadinfo.m_CoinList.Add(new CoinListPosInfo( CoinListID.COINLIST_ID_04,new Vector3(Common.COIN_SIDE_POS,Common.COIN_HEIGHT,160)));
		roadinfo.m_CoinList.Add(new CoinListPosInfo( CoinListID.COINLIST_ID_04,new Vector3(Common.COIN_CENTER_POS,Common.COIN_HEIGHT,160)));
		roadinfo.m_CoinList.Add(new CoinListPosInfo( CoinListID.COINLIST_ID_04,new Vector3(-Common.COIN_SIDE_POS,Common.COIN_HEIGHT,160)));
		// The COINLIST_ID_21 triple at z 190 coincides with the bounce triple at z 190, and
		// COINLIST_ID_22 follows at z 220. This is the same 21-then-22 pairing Blue_82 uses after
		// its bounce points.
		roadinfo.m_CoinList.Add(new CoinListPosInfo( CoinListID.COINLIST_ID_21,new Vector3(Common.COIN_SIDE_POS,Common.COIN_HEIGHT,190)));
		roadinfo.m_CoinList.Add(new CoinListPosInfo( CoinListID.COINLIST_ID_21,new Vector3(Common.COIN_CENTER_POS,Common.COIN_HEIGHT,190)));
		roadinfo.m_CoinList.Add(new CoinListPosInfo( CoinListID.COINLIST_ID_21,new Vector3(-Common.COIN_SIDE_POS,Common.COIN_HEIGHT,190)));
		roadinfo.m_CoinList.Add(new CoinListPosInfo( CoinListID.COINLIST_ID_22,new Vector3(Common.COIN_SIDE_POS,Common.COIN_HEIGHT,220)));
		roadinfo.m_CoinList.Add(new CoinListPosInfo( CoinListID.COINLIST_ID_22,new Vector3(Common.COIN_CENTER_POS,Common.COIN_HEIGHT,220)));
		roadinfo.m_CoinList.Add(new CoinListPosInfo( CoinListID.COINLIST_ID_22,new Vector3(-Common.COIN_SIDE_POS,Common.COIN_HEIGHT,220)));
		roadinfo.m_CoinList.Add(new CoinListPosInfo( CoinListID.COINLIST_ID_06,new Vector3(Common.COIN_SIDE_POS,Common.COIN_HEIGHT,240)));
		roadinfo.m_CoinList.Add(new CoinListPosInfo( CoinListID.COINLIST_ID_06,new Vector3(Common.COIN_CENTER_POS,Common.COIN_HEIGHT,240)));
		roadinfo.m_CoinList.Add(new CoinListPosInfo( CoinListID.COINLIST_ID_06,new Vector3(-Common.COIN_SIDE_POS,Common.COIN_HEIGHT,240)));
		// The stuff list receives the same five values here as on the other three roads that set
		// it.
		roadinfo.m_RoadStuffList.AddRange(new int[]{ 1, 2, 3, 4, 5 });
		//加速点
		roadinfo.m_AccelerateTrickInfoList.Add (new AccelerateTrickInfo (AccelerateType.Accelerate4, new Vector3(2,0.05f,35)));
		// Three Accelerate4 points span x 2, 0 and -2 at z 35, just ahead of the COINLIST_ID_07
		// triple at z 40.
		roadinfo.m_AccelerateTrickInfoList.Add (new AccelerateTrickInfo (AccelerateType.Accelerate4, new Vector3(0,0.05f,35)));
		roadinfo.m_AccelerateTrickInfoList.Add (new AccelerateTrickInfo (AccelerateType.Accelerate4, new Vector3(-2,0.05f,35)));
		//冲刺点
		roadinfo.m_BounceTrickInfoList.Add (new BounceTrickInfo (BounceType.Bounce3, new Vector3 (-2, 0, 190)));
		// The only bounce triple on this road is at z 190.
		roadinfo.m_BounceTrickInfoList.Add (new BounceTrickInfo (BounceType.Bounce3, new Vector3 (2,0, 190)));
		roadinfo.m_BounceTrickInfoList.Add (new BounceTrickInfo (BounceType.Bounce3, new Vector3 (0,0, 190)));
		//道具
		roadinfo.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(0, 1, 75), GameLogicNew.ItemLogic.ItemType.ICPMagnet,100));
		//障碍物
		roadinfo.ObstacleInfoLst.Add(new ObstacleInfo( ObstacleType.FLOVER_BED,new Vector3(CENTER_POS, FLOVERBED_HEIGHT,99)));
		// With the magnet added just above at centre, y 1, z 75, this full bed row at z 99 closes
		// all three x values at one z.
		roadinfo.ObstacleInfoLst.Add(new ObstacleInfo( ObstacleType.FLOVER_BED,new Vector3(-SIDE_POS, FLOVERBED_HEIGHT,99) ));
		roadinfo.ObstacleInfoLst.Add(new ObstacleInfo( ObstacleType.FLOVER_BED,new Vector3(SIDE_POS, FLOVERBED_HEIGHT,99)));
		//课本道具
		roadinfo.m_StudyItemInfoLst.Add(new CreateInfo4SI( new Vector3(0, ITEM_HEIGHT, 25), StudyItemType.CHERRY));
		// The study items alternate between fruit triples at ITEM_HEIGHT (z 25, 114, 155) and
		// digit triples at y 1 (SEVEN at 55, EIGHT at 135). A triple puts one item at each of x
		// -2, 0 and 2.
		roadinfo.m_StudyItemInfoLst.Add(new CreateInfo4SI( new Vector3(2, ITEM_HEIGHT, 25), StudyItemType.BANARA));
		roadinfo.m_StudyItemInfoLst.Add(new CreateInfo4SI( new Vector3(-2, ITEM_HEIGHT, 25), StudyItemType.BANARA));
		// The same digit type is repeated at all three x values. Unlike the earlier roads, each
		// digit here appears three times at one z.
		roadinfo.m_StudyItemInfoLst.Add(new CreateInfo4SI( new Vector3(-2, 1, 55), StudyItemType.SEVEN));
		roadinfo.m_StudyItemInfoLst.Add(new CreateInfo4SI( new Vector3(0, 1, 55), StudyItemType.SEVEN));
		roadinfo.m_StudyItemInfoLst.Add(new CreateInfo4SI( new Vector3(2, 1, 55), StudyItemType.SEVEN));
		roadinfo.m_StudyItemInfoLst.Add(new CreateInfo4SI( new Vector3(0, ITEM_HEIGHT, 114), StudyItemType.APPLE_GOLDEN));
		roadinfo.m_StudyItemInfoLst.Add(new CreateInfo4SI( new Vector3(2, ITEM_HEIGHT, 114), StudyItemType.APPLE_RED));
		roadinfo.m_StudyItemInfoLst.Add(new CreateInfo4SI( new Vector3(-2, ITEM_HEIGHT, 114), StudyItemType.APPLE_RED));
		roadinfo.m_StudyItemInfoLst.Add(new CreateInfo4SI( new Vector3(-2, 1, 135), StudyItemType.EIGHT));
		roadinfo.m_StudyItemInfoLst.Add(new CreateInfo4SI( new Vector3(0, 1, 135), StudyItemType.EIGHT));
		roadinfo.m_StudyItemInfoLst.Add(new CreateInfo4SI( new Vector3(2, 1, 135), StudyItemType.EIGHT));
		roadinfo.m_StudyItemInfoLst.Add(new CreateInfo4SI( new Vector3(0, ITEM_HEIGHT, 155), StudyItemType.CHERRY));
		roadinfo.m_StudyItemInfoLst.Add(new CreateInfo4SI( new Vector3(2, ITEM_HEIGHT, 155), StudyItemType.PEAR));
		roadinfo.m_StudyItemInfoLst.Add(new CreateInfo4SI( new Vector3(-2, ITEM_HEIGHT, 155), StudyItemType.PEAR));
		//路边怪物
		roadinfo.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.RandomMonster1, new Vector3(-SIDE_POS, ROADSIDEMONSTER_HEIGHT,30), MonsterAIType.STAND));
		// Two full rows of STAND RandomMonster1 sit at z 30 and 180, each covering -SIDE_POS,
		// CENTER_POS and SIDE_POS.
		roadinfo.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.RandomMonster1, new Vector3(CENTER_POS, ROADSIDEMONSTER_HEIGHT,30), MonsterAIType.STAND));
		roadinfo.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.RandomMonster1, new Vector3(SIDE_POS, ROADSIDEMONSTER_HEIGHT,30), MonsterAIType.STAND));
		roadinfo.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.RandomMonster1, new Vector3(-SIDE_POS, ROADSIDEMONSTER_HEIGHT,180), MonsterAIType.STAND));
		roadinfo.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.RandomMonster1, new Vector3(CENTER_POS, ROADSIDEMONSTER_HEIGHT,180), MonsterAIType.STAND));
		roadinfo.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.RandomMonster1, new Vector3(SIDE_POS, ROADSIDEMONSTER_HEIGHT,180), MonsterAIType.STAND));
		//课本道具
		roadinfo.m_StudyItemInfoLst.Add(new CreateInfo4SI( new Vector3(0, 6, 217), StudyItemType.NINE));
		// NINE is centred at y 6, z 217, with green apples on either side, just below the
		// COINLIST_ID_22 triple at z 220.
		roadinfo.m_StudyItemInfoLst.Add(new CreateInfo4SI( new Vector3(2, 6, 217), StudyItemType.APPLE_GREEN));
		roadinfo.m_StudyItemInfoLst.Add(new CreateInfo4SI( new Vector3(-2, 6, 217), StudyItemType.APPLE_GREEN));
		// The final triple at z 265 has WATERMELON in the centre and WATERMELON_HALF on both
		// sides.
		roadinfo.m_StudyItemInfoLst.Add(new CreateInfo4SI( new Vector3(0, ITEM_HEIGHT, 265), StudyItemType.WATERMELON));
		roadinfo.m_StudyItemInfoLst.Add(new CreateInfo4SI( new Vector3(2, ITEM_HEIGHT, 265), StudyItemType.WATERMELON_HALF));
		roadinfo.m_StudyItemInfoLst.Add(new CreateInfo4SI( new Vector3(-2, ITEM_HEIGHT, 265), StudyItemType.WATERMELON_HALF));
		// Blue_91 is registered last, together with Blue_92 and Blue_93. The method ends here
		// without returning anything, so its only effect is these seven AddRoad calls.
		AddRoad (roadinfo, RoadID.RoadID_Blue_92, RoadID.RoadID_Blue_93);
	}
}
