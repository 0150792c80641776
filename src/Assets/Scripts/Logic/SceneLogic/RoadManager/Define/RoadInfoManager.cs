/*
 * Builds the placement data for thirteen roads, one after another, and registers each one through
 * AddRoad. This is one iterator method of the partial RoadInfoManager class. Every road follows
 * the same steps: construct a RoadInfo with its ID, road type, hard level and shape, add a
 * section, fill its lists (coin groups, obstacles, roadside monsters, pickup items, study items,
 * speed pads, road blocks, decoration), then pass it to AddRoad with two further IDs. One local
 * variable, info, is reused for all thirteen roads, so each road must reach AddRoad before the
 * next assignment replaces it. The yield return null statements split the work into nine steps:
 * roads 1–4, then roads 5–6, then one road per step for roads 7–13.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using GameLogicNew.ItemLogic;

public partial class RoadInfoManager {
	/// <summary>
	/// Because this method returns IEnumerator and contains yield, calling it only creates the
	/// enumerator; no RoadInfo is built until the first MoveNext. Each MoveNext runs up to the next
	/// yield return null. For example, the first MoveNext registers roads 79, 82, 85 and 88 and
	/// returns true. The caller must keep stepping it, either through Unity's coroutine runner or
	/// by hand, until MoveNext returns false. If it stops early, the roads after the last completed
	/// step are never passed to AddRoad.
	/// </summary>
	private IEnumerator InitVeryHardHighRoad() {
		//无尽第1条路
		RoadInfo info = new RoadInfo (RoadID.RoadID_High_79, RoadType.ROAD_LEFT, RoadHardLevel.ROAD_VERYHARD, RoadShapeType.ROAD_HIGH, 0);
        //路的第一个Section 
        info.AddSection(SectionType.SECTION_HIGH_COMPLETE, 12);
		// Each CoinListPosInfo pairs a CoinListID with a Vector3. Across roads 1–5, every coin
		// group uses y = -2.5, except one group in road 2. The x value comes from
		// Common.COIN_SIDE_POS, its negation, Common.COIN_CENTER_POS, or a literal. The z value
		// grows along the road, from 7 up to 127 in this road.
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_04,new Vector3(Common.COIN_SIDE_POS, -2.5f, 7f)));
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_04,new Vector3(-Common.COIN_SIDE_POS, -2.5f, 32f)));
		// This x is the literal -1.0 rather than a Common constant, so it does not follow changes
		// to COIN_SIDE_POS or COIN_CENTER_POS. Near z 74–79 the road uses three different x values
		// in a row: center at 74, -1.0 at 77, -COIN_SIDE_POS at 79.
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_01,new Vector3(-1.0f, -2.5f, 44f)));
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_03,new Vector3(Common.COIN_CENTER_POS, -2.5f, 47f)));
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_01,new Vector3(Common.COIN_CENTER_POS, -2.5f, 74f)));
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_01,new Vector3(-1.0f, -2.5f, 77f)));
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_04,new Vector3(-Common.COIN_SIDE_POS, -2.5f, 79f)));
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_03,new Vector3(Common.COIN_CENTER_POS, -2.5f, 107f)));
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_03,new Vector3(-Common.COIN_SIDE_POS, -2.5f, 127f)));

		// Appends five decoration entries to m_RoadStuffList. The later AddRange before AddRoad
		// appends nine more after them, so this road's list ends with these five followed by 1–8
		// and 1 again.
		info.m_RoadStuffList.AddRange (new int[]{ 1, 2, 3, 4, 5 });
		// The arguments are position, item type, and an integer that is 80 here; other items in
		// this method pass 100, 30 or 50. The heal item shares x = -SIDE_POS and z = 101 with the
		// SEAOBSTACLE5 added below, but sits at y 2.5 against the obstacle's 0.0, so it hangs
		// above it.
		info.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3(-SIDE_POS, 2.5f, 101f), ItemType.ICPHealHP, 80));
		// Obstacles take a type and a position. Every obstacle in this method has y = 0.0. Their x
		// values use this class's SIDE_POS and CENTER_POS rather than Common's coin constants, so
		// moving the coin constants does not move obstacles, and the reverse also holds.
		info.ObstacleInfoLst.Add (new ObstacleInfo (ObstacleType.SEAOBSTACLE4, new Vector3(-SIDE_POS, 0.0f, 48f)));
		info.ObstacleInfoLst.Add (new ObstacleInfo (ObstacleType.SEAOBSTACLE7, new Vector3(SIDE_POS, 0.0f, 95f)));
		info.ObstacleInfoLst.Add (new ObstacleInfo (ObstacleType.SEAOBSTACLE7, new Vector3(CENTER_POS, 0.0f, 105f)));
		info.ObstacleInfoLst.Add (new ObstacleInfo (ObstacleType.SEAOBSTACLE5, new Vector3(-SIDE_POS, 0.0f, 101f)));
		info.ObstacleInfoLst.Add (new ObstacleInfo (ObstacleType.SEAOBSTACLE4, new Vector3(CENTER_POS, 0.0f, 125f)));
		info.ObstacleInfoLst.Add (new ObstacleInfo (ObstacleType.SEAOBSTACLE4, new Vector3(-SIDE_POS, 0.0f, 145f)));
		// Each roadside monster entry holds a type, a position and an AI mode. The height
		// JellyFishAndSeaHorse_HEIGHT is a single shared constant, so changing it moves every
		// jellyfish and sea horse placed with it here. The monsters given a literal 0.15f in roads
		// 2 and 4 do not move.
		info.RoadSideMonsterInfoLst.Add (new RoadSideMonsterInfo (RoadSideMonsterType.SeaHorse, new Vector3 (-SIDE_POS, JellyFishAndSeaHorse_HEIGHT, 124f), MonsterAIType.STAND));
		info.RoadSideMonsterInfoLst.Add (new RoadSideMonsterInfo (RoadSideMonsterType.JellyFish, new Vector3 (SIDE_POS, JellyFishAndSeaHorse_HEIGHT, 42f), MonsterAIType.WALKBACK));

		//创建道具信息
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (2.0f, 1.0f, 19f), StudyItemType.APPLE_RED));
		// Study items pair a position with a StudyItemType. In road 1 they sit at y 1.0, and x
		// steps 2, 0, -2, 0, -2 as z rises 19, 56, 92, 117, 138.
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0.0f, 1.0f, 56f), StudyItemType.WATERMELON_HALF));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (-2.0f, 1.0f, 92f), StudyItemType.APPLE_GREEN));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0.0f, 1.0f, 117f), StudyItemType.BANARA));
		// Each of roads 1–5 ends its study items with a number type at its highest z: FOUR here,
		// then FIVE, SIX, SEVEN and FOUR again in roads 2–5.
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (-2.0f, 1.0f, 138f), StudyItemType.FOUR));

		//道路装饰
		info.m_RoadStuffList.AddRange (new int[]{ 1, 2, 3, 4, 5, 6, 7, 8, 1 });
		// AddRoad receives the filled RoadInfo plus two IDs that follow the road's own ID in
		// sequence: road 79 passes 80 and 81, and the next road starts at 82. From here on,
		// nothing in this method touches this RoadInfo, because info is reassigned for road 2.
		AddRoad (info, RoadID.RoadID_High_80, RoadID.RoadID_High_81);

		//无尽第2条路
		info = new RoadInfo (RoadID.RoadID_High_82, RoadType.ROAD_LEFT, RoadHardLevel.ROAD_VERYHARD, RoadShapeType.ROAD_HIGH, 0);
        //路的第一个Section 
        info.AddSection(SectionType.SECTION_HIGH_COMPLETE, 12);
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_14,new Vector3(Common.COIN_CENTER_POS, -2.5f, 10f)));
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_13,new Vector3(Common.COIN_SIDE_POS, -2.5f, 101f)));
		// This is the only coin group in roads 1–5 with y = 1.0 instead of -2.5. It sits at
		// -COIN_SIDE_POS, z 56, four units past the BRIDGE_LONG obstacle that is placed at
		// -SIDE_POS, z 52.
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_05,new Vector3(-Common.COIN_SIDE_POS, 1.0f, 56f)));
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_13,new Vector3(-Common.COIN_SIDE_POS, -2.5f, 142f)));

		info.m_RoadStuffList.AddRange (new int[]{ 1, 2, 3, 4, 5 });
		info.ObstacleInfoLst.Add (new ObstacleInfo (ObstacleType.SEAOBSTACLE5, new Vector3(CENTER_POS, 0.0f, 19f)));
		// BRIDGE_LONG shares x = -SIDE_POS and z = 52 with the CORSSROAD sea horse added below, so
		// the two are placed at the same point of the road.
		info.ObstacleInfoLst.Add (new ObstacleInfo (ObstacleType.BRIDGE_LONG, new Vector3(-SIDE_POS, 0.0f, 52f)));
		info.ObstacleInfoLst.Add (new ObstacleInfo (ObstacleType.SEAOBSTACLE5, new Vector3(SIDE_POS, 0.0f, 110f)));
		info.ObstacleInfoLst.Add (new ObstacleInfo (ObstacleType.SEAOBSTACLE5, new Vector3(-SIDE_POS, 0.0f, 151f)));
		// This sea horse uses the literal height 0.15f instead of JellyFishAndSeaHorse_HEIGHT, so
		// a change to that constant leaves it where it is.
		info.RoadSideMonsterInfoLst.Add (new RoadSideMonsterInfo (RoadSideMonsterType.SeaHorse, new Vector3 (-SIDE_POS, 0.15f, 52f), MonsterAIType.CORSSROAD));
		info.RoadSideMonsterInfoLst.Add (new RoadSideMonsterInfo (RoadSideMonsterType.JellyFish, new Vector3 (SIDE_POS, JellyFishAndSeaHorse_HEIGHT, 162f), MonsterAIType.WALKBACK));
		// The jump item uses literal coordinates (-2.2, 3, 71) rather than SIDE_POS, and its
		// integer argument is 100.
		info.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3(-2.2f, 3f, 71f), ItemType.ICPJump, 100));

		//创建道具信息
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0.0f, 1.0f, 19.0f), StudyItemType.WATERMELON));
		// The PEAR and FIVE study items are raised to y 5.0, unlike the 1.0 used elsewhere in
		// roads 1–4. They sit at z 110 and 153, near the SEAOBSTACLE5 entries at z 110 (SIDE_POS)
		// and z 151 (-SIDE_POS).
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (2.0f, 5.0f, 110f), StudyItemType.PEAR));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (-2.0f, 5.0f, 153f), StudyItemType.FIVE));

		//道路装饰
		info.m_RoadStuffList.AddRange (new int[]{ 1, 2, 3, 4, 5, 6, 7, 8, 1 });
		// Registers road 82 with the next two IDs, 83 and 84.
		AddRoad (info, RoadID.RoadID_High_83, RoadID.RoadID_High_84);

		//无尽第3条路
		info = new RoadInfo (RoadID.RoadID_High_85, RoadType.ROAD_LEFT, RoadHardLevel.ROAD_VERYHARD, RoadShapeType.ROAD_HIGH, 0);
        //路的第一个Section 
        info.AddSection(SectionType.SECTION_HIGH_COMPLETE, 12);
		// Road 3 spaces its four COINLIST_ID_05 groups 41 units apart, at z 17, 58, 99 and 140,
		// cycling x through center, side, negative side and center.
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_05,new Vector3(Common.COIN_CENTER_POS, -2.5f, 17f)));
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_05,new Vector3(Common.COIN_SIDE_POS, -2.5f, 58f)));
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_05,new Vector3(-Common.COIN_SIDE_POS, -2.5f, 99f)));
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_05,new Vector3(Common.COIN_CENTER_POS, -2.5f, 140f)));

		// The obstacles open with a pair on both sides at z 11. Single obstacles follow every 41
		// units (41 center, 82 side, 123 negative side), and a mixed pair closes the road at z
		// 160.
		info.ObstacleInfoLst.Add (new ObstacleInfo (ObstacleType.SEAOBSTACLE4, new Vector3(SIDE_POS, 0.0f, 11f)));
		info.ObstacleInfoLst.Add (new ObstacleInfo (ObstacleType.SEAOBSTACLE4, new Vector3(-SIDE_POS, 0.0f, 11f)));
		info.ObstacleInfoLst.Add (new ObstacleInfo (ObstacleType.SEAOBSTACLE4, new Vector3(CENTER_POS, 0.0f, 41f)));
		info.ObstacleInfoLst.Add (new ObstacleInfo (ObstacleType.SEAOBSTACLE4, new Vector3(SIDE_POS, 0.0f, 82f)));
		info.ObstacleInfoLst.Add (new ObstacleInfo (ObstacleType.SEAOBSTACLE4, new Vector3(-SIDE_POS, 0.0f, 123f)));
		info.ObstacleInfoLst.Add (new ObstacleInfo (ObstacleType.SEAOBSTACLE1, new Vector3(SIDE_POS, 0.0f, 160f)));
		info.ObstacleInfoLst.Add (new ObstacleInfo (ObstacleType.SEAOBSTACLE7, new Vector3(-SIDE_POS, 0.0f, 160f)));
		info.RoadSideMonsterInfoLst.Add (new RoadSideMonsterInfo (RoadSideMonsterType.SeaHorse, new Vector3 (-SIDE_POS, JellyFishAndSeaHorse_HEIGHT, 49f), MonsterAIType.CORSSROAD));
		info.RoadSideMonsterInfoLst.Add (new RoadSideMonsterInfo (RoadSideMonsterType.JellyFish, new Vector3 (SIDE_POS, JellyFishAndSeaHorse_HEIGHT, 90f), MonsterAIType.CORSSROAD));

		// Speed pads take an AccelerateType and a position with y 0.05. Here they are listed at z
		// 52, 11 and 93, in that order. The pad at x 0, z 11 lies between the two z 11 obstacles
		// at ±SIDE_POS.
		info.m_AccelerateTrickInfoList.Add (new AccelerateTrickInfo (AccelerateType.Accelerate1, new Vector3 (2.0f, 0.05f, 52f)));
		info.m_AccelerateTrickInfoList.Add (new AccelerateTrickInfo (AccelerateType.Accelerate1, new Vector3 (0.0f, 0.05f, 11f)));
		info.m_AccelerateTrickInfoList.Add (new AccelerateTrickInfo (AccelerateType.Accelerate1, new Vector3 (-2.0f, 0.05f, 93f)));
		// The integer argument for this heal item is 30; the heal item in road 1 passes 80.
		info.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3(-2.2f, 1f, 114f), ItemType.ICPHealHP, 30));

		//创建道具信息
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0.0f, 1.0f, 32.0f), StudyItemType.PEAR));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (2.0f, 1.0f, 73.0f), StudyItemType.WATERMELON_HALF));
		// SIX is raised to y 2.5 at z 157, three units before the obstacle pair at z 160.
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0.0f, 2.5f, 157f), StudyItemType.SIX));

		//道路装饰
		info.m_RoadStuffList.AddRange (new int[]{ 1, 2, 3, 4, 5, 6, 7, 8, 1 });
		// Registers road 85 with IDs 86 and 87.
		AddRoad (info, RoadID.RoadID_High_86, RoadID.RoadID_High_87);

		//无尽第4条路
		info = new RoadInfo (RoadID.RoadID_High_88, RoadType.ROAD_LEFT, RoadHardLevel.ROAD_VERYHARD, RoadShapeType.ROAD_HIGH, 0);
        //路的第一个Section 
        info.AddSection(SectionType.SECTION_HIGH_COMPLETE, 12);
		// Road 4 is built mostly in mirrored pairs. Side coin groups appear at ±COIN_SIDE_POS with
		// the same z (17, 53, 129), and the ±1 pairs appear at z 126 and 144. Center groups fill z
		// 87, 120 and 147.
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_04, new Vector3(Common.COIN_SIDE_POS, -2.5f, 17f)));
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_04,new Vector3(-Common.COIN_SIDE_POS, -2.5f, 17f)));
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_04,new Vector3(Common.COIN_SIDE_POS, -2.5f, 53f)));
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_04,new Vector3(-Common.COIN_SIDE_POS, -2.5f, 53f)));
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_11,new Vector3(Common.COIN_CENTER_POS, -2.5f, 87f)));
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_02,new Vector3(Common.COIN_CENTER_POS, -2.5f, 120f)));
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_01,new Vector3(1f, -2.5f, 126f)));
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_01,new Vector3(-1f, -2.5f, 126f)));
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_05,new Vector3(Common.COIN_SIDE_POS, -2.5f, 129f)));
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_05,new Vector3(-Common.COIN_SIDE_POS, -2.5f, 129f)));
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_01,new Vector3(1f, -2.5f, 144f)));
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_01,new Vector3(-1f, -2.5f, 144f)));
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_02,new Vector3(Common.COIN_CENTER_POS, -2.5f, 147f)));

		// The obstacles alternate between single center obstacles (z 30, 68, 96, 155) and mirrored
		// side pairs (z 58, 93, 168). Each pair uses the same type on both sides.
		info.ObstacleInfoLst.Add (new ObstacleInfo (ObstacleType.SEAOBSTACLE1, new Vector3(CENTER_POS, 0.0f, 30f)));
		info.ObstacleInfoLst.Add (new ObstacleInfo (ObstacleType.SEAOBSTACLE7, new Vector3(SIDE_POS, 0.0f, 58f)));
		info.ObstacleInfoLst.Add (new ObstacleInfo (ObstacleType.SEAOBSTACLE7, new Vector3(-SIDE_POS, 0.0f, 58f)));
		info.ObstacleInfoLst.Add (new ObstacleInfo (ObstacleType.SEAOBSTACLE1, new Vector3(CENTER_POS, 0.0f, 68f)));
		info.ObstacleInfoLst.Add (new ObstacleInfo (ObstacleType.SEAOBSTACLE7, new Vector3(SIDE_POS, 0.0f, 93f)));
		info.ObstacleInfoLst.Add (new ObstacleInfo (ObstacleType.SEAOBSTACLE7, new Vector3(-SIDE_POS, 0.0f, 93f)));
		info.ObstacleInfoLst.Add (new ObstacleInfo (ObstacleType.SEAOBSTACLE5, new Vector3(CENTER_POS, 0.0f, 96f)));
		info.ObstacleInfoLst.Add (new ObstacleInfo (ObstacleType.SEAOBSTACLE7, new Vector3(CENTER_POS, 0.0f, 155f)));
		info.ObstacleInfoLst.Add (new ObstacleInfo (ObstacleType.SEAOBSTACLE1, new Vector3(SIDE_POS, 0.0f, 168f)));
		info.ObstacleInfoLst.Add (new ObstacleInfo (ObstacleType.SEAOBSTACLE1, new Vector3(-SIDE_POS, 0.0f, 168f)));
		// The starfish uses the literal height 0.15f with STAND. The jellyfish below uses the
		// shared JellyFishAndSeaHorse_HEIGHT, also with STAND. Both sit at CENTER_POS.
		info.RoadSideMonsterInfoLst.Add (new RoadSideMonsterInfo (RoadSideMonsterType.Starfish, new Vector3 (CENTER_POS, 0.15f, 81f), MonsterAIType.STAND));
		info.RoadSideMonsterInfoLst.Add (new RoadSideMonsterInfo (RoadSideMonsterType.JellyFish, new Vector3 (CENTER_POS, JellyFishAndSeaHorse_HEIGHT, 131f), MonsterAIType.STAND));
		// The magnet at z 5 is the earliest placement in this road; its integer argument is 50.
		info.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3(0f, 1f, 5f), ItemType.ICPMagnet, 50));

		//创建道具信息
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (2.0f, 1.0f, 29.0f), StudyItemType.WATERMELON));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (-2.0f, 1.0f, 29.0f), StudyItemType.BANARA));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (2.0f, 1.0f, 65f), StudyItemType.CHERRY));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (-2.0f, 1.0f, 65f), StudyItemType.APPLE_RED));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0.0f, 1.0f, 111f), StudyItemType.PEAR));
		// SEVEN at y 2.5 shares z 155 with the SEAOBSTACLE7 placed at CENTER_POS, and its x is
		// 0.0.
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0.0f, 2.5f, 155f), StudyItemType.SEVEN));

		//道路装饰
		info.m_RoadStuffList.AddRange (new int[]{ 1, 2, 3, 4, 5, 6, 7, 8, 1 });
		// Registers road 88 with IDs 89 and 90. No yield separates roads 1–4, so all four are
		// handed to AddRoad within the first step.
		AddRoad (info, RoadID.RoadID_High_89, RoadID.RoadID_High_90);

		// The first step ends here, with roads 79, 82, 85 and 88 registered. The next MoveNext
		// continues with road 5. If the enumerator is not stepped again, roads 5–13 are never
		// built.
		yield return null;

		//无尽第5条路
		info = new RoadInfo (RoadID.RoadID_High_91, RoadType.ROAD_LEFT, RoadHardLevel.ROAD_VERYHARD, RoadShapeType.ROAD_HIGH, 0);
        //路的第一个Section 
        info.AddSection(SectionType.SECTION_HIGH_COMPLETE, 16);
		// Road 5 repeats one pattern every 50 units. Coin groups sit at z 20, 70, 120, 170, and x
		// steps 2, 0, -2, 0 using literals instead of Common constants. The speed pads below use
		// the same x values, each 10 units earlier in z.
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_07,new Vector3(2.0f, -2.5f, 20f)));
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_07,new Vector3(0f, -2.5f, 70f)));
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_07,new Vector3(-2.0f, -2.5f, 120f)));
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_07,new Vector3(0f, -2.5f, 170f)));
		// Road 5 uses Accelerate4 pads, where road 3 used Accelerate1. The pads sit at z 10, 60,
		// 110 and 160.
		info.m_AccelerateTrickInfoList.Add (new AccelerateTrickInfo (AccelerateType.Accelerate4, new Vector3 (2.0f, 0.05f, 10f)));
		info.m_AccelerateTrickInfoList.Add (new AccelerateTrickInfo (AccelerateType.Accelerate4, new Vector3 (0.0f, 0.05f, 60f)));
		info.m_AccelerateTrickInfoList.Add (new AccelerateTrickInfo (AccelerateType.Accelerate4, new Vector3 (-2.0f, 0.05f, 110f)));
		info.m_AccelerateTrickInfoList.Add (new AccelerateTrickInfo (AccelerateType.Accelerate4, new Vector3 (0.0f, 0.05f, 160f)));

		// The obstacles follow the same side-to-side order as the pads (SIDE_POS, CENTER_POS,
		// -SIDE_POS, CENTER_POS), shifted 50 units later. For example, the pad at x 2, z 10 is
		// followed by the obstacle at SIDE_POS, z 60.
		info.ObstacleInfoLst.Add (new ObstacleInfo (ObstacleType.SEAOBSTACLE4, new Vector3(SIDE_POS, 0.0f, 60f)));
		info.ObstacleInfoLst.Add (new ObstacleInfo (ObstacleType.SEAOBSTACLE4, new Vector3(CENTER_POS, 0.0f, 110f)));
		info.ObstacleInfoLst.Add (new ObstacleInfo (ObstacleType.SEAOBSTACLE4, new Vector3(-SIDE_POS, 0.0f, 160f)));
		info.ObstacleInfoLst.Add (new ObstacleInfo (ObstacleType.SEAOBSTACLE4, new Vector3(CENTER_POS, 0.0f, 210f)));

		//创建道具信息
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (2.0f, 2.0f, 53.0f), StudyItemType.APPLE_GOLDEN));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0.0f, 2.0f, 103.0f), StudyItemType.APPLE_RED));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (-2.0f, 2.0f, 153f), StudyItemType.APPLE_GREEN));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0.0f, 2.0f, 203.0f), StudyItemType.FOUR));

		//道路装饰
		info.m_RoadStuffList.AddRange (new int[]{ 1, 2, 3, 4, 5, 6, 7, 8, 1 });
		// Registers road 91 with IDs 92 and 93. There is no yield before road 6, so roads 5 and 6
		// are built in the same step.
		AddRoad (info, RoadID.RoadID_High_92, RoadID.RoadID_High_93);

		//无尽第6条路
		info = new RoadInfo (RoadID.RoadID_High_94, RoadType.ROAD_LEFT, RoadHardLevel.ROAD_VERYHARD, RoadShapeType.ROAD_WALL_TO_HIGH, 0);
		//路的第一个Section 
		info.AddSection (SectionType.SECTION_TRANS_1, 19);
		// Road blocks take a BlockID, a float, 0 and a SectionShapeType. Roads 6–9 pair
		// TRIGGER_ENTER_PORTAL at 0 with TRIGGER_ENTER_SEA at 270.8. Roads 10–13 keep the same
		// first block but use TRIGGER_ENTER_LAND as the second.
		info.m_RoadBlockList.Add (new RoadBlock (BlockID.TRIGGER_ENTER_PORTAL, 0, 0, SectionShapeType.WALL));
		info.m_RoadBlockList.Add (new RoadBlock (BlockID.TRIGGER_ENTER_SEA, 270.8f, 0, SectionShapeType.WALL));
		
		// Magnets in roads 6–13 come in trios at x 0, -2 and 2 with the same z and y 1, each with
		// the integer 100. Road 6 places its trios at z 20 and 167.
		info.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3(0f, 1f, 20f), ItemType.ICPMagnet, 100));
		info.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3(-2f, 1f, 20f), ItemType.ICPMagnet, 100));
		info.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3(2f, 1f, 20f), ItemType.ICPMagnet, 100));
		
		// Adds the coin entry held in the class field CoinListPosInfo4 instead of building a new
		// one inline. Roads 7–13 do the same with fields 2, 1, 3, 5, 6, 7 and 8.
		info.m_CoinList.Add (CoinListPosInfo4);
		// Wide rows use three groups with the same ID and z across center, side and negative side,
		// here at y 0. Road 6 builds such rows at z 120 and 240.
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_06,new Vector3(Common.COIN_CENTER_POS, 0, 120f)));
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_06,new Vector3(Common.COIN_SIDE_POS, 0, 120f)));
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_06,new Vector3(-Common.COIN_SIDE_POS, 0, 120f)));
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_05,new Vector3(Common.COIN_CENTER_POS, 0, 145f)));
		
		info.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3(0f, 1f, 167f), ItemType.ICPMagnet, 100));
		info.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3(-2f, 1f, 167f), ItemType.ICPMagnet, 100));
		info.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3(2f, 1f, 167f), ItemType.ICPMagnet, 100));
		
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_06,new Vector3(Common.COIN_CENTER_POS, 0, 240f)));
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_06,new Vector3(Common.COIN_SIDE_POS, 0, 240f)));
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_06,new Vector3(-Common.COIN_SIDE_POS, 0, 240f)));

		// Registers road 94 with IDs 95 and 96.
		AddRoad (info, RoadID.RoadID_High_95, RoadID.RoadID_High_96);

		// The second step ends with roads 91 and 94 registered. From here on, each step builds
		// exactly one road.
		yield return null;

		//无尽第7条路
		info = new RoadInfo (RoadID.RoadID_High_97, RoadType.ROAD_LEFT, RoadHardLevel.ROAD_VERYHARD, RoadShapeType.ROAD_WALL_TO_HIGH, 0);
		//路的第一个Section 
		info.AddSection (SectionType.SECTION_TRANS_1, 19);
		info.m_RoadBlockList.Add (new RoadBlock (BlockID.TRIGGER_ENTER_PORTAL, 0, 0, SectionShapeType.WALL));
		info.m_RoadBlockList.Add (new RoadBlock (BlockID.TRIGGER_ENTER_SEA, 270.8f, 0, SectionShapeType.WALL));

		// Road 7 alternates full rows across all three x values (z 30, 90, 130, 160, 210, 230)
		// with single center groups between them (z 60, 110, 190). Every group uses y 0.
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_05,new Vector3(Common.COIN_CENTER_POS, 0, 30f)));
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_05,new Vector3(Common.COIN_SIDE_POS, 0, 30f)));
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_05,new Vector3(-Common.COIN_SIDE_POS, 0, 30f)));
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_05,new Vector3(Common.COIN_CENTER_POS, 0, 60f)));
		// CoinListPosInfo2 is added between the row at z 60 and the next row at z 90 in list
		// order.
		info.m_CoinList.Add (CoinListPosInfo2);
		
		// The first magnet trio at z 25 comes just before the coin row at z 30. The second trio,
		// at z 150, is appended after all the coin rows. So list order here does not follow z
		// order.
		info.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3(0f, 1f, 25f), ItemType.ICPMagnet, 100));
		info.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3(-2f, 1f, 25f), ItemType.ICPMagnet, 100));
		info.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3(2f, 1f, 25f), ItemType.ICPMagnet, 100));
		
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_05,new Vector3(Common.COIN_SIDE_POS, 0, 90f)));
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_05,new Vector3(Common.COIN_CENTER_POS, 0, 90f)));
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_05,new Vector3(-Common.COIN_SIDE_POS, 0, 90f)));
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_05,new Vector3(Common.COIN_CENTER_POS, 0, 110f)));
		
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_05,new Vector3(Common.COIN_SIDE_POS, 0, 130f)));
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_05,new Vector3(Common.COIN_CENTER_POS, 0, 130f)));
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_05,new Vector3(-Common.COIN_SIDE_POS, 0, 130f)));
		
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_05,new Vector3(Common.COIN_SIDE_POS, 0, 160f)));
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_05,new Vector3(Common.COIN_CENTER_POS, 0, 160f)));
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_05,new Vector3(-Common.COIN_SIDE_POS, 0, 160f)));
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_05,new Vector3(Common.COIN_CENTER_POS, 0, 190f)));
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_05,new Vector3(Common.COIN_SIDE_POS, 0, 210f)));
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_05,new Vector3(Common.COIN_CENTER_POS, 0, 210f)));
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_05,new Vector3(-Common.COIN_SIDE_POS, 0, 210f)));
		// The last row at z 230 switches to COINLIST_ID_07, while every earlier group in road 7
		// uses COINLIST_ID_05.
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_07,new Vector3(Common.COIN_CENTER_POS, 0, 230f)));
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_07,new Vector3(Common.COIN_SIDE_POS, 0, 230f)));
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_07,new Vector3(-Common.COIN_SIDE_POS, 0, 230f)));
		
		info.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3(0f, 1f, 150f), ItemType.ICPMagnet, 100));
		info.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3(-2f, 1f, 150f), ItemType.ICPMagnet, 100));
		info.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3(2f, 1f, 150f), ItemType.ICPMagnet, 100));

		// Registers road 97 with IDs 98 and 99.
		AddRoad (info, RoadID.RoadID_High_98, RoadID.RoadID_High_99);

		yield return null;

		//无尽第8条路
		info = new RoadInfo (RoadID.RoadID_High_100, RoadType.ROAD_LEFT, RoadHardLevel.ROAD_VERYHARD, RoadShapeType.ROAD_WALL_TO_HIGH, 0);
		//路的第一个Section 
		info.AddSection (SectionType.SECTION_TRANS_1, 19);
		info.m_RoadBlockList.Add (new RoadBlock (BlockID.TRIGGER_ENTER_PORTAL, 0f, 0, SectionShapeType.WALL));
		info.m_RoadBlockList.Add (new RoadBlock (BlockID.TRIGGER_ENTER_SEA, 270.8f, 0, SectionShapeType.WALL));
		// Road 8 holds only two magnet trios (z 10 and 150) and the single coin entry from
		// CoinListPosInfo1. It has no obstacles, monsters or study items.
		info.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3(0f, 1f, 10f), ItemType.ICPMagnet, 100));
		info.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3(-2f, 1f, 10f), ItemType.ICPMagnet, 100));
		info.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3(2f, 1f, 10f), ItemType.ICPMagnet, 100));
		info.m_CoinList.Add (CoinListPosInfo1);
		
		info.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3(0f, 1f, 150f), ItemType.ICPMagnet, 100));
		info.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3(-2f, 1f, 150f), ItemType.ICPMagnet, 100));
		info.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3(2f, 1f, 150f), ItemType.ICPMagnet, 100));
		
		// The ID sequence passes from RoadID_High_100 to RoadID_High_001 and 002, and road 9
		// continues with 003.
		AddRoad (info, RoadID.RoadID_High_001, RoadID.RoadID_High_002);

		yield return null;

		//无尽第9条路
		info = new RoadInfo (RoadID.RoadID_High_003, RoadType.ROAD_LEFT, RoadHardLevel.ROAD_VERYHARD, RoadShapeType.ROAD_WALL_TO_HIGH, 0);
		//路的第一个Section 
		info.AddSection (SectionType.SECTION_TRANS_1, 19);
		info.m_RoadBlockList.Add (new RoadBlock (BlockID.TRIGGER_ENTER_PORTAL, 0f, 0, SectionShapeType.WALL));
		info.m_RoadBlockList.Add (new RoadBlock (BlockID.TRIGGER_ENTER_SEA, 270.8f, 0, SectionShapeType.WALL));
		
		info.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3(0f, 1f, 20f), ItemType.ICPMagnet, 100));
		info.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3(-2f, 1f, 20f), ItemType.ICPMagnet, 100));
		info.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3(2f, 1f, 20f), ItemType.ICPMagnet, 100));
		
		// Road 9's coin groups take y from Common.COIN_HEIGHT, not the literal 0 used in roads 6
		// and 7, so changing that constant moves all of them.
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_05,new Vector3(Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 30f)));
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_05,new Vector3(Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 30f)));
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_05,new Vector3(-Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 30f)));
		// The predefined entry CoinListPosInfo3 is added after the first row, at z 30.
		info.m_CoinList.Add (CoinListPosInfo3);
		
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_05,new Vector3(Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 100f)));
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_05,new Vector3(Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 100f)));
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_05,new Vector3(-Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 100f)));
		// The groups at z 120 and again at z 250 are side-only pairs, with no center group between
		// them.
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_05,new Vector3(Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 120f)));
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_05,new Vector3(-Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 120f)));
		
		info.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3(0f, 1f, 150f), ItemType.ICPMagnet, 100));
		info.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3(-2f, 1f, 150f), ItemType.ICPMagnet, 100));
		info.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3(2f, 1f, 150f), ItemType.ICPMagnet, 100));
		
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_05,new Vector3(Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 160f)));
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_05,new Vector3(Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 160f)));
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_05,new Vector3(-Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 160f)));
		
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_05,new Vector3(Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 230f)));
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_05,new Vector3(Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 230f)));
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_05,new Vector3(-Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 230f)));
		
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_05,new Vector3(Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 250f)));
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_05,new Vector3(-Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 250f)));
		
		// Registers road 3 of the 00x range (RoadID_High_003) with IDs 004 and 005.
		AddRoad (info, RoadID.RoadID_High_004, RoadID.RoadID_High_005);

		yield return null;

		//无尽第10条路
		info = new RoadInfo (RoadID.RoadID_High_006, RoadType.ROAD_LEFT, RoadHardLevel.ROAD_VERYHARD, RoadShapeType.ROAD_HIGH_TO_WALL, 0);
		//路的第一个Section 
		info.AddSection (SectionType.SECTION_TRANS_1, 19);
		// Road 10 has the ROAD_HIGH_TO_WALL shape. Its second block is TRIGGER_ENTER_LAND where
		// roads 6–9 used TRIGGER_ENTER_SEA, at the same 270.8.
		info.m_RoadBlockList.Add (new RoadBlock (BlockID.TRIGGER_ENTER_PORTAL, 0f, 0, SectionShapeType.WALL));
		info.m_RoadBlockList.Add (new RoadBlock (BlockID.TRIGGER_ENTER_LAND, 270.8f, 0, SectionShapeType.WALL));
		
		info.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3(0f, 1f, 10f), ItemType.ICPMagnet, 100));
		info.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3(-2f, 1f, 10f), ItemType.ICPMagnet, 100));
		info.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3(2f, 1f, 10f), ItemType.ICPMagnet, 100));
		// CoinListPosInfo5 follows the opening magnet trio at z 10.
		info.m_CoinList.Add (CoinListPosInfo5);
		
		// A straight line of bananas starts here at x 0, y 1, one every 3 units from z 26 to 116.
		// That is (116 − 26) / 3 + 1 = 31 items.
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 26f), StudyItemType.BANARA));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 29f), StudyItemType.BANARA));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 32f), StudyItemType.BANARA));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 35f), StudyItemType.BANARA));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 38f), StudyItemType.BANARA));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 41f), StudyItemType.BANARA));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 44f), StudyItemType.BANARA));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 47f), StudyItemType.BANARA));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 50f), StudyItemType.BANARA));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 53f), StudyItemType.BANARA));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 56f), StudyItemType.BANARA));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 59f), StudyItemType.BANARA));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 62f), StudyItemType.BANARA));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 65f), StudyItemType.BANARA));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 68f), StudyItemType.BANARA));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 71f), StudyItemType.BANARA));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 74f), StudyItemType.BANARA));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 77f), StudyItemType.BANARA));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 80f), StudyItemType.BANARA));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 83f), StudyItemType.BANARA));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 86f), StudyItemType.BANARA));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 89f), StudyItemType.BANARA));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 92f), StudyItemType.BANARA));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 95f), StudyItemType.BANARA));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 98f), StudyItemType.BANARA));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 101f), StudyItemType.BANARA));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 104f), StudyItemType.BANARA));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 107f), StudyItemType.BANARA));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 110f), StudyItemType.BANARA));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 113f), StudyItemType.BANARA));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 116f), StudyItemType.BANARA));
		
		// The magnet trio at z 130 falls between the end of the banana line (z 116) and the first
		// coin group (z 139).
		info.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3(0f, 1f, 130f), ItemType.ICPMagnet, 100));
		info.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3(-2f, 1f, 130f), ItemType.ICPMagnet, 100));
		info.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3(2f, 1f, 130f), ItemType.ICPMagnet, 100));

		// The coin groups use a literal x of 0 at z 139, 169, 209 and 249, each 30 or 40 units
		// apart.
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_04,new Vector3(0, 0f, 139f)));
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_06,new Vector3(0, 0f, 169f)));
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_06,new Vector3(0, 0f, 209f)));
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_05,new Vector3(0, 0f, 249f)));

		// Each pear arc holds five items 3 units apart, with y rising 1, 1.9, 2.2 and falling back
		// 1.9, 1. Arcs start at z 154, 194 and 234, so each sits between two of the coin groups
		// above, for example 154–166 between 139 and 169.
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 154f), StudyItemType.PEAR));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1.9f, 157f), StudyItemType.PEAR));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 2.2f, 160f), StudyItemType.PEAR));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1.9f, 163f), StudyItemType.PEAR));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 166f), StudyItemType.PEAR));
		
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 194f), StudyItemType.PEAR));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1.9f, 197f), StudyItemType.PEAR));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 2.2f, 200f), StudyItemType.PEAR));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1.9f, 203f), StudyItemType.PEAR));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 206f), StudyItemType.PEAR));
		
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 234f), StudyItemType.PEAR));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1.9f, 237f), StudyItemType.PEAR));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 2.2f, 240f), StudyItemType.PEAR));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1.9f, 243f), StudyItemType.PEAR));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 246f), StudyItemType.PEAR));

		// Registers road RoadID_High_006 with IDs 007 and 008.
		AddRoad (info, RoadID.RoadID_High_007, RoadID.RoadID_High_008);

		yield return null;

		//无尽第11条路
		info = new RoadInfo (RoadID.RoadID_High_009, RoadType.ROAD_LEFT, RoadHardLevel.ROAD_HARD, RoadShapeType.ROAD_HIGH_TO_WALL, 0);
		//路的第一个Section 
		info.AddSection (SectionType.SECTION_TRANS_1, 19);
		// Roads 11–13 are created with RoadHardLevel.ROAD_HARD, while roads 1–10 use
		// ROAD_VERYHARD, although all are built by this method.
		info.m_RoadBlockList.Add (new RoadBlock (BlockID.TRIGGER_ENTER_PORTAL, 0, 0, SectionShapeType.WALL));
		info.m_RoadBlockList.Add (new RoadBlock (BlockID.TRIGGER_ENTER_LAND, 270.8f, 0, SectionShapeType.WALL));
		
		info.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3(0f, 1f, 10f), ItemType.ICPMagnet, 100));
		info.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3(-2f, 1f, 10f), ItemType.ICPMagnet, 100));
		info.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3(2f, 1f, 10f), ItemType.ICPMagnet, 100));
		// CoinListPosInfo6 follows the opening magnet trio, as in road 10.
		info.m_CoinList.Add (CoinListPosInfo6);
		
		// The watermelon halves come in groups of five, 3 units apart, with a 4-unit gap between
		// groups (32 to 36). Height rises 1.0, 1.4, 1.7, 1.9, 2.0 over z 20–32, then falls back
		// over 36–48. Seven groups cover z 20–128, for 35 items.
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 20f), StudyItemType.WATERMELON_HALF));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1.4f, 23f), StudyItemType.WATERMELON_HALF));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1.7f, 26f), StudyItemType.WATERMELON_HALF));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1.9f, 29f), StudyItemType.WATERMELON_HALF));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 2.0f, 32f), StudyItemType.WATERMELON_HALF));
		
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 2.0f, 36f), StudyItemType.WATERMELON_HALF));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1.9f, 39f), StudyItemType.WATERMELON_HALF));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1.7f, 42f), StudyItemType.WATERMELON_HALF));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1.4f, 45f), StudyItemType.WATERMELON_HALF));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1.0f, 48f), StudyItemType.WATERMELON_HALF));
		
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1.0f, 52f), StudyItemType.WATERMELON_HALF));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1.4f, 55f), StudyItemType.WATERMELON_HALF));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1.7f, 58f), StudyItemType.WATERMELON_HALF));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1.9f, 61f), StudyItemType.WATERMELON_HALF));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 2.0f, 64f), StudyItemType.WATERMELON_HALF));
		
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 2.0f, 68f), StudyItemType.WATERMELON_HALF));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1.9f, 71f), StudyItemType.WATERMELON_HALF));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1.7f, 74f), StudyItemType.WATERMELON_HALF));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1.7f, 77f), StudyItemType.WATERMELON_HALF));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1.0f, 80f), StudyItemType.WATERMELON_HALF));
		
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1.0f, 84f), StudyItemType.WATERMELON_HALF));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1.4f, 87f), StudyItemType.WATERMELON_HALF));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1.7f, 90f), StudyItemType.WATERMELON_HALF));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1.9f, 93f), StudyItemType.WATERMELON_HALF));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 2.0f, 96f), StudyItemType.WATERMELON_HALF));
		
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 2.0f, 100f), StudyItemType.WATERMELON_HALF));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1.9f, 103f), StudyItemType.WATERMELON_HALF));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1.7f, 106f), StudyItemType.WATERMELON_HALF));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1.4f, 109f), StudyItemType.WATERMELON_HALF));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1.0f, 112f), StudyItemType.WATERMELON_HALF));
		
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1.0f, 116f), StudyItemType.WATERMELON_HALF));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1.4f, 119f), StudyItemType.WATERMELON_HALF));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1.7f, 122f), StudyItemType.WATERMELON_HALF));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1.9f, 125f), StudyItemType.WATERMELON_HALF));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 2.0f, 128f), StudyItemType.WATERMELON_HALF));
		
		// The magnet trio at z 140 fills the gap between the first run of watermelons, ending at
		// 128, and the second run, starting at 150.
		info.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3(0f, 1f, 140f), ItemType.ICPMagnet, 100));
		info.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3(-2f, 1f, 140f), ItemType.ICPMagnet, 100));
		info.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3(2f, 1f, 140f), ItemType.ICPMagnet, 100));
		
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 150f), StudyItemType.WATERMELON_HALF));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1.4f, 153f), StudyItemType.WATERMELON_HALF));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1.7f, 156f), StudyItemType.WATERMELON_HALF));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1.9f, 159f), StudyItemType.WATERMELON_HALF));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 2.0f, 162f), StudyItemType.WATERMELON_HALF));
		
		// From z 165 the second run leaves x 0. It moves to 1 at 165, 2 for 168–180, 1 at 183, 0
		// for 186–198, -1 at 201, -2 for 204–216, -1 at 219 and 0 from 222. The run covers z
		// 150–249 every 3 units, for 34 items.
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (1f, 2.0f, 165f), StudyItemType.WATERMELON_HALF));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (2f, 1.9f, 168f), StudyItemType.WATERMELON_HALF));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (2f, 1.7f, 171f), StudyItemType.WATERMELON_HALF));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (2f, 1.4f, 174f), StudyItemType.WATERMELON_HALF));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (2f, 1.0f, 177f), StudyItemType.WATERMELON_HALF));
		
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (2f, 1.0f, 180f), StudyItemType.WATERMELON_HALF));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (1f, 1.0f, 183f), StudyItemType.WATERMELON_HALF));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0f, 1.4f, 186f), StudyItemType.WATERMELON_HALF));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0f, 1.7f, 189f), StudyItemType.WATERMELON_HALF));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0f, 1.9f, 192f), StudyItemType.WATERMELON_HALF));
		
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0f, 2.0f, 195f), StudyItemType.WATERMELON_HALF));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0f, 2.0f, 198f), StudyItemType.WATERMELON_HALF));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (-1f, 1.9f, 201f), StudyItemType.WATERMELON_HALF));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (-2f, 1.7f, 204f), StudyItemType.WATERMELON_HALF));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (-2f, 1.7f, 207f), StudyItemType.WATERMELON_HALF));
		
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (-2f, 1.0f, 210f), StudyItemType.WATERMELON_HALF));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (-2f, 1.0f, 213f), StudyItemType.WATERMELON_HALF));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (-2f, 1.4f, 216f), StudyItemType.WATERMELON_HALF));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (-1f, 1.7f, 219f), StudyItemType.WATERMELON_HALF));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0f, 1.9f, 222f), StudyItemType.WATERMELON_HALF));
		
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0f, 2.0f, 225f), StudyItemType.WATERMELON_HALF));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0f, 2.0f, 228f), StudyItemType.WATERMELON_HALF));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0f, 1.9f, 231f), StudyItemType.WATERMELON_HALF));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0f, 1.7f, 234f), StudyItemType.WATERMELON_HALF));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0f, 1.4f, 237f), StudyItemType.WATERMELON_HALF));
		
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0f, 1.0f, 240f), StudyItemType.WATERMELON_HALF));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0f, 1.0f, 243f), StudyItemType.WATERMELON_HALF));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0f, 1.4f, 246f), StudyItemType.WATERMELON_HALF));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0f, 1.7f, 249f), StudyItemType.WATERMELON_HALF));

		// Registers road RoadID_High_009 with IDs 010 and 011.
		AddRoad (info, RoadID.RoadID_High_010, RoadID.RoadID_High_011);

		yield return null;

		//无尽第12条路
		info = new RoadInfo (RoadID.RoadID_High_012, RoadType.ROAD_LEFT, RoadHardLevel.ROAD_HARD, RoadShapeType.ROAD_HIGH_TO_WALL, 0);
		//路的第一个Section 
		info.AddSection (SectionType.SECTION_TRANS_1, 19);
		info.m_RoadBlockList.Add (new RoadBlock (BlockID.TRIGGER_ENTER_PORTAL, 0, 0, SectionShapeType.WALL));
		info.m_RoadBlockList.Add (new RoadBlock (BlockID.TRIGGER_ENTER_LAND, 270.8f, 0, SectionShapeType.WALL));
		
		info.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3(0f, 1f, 10f), ItemType.ICPMagnet, 100));
		info.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3(-2f, 1f, 10f), ItemType.ICPMagnet, 100));
		info.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3(2f, 1f, 10f), ItemType.ICPMagnet, 100));
		// CoinListPosInfo7 follows the opening magnet trio.
		info.m_CoinList.Add (CoinListPosInfo7);
		
		// The cherries use the same z grid as road 11's first watermelon run: seven groups of
		// five, 3 apart, with 4-unit gaps, z 20–128, 35 items. Here every cherry is flat at x 0, y
		// 1.
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 20f), StudyItemType.CHERRY));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 23f), StudyItemType.CHERRY));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 26f), StudyItemType.CHERRY));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 29f), StudyItemType.CHERRY));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 32f), StudyItemType.CHERRY));
		
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 36f), StudyItemType.CHERRY));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 39f), StudyItemType.CHERRY));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 42f), StudyItemType.CHERRY));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 45f), StudyItemType.CHERRY));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 48f), StudyItemType.CHERRY));
		
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 52f), StudyItemType.CHERRY));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 55f), StudyItemType.CHERRY));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 58f), StudyItemType.CHERRY));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 61f), StudyItemType.CHERRY));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 64f), StudyItemType.CHERRY));
		
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 68f), StudyItemType.CHERRY));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 71f), StudyItemType.CHERRY));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 74f), StudyItemType.CHERRY));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 77f), StudyItemType.CHERRY));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 80f), StudyItemType.CHERRY));
		
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 84f), StudyItemType.CHERRY));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 87f), StudyItemType.CHERRY));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 90f), StudyItemType.CHERRY));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 93f), StudyItemType.CHERRY));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 96f), StudyItemType.CHERRY));
		
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 100f), StudyItemType.CHERRY));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 103f), StudyItemType.CHERRY));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 106f), StudyItemType.CHERRY));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 109f), StudyItemType.CHERRY));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 112f), StudyItemType.CHERRY));
		
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 116f), StudyItemType.CHERRY));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 119f), StudyItemType.CHERRY));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 122f), StudyItemType.CHERRY));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 125f), StudyItemType.CHERRY));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 128f), StudyItemType.CHERRY));
		
		// The magnet trio at z 140 is the last placement in road 12; nothing in its lists lies
		// beyond it.
		info.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3(0f, 1f, 140f), ItemType.ICPMagnet, 100));
		info.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3(-2f, 1f, 140f), ItemType.ICPMagnet, 100));
		info.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3(2f, 1f, 140f), ItemType.ICPMagnet, 100));
		
		// Registers road RoadID_High_012 with IDs 013 and 014.
		AddRoad (info, RoadID.RoadID_High_013, RoadID.RoadID_High_014);

		yield return null;

		//无尽第13条路
		info = new RoadInfo (RoadID.RoadID_High_015, RoadType.ROAD_LEFT, RoadHardLevel.ROAD_HARD, RoadShapeType.ROAD_HIGH_TO_WALL, 0);
		//路的第一个Section 
		info.AddSection (SectionType.SECTION_TRANS_1, 19);
		info.m_RoadBlockList.Add (new RoadBlock (BlockID.TRIGGER_ENTER_PORTAL, 0, 0, SectionShapeType.WALL));
		info.m_RoadBlockList.Add (new RoadBlock (BlockID.TRIGGER_ENTER_LAND, 270.8f, 0, SectionShapeType.WALL));
		
		info.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3(0f, 1f, 10f), ItemType.ICPMagnet, 100));
		info.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3(-2f, 1f, 10f), ItemType.ICPMagnet, 100));
		info.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3(2f, 1f, 10f), ItemType.ICPMagnet, 100));
		
		// At z 20 the side groups use Common.COIN_HEIGHT while the center group is lifted to y 3.
		// At z 40 all three groups sit at y 3.
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_05,new Vector3(Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 20f)));
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_05,new Vector3(Common.COIN_CENTER_POS, 3f, 20f)));
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_05,new Vector3(-Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 20f)));
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_05,new Vector3(Common.COIN_CENTER_POS, 3f, 40f)));
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_05,new Vector3(Common.COIN_SIDE_POS, 3f, 40f)));
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_05,new Vector3(-Common.COIN_SIDE_POS, 3f, 40f)));
		
		// The rows at z 60 and 100 each hold four COINLIST_ID_07 groups. Two are at x ±4 and y 5,
		// outside the ±2 range used elsewhere in this method; two are at x ±2 and
		// Common.COIN_HEIGHT.
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_07,new Vector3(-4, 5f, 60f)));
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_07,new Vector3(4f, 5f, 60f)));
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_07,new Vector3(-2f, Common.COIN_HEIGHT, 60f)));
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_07,new Vector3(2f, Common.COIN_HEIGHT, 60f)));
		
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_07,new Vector3(-4, 5, 100f)));
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_07,new Vector3(4f, 5f, 100f)));
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_07,new Vector3(-2f, Common.COIN_HEIGHT, 100f)));
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_07,new Vector3(2f, Common.COIN_HEIGHT, 100f)));

		// Ten red apples run from z 60 to 87 and ten green apples from z 100 to 127, every 3 units
		// at x 0, y 1. Each line starts on the same z as one of the four-group coin rows.
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 60f), StudyItemType.APPLE_RED));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 63f), StudyItemType.APPLE_RED));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 66f), StudyItemType.APPLE_RED));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 69f), StudyItemType.APPLE_RED));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 72f), StudyItemType.APPLE_RED));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 75f), StudyItemType.APPLE_RED));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 78f), StudyItemType.APPLE_RED));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 81f), StudyItemType.APPLE_RED));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 84f), StudyItemType.APPLE_RED));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 87f), StudyItemType.APPLE_RED));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 100f), StudyItemType.APPLE_GREEN));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 103f), StudyItemType.APPLE_GREEN));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 106f), StudyItemType.APPLE_GREEN));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 109f), StudyItemType.APPLE_GREEN));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 112f), StudyItemType.APPLE_GREEN));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 115f), StudyItemType.APPLE_GREEN));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 118f), StudyItemType.APPLE_GREEN));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 121f), StudyItemType.APPLE_GREEN));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 124f), StudyItemType.APPLE_GREEN));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 127f), StudyItemType.APPLE_GREEN));

		// CoinListPosInfo8 is added after the apple lines and before the magnet trio at z 140.
		info.m_CoinList.Add (CoinListPosInfo8);
		
		info.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3(0f, 1f, 140f), ItemType.ICPMagnet, 100));
		info.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3(-2f, 1f, 140f), ItemType.ICPMagnet, 100));
		info.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3(2f, 1f, 140f), ItemType.ICPMagnet, 100));

		// The final apple run covers z 150–234 every 3 units, for 29 items. It weaves along the
		// same x path as road 11's second watermelon run: 1, then 2, 1, 0, -1, -2, -1, 0. Each
		// point where x steps through ±1 holds a red or green apple; the rest are golden.
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 150f), StudyItemType.APPLE_GOLDEN));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 153f), StudyItemType.APPLE_GOLDEN));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 156f), StudyItemType.APPLE_GOLDEN));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 159f), StudyItemType.APPLE_GOLDEN));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0, 1f, 162f), StudyItemType.APPLE_GOLDEN));
		
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (1f, 1.0f, 165f), StudyItemType.APPLE_RED));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (2f, 1f, 168f), StudyItemType.APPLE_GOLDEN));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (2f, 1f, 171f), StudyItemType.APPLE_GOLDEN));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (2f, 1f, 174f), StudyItemType.APPLE_GOLDEN));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (2f, 1f, 177f), StudyItemType.APPLE_GOLDEN));
		
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (2f, 1f, 180f), StudyItemType.APPLE_GOLDEN));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (1f, 1f, 183f), StudyItemType.APPLE_GREEN));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0f, 1f, 186f), StudyItemType.APPLE_GOLDEN));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0f, 1f, 189f), StudyItemType.APPLE_GOLDEN));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0f, 1f, 192f), StudyItemType.APPLE_GOLDEN));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0f, 1f, 195f), StudyItemType.APPLE_GOLDEN));
		
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0f, 1f, 198f), StudyItemType.APPLE_GOLDEN));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (-1f, 1f, 201f), StudyItemType.APPLE_RED));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (-2f, 1f, 204f), StudyItemType.APPLE_GOLDEN));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (-2f, 1f, 207f), StudyItemType.APPLE_GOLDEN));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (-2f, 1f, 210f), StudyItemType.APPLE_GOLDEN));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (-2f, 1f, 213f), StudyItemType.APPLE_GOLDEN));
		
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (-2f, 1f, 216f), StudyItemType.APPLE_GOLDEN));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (-1f, 1f, 219f), StudyItemType.APPLE_GREEN));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0f, 1f, 222f), StudyItemType.APPLE_GOLDEN));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0f, 1f, 225f), StudyItemType.APPLE_GOLDEN));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0f, 1f, 228f), StudyItemType.APPLE_GOLDEN));
		
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0f, 1f, 231f), StudyItemType.APPLE_GOLDEN));
		info.m_StudyItemInfoLst.Add (new CreateInfo4SI (new Vector3 (0f, 1f, 234f), StudyItemType.APPLE_GOLDEN));

		// A closing row of three COINLIST_ID_06 groups at z 240 spans both sides and the center at
		// Common.COIN_HEIGHT.
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_06,new Vector3(Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 240f)));
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_06,new Vector3(Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 240f)));
		info.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_06,new Vector3(-Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 240f)));
		

		// Registers road RoadID_High_015 with IDs 016 and 017, the last AddRoad call in this
		// method.
		AddRoad (info, RoadID.RoadID_High_016, RoadID.RoadID_High_017);

		// This is the ninth and last yield. The next MoveNext runs past it to the end of the
		// method and returns false, so a caller stepping by hand sees nine true results before
		// completion.
		yield return null;


    }
}
