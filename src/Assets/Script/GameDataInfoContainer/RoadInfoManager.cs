/*
 * Builds the hard-difficulty level-pattern table for the high route: a coroutine creates a series
 * of RoadInfo objects, fills each one's lists and hands each to AddRoad. The first seven roads are
 * RoadShapeType transition pieces, four ROAD_WALL_TO_HIGH and then three ROAD_HIGH_TO_WALL; the
 * last four are ROAD_HIGH. Every entry is a hard-coded position in road-local space, with x
 * picking the lane, y the height and z the distance along the road. A single local, ri, is reused:
 * each road is fully filled before AddRoad is called, and then ri is pointed at a new RoadInfo.
 * The yield return null statements spread the work over several resumptions of the enumerator.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using GameLogicNew.ItemLogic;
using GameLogicNew;
using MonsterLogic;

//配置路面信息的class（包含障碍物，金币列表，秘技，怪物）
public partial class RoadInfoManager
{
	/// <summary>
	/// Returns an iterator and does no work until it is enumerated, for example by Unity's
	/// StartCoroutine, so each yield return null ends one step. The first seven roads are each
	/// followed by a yield. The last four are built with only one yield after the final AddRoad, so
	/// those four all run in the same step. Adding a road means repeating the pattern used below:
	/// construct, AddSection, fill the lists, AddRoad, and optionally yield. Every value here is a
	/// literal or a named constant, so the method takes no input and has no failure branches of its
	/// own.
	/// </summary>
	private IEnumerator InitHardHighRoad ()
	{
		// Road High_40 is the first of four ROAD_WALL_TO_HIGH transition roads (40, 43, 46, 49).
		// All four use RoadType.ROAD_LEFT, ROAD_HARD and a trailing 0. Each is laid out as one
		// SECTION_TRANS_1 with the count 19, followed by a PORTAL trigger and a SEA trigger.
		RoadInfo ri = new RoadInfo (RoadID.RoadID_High_40, RoadType.ROAD_LEFT, RoadHardLevel.ROAD_HARD, RoadShapeType.ROAD_WALL_TO_HIGH, 0);
		// All seven transition roads in this method make this same AddSection(SECTION_TRANS_1, 19)
		// call. Only the ROAD_HIGH roads at the end vary the section count.
		ri.AddSection(SectionType.SECTION_TRANS_1, 19);
		// The entry trigger sits at distance 0 on a WALL-shaped section. Its partner below sits at
		// 270.8 on the same section shape. The same pair of distances is used in every transition
		// road here.
		ri.m_RoadBlockList.Add(new RoadBlock(BlockID.TRIGGER_ENTER_PORTAL, 0, 0, SectionShapeType.WALL));
		// The far trigger chooses the direction of the change. The ROAD_WALL_TO_HIGH roads use
		// TRIGGER_ENTER_SEA here, while the ROAD_HIGH_TO_WALL roads further down use
		// TRIGGER_ENTER_LAND at the same 270.8.
		ri.m_RoadBlockList.Add(new RoadBlock(BlockID.TRIGGER_ENTER_SEA, 270.8f, 0, SectionShapeType.WALL));
		// Magnets come in groups of three across x = 0, -2 and 2 at height 1, so one is reachable
		// in every lane. This road has such groups at z = 20 and z = 150.
		ri.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3 (0, 1, 20), ItemType.ICPMagnet));
		ri.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3 (-2, 1, 20), ItemType.ICPMagnet));
		ri.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3 (2, 1, 20), ItemType.ICPMagnet));
		// Coin rows use Common.COIN_CENTER_POS and ±Common.COIN_SIDE_POS as the three lanes at
		// Common.COIN_HEIGHT. Full three-lane rows appear at z = 30, 100, 160 and 230. Two-lane
		// rows that skip the centre appear at z = 120 and 250.
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 30)));
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 30)));
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(-Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 30)));
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 100)));
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 100)));
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(-Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 100)));
		// This row at z = 120, like the one at z = 250, fills only the two side lanes and leaves
		// the centre lane without coins.
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 120)));
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(-Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 120)));
		// This is the second magnet trio on this road. It comes ten units before the three-lane
		// coin row at z = 160.
		ri.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3 (0, 1, 150), ItemType.ICPMagnet));
		ri.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3 (-2, 1, 150), ItemType.ICPMagnet));
		ri.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3 (2, 1, 150), ItemType.ICPMagnet));
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 160)));
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 160)));
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(-Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 160)));
		// CoinListPosInfo3 is a class member, not a new CoinListPosInfo, so its list id and
		// position are not set on this line. It is added between the z = 160 and z = 230 rows. The
		// same pattern of one named member per road appears with CoinListPosInfo1 through
		// CoinListPosInfo8.
		ri.m_CoinList.Add(CoinListPosInfo3);
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 230)));
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 230)));
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(-Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 230)));
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 250)));
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(-Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 250)));
		// AddRoad receives the finished road together with two more RoadIDs. Here the road is
		// High_40 and the extra ids are High_41 and High_42. Every road in this method follows
		// that pattern and uses three consecutive ids, from 40/41/42 up to 73/74/75, so a new road
		// has to take the next unused triple.
		AddRoad (ri, RoadID.RoadID_High_41, RoadID.RoadID_High_42);
		// This hands control back after one road is registered. On the next resumption ri is
		// replaced, so nothing after this point touches the High_40 object through ri.
		yield return null;
		// Road High_43 has the same shape, section and triggers as High_40. Its coins come
		// entirely from CoinListPosInfo1, and it has two magnet trios at z = 10 and z = 150.
		ri = new RoadInfo (RoadID.RoadID_High_43, RoadType.ROAD_LEFT, RoadHardLevel.ROAD_HARD, 
			RoadShapeType.ROAD_WALL_TO_HIGH, 0);
		ri.AddSection(SectionType.SECTION_TRANS_1, 19);
		ri.m_RoadBlockList.Add(new RoadBlock(BlockID.TRIGGER_ENTER_PORTAL, 0, 0, SectionShapeType.WALL));
		ri.m_RoadBlockList.Add(new RoadBlock(BlockID.TRIGGER_ENTER_SEA, 270.8f, 0, SectionShapeType.WALL));
		// The first magnet trio here is at z = 10, closer to the start than the z = 20 used by
		// High_40 and High_49.
		ri.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3 (0, 1, 10), ItemType.ICPMagnet));
		ri.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3 (-2, 1, 10), ItemType.ICPMagnet));
		ri.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3 (2, 1, 10), ItemType.ICPMagnet));
		ri.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3 (0, 1, 150), ItemType.ICPMagnet));
		ri.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3 (-2, 1, 150), ItemType.ICPMagnet));
		ri.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3 (2, 1, 150), ItemType.ICPMagnet));
		// CoinListPosInfo1 is the only coin entry on this road, so any change to that member
		// changes all of this road's coins.
		ri.m_CoinList.Add(CoinListPosInfo1);
		
		// This uses the triple High_43/44/45.
		AddRoad (ri, RoadID.RoadID_High_44, RoadID.RoadID_High_45);
		// This yield ends the second step of the iterator.
		yield return null;
		// Road High_46 has the same transition layout as the roads above, but it carries the
		// densest coin table of the four wall-to-high roads.
		ri = new RoadInfo (RoadID.RoadID_High_46, RoadType.ROAD_LEFT, RoadHardLevel.ROAD_HARD, 
			RoadShapeType.ROAD_WALL_TO_HIGH, 0);
		ri.AddSection(SectionType.SECTION_TRANS_1, 19);
		ri.m_RoadBlockList.Add(new RoadBlock(BlockID.TRIGGER_ENTER_PORTAL, 0, 0, SectionShapeType.WALL));
		ri.m_RoadBlockList.Add(new RoadBlock(BlockID.TRIGGER_ENTER_SEA, 270.8f, 0, SectionShapeType.WALL));
		// Unlike High_40, the coin rows on this road pass 0 as the height rather than
		// Common.COIN_HEIGHT. Full three-lane rows at z = 30, 90, 130, 160 and 210 alternate with
		// centre-only rows at z = 60, 110 and 190. That makes a steady rhythm of a wide row
		// followed by a single centre row.
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(Common.COIN_CENTER_POS, 0, 30)));
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(Common.COIN_SIDE_POS, 0, 30)));
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(-Common.COIN_SIDE_POS, 0, 30)));
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(Common.COIN_CENTER_POS, 0, 60)));
		// This magnet trio at z = 25 is placed between the first three-lane coin row at 30 and the
		// earlier entries. The order of Add calls does not follow z, so entries need not be sorted
		// by distance within a list.
		ri.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3 (0, 1, 25), ItemType.ICPMagnet));
		ri.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3 (-2, 1, 25), ItemType.ICPMagnet));
		ri.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3 (2, 1, 25), ItemType.ICPMagnet));
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(Common.COIN_SIDE_POS, 0, 90)));
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(Common.COIN_CENTER_POS, 0, 90)));
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(-Common.COIN_SIDE_POS, 0, 90)));
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(Common.COIN_CENTER_POS, 0, 110)));
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(Common.COIN_SIDE_POS, 0, 130)));
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(Common.COIN_CENTER_POS, 0, 130)));
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(-Common.COIN_SIDE_POS, 0, 130)));
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(Common.COIN_SIDE_POS, 0, 160)));
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(Common.COIN_CENTER_POS, 0, 160)));
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(-Common.COIN_SIDE_POS, 0, 160)));
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(Common.COIN_CENTER_POS, 0, 190)));
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(Common.COIN_SIDE_POS, 0, 210)));
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(Common.COIN_CENTER_POS, 0, 210)));
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(-Common.COIN_SIDE_POS, 0, 210)));
		// The rows at z = 230 switch from COINLIST_ID_05 to COINLIST_ID_07 across all three lanes.
		// CoinListPosInfo2 follows right after them.
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_07, new Vector3(Common.COIN_CENTER_POS, 0, 230)));
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_07, new Vector3(Common.COIN_SIDE_POS, 0, 230)));
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_07, new Vector3(-Common.COIN_SIDE_POS, 0, 230)));
		// CoinListPosInfo2 is the named member for this road, added after the last explicit row.
		ri.m_CoinList.Add(CoinListPosInfo2);
		ri.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3 (0, 1, 150), ItemType.ICPMagnet));
		ri.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3 (-2, 1, 150), ItemType.ICPMagnet));
		ri.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3 (2, 1, 150), ItemType.ICPMagnet));
		AddRoad (ri, RoadID.RoadID_High_47, RoadID.RoadID_High_48);
		yield return null;
		// Road High_49 is the last ROAD_WALL_TO_HIGH road. It uses mainly COINLIST_ID_06 rows at z
		// = 120 and z = 240, with a single centre COINLIST_ID_05 entry at 145 and CoinListPosInfo4
		// added between them.
		ri = new RoadInfo (RoadID.RoadID_High_49, RoadType.ROAD_LEFT, RoadHardLevel.ROAD_HARD, RoadShapeType.ROAD_WALL_TO_HIGH, 0);
		ri.AddSection(SectionType.SECTION_TRANS_1, 19);
		ri.m_RoadBlockList.Add(new RoadBlock(BlockID.TRIGGER_ENTER_PORTAL, 0, 0, SectionShapeType.WALL));
		ri.m_RoadBlockList.Add(new RoadBlock(BlockID.TRIGGER_ENTER_SEA, 270.8f, 0, SectionShapeType.WALL));
		ri.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3 (0, 1, 20), ItemType.ICPMagnet));
		ri.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3 (-2, 1, 20), ItemType.ICPMagnet));
		ri.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3 (2, 1, 20), ItemType.ICPMagnet));
		// These COINLIST_ID_06 rows are again placed at height 0, the same as on High_46.
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_06, new Vector3(Common.COIN_CENTER_POS, 0, 120)));
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_06, new Vector3(Common.COIN_SIDE_POS, 0, 120)));
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_06, new Vector3(-Common.COIN_SIDE_POS, 0, 120)));
		// Only the centre lane gets this entry at z = 145, between the row at 120 and the magnet
		// trio at 167.
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(Common.COIN_CENTER_POS, 0, 145)));
		
		// This magnet trio is at z = 167, an offset none of the other transition roads use.
		ri.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3 (0, 1, 167), ItemType.ICPMagnet));
		ri.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3 (-2, 1, 167), ItemType.ICPMagnet));
		ri.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3 (2, 1, 167), ItemType.ICPMagnet));
		// CoinListPosInfo4 is added between the two explicit COINLIST_ID_06 row groups.
		ri.m_CoinList.Add(CoinListPosInfo4);
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_06, new Vector3(Common.COIN_CENTER_POS, 0, 240)));
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_06, new Vector3(Common.COIN_SIDE_POS, 0, 240)));
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_06, new Vector3(-Common.COIN_SIDE_POS, 0, 240)));
		// This uses the triple High_49/50/51.
		AddRoad (ri, RoadID.RoadID_High_50, RoadID.RoadID_High_51);
		yield return null;
		// Road High_52 is the first of three ROAD_HIGH_TO_WALL roads (52, 55, 58). They keep the
		// same section and the PORTAL trigger at 0, but their far trigger is TRIGGER_ENTER_LAND.
		// Unlike the wall-to-high roads, they also fill m_StudyItemInfoLst.
		ri = new RoadInfo (RoadID.RoadID_High_52, RoadType.ROAD_LEFT, RoadHardLevel.ROAD_HARD, 
			RoadShapeType.ROAD_HIGH_TO_WALL, 0);
		ri.AddSection(SectionType.SECTION_TRANS_1, 19);
		ri.m_RoadBlockList.Add(new RoadBlock(BlockID.TRIGGER_ENTER_PORTAL, 0, 0, SectionShapeType.WALL));
		// The far trigger is at the same 270.8 as the SEA trigger on the wall-to-high roads, so
		// the two kinds of transition road differ only in which BlockID sits there.
		ri.m_RoadBlockList.Add(new RoadBlock(BlockID.TRIGGER_ENTER_LAND, 270.8f, 0, SectionShapeType.WALL));
		ri.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3 (0, 1, 10), 
			ItemType.ICPMagnet));
		ri.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3 (-2, 1, 10), 
			ItemType.ICPMagnet));
		ri.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3 (2, 1, 10), 
			ItemType.ICPMagnet));
		
		// This is a straight centre-lane line of BANARA study items at height 1, every 3 units
		// from z = 26 to z = 116. That gives (116 − 26) / 3 + 1 = 31 entries. Changing the spacing
		// means editing every z value, because each one is written out by hand.
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 26), StudyItemType.BANARA));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 29), StudyItemType.BANARA));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 32), StudyItemType.BANARA));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 35), StudyItemType.BANARA));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 38), StudyItemType.BANARA));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 41), StudyItemType.BANARA));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 44), StudyItemType.BANARA));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 47), StudyItemType.BANARA));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 50), StudyItemType.BANARA));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 53), StudyItemType.BANARA));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 56), StudyItemType.BANARA));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 59), StudyItemType.BANARA));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 62), StudyItemType.BANARA));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 65), StudyItemType.BANARA));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 68), StudyItemType.BANARA));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 71), StudyItemType.BANARA));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 74), StudyItemType.BANARA));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 77), StudyItemType.BANARA));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 80), StudyItemType.BANARA));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 83), StudyItemType.BANARA));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 86), StudyItemType.BANARA));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 89), StudyItemType.BANARA));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 92), StudyItemType.BANARA));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 95), StudyItemType.BANARA));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 98), StudyItemType.BANARA));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 101), StudyItemType.BANARA));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 104), StudyItemType.BANARA));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 107), StudyItemType.BANARA));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 110), StudyItemType.BANARA));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 113), StudyItemType.BANARA));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 116), StudyItemType.BANARA));
		// The second magnet trio at z = 130 comes right after the banana line ends at 116 and just
		// before the coin entries that start at 139.
		ri.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3 (0, 1, 130), 
			ItemType.ICPMagnet));
		ri.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3 (-2, 1, 130), 
			ItemType.ICPMagnet));
		ri.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3 (2, 1, 130), 
			ItemType.ICPMagnet));
		// CoinListPosInfo5 is added first in this road's coin list. It is followed by centre-lane
		// entries at x = 0, height 0, at z = 139, 169, 209 and 249.
		ri.m_CoinList.Add(CoinListPosInfo5);
		// These coin entries use a literal 0 for x instead of Common.COIN_CENTER_POS.
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_04, new Vector3(0, 0, 139)));
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_06, new Vector3(0, 0, 169)));
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_06, new Vector3(0, 0, 209)));
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(0, 0, 249)));
		
		// The PEAR items form three identical five-point arcs. Their heights run 1, 1.9, 2.2, 1.9,
		// 1 over 12 units of z. The arcs start at z = 154, 194 and 234, so each is the previous
		// one shifted by 40, and they peak at z = 160, 200 and 240.
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 154), StudyItemType.PEAR));
		// This is the rising half of the first arc. Its heights mirror the falling half at z =
		// 163, so each arc is symmetric about its middle point.
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1.9f, 157), StudyItemType.PEAR));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 2.2f, 160), StudyItemType.PEAR));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1.9f, 163), StudyItemType.PEAR));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 166), StudyItemType.PEAR));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 194), StudyItemType.PEAR));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1.9f, 197), StudyItemType.PEAR));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 2.2f, 200), StudyItemType.PEAR));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1.9f, 203), StudyItemType.PEAR));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 206), StudyItemType.PEAR));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 234), StudyItemType.PEAR));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1.9f, 237), StudyItemType.PEAR));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 2.2f, 240), StudyItemType.PEAR));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1.9f, 243), StudyItemType.PEAR));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 246), StudyItemType.PEAR));
		// This uses the triple High_52/53/54.
		AddRoad (ri, RoadID.RoadID_High_53, RoadID.RoadID_High_54);
		yield return null;
		// Road High_55 is the second ROAD_HIGH_TO_WALL road. Its study items are WATERMELON_HALF
		// entries placed along a wave that rises and falls in height and, after z = 150, also
		// weaves across the lanes.
		ri = new RoadInfo (RoadID.RoadID_High_55, RoadType.ROAD_LEFT, RoadHardLevel.ROAD_HARD, 
			RoadShapeType.ROAD_HIGH_TO_WALL, 0);
		ri.AddSection(SectionType.SECTION_TRANS_1, 19);
		ri.m_RoadBlockList.Add(new RoadBlock(BlockID.TRIGGER_ENTER_PORTAL, 0, 0, SectionShapeType.WALL));
		ri.m_RoadBlockList.Add(new RoadBlock(BlockID.TRIGGER_ENTER_LAND, 270.8f, 0, SectionShapeType.WALL));
		ri.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3 (0, 1, 10), 
			ItemType.ICPMagnet));
		ri.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3 (-2, 1, 10), 
			ItemType.ICPMagnet));
		ri.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3 (2, 1, 10), 
			ItemType.ICPMagnet));
		// CoinListPosInfo6 supplies all of this road's coins. No explicit CoinListPosInfo is
		// created on this road.
		ri.m_CoinList.Add(CoinListPosInfo6);
		
		// Each wave runs through heights 1, 1.4, 1.7, 1.9, 2 and back down over about 28 units.
		// For example, the first wave goes 20 → 32 rising, has two peak points at 32 and 36, and
		// falls to 48. The step is 3 units except for 4-unit gaps at the peak (32 → 36) and
		// between waves (48 → 52).
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 20), StudyItemType.WATERMELON_HALF));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1.4f, 23), StudyItemType.WATERMELON_HALF));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1.7f, 26), StudyItemType.WATERMELON_HALF));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1.9f, 29), StudyItemType.WATERMELON_HALF));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 2, 32), StudyItemType.WATERMELON_HALF));
		// The second point at the peak height of 2 is 4 units after the first. That flat top
		// repeats in every wave, for example at 64 → 68 and 96 → 100.
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 2, 36), StudyItemType.WATERMELON_HALF));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1.9f, 39), StudyItemType.WATERMELON_HALF));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1.7f, 42), StudyItemType.WATERMELON_HALF));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1.4f, 45), StudyItemType.WATERMELON_HALF));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 48), StudyItemType.WATERMELON_HALF));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 52), StudyItemType.WATERMELON_HALF));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1.4f, 55), StudyItemType.WATERMELON_HALF));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1.7f, 58), StudyItemType.WATERMELON_HALF));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1.9f, 61), StudyItemType.WATERMELON_HALF));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 2, 64), StudyItemType.WATERMELON_HALF));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 2, 68), StudyItemType.WATERMELON_HALF));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1.9f, 71), StudyItemType.WATERMELON_HALF));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1.7f, 74), StudyItemType.WATERMELON_HALF));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1.7f, 77), StudyItemType.WATERMELON_HALF));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 80), 
			StudyItemType.WATERMELON_HALF));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 84), 
			StudyItemType.WATERMELON_HALF));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1.4f, 87), 
			StudyItemType.WATERMELON_HALF));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1.7f, 90), 
			StudyItemType.WATERMELON_HALF));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1.9f, 93), 
			StudyItemType.WATERMELON_HALF));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 2, 96), 
			StudyItemType.WATERMELON_HALF));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 2, 100), 
			StudyItemType.WATERMELON_HALF));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1.9f, 103), 
			StudyItemType.WATERMELON_HALF));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1.7f, 106), 
			StudyItemType.WATERMELON_HALF));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1.4f, 109), 
			StudyItemType.WATERMELON_HALF));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 112), 
			StudyItemType.WATERMELON_HALF));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 116), 
			StudyItemType.WATERMELON_HALF));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1.4f, 119), 
			StudyItemType.WATERMELON_HALF));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1.7f, 122), 
			StudyItemType.WATERMELON_HALF));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1.9f, 125), 
			StudyItemType.WATERMELON_HALF));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 2, 128), 
			StudyItemType.WATERMELON_HALF));
		
		// This magnet trio at z = 140 sits in the gap between the first run of waves, which ends
		// at 128, and the weaving wave that starts at 150.
		ri.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3 (0, 1, 140), 
			ItemType.ICPMagnet));
		ri.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3 (-2, 1, 140), 
			ItemType.ICPMagnet));
		ri.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3 (2, 1, 140), 
			ItemType.ICPMagnet));
		// From z = 150 the wave keeps its height pattern but also changes lane. It goes out to x =
		// 2 between z = 165 and 183 and back to x = 0. It then goes out to x = −2 between 201 and
		// 219 and back again. The x = ±1 points are halfway steps between lanes.
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 150), 
			StudyItemType.WATERMELON_HALF));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1.4f, 153), 
			StudyItemType.WATERMELON_HALF));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1.7f, 156), 
			StudyItemType.WATERMELON_HALF));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1.9f, 159), 
			StudyItemType.WATERMELON_HALF));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 2, 162), 
			StudyItemType.WATERMELON_HALF));
		// The first sideways step is at x = 1, with the item still at the top height of 2. The
		// next point, at z = 168, reaches x = 2.
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(1, 2, 165), 
			StudyItemType.WATERMELON_HALF));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2, 1.9f, 168), 
			StudyItemType.WATERMELON_HALF));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2, 1.7f, 171), 
			StudyItemType.WATERMELON_HALF));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2, 1.4f, 174), 
			StudyItemType.WATERMELON_HALF));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2, 1, 177), 
			StudyItemType.WATERMELON_HALF));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2, 1, 180), 
			StudyItemType.WATERMELON_HALF));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(1, 1, 183), 
			StudyItemType.WATERMELON_HALF));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1.4f, 186), 
			StudyItemType.WATERMELON_HALF));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1.7f, 189), 
			StudyItemType.WATERMELON_HALF));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1.9f, 192), 
			StudyItemType.WATERMELON_HALF));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 2, 195), 
			StudyItemType.WATERMELON_HALF));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 2, 198), 
			StudyItemType.WATERMELON_HALF));
		// This is the mirror-image excursion to the left lane. It passes through x = −1 at z = 201
		// and z = 219, which bracket the x = −2 run.
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-1, 1.9f, 201), 
			StudyItemType.WATERMELON_HALF));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2, 1.7f, 204), 
			StudyItemType.WATERMELON_HALF));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2, 1.7f, 207), 
			StudyItemType.WATERMELON_HALF));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2, 1, 210), 
			StudyItemType.WATERMELON_HALF));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2, 1, 213), 
			StudyItemType.WATERMELON_HALF));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2, 1.4f, 216), 
			StudyItemType.WATERMELON_HALF));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-1, 1.7f, 219), 
			StudyItemType.WATERMELON_HALF));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1.9f, 222), 
			StudyItemType.WATERMELON_HALF));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 2, 225), 
			StudyItemType.WATERMELON_HALF));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 2, 228), 
			StudyItemType.WATERMELON_HALF));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1.9f, 231), 
			StudyItemType.WATERMELON_HALF));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1.7f, 234), 
			StudyItemType.WATERMELON_HALF));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1.4f, 237), 
			StudyItemType.WATERMELON_HALF));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 240), 
			StudyItemType.WATERMELON_HALF));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 243), 
			StudyItemType.WATERMELON_HALF));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1.4f, 246), 
			StudyItemType.WATERMELON_HALF));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1.7f, 249), 
			StudyItemType.WATERMELON_HALF));
		// This uses the triple High_55/56/57.
		AddRoad (ri, RoadID.RoadID_High_56, RoadID.RoadID_High_57);
		yield return null;
		// Road High_58 is the third ROAD_HIGH_TO_WALL road. It pairs CoinListPosInfo7 with a
		// straight centre line of CHERRY study items at constant height 1.
		ri = new RoadInfo (RoadID.RoadID_High_58, RoadType.ROAD_LEFT, RoadHardLevel.ROAD_HARD, 
			RoadShapeType.ROAD_HIGH_TO_WALL, 0);
		ri.AddSection(SectionType.SECTION_TRANS_1, 19);
		ri.m_RoadBlockList.Add(new RoadBlock(BlockID.TRIGGER_ENTER_PORTAL, 0, 0, SectionShapeType.WALL));
		ri.m_RoadBlockList.Add(new RoadBlock(BlockID.TRIGGER_ENTER_LAND, 270.8f, 0, SectionShapeType.WALL));
		ri.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3 (0, 1, 10), 
			ItemType.ICPMagnet));
		ri.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3 (-2, 1, 10), 
			ItemType.ICPMagnet));
		ri.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3 (2, 1, 10), 
			ItemType.ICPMagnet));
		// The CoinListPosInfo7 coins are added before the study items. The order between different
		// lists does not matter to the positions, because each entry carries its own z.
		ri.m_CoinList.Add(CoinListPosInfo7);
		// This cherry line uses the same z spacing as the first watermelon waves: groups of five
		// points 3 units apart, with a 4-unit gap between groups. Seven groups from z = 20 to z =
		// 128 give 35 cherries, all at x = 0 and y = 1.
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 20), 
			StudyItemType.CHERRY));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 23), 
			StudyItemType.CHERRY));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 26), 
			StudyItemType.CHERRY));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 29), 
			StudyItemType.CHERRY));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 32), 
			StudyItemType.CHERRY));
		// This is the 4-unit step (32 → 36) that starts the second group of five.
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 36), 
			StudyItemType.CHERRY));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 39), 
			StudyItemType.CHERRY));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 42), 
			StudyItemType.CHERRY));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 45), 
			StudyItemType.CHERRY));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 48), 
			StudyItemType.CHERRY));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 52), 
			StudyItemType.CHERRY));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 55), 
			StudyItemType.CHERRY));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 58), 
			StudyItemType.CHERRY));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 61), 
			StudyItemType.CHERRY));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 64), 
			StudyItemType.CHERRY));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 68), 
			StudyItemType.CHERRY));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 71), 
			StudyItemType.CHERRY));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 74), 
			StudyItemType.CHERRY));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 77), 
			StudyItemType.CHERRY));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 80), 
			StudyItemType.CHERRY));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 84), 
			StudyItemType.CHERRY));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 87), 
			StudyItemType.CHERRY));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 90), 
			StudyItemType.CHERRY));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 93), 
			StudyItemType.CHERRY));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 96), 
			StudyItemType.CHERRY));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 100), 
			StudyItemType.CHERRY));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 103), 
			StudyItemType.CHERRY));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 106), 
			StudyItemType.CHERRY));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 109), 
			StudyItemType.CHERRY));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 112), 
			StudyItemType.CHERRY));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 116), 
			StudyItemType.CHERRY));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 119), 
			StudyItemType.CHERRY));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 122), 
			StudyItemType.CHERRY));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 125), 
			StudyItemType.CHERRY));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 128), 
			StudyItemType.CHERRY));
		// This magnet trio at z = 140 is the last entry on this road. No study items or coins are
		// placed past z = 128.
		ri.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3 (0, 1, 140), 
			ItemType.ICPMagnet));
		ri.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3 (-2, 1, 140), 
			ItemType.ICPMagnet));
		ri.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3 (2, 1, 140), 
			ItemType.ICPMagnet));
		// This uses the triple High_58/59/60.
		AddRoad (ri, RoadID.RoadID_High_59, RoadID.RoadID_High_60);
		yield return null;
		// Road High_61 closes the transition set. It mixes raised coin rows, three colours of
		// APPLE study items and two magnet trios.
		ri = new RoadInfo (RoadID.RoadID_High_61, RoadType.ROAD_LEFT, RoadHardLevel.ROAD_HARD, 
			RoadShapeType.ROAD_HIGH_TO_WALL, 0);
		ri.AddSection(SectionType.SECTION_TRANS_1, 19);
		ri.m_RoadBlockList.Add(new RoadBlock(BlockID.TRIGGER_ENTER_PORTAL, 0, 0, SectionShapeType.WALL));
		ri.m_RoadBlockList.Add(new RoadBlock(BlockID.TRIGGER_ENTER_LAND, 270.8f, 0, SectionShapeType.WALL));
		ri.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3 (0, 1, 10), 
			ItemType.ICPMagnet));
		ri.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3 (-2, 1, 10), 
			ItemType.ICPMagnet));
		ri.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3 (2, 1, 10), 
			ItemType.ICPMagnet));
		// The first row at z = 20 lifts only the centre lane to height 3, while the side lanes
		// stay at Common.COIN_HEIGHT. The row at z = 40 then puts all three lanes at height 3.
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 20)));
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(Common.COIN_CENTER_POS, 3, 20)));
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(-Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 20)));
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(Common.COIN_CENTER_POS, 3, 40)));
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(Common.COIN_SIDE_POS, 3, 40)));
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(-Common.COIN_SIDE_POS, 3, 40)));
		// The COINLIST_ID_07 rows at z = 60 and z = 100 use four x positions: ±4 at height 5 and
		// ±2 at Common.COIN_HEIGHT. The ±4 positions lie outside the −2..2 span used by the
		// magnets and study items.
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_07, new Vector3(-4, 5, 60)));
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_07, new Vector3(4, 5, 60)));
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_07, new Vector3(-2, Common.COIN_HEIGHT, 60)));
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_07, new Vector3(2, Common.COIN_HEIGHT, 60)));
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_07, new Vector3(-4, 5, 100)));
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_07, new Vector3(4, 5, 100)));
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_07, new Vector3(-2, Common.COIN_HEIGHT, 100)));
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_07, new Vector3(2, Common.COIN_HEIGHT, 100)));
		// Ten APPLE_RED items run down the centre every 3 units from z = 60 to z = 87. They start
		// at the same z as the first COINLIST_ID_07 row.
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 60), 
			StudyItemType.APPLE_RED));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 63), 
			StudyItemType.APPLE_RED));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 66), 
			StudyItemType.APPLE_RED));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 69), 
			StudyItemType.APPLE_RED));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 72), 
			StudyItemType.APPLE_RED));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 75), 
			StudyItemType.APPLE_RED));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 78), 
			StudyItemType.APPLE_RED));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 81), 
			StudyItemType.APPLE_RED));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 84), 
			StudyItemType.APPLE_RED));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 87), 
			StudyItemType.APPLE_RED));
		// The matching APPLE_GREEN line starts at z = 100, the z of the second COINLIST_ID_07 row,
		// and runs 10 items to z = 127.
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 100), 
			StudyItemType.APPLE_GREEN));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 103), 
			StudyItemType.APPLE_GREEN));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 106), 
			StudyItemType.APPLE_GREEN));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 109), 
			StudyItemType.APPLE_GREEN));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 112), 
			StudyItemType.APPLE_GREEN));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 115), 
			StudyItemType.APPLE_GREEN));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 118), 
			StudyItemType.APPLE_GREEN));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 121), 
			StudyItemType.APPLE_GREEN));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 124), 
			StudyItemType.APPLE_GREEN));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 127), 
			StudyItemType.APPLE_GREEN));
		// CoinListPosInfo8 is added between the green apple line and the magnet trio at z = 140.
		ri.m_CoinList.Add(CoinListPosInfo8);
		ri.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3 (0, 1, 140), 
			ItemType.ICPMagnet));
		ri.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3 (-2, 1, 140), 
			ItemType.ICPMagnet));
		ri.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3 (2, 1, 140), 
			ItemType.ICPMagnet));
		// From z = 150 the APPLE_GOLDEN items follow the same lane-weaving path as the watermelon
		// wave on High_55, but all at height 1. The halfway points on the way out and back (x = 1
		// at z = 165 and 183, x = −1 at z = 201 and 219) use APPLE_RED or APPLE_GREEN instead of
		// gold.
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 150), 
			StudyItemType.APPLE_GOLDEN));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 153), 
			StudyItemType.APPLE_GOLDEN));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 156), 
			StudyItemType.APPLE_GOLDEN));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 159), 
			StudyItemType.APPLE_GOLDEN));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 162), 
			StudyItemType.APPLE_GOLDEN));
		// This is the halfway point on the way out to x = 2, and it is a red apple. The halfway
		// point on the way back, at z = 183, is a green apple.
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(1, 1, 165), 
			StudyItemType.APPLE_RED));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2, 1, 168), 
			StudyItemType.APPLE_GOLDEN));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2, 1, 171), 
			StudyItemType.APPLE_GOLDEN));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2, 1, 174), 
			StudyItemType.APPLE_GOLDEN));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2, 1, 177), 
			StudyItemType.APPLE_GOLDEN));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2, 1, 180), 
			StudyItemType.APPLE_GOLDEN));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(1, 1, 183), 
			StudyItemType.APPLE_GREEN));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 186), 
			StudyItemType.APPLE_GOLDEN));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 189), 
			StudyItemType.APPLE_GOLDEN));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 192), 
			StudyItemType.APPLE_GOLDEN));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 195), 
			StudyItemType.APPLE_GOLDEN));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 198), 
			StudyItemType.APPLE_GOLDEN));
		// The left-lane excursion mirrors the right one. A red apple at x = −1, z = 201 leads into
		// golden apples at x = −2 from 204 to 216, and a green apple at z = 219 returns to the
		// centre.
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-1, 1, 201), 
			StudyItemType.APPLE_RED));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2, 1, 204), 
			StudyItemType.APPLE_GOLDEN));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2, 1, 207), 
			StudyItemType.APPLE_GOLDEN));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2, 1, 210), 
			StudyItemType.APPLE_GOLDEN));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2, 1, 213), 
			StudyItemType.APPLE_GOLDEN));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2, 1, 216), 
			StudyItemType.APPLE_GOLDEN));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-1, 1, 219), 
			StudyItemType.APPLE_GREEN));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 222), 
			StudyItemType.APPLE_GOLDEN));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 225), 
			StudyItemType.APPLE_GOLDEN));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 228), 
			StudyItemType.APPLE_GOLDEN));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 231), 
			StudyItemType.APPLE_GOLDEN));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 1, 234), 
			StudyItemType.APPLE_GOLDEN));
		// The closing row at z = 240 uses COINLIST_ID_06 in all three lanes at Common.COIN_HEIGHT.
		// It comes just after the last golden apple at z = 234.
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_06, new Vector3(Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 240)));
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_06, new Vector3(Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 240)));
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_06, new Vector3(-Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 240)));
		// This uses the triple High_61/62/63.
		AddRoad (ri, RoadID.RoadID_High_62, RoadID.RoadID_High_63);
		// This is the last yield before the four ROAD_HIGH roads. From here on, AddRoad is called
		// three times in a row without yielding.
		yield return null;
		
		// Road High_64 is the first ROAD_HIGH road. These roads have no portal or trigger blocks.
		// Instead they carry ObstacleInfoLst, RoadSideMonsterInfoLst and m_RoadStuffList entries,
		// and their coins mostly sit at height −2.5.
		ri = new RoadInfo (RoadID.RoadID_High_64, RoadType.ROAD_LEFT, RoadHardLevel.ROAD_HARD, RoadShapeType.ROAD_HIGH, 0);
		// The ROAD_HIGH roads use SECTION_HIGH_COMPLETE with a different count each time: 15 here,
		// then 12, 21 and 22.
		ri.AddSection(SectionType.SECTION_HIGH_COMPLETE,15);
		// Most coin entries on the high roads use y = −2.5, below the 0 used by their obstacles.
		// Some entries use a literal x such as ±1 or 0 instead of the Common lane constants.
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_03, new Vector3(-Common.COIN_SIDE_POS, -2.5f, 9)));
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_01, new Vector3(-1f, -2.5f, 18)));
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_04, new Vector3(Common.COIN_CENTER_POS, -2.5f, 21)));
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_01, new Vector3(1f, -2.5f, 33)));
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_03, new Vector3(Common.COIN_SIDE_POS, -2.5f, 36)));
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_04, new Vector3(Common.COIN_CENTER_POS, -2.5f, 60)));

		// Two COINLIST_ID_11 entries at z = 92 and z = 118 fill the centre lane between the
		// obstacle rows at 82, 101 and 127.
		ri.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_11, new Vector3 (Common.COIN_CENTER_POS, -2.5f, 92)));
		ri.m_CoinList.Add (new CoinListPosInfo (CoinListID.COINLIST_ID_11, new Vector3 (Common.COIN_CENTER_POS, -2.5f, 118)));
		
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_01, new Vector3(1f, -2.5f, 142)));
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_02, new Vector3(Common.COIN_SIDE_POS, -2.5f, 145)));
		
		
		
		// Obstacles use CENTER_POS and ±SIDE_POS at height 0. Where a z has entries in all three
		// lanes (z = 101, 127 and 180) every lane is blocked at that distance. Those rows have no
		// gap in the obstacle list itself, so how they are passed depends on how SEAOBSTACLE4 and
		// SEAOBSTACLE5 behave.
		ri.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.SEAOBSTACLE4, new Vector3(CENTER_POS, 0, 13)));
		ri.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.SEAOBSTACLE5, new Vector3(SIDE_POS, 0, 28)));
		ri.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.SEAOBSTACLE5, new Vector3(-SIDE_POS, 0, 28)));
		ri.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.SEAOBSTACLE4, new Vector3(SIDE_POS, 0, 62)));
		ri.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.SEAOBSTACLE4, new Vector3(-SIDE_POS, 0, 62)));
		ri.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.SEAOBSTACLE5, new Vector3(CENTER_POS, 0, 82)));
		ri.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.SEAOBSTACLE4, new Vector3(SIDE_POS, 0, 101)));
		ri.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.SEAOBSTACLE4, new Vector3(-SIDE_POS, 0, 101)));
		ri.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.SEAOBSTACLE5, new Vector3(CENTER_POS, 0, 101)));
		ri.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.SEAOBSTACLE4, new Vector3(SIDE_POS, 0, 127)));
		ri.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.SEAOBSTACLE4, new Vector3(-SIDE_POS, 0, 127)));
		ri.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.SEAOBSTACLE5, new Vector3(CENTER_POS, 0, 127)));
		ri.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.SEAOBSTACLE5, new Vector3(-SIDE_POS, 0, 160)));
		ri.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.SEAOBSTACLE5, new Vector3(CENTER_POS, 0, 160)));
		ri.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.SEAOBSTACLE5, new Vector3(SIDE_POS, 0, 180)));
		ri.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.SEAOBSTACLE5, new Vector3(-SIDE_POS, 0, 180)));
		ri.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.SEAOBSTACLE5, new Vector3(CENTER_POS, 0, 180)));
		ri.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.SEAOBSTACLE1, new Vector3(SIDE_POS, 0, 220)));
		ri.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.SEAOBSTACLE7, new Vector3(-SIDE_POS, 0, 230)));
		//怪物间隔最好不要小于 2m
		ri.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.JellyFish, new Vector3(SIDE_POS, 
		                                                        JellyFishAndSeaHorse_HEIGHT, 56), MonsterAIType.STAND));
		// The SeaHorse uses MonsterAIType.CORSSROAD and is placed at CORSSROAD_POS rather than a
		// lane constant. The JellyFish above uses STAND at SIDE_POS. The two are 114 units apart,
		// far wider than the 2 m minimum noted above.
		ri.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.SeaHorse,
		                                                      new Vector3(CORSSROAD_POS, JellyFishAndSeaHorse_HEIGHT, 170), 
		                                                      MonsterAIType.CORSSROAD));
		// Two ICPHealHP items float at height 2.5 over the side lanes at z = 180. That is the same
		// z as the three SEAOBSTACLE5 entries, so they sit above that obstacle row.
		ri.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3 (SIDE_POS, 2.5f, 180), 
			ItemType.ICPHealHP));
		ri.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3 (-SIDE_POS, 2.5f, 180), 
			ItemType.ICPHealHP));

		// These study items use ITEM_HEIGHT for y, except the ONE item at z = 182, which uses a
		// literal 3.
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2, ITEM_HEIGHT, 45), 
			StudyItemType.APPLE_GOLDEN));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, ITEM_HEIGHT, 72), 
			StudyItemType.BANARA));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, ITEM_HEIGHT, 116), 
					StudyItemType.APPLE_RED));
		
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2, ITEM_HEIGHT, 151), 
					StudyItemType.PEAR));
		// StudyItemType.ONE here is followed by TWO, THREE and FOUR on the next three high roads,
		// one per road, in the same order as those roads are registered.
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 3, 182), 
					StudyItemType.ONE));
		
		// m_RoadStuffList takes plain ints, 1 to 8 and then 1 again, for nine values. The same
		// nine-value array is appended on every ROAD_HIGH road.
		ri.m_RoadStuffList.AddRange (new int[]{1, 2, 3, 4, 5, 6, 7,8,1}); 
		// This uses the triple High_64/65/66. No yield follows, so High_67 is built in the same
		// iterator step.
		AddRoad (ri, RoadID.RoadID_High_65, RoadID.RoadID_High_66);
		// Road High_67 is built around three BRIDGE_SEA obstacles. Each bridge is followed 8 units
		// later by obstacles in the other two lanes, so the lane that stays open at that point is
		// the bridge's own lane.
		ri = new RoadInfo (RoadID.RoadID_High_67, RoadType.ROAD_LEFT, RoadHardLevel.ROAD_HARD, RoadShapeType.ROAD_HIGH, 0);
		// The section count of 12 is the shortest of the four high roads.
		ri.AddSection(SectionType.SECTION_HIGH_COMPLETE,12);
		// These COINLIST_ID_04 entries are at height 1, not −2.5. They line up with the bridges:
		// lane COIN_SIDE_POS at z = 12, centre at 45 and −COIN_SIDE_POS at 78, matching the
		// BRIDGE_SEA positions below.
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_04, new Vector3(Common.COIN_SIDE_POS, 1, 12)));
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_04, new Vector3(Common.COIN_CENTER_POS, 1, 45)));
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_04, new Vector3(-Common.COIN_SIDE_POS, 1, 78)));
		// A COINLIST_ID_14 entry returns to height −2.5 at z = 126, after the monster crossing at
		// 110–120 and before the obstacle at 135.
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_14, new Vector3(Common.COIN_CENTER_POS, -2.5f, 126)));
		// This is the first of two m_RoadStuffList.AddRange calls on this road. The second one,
		// further down, appends nine more values, so this road's list gets 5 + 9 = 14 entries from
		// this method.
		ri.m_RoadStuffList.AddRange (new int[]{1, 2, 3, 4, 5}); 
		// A worked case: at z = 20 the obstacles take CENTER_POS and −SIDE_POS, leaving SIDE_POS
		// open, and the bridge before them is at SIDE_POS, z = 12. The same holds at z = 53 (sides
		// blocked, bridge at CENTER_POS, z = 45) and z = 86 (CENTER_POS and SIDE_POS blocked,
		// bridge at −SIDE_POS, z = 78).
		ri.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.SEAOBSTACLE5, new Vector3(CENTER_POS, 0, 20)));
		ri.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.SEAOBSTACLE5, new Vector3(-SIDE_POS, 0, 20)));
		// This is the first bridge. Moving it to another lane without also changing the obstacle
		// pair at z = 20 would leave its exit lane blocked.
		ri.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.BRIDGE_SEA, new Vector3(SIDE_POS, 0, 12)));
		ri.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.SEAOBSTACLE5, new Vector3(SIDE_POS, 0, 53)));
		ri.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.SEAOBSTACLE5, new Vector3(-SIDE_POS, 0, 53)));
		ri.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.BRIDGE_SEA, new Vector3(CENTER_POS, 0, 45)));
		ri.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.SEAOBSTACLE5, new Vector3(CENTER_POS, 0, 86)));
		ri.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.SEAOBSTACLE5, new Vector3(SIDE_POS, 0, 86)));
		ri.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.BRIDGE_SEA, new Vector3(-SIDE_POS, 0, 78)));
		ri.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.SEAOBSTACLE5, new Vector3(CENTER_POS, 0, 135)));
		// Three RandomMonster2 entries cross the road at z = 110, 115 and 120, all from the same
		// +CORSSROAD_POS side. They are 5 units apart, which keeps to the 2 m minimum noted above.
		ri.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.RandomMonster2,
				new Vector3(CORSSROAD_POS, JellyFishAndSeaHorse_HEIGHT, 110), MonsterAIType.CORSSROAD));
		ri.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.RandomMonster2,
				new Vector3(CORSSROAD_POS, JellyFishAndSeaHorse_HEIGHT, 115), MonsterAIType.CORSSROAD));
		ri.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.RandomMonster2,
				new Vector3(CORSSROAD_POS, JellyFishAndSeaHorse_HEIGHT, 120), MonsterAIType.CORSSROAD));
		// StudyItemType.TWO sits at height 3 just past the last obstacle at z = 135.
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 3, 137), 
			StudyItemType.TWO));
		// This is the second AddRange on this road. It appends the same nine values used by the
		// other high roads after the earlier five.
		ri.m_RoadStuffList.AddRange (new int[]{1, 2, 3, 4, 5, 6, 7,8,1}); 
		AddRoad (ri, RoadID.RoadID_High_68, RoadID.RoadID_High_69);
		// Road High_70 pairs bounce pads with coin lists. The four Bounce4 pads each share their z
		// and lane with a COINLIST_ID_23 entry. A 5 × 3 grid of Bounce5 pads from z = 200 to z =
		// 240 carries scattered COINLIST_ID_25 entries.
		ri = new RoadInfo (RoadID.RoadID_High_70, RoadType.ROAD_LEFT, RoadHardLevel.ROAD_HARD, RoadShapeType.ROAD_HIGH, 0);
		// The section count here is 21.
		ri.AddSection(SectionType.SECTION_HIGH_COMPLETE,21);
		// This pair at z = 12 (−Common.COIN_SIDE_POS with a Bounce4 at x = −2) is repeated at z =
		// 49. Then the centre lane takes over at z = 111 and z = 148 (Common.COIN_CENTER_POS with
		// a Bounce4 at x = 0).
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_23, new Vector3(-Common.COIN_SIDE_POS, -2.5f, 12)));
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_23, new Vector3(-Common.COIN_SIDE_POS, -2.5f, 49)));
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_04, new Vector3(-Common.COIN_SIDE_POS, -2.5f, 84)));
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_01, new Vector3(-1f, -2.5f, 96)));
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_04, new Vector3(0, -2.5f, 99)));
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_23, new Vector3(Common.COIN_CENTER_POS, -2.5f, 111)));
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_23, new Vector3(Common.COIN_CENTER_POS, -2.5f, 148)));
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_04, new Vector3(0, -2.5f, 183)));
		// The COINLIST_ID_25 entries cover only part of the Bounce5 grid. For example, z = 210 has
		// coins in the centre and −COIN_SIDE_POS lanes only, and z = 220 and z = 240 have coins in
		// the two side lanes only.
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_25, new Vector3(Common.COIN_CENTER_POS, -2.5f, 200)));
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_25, new Vector3(Common.COIN_SIDE_POS, -2.5f, 200)));
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_25, new Vector3(-Common.COIN_SIDE_POS, -2.5f, 200)));
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_25, new Vector3(Common.COIN_CENTER_POS, -2.5f, 210)));
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_25, new Vector3(-Common.COIN_SIDE_POS, -2.5f, 210)));
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_25, new Vector3(Common.COIN_SIDE_POS, -2.5f, 220)));
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_25, new Vector3(-Common.COIN_SIDE_POS, -2.5f, 220)));
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_25, new Vector3(Common.COIN_CENTER_POS, -2.5f, 230)));
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_25, new Vector3(Common.COIN_SIDE_POS, -2.5f, 230)));
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_25, new Vector3(Common.COIN_SIDE_POS, -2.5f, 240)));
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_25, new Vector3(-Common.COIN_SIDE_POS, -2.5f, 240)));
		// The last three coin entries, at z = 250, 265 and 268, come after the bounce grid ends at
		// 240. They use literal x values 0, −1 and −2.
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(0, -2.5f, 250)));
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_01, new Vector3(-1f, -2.5f, 265)));
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_06, new Vector3(-2, -2.5f, 268)));
		// Bounce4 pads appear singly, one per listed z. Bounce5 pads, from z = 200 on, fill all
		// three x positions (−2, 2, 0) at each of five z values 10 units apart, which gives 15
		// pads.
		ri.m_BounceTrickInfoList.Add(new BounceTrickInfo(BounceType.Bounce4, new Vector3(-2, 0, 12)));
		ri.m_BounceTrickInfoList.Add(new BounceTrickInfo(BounceType.Bounce4, new Vector3(-2, 0, 49)));
		ri.m_BounceTrickInfoList.Add(new BounceTrickInfo(BounceType.Bounce4, new Vector3(0, 0, 111)));
		ri.m_BounceTrickInfoList.Add(new BounceTrickInfo(BounceType.Bounce4, new Vector3(0, 0, 148)));
		// This is the first row of the Bounce5 grid. Every row lists x = −2, then 2, then 0.
		ri.m_BounceTrickInfoList.Add(new BounceTrickInfo(BounceType.Bounce5, new Vector3(-2, 0, 200)));
		ri.m_BounceTrickInfoList.Add(new BounceTrickInfo(BounceType.Bounce5, new Vector3(2, 0, 200)));
		ri.m_BounceTrickInfoList.Add(new BounceTrickInfo(BounceType.Bounce5, new Vector3(0, 0, 200)));
		ri.m_BounceTrickInfoList.Add(new BounceTrickInfo(BounceType.Bounce5, new Vector3(-2, 0, 210)));
		ri.m_BounceTrickInfoList.Add(new BounceTrickInfo(BounceType.Bounce5, new Vector3(2, 0, 210)));
		ri.m_BounceTrickInfoList.Add(new BounceTrickInfo(BounceType.Bounce5, new Vector3(0, 0, 210)));
		ri.m_BounceTrickInfoList.Add(new BounceTrickInfo(BounceType.Bounce5, new Vector3(-2, 0, 220)));
		ri.m_BounceTrickInfoList.Add(new BounceTrickInfo(BounceType.Bounce5, new Vector3(2, 0, 220)));
		ri.m_BounceTrickInfoList.Add(new BounceTrickInfo(BounceType.Bounce5, new Vector3(0, 0, 220)));
		ri.m_BounceTrickInfoList.Add(new BounceTrickInfo(BounceType.Bounce5, new Vector3(-2, 0, 230)));
		ri.m_BounceTrickInfoList.Add(new BounceTrickInfo(BounceType.Bounce5, new Vector3(2, 0, 230)));
		ri.m_BounceTrickInfoList.Add(new BounceTrickInfo(BounceType.Bounce5, new Vector3(0, 0, 230)));
		ri.m_BounceTrickInfoList.Add(new BounceTrickInfo(BounceType.Bounce5, new Vector3(-2, 0, 240)));
		ri.m_BounceTrickInfoList.Add(new BounceTrickInfo(BounceType.Bounce5, new Vector3(2, 0, 240)));
		ri.m_BounceTrickInfoList.Add(new BounceTrickInfo(BounceType.Bounce5, new Vector3(0, 0, 240)));
		// These study items are at height 3 and sit midway between grid rows: z = 215, 225, 235
		// and 245. They use the lanes x = 2, 0, −2 and 0 in turn.
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2, 3, 215), StudyItemType.APPLE_GREEN));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 3, 225), StudyItemType.CHERRY));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2, 3, 235), StudyItemType.WATERMELON));
		// StudyItemType.THREE is the last study item on this road.
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 3, 245), StudyItemType.THREE));
		// This is the same nine-value AddRange as on the other high roads.
		ri.m_RoadStuffList.AddRange (new int[]{1, 2, 3, 4, 5, 6, 7,8,1}); 
		// This uses the triple High_70/71/72, again with no yield before the next road.
		AddRoad (ri, RoadID.RoadID_High_71, RoadID.RoadID_High_72);
		//怪物间隔最好不要小于 2m
		ri = new RoadInfo (RoadID.RoadID_High_73, RoadType.ROAD_LEFT, RoadHardLevel.ROAD_HARD, RoadShapeType.ROAD_HIGH, 0);
		// Road High_73 opens with a field of acceleration pads. This is followed by obstacles and
		// a long stretch of crossing and standing monsters, and its highest z is 300. Its section
		// count of 22 is the largest in this method.
		ri.AddSection(SectionType.SECTION_HIGH_COMPLETE,22);
		// COINLIST_ID_07 in all three lanes at z = 65 comes right after the last full row of pads
		// at z = 60.
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_07, new Vector3(-2, -2.5f, 65)));
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_07, new Vector3(0, -2.5f, 65)));
		ri.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_07, new Vector3(2, -2.5f, 65)));
		// These two magnets use a three-argument ItemCreateInfo with 50 as the last value, the
		// only magnets in this method that do. They sit at height 1.5 in the side lanes only.
		ri.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3 (-2, 1.5f, 62), 
			ItemType.ICPMagnet, 50));
		ri.m_ItemInfoList.Add (new ItemCreateInfo (new Vector3 (2, 1.5f, 62), 
			ItemType.ICPMagnet, 50));
		// Accelerate3 pads fill x = 2, 0 and −2 at height 0.05 every 5 units from z = 10 to z =
		// 55. That is 10 rows × 3 = 30 pads, each written out by hand.
		ri.m_AccelerateTrickInfoList.Add(new AccelerateTrickInfo(AccelerateType.Accelerate3, new Vector3(2, 0.05f, 10)));
		ri.m_AccelerateTrickInfoList.Add(new AccelerateTrickInfo(AccelerateType.Accelerate3, new Vector3(0, 0.05f, 10)));
		ri.m_AccelerateTrickInfoList.Add(new AccelerateTrickInfo(AccelerateType.Accelerate3, new Vector3(-2, 0.05f, 10)));
		ri.m_AccelerateTrickInfoList.Add(new AccelerateTrickInfo(AccelerateType.Accelerate3, new Vector3(2, 0.05f, 15)));
		ri.m_AccelerateTrickInfoList.Add(new AccelerateTrickInfo(AccelerateType.Accelerate3, new Vector3(0, 0.05f, 15)));
		ri.m_AccelerateTrickInfoList.Add(new AccelerateTrickInfo(AccelerateType.Accelerate3, new Vector3(-2, 0.05f, 15)));
		ri.m_AccelerateTrickInfoList.Add(new AccelerateTrickInfo(AccelerateType.Accelerate3, new Vector3(2, 0.05f, 20)));
		ri.m_AccelerateTrickInfoList.Add(new AccelerateTrickInfo(AccelerateType.Accelerate3, new Vector3(0, 0.05f, 20)));
		ri.m_AccelerateTrickInfoList.Add(new AccelerateTrickInfo(AccelerateType.Accelerate3, new Vector3(-2, 0.05f, 20)));
		ri.m_AccelerateTrickInfoList.Add(new AccelerateTrickInfo(AccelerateType.Accelerate3, new Vector3(2, 0.05f, 25)));
		ri.m_AccelerateTrickInfoList.Add(new AccelerateTrickInfo(AccelerateType.Accelerate3, new Vector3(0, 0.05f, 25)));
		ri.m_AccelerateTrickInfoList.Add(new AccelerateTrickInfo(AccelerateType.Accelerate3, new Vector3(-2, 0.05f, 25)));
		ri.m_AccelerateTrickInfoList.Add(new AccelerateTrickInfo(AccelerateType.Accelerate3, new Vector3(2, 0.05f, 30)));
		ri.m_AccelerateTrickInfoList.Add(new AccelerateTrickInfo(AccelerateType.Accelerate3, new Vector3(0, 0.05f, 30)));
		ri.m_AccelerateTrickInfoList.Add(new AccelerateTrickInfo(AccelerateType.Accelerate3, new Vector3(-2, 0.05f, 30)));
		ri.m_AccelerateTrickInfoList.Add(new AccelerateTrickInfo(AccelerateType.Accelerate3, new Vector3(2, 0.05f, 35)));
		ri.m_AccelerateTrickInfoList.Add(new AccelerateTrickInfo(AccelerateType.Accelerate3, new Vector3(0, 0.05f, 35)));
		ri.m_AccelerateTrickInfoList.Add(new AccelerateTrickInfo(AccelerateType.Accelerate3, new Vector3(-2, 0.05f, 35)));
		ri.m_AccelerateTrickInfoList.Add(new AccelerateTrickInfo(AccelerateType.Accelerate3, new Vector3(2, 0.05f, 40)));
		ri.m_AccelerateTrickInfoList.Add(new AccelerateTrickInfo(AccelerateType.Accelerate3, new Vector3(0, 0.05f, 40)));
		ri.m_AccelerateTrickInfoList.Add(new AccelerateTrickInfo(AccelerateType.Accelerate3, new Vector3(-2, 0.05f, 40)));
		ri.m_AccelerateTrickInfoList.Add(new AccelerateTrickInfo(AccelerateType.Accelerate3, new Vector3(2, 0.05f, 45)));
		ri.m_AccelerateTrickInfoList.Add(new AccelerateTrickInfo(AccelerateType.Accelerate3, new Vector3(0, 0.05f, 45)));
		ri.m_AccelerateTrickInfoList.Add(new AccelerateTrickInfo(AccelerateType.Accelerate3, new Vector3(-2, 0.05f, 45)));
		ri.m_AccelerateTrickInfoList.Add(new AccelerateTrickInfo(AccelerateType.Accelerate3, new Vector3(2, 0.05f, 50)));
		ri.m_AccelerateTrickInfoList.Add(new AccelerateTrickInfo(AccelerateType.Accelerate3, new Vector3(0, 0.05f, 50)));
		ri.m_AccelerateTrickInfoList.Add(new AccelerateTrickInfo(AccelerateType.Accelerate3, new Vector3(-2, 0.05f, 50)));
		ri.m_AccelerateTrickInfoList.Add(new AccelerateTrickInfo(AccelerateType.Accelerate3, new Vector3(2, 0.05f, 55)));
		ri.m_AccelerateTrickInfoList.Add(new AccelerateTrickInfo(AccelerateType.Accelerate3, new Vector3(0, 0.05f, 55)));
		ri.m_AccelerateTrickInfoList.Add(new AccelerateTrickInfo(AccelerateType.Accelerate3, new Vector3(-2, 0.05f, 55)));
		// The pad type changes to Accelerate2 at z = 60. After that full row, only single pads
		// follow: x = 0 at z = 120, x = −2 at z = 180 and x = 0 at z = 240.
		ri.m_AccelerateTrickInfoList.Add(new AccelerateTrickInfo(AccelerateType.Accelerate2, new Vector3(2, 0.05f, 60)));
		ri.m_AccelerateTrickInfoList.Add(new AccelerateTrickInfo(AccelerateType.Accelerate2, new Vector3(0, 0.05f, 60)));
		ri.m_AccelerateTrickInfoList.Add(new AccelerateTrickInfo(AccelerateType.Accelerate2, new Vector3(-2, 0.05f, 60)));
		// Each later single pad shares its z with an obstacle row. At z = 120 the obstacles take
		// ±SIDE_POS while the pad is at x = 0. At z = 180 the obstacle is at CENTER_POS while the
		// pad is at x = −2. At z = 240 the obstacle is at −SIDE_POS while the pad is at x = 0.
		ri.m_AccelerateTrickInfoList.Add(new AccelerateTrickInfo(AccelerateType.Accelerate2, new Vector3(0, 0.05f, 120)));
		ri.m_AccelerateTrickInfoList.Add(new AccelerateTrickInfo(AccelerateType.Accelerate2, new Vector3(-2, 0.05f, 180)));
		ri.m_AccelerateTrickInfoList.Add(new AccelerateTrickInfo(AccelerateType.Accelerate2, new Vector3(0, 0.05f, 240)));
		// These are the obstacle rows at z = 120, 180 and 240 that the single pads line up with.
		// One more obstacle at z = 300 has no pad.
		ri.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.SEAOBSTACLE5, new Vector3(SIDE_POS, 0, 120)));
		ri.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.SEAOBSTACLE5, new Vector3(-SIDE_POS, 0, 120)));
		
		ri.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.SEAOBSTACLE4, new Vector3(CENTER_POS, 0, 180)));
		
		ri.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.SEAOBSTACLE4, new Vector3(-SIDE_POS, 0, 240)));

		ri.ObstacleInfoLst.Add(new ObstacleInfo(ObstacleType.SEAOBSTACLE4, new Vector3(CENTER_POS, 0, 300)));
		// The study items above the pad field form a repeating four-step pattern every 3 units at
		// height 2: APPLE_GREEN at x = 0, BANARA at x = −2, APPLE_RED at x = 0, PEAR at x = 2. It
		// runs from z = 10 to z = 55 and ends with FOUR at z = 58.
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 2, 10), 
			StudyItemType.APPLE_GREEN));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2, 2, 13), 
					StudyItemType.BANARA));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 2, 16), 
					StudyItemType.APPLE_RED));
		
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2, 2, 19), 
					StudyItemType.PEAR));
		
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 2, 22), 
			StudyItemType.APPLE_GREEN));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2, 2, 25), 
					StudyItemType.BANARA));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 2, 28), 
					StudyItemType.APPLE_RED));
		
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2, 2, 31), 
					StudyItemType.PEAR));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 2, 34), 
			StudyItemType.APPLE_GREEN));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2, 2, 37), 
					StudyItemType.BANARA));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 2, 40), 
					StudyItemType.APPLE_RED));
		
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2, 2, 43), 
					StudyItemType.PEAR));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 2, 46), 
			StudyItemType.APPLE_GREEN));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2, 2, 49), 
					StudyItemType.BANARA));
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 2, 52), 
					StudyItemType.APPLE_RED));
		
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2, 2, 55), 
					StudyItemType.PEAR));
		
		// StudyItemType.FOUR completes the ONE–FOUR series across the four high roads. Unlike the
		// other three, it is placed at height 2.
		ri.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, 2, 58), 
					StudyItemType.FOUR));
		// From z = 140 to 290 monsters come every 10 units: RandomMonster2 crossers alternate
		// between +CORSSROAD_POS and −CORSSROAD_POS, and a Starfish stands in the centre lane at z
		// = 150, 220 and 280. The closest pairs are 10 units apart, well over the 2 m minimum
		// noted above.
		ri.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.RandomMonster2,
				new Vector3(CORSSROAD_POS, JellyFishAndSeaHorse_HEIGHT, 140), MonsterAIType.CORSSROAD));
		// The Starfish uses height 0.15 and MonsterAIType.STAND at CENTER_POS instead of
		// JellyFishAndSeaHorse_HEIGHT.
		ri.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.Starfish,
				new Vector3(CENTER_POS, 0.15f, 150), MonsterAIType.STAND));

		ri.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.RandomMonster2,
				new Vector3(-CORSSROAD_POS, JellyFishAndSeaHorse_HEIGHT, 160), MonsterAIType.CORSSROAD));

		ri.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.RandomMonster2, 
				new Vector3(CORSSROAD_POS, JellyFishAndSeaHorse_HEIGHT, 200), MonsterAIType.CORSSROAD));
		ri.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.RandomMonster2, 
				new Vector3(-CORSSROAD_POS, JellyFishAndSeaHorse_HEIGHT, 210), MonsterAIType.CORSSROAD));
		ri.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.Starfish,
				new Vector3(CENTER_POS, 0.15f, 220), MonsterAIType.STAND));

		ri.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.RandomMonster2, 
				new Vector3(CORSSROAD_POS, JellyFishAndSeaHorse_HEIGHT, 260), MonsterAIType.CORSSROAD));
		ri.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.RandomMonster2, 
				new Vector3(-CORSSROAD_POS, JellyFishAndSeaHorse_HEIGHT, 270), MonsterAIType.CORSSROAD));
		ri.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.Starfish, 
				new Vector3(CENTER_POS, 0.15f, 280), MonsterAIType.STAND));
		ri.RoadSideMonsterInfoLst.Add(new RoadSideMonsterInfo(RoadSideMonsterType.RandomMonster2,
				new Vector3(-CORSSROAD_POS, JellyFishAndSeaHorse_HEIGHT, 290), MonsterAIType.CORSSROAD));
		// This is the same nine-value AddRange as on the other high roads.
		ri.m_RoadStuffList.AddRange (new int[]{1, 2, 3, 4, 5, 6, 7,8,1});
		// This uses the triple High_73/74/75, the last one registered here.
		AddRoad (ri, RoadID.RoadID_High_74, RoadID.RoadID_High_75);
		// This final yield ends the iterator step that built High_64, High_67, High_70 and High_73
		// together. The method returns after it, leaving ri pointing at the last road.
		yield return null;
	}
}
