/*
 * Builds the catalogue of left-turning low roads for three difficulty levels, plus a helper that
 * computes points on a circle advancing in z. Each Init method follows the same pattern for each
 * road. It creates a RoadInfo, appends sections in order, fills the road-stuff, obstacle, coin and
 * item lists, and hands the object to AddRoad along with the next two RoadIDs in the numbering.
 * The single roadInfo local is reused by assigning a new RoadInfo after each AddRoad. helixFunc
 * shares no state with the Init methods.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class RoadInfoManager {

	/// <summary>
	/// Registers three ROAD_NORMAL roads, shaped wall-to-low, low, then low-to-wall. Each road's
	/// last section is a left turn of the same kind as the section before it: LOW turning after
	/// LOW, NORMAL turning after NORMAL.
	/// </summary>
	private void InitNormalLowRoad() {
		var roadInfo = new RoadInfo( RoadID.RoadID_Low_01,
		                             RoadType.ROAD_LEFT, RoadHardLevel.ROAD_NORMAL, RoadShapeType.ROAD_WALL_TO_LOW);

		// Sections go in the order they are added, so, matching ROAD_WALL_TO_LOW, the normal
		// sections come before the low ones and LOW_LEFT_TURNING closes the road.
		roadInfo.AddSection( SectionType.SECTION_NORMAL_COMPLETE, 2 );
		roadInfo.AddSection( SectionType.SECTION_NORMAL_COMPLETE, 1 );
		roadInfo.AddSection( SectionType.SECTION_LOW_COMPLETE, 3 );
		roadInfo.AddSection( SectionType.SECTION_LOW_LEFT_TURNING, 1 );

		roadInfo.m_RoadStuffList.Add (0);
		roadInfo.m_RoadStuffList.Add (5);

		// The bridge uses -SIDE_POS and the board uses SIDE_POS, which puts them on opposite sides
		// of x = 0. Each height comes from the constant for its obstacle type, and the third
		// component (45 and 15) gives its place along the road.
		roadInfo.ObstacleInfoLst.Add( new ObstacleInfo( ObstacleType.BRIDGE, new Vector3( -SIDE_POS, BRIDGE_HEIGHT, 45.0f ) ) );
		roadInfo.ObstacleInfoLst.Add( new ObstacleInfo( ObstacleType.INDICATORBOARD, new Vector3( SIDE_POS, INDICATORBOARD_HEIGHT, 15.0f ) ) );


		// Both coin lists sit at COIN_CENTER_POS; later hard and very hard roads move coins to
		// ±COIN_SIDE_POS instead.
		roadInfo.m_CoinList.Add( new CoinListPosInfo( CoinListID.COINLIST_ID_01, new Vector3( Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 5.0f ) ) );
		roadInfo.m_CoinList.Add( new CoinListPosInfo( CoinListID.COINLIST_ID_03, new Vector3( Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 27.0f ) ) );

		// The built road is passed with Low_02 and Low_03. Every road in this file pairs its own
		// ID n with n+1 and n+2, for example Low_40 with Low_41 and Low_42.
		AddRoad( roadInfo, RoadID.RoadID_Low_02, RoadID.RoadID_Low_03 );

		// Assigning a new RoadInfo means the Add calls below fill only Low_04. The object already
		// given to AddRoad is no longer reachable through this local.
		roadInfo = new RoadInfo( RoadID.RoadID_Low_04,
		                         RoadType.ROAD_LEFT, RoadHardLevel.ROAD_NORMAL, RoadShapeType.ROAD_LOW );

		roadInfo.AddSection( SectionType.SECTION_LOW_COMPLETE, 3 );
		roadInfo.AddSection( SectionType.SECTION_LOW_COMPLETE, 3 );
		roadInfo.AddSection( SectionType.SECTION_LOW_LEFT_TURNING, 1 );

		roadInfo.m_RoadStuffList.Add (1);
		roadInfo.m_RoadStuffList.Add (2);
		roadInfo.m_RoadStuffList.Add (4);
		roadInfo.m_RoadStuffList.Add (5);

		roadInfo.ObstacleInfoLst.Add( new ObstacleInfo( ObstacleType.SPILING_LONG, new Vector3( SPILINGLONG_LEFTPOS, SPILING_HEIGHT, 50.0f ) ) );
		roadInfo.ObstacleInfoLst.Add( new ObstacleInfo( ObstacleType.INDICATORBOARD, new Vector3( SIDE_POS, INDICATORBOARD_HEIGHT, 15.0f ) ) );

		roadInfo.m_CoinList.Add( new CoinListPosInfo( CoinListID.COINLIST_ID_01, new Vector3( Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 10.0f ) ) );
		roadInfo.m_CoinList.Add( new CoinListPosInfo( CoinListID.COINLIST_ID_01, new Vector3( Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 65.0f ) ) );
		// This item uses ITEM_HEIGHT, whereas Low_13 and the very hard roads pass literal heights
		// of 4.0 and 5.5.
		roadInfo.m_ItemPosList.Add( new Vector3( 0.0f, ITEM_HEIGHT, 80.0f ) );
		
		AddRoad( roadInfo, RoadID.RoadID_Low_05, RoadID.RoadID_Low_06 );

		// Uses the five-argument constructor with 0, as do Low_16, Low_25 and Low_34; every other
		// road passes four arguments.
		roadInfo = new RoadInfo( RoadID.RoadID_Low_07,
		                         RoadType.ROAD_LEFT, RoadHardLevel.ROAD_NORMAL, RoadShapeType.ROAD_LOW_TO_WALL, 0 );
		
		roadInfo.AddSection( SectionType.SECTION_LOW_COMPLETE, 2 );
		roadInfo.AddSection( SectionType.SECTION_LOW_COMPLETE, 2 );
		// The slope sits between the low and normal runs. The wall-to-low roads (Low_01, Low_10,
		// Low_19) go from normal straight to low with no slope section.
		roadInfo.AddSection( SectionType.SECTION_LOW_SLOPE, 1 );
		roadInfo.AddSection( SectionType.SECTION_NORMAL_COMPLETE, 2 );
		roadInfo.AddSection( SectionType.SECTION_NORMAL_LEFT_TURNING, 1 );
		
		roadInfo.m_CoinList.Add( new CoinListPosInfo( CoinListID.COINLIST_ID_03, new Vector3( Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 27.0f ) ) );
		roadInfo.m_CoinList.Add( new CoinListPosInfo( CoinListID.COINLIST_ID_01, new Vector3( Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 80.0f ) ) );

		roadInfo.m_RoadStuffList.Add (1);
		roadInfo.m_RoadStuffList.Add (5);

		roadInfo.ObstacleInfoLst.Add( new ObstacleInfo( ObstacleType.MOVING_CAR, new Vector3( CENTER_POS, CAR_HEIGHT, 10.0f ) ) );
		roadInfo.ObstacleInfoLst.Add( new ObstacleInfo( ObstacleType.STILL_CAR, new Vector3( -SIDE_POS, CAR_HEIGHT, 45.0f ) ) );
		
		AddRoad( roadInfo, RoadID.RoadID_Low_08, RoadID.RoadID_Low_09 );
	}

	/// <summary>
	/// Registers the ROAD_HARD set with the same three shapes and section patterns as the normal
	/// set. Only the section counts, coin, stuff, obstacle and item placements differ.
	/// </summary>
	private void InitHardLowRoad() {
		var roadInfo = new RoadInfo( RoadID.RoadID_Low_10,
		                             RoadType.ROAD_LEFT, RoadHardLevel.ROAD_HARD, RoadShapeType.ROAD_WALL_TO_LOW);
		
		roadInfo.AddSection( SectionType.SECTION_NORMAL_COMPLETE, 2 );
		roadInfo.AddSection( SectionType.SECTION_NORMAL_COMPLETE, 2 );
		roadInfo.AddSection( SectionType.SECTION_LOW_COMPLETE, 3 );
		roadInfo.AddSection( SectionType.SECTION_LOW_LEFT_TURNING, 1 );
		
		roadInfo.m_CoinList.Add( new CoinListPosInfo( CoinListID.COINLIST_ID_01, new Vector3( Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 5.0f ) ) );

		roadInfo.m_RoadStuffList.Add (0);
		roadInfo.m_RoadStuffList.Add (1);

		roadInfo.ObstacleInfoLst.Add( new ObstacleInfo( ObstacleType.MOVING_CAR, new Vector3( CENTER_POS, CAR_HEIGHT, 10.0f ) ) );
		roadInfo.ObstacleInfoLst.Add( new ObstacleInfo( ObstacleType.STILL_CAR, new Vector3( -SIDE_POS, CAR_HEIGHT, 45.0f ) ) );
		
		AddRoad( roadInfo, RoadID.RoadID_Low_11, RoadID.RoadID_Low_12 );

		roadInfo = new RoadInfo( RoadID.RoadID_Low_13,
		                         RoadType.ROAD_LEFT, RoadHardLevel.ROAD_HARD, RoadShapeType.ROAD_LOW );
		
		roadInfo.AddSection( SectionType.SECTION_LOW_COMPLETE, 3 );
		roadInfo.AddSection( SectionType.SECTION_LOW_COMPLETE, 3 );
		roadInfo.AddSection( SectionType.SECTION_LOW_LEFT_TURNING, 1 );
		
		roadInfo.m_CoinList.Add( new CoinListPosInfo( CoinListID.COINLIST_ID_01, new Vector3( Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 5.0f ) ) );
		roadInfo.m_CoinList.Add( new CoinListPosInfo( CoinListID.COINLIST_ID_01, new Vector3( Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 82.0f ) ) );

		roadInfo.m_RoadStuffList.Add (1);
		roadInfo.m_RoadStuffList.Add (2);
		roadInfo.m_RoadStuffList.Add (4);
		roadInfo.m_RoadStuffList.Add (5);

		// Here the bridge is at +SIDE_POS and the short spiling at -SIDE_POS, the reverse of the
		// sides used on Low_01.
		roadInfo.ObstacleInfoLst.Add( new ObstacleInfo( ObstacleType.BRIDGE, new Vector3( SIDE_POS, BRIDGE_HEIGHT, 40.0f ) ) );
		roadInfo.ObstacleInfoLst.Add( new ObstacleInfo( ObstacleType.SPILING_SHORT, new Vector3( -SIDE_POS, SPILING_HEIGHT, 10.0f ) ) );

		// The literal height 4.0 is used here rather than ITEM_HEIGHT.
		roadInfo.m_ItemPosList.Add( new Vector3( 0.0f, 4.0f, 65.0f ) );
		
		AddRoad( roadInfo, RoadID.RoadID_Low_14, RoadID.RoadID_Low_15 );

		roadInfo = new RoadInfo( RoadID.RoadID_Low_16,
		                         RoadType.ROAD_LEFT, RoadHardLevel.ROAD_HARD, RoadShapeType.ROAD_LOW_TO_WALL, 0 );
		
		roadInfo.AddSection( SectionType.SECTION_LOW_COMPLETE, 2 );
		roadInfo.AddSection( SectionType.SECTION_LOW_COMPLETE, 2 );
		roadInfo.AddSection( SectionType.SECTION_LOW_SLOPE, 1 );
		roadInfo.AddSection( SectionType.SECTION_NORMAL_COMPLETE, 2 );
		roadInfo.AddSection( SectionType.SECTION_NORMAL_LEFT_TURNING, 1 );
		
		// The two coin lists take opposite x signs, so they alternate sides along the road:
		// +COIN_SIDE_POS at 27, -COIN_SIDE_POS at 80.
		roadInfo.m_CoinList.Add( new CoinListPosInfo( CoinListID.COINLIST_ID_03, new Vector3( Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 27.0f ) ) );
		roadInfo.m_CoinList.Add( new CoinListPosInfo( CoinListID.COINLIST_ID_01, new Vector3(-Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 80.0f ) ) );

		roadInfo.m_RoadStuffList.Add (1);
		roadInfo.m_RoadStuffList.Add (5);

		roadInfo.ObstacleInfoLst.Add( new ObstacleInfo( ObstacleType.INDICATORBOARD, new Vector3( CENTER_POS, INDICATORBOARD_HEIGHT, 45.0f ) ) );
		// FLOVER_BED takes its height from FLOVERBED_HEIGHT, following the
		// one-constant-per-obstacle-type rule.
		roadInfo.ObstacleInfoLst.Add( new ObstacleInfo( ObstacleType.FLOVER_BED, new Vector3( SIDE_POS, FLOVERBED_HEIGHT, 15.0f ) ) );
		
		AddRoad( roadInfo, RoadID.RoadID_Low_17, RoadID.RoadID_Low_18 );
	}

	/// <summary>
	/// Registers eight ROAD_VERYHARD roads, Low_19 through Low_40 in steps of three. None of them
	/// adds an obstacle. After the first three shapes, the remaining ROAD_LOW roads shrink from six
	/// low sections down to one before the turn.
	/// </summary>
	private void InitVeryHardLowRoad() {
		var roadInfo = new RoadInfo( RoadID.RoadID_Low_19,
		                             RoadType.ROAD_LEFT, RoadHardLevel.ROAD_VERYHARD, RoadShapeType.ROAD_WALL_TO_LOW);
		
		roadInfo.AddSection( SectionType.SECTION_NORMAL_COMPLETE, 2 );
		// This run is shorter than the other wall-to-low roads: two normal sections and a single
		// low section before the turn.
		roadInfo.AddSection( SectionType.SECTION_LOW_COMPLETE, 1 );
		roadInfo.AddSection( SectionType.SECTION_LOW_LEFT_TURNING, 1 );
		
		roadInfo.m_CoinList.Add( new CoinListPosInfo( CoinListID.COINLIST_ID_01, new Vector3( Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 5.0f ) ) );
		
		roadInfo.m_RoadStuffList.Add (0);
		roadInfo.m_RoadStuffList.Add (2);
		
		AddRoad( roadInfo, RoadID.RoadID_Low_20, RoadID.RoadID_Low_21 );
		
		roadInfo = new RoadInfo( RoadID.RoadID_Low_22,
		                         RoadType.ROAD_LEFT, RoadHardLevel.ROAD_VERYHARD, RoadShapeType.ROAD_LOW );
		
		// One call adds eight low sections, the longest run here. This is why its second coin list
		// can sit at 107, beyond the 80s used on shorter roads.
		roadInfo.AddSection( SectionType.SECTION_LOW_COMPLETE, 8 );
		roadInfo.AddSection( SectionType.SECTION_LOW_LEFT_TURNING, 1 );
		
		roadInfo.m_CoinList.Add( new CoinListPosInfo( CoinListID.COINLIST_ID_03, new Vector3(-Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 27.0f ) ) );
		roadInfo.m_CoinList.Add( new CoinListPosInfo( CoinListID.COINLIST_ID_03, new Vector3( Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 107.0f ) ) );

		// Items on very hard roads use the literal height 5.5.
		roadInfo.m_ItemPosList.Add( new Vector3( 0.0f, 5.5f, 85.0f ) );

		roadInfo.m_RoadStuffList.Add (1);
		roadInfo.m_RoadStuffList.Add (6);
		
		AddRoad( roadInfo, RoadID.RoadID_Low_23, RoadID.RoadID_Low_24 );
		
		roadInfo = new RoadInfo( RoadID.RoadID_Low_25,
		                         RoadType.ROAD_LEFT, RoadHardLevel.ROAD_VERYHARD, RoadShapeType.ROAD_LOW_TO_WALL, 0 );
		
		roadInfo.AddSection( SectionType.SECTION_LOW_COMPLETE, 2 );
		roadInfo.AddSection( SectionType.SECTION_LOW_COMPLETE, 2 );
		roadInfo.AddSection( SectionType.SECTION_LOW_SLOPE, 1 );
		roadInfo.AddSection( SectionType.SECTION_NORMAL_COMPLETE, 2 );
		roadInfo.AddSection( SectionType.SECTION_NORMAL_LEFT_TURNING, 1 );
		
		roadInfo.m_CoinList.Add( new CoinListPosInfo( CoinListID.COINLIST_ID_01, new Vector3( Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 5.0f ) ) );
		roadInfo.m_CoinList.Add( new CoinListPosInfo( CoinListID.COINLIST_ID_03, new Vector3(-Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 87.0f ) ) );
		
		roadInfo.m_RoadStuffList.Add (1);
		roadInfo.m_RoadStuffList.Add (5);
		
		AddRoad( roadInfo, RoadID.RoadID_Low_26, RoadID.RoadID_Low_27 );

		roadInfo = new RoadInfo( RoadID.RoadID_Low_28,
		                         RoadType.ROAD_LEFT, RoadHardLevel.ROAD_VERYHARD, RoadShapeType.ROAD_LOW );
		
		// Three calls add 3, 1 and 2 low sections, six in total before the turn.
		roadInfo.AddSection( SectionType.SECTION_LOW_COMPLETE, 3 );
		roadInfo.AddSection( SectionType.SECTION_LOW_COMPLETE, 1 );
		roadInfo.AddSection( SectionType.SECTION_LOW_COMPLETE, 2 );
		roadInfo.AddSection( SectionType.SECTION_LOW_LEFT_TURNING, 1 );
		
		roadInfo.m_CoinList.Add( new CoinListPosInfo( CoinListID.COINLIST_ID_03, new Vector3(-Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 43.0f ) ) );
		
		roadInfo.m_ItemPosList.Add( new Vector3( 0.0f, 5.5f, 65.0f ) );
		
		roadInfo.m_RoadStuffList.Add (1);
		roadInfo.m_RoadStuffList.Add (6);
		
		AddRoad( roadInfo, RoadID.RoadID_Low_29, RoadID.RoadID_Low_30 );
		
		roadInfo = new RoadInfo( RoadID.RoadID_Low_31,
		                         RoadType.ROAD_LEFT, RoadHardLevel.ROAD_VERYHARD, RoadShapeType.ROAD_LOW );
		
		// Four low sections. The coin and item placements match Low_28, but this road lists four
		// road-stuff entries instead of two.
		roadInfo.AddSection( SectionType.SECTION_LOW_COMPLETE, 4 );
		roadInfo.AddSection( SectionType.SECTION_LOW_LEFT_TURNING, 1 );
		
		roadInfo.m_CoinList.Add( new CoinListPosInfo( CoinListID.COINLIST_ID_03, new Vector3(-Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 43.0f ) ) );
		
		roadInfo.m_ItemPosList.Add( new Vector3( 0.0f, 5.5f, 65.0f ) );
		
		roadInfo.m_RoadStuffList.Add (1);
		roadInfo.m_RoadStuffList.Add (2);
		roadInfo.m_RoadStuffList.Add (3);
		roadInfo.m_RoadStuffList.Add (4);
		
		AddRoad( roadInfo, RoadID.RoadID_Low_32, RoadID.RoadID_Low_33 );
		
		roadInfo = new RoadInfo( RoadID.RoadID_Low_34,
		                         RoadType.ROAD_LEFT, RoadHardLevel.ROAD_VERYHARD, RoadShapeType.ROAD_LOW , 0);
		
		roadInfo.AddSection( SectionType.SECTION_LOW_COMPLETE, 2 );
		roadInfo.AddSection( SectionType.SECTION_LOW_LEFT_TURNING, 1 );
		
		// Low_34 has an item but no coin list.
		roadInfo.m_ItemPosList.Add( new Vector3( 0.0f, 5.5f, 40.0f ) );
		
		roadInfo.m_RoadStuffList.Add (1);
		roadInfo.m_RoadStuffList.Add (2);
		
		AddRoad( roadInfo, RoadID.RoadID_Low_35, RoadID.RoadID_Low_36 );
		
		roadInfo = new RoadInfo( RoadID.RoadID_Low_37,
		                         RoadType.ROAD_LEFT, RoadHardLevel.ROAD_VERYHARD, RoadShapeType.ROAD_LOW );
		
		roadInfo.AddSection( SectionType.SECTION_LOW_COMPLETE, 2 );
		roadInfo.AddSection( SectionType.SECTION_LOW_LEFT_TURNING, 1 );
		
		// Low_37 has one coin list and a single road-stuff entry, and no item.
		roadInfo.m_CoinList.Add( new CoinListPosInfo( CoinListID.COINLIST_ID_03, new Vector3(-Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 27.0f ) ) );


		roadInfo.m_RoadStuffList.Add (1);

		AddRoad( roadInfo, RoadID.RoadID_Low_38, RoadID.RoadID_Low_39 );
		
		roadInfo = new RoadInfo( RoadID.RoadID_Low_40,
		                         RoadType.ROAD_LEFT, RoadHardLevel.ROAD_VERYHARD, RoadShapeType.ROAD_LOW );
		
		// Low_40 is the shortest road: one low section and the turn. Its only other data is
		// road-stuff entry 1.
		roadInfo.AddSection( SectionType.SECTION_LOW_COMPLETE, 1 );
		roadInfo.AddSection( SectionType.SECTION_LOW_LEFT_TURNING, 1 );

		roadInfo.m_RoadStuffList.Add (1);

		AddRoad( roadInfo, RoadID.RoadID_Low_41, RoadID.RoadID_Low_42 );
	}
	
	/// <summary>
	/// Returns points on a circle of _radius in the x–y plane, each one _deltaZ further in z than
	/// the last. Stepping starts at _startAngle in increments of _deltaAngle. A _deltaAngle of zero
	/// or less with _startAngle ≤ _endAngle never leaves the loop.
	/// </summary>
	private IList<Vector3> helixFunc( float _deltaAngle, float _radius, float _deltaZ, float _startAngle, float _endAngle ) {
		IList<Vector3> lst = new List<Vector3>();
		var roadInfo = new RoadInfo( RoadID.RoadID_Plane_01,
		                             RoadType.ROAD_LEFT, RoadHardLevel.ROAD_SIMPLE, RoadShapeType.ROAD_PLANE );
		
		// Each angle is scaled by 2π/180, so an input of 90 becomes π and 45 becomes π/2.
		float eczy = (_startAngle / 180.0f) * 2.0f * Mathf.PI;
		float baidu = (_endAngle / 180.0f) * 2.0f * Mathf.PI;
		float deltaAngleTemp = (_deltaAngle / 180.0f) * 2.0f * Mathf.PI;
		float angleTemp = eczy;
		int cycle = 0;
		// Trace with start 0, end 90, delta 45 (scaled 0, π, π/2). The loop gives (0, r, dz), then
		// (-r, 0, 2dz), then (0, -r, 3dz), and stops at 3π/2 > π. The last point can therefore lie
		// up to one step past the end angle.
		while( angleTemp <= baidu )
		{
			// The angle advances before the point is added, so the first point is at start plus
			// one step. Its z is _deltaZ, not 0, because cycle is already 1.
			angleTemp += deltaAngleTemp;
			cycle ++;
			lst.Add( new Vector3( _radius * Mathf.Cos( angleTemp ), _radius * Mathf.Sin( angleTemp ), ( _deltaZ * cycle ) ) );

		}
		
		// If _startAngle exceeds _endAngle, the loop body never runs and the list is empty.
		return lst;
	}
}
