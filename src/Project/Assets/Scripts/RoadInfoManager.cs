/*
 * Builds three flat-road layouts in code and registers each one through AddRoad. Each layout is a
 * RoadInfo given one plane section and then filled with coin placements, item spawns or study
 * items at fixed positions, and it is handed over only once it is complete. Coin placements come
 * in two forms that go into the same m_CoinList. One is a CoinListPosInfo, a coin-list id plus one
 * anchor Vector3. The other is a CoinListPosInfoNew built from an explicit List<Vector3>, used
 * here for widening rings, a mirrored outline and two interleaved helices. The method is a
 * coroutine that yields after the first road and again after the third, so its work is split over
 * successive advances of the enumerator, and the local info is rebound to a new RoadInfo before
 * each next road starts.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using GameLogicNew.ItemLogic;

public partial class RoadInfoManager
{
    /// <summary>
    /// Iterator over three roads: the first MoveNext builds and adds Plane_01 and stops at the
    /// first yield; the second builds and adds both Plane_04 and Plane_07 and stops at the last
    /// yield; the third ends the iteration. Under Unity's StartCoroutine each yield null defers the
    /// rest to the next frame, and if the enumerator is never advanced past a yield, the roads
    /// after it are never added.
    /// </summary>
    private IEnumerator initPlaneRoad()
    {
        // First layout: a left-type, simple, plane-shaped road whose single plane section is given
        // the count 20 (the third layout uses 21).
        RoadInfo info = new RoadInfo(RoadID.RoadID_Plane_01, RoadType.ROAD_LEFT, RoadHardLevel.ROAD_SIMPLE, RoadShapeType.ROAD_PLANE);
        info.AddSection(SectionType.SECTION_PLANE, 20);

        // Three COINLIST_ID_05 placements at z = 60 form a triangle in one cross-section: two at x
        // = ±3 and coin height, and one at the centre position raised to y = 3.
        info.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(3, Common.COIN_HEIGHT, 60)));
        info.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(-3, Common.COIN_HEIGHT, 60)));
        info.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(Common.COIN_CENTER_POS, 3, 60)));

        // Centre column at z = 90, 120 and 150; these sit inside the span the rings below cover (z
        // 90 to 150) but on the centre line at coin height, not on the ring outlines.
        info.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_07, new Vector3(Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 90)));

        info.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_07, new Vector3(Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 120)));
        info.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 150)));

        {
            // pos_set refers to the same list object as info.m_CoinList, so adding to it adds to
            // this road's coin list.
            var pos_set = info.m_CoinList;

            // The integer 1 is cast straight to CoinListID; C# allows an int cast to an enum
            // whatever members the enum declares, so the id is whatever member has value 1.
            int id = 1;
            // Points are listed ring by ring as (r·cos θ, r·sin θ, z) and grouped as an upper arc
            // from x = −r over the top to x = +r, then the lower arc without the two y = 0 points.
            // The radius grows by 0.5 every 15 units of z: r = 3 and 3.5 at z 90 and 105 use 20
            // points at 18° steps, for example 3·cos 18° ≈ 2.85 and 3·sin 18° ≈ 0.93; r = 4 and
            // 4.5 at z 120 and 135 use 24 points at 15° steps, 4·cos 15° ≈ 3.86; r = 5 at z 150
            // uses 28 points at ≈12.86°.
            List<Vector3> sub_list = new List<Vector3> () {
                new Vector3 (-3.0f, 0, 90),
                new Vector3 (-2.85f, 0.93f, 90),
                new Vector3 (-2.43f, 1.76f, 90),
                new Vector3 (-1.77f, 2.43f, 90),
                new Vector3 (-0.93f, 2.85f, 90),
                new Vector3 (0, 3.0f, 90),
                new Vector3 (3.0f, 0, 90),
                new Vector3 (2.85f, 0.93f, 90),
                new Vector3 (2.43f, 1.76f, 90),
                new Vector3 (1.77f, 2.43f, 90),
                new Vector3 (0.93f, 2.85f, 90),

                new Vector3 (-2.85f, -0.93f, 90),
                new Vector3 (-2.43f, -1.76f, 90),
                new Vector3 (-1.77f, -2.43f, 90),
                new Vector3 (-0.93f, -2.85f, 90),
                new Vector3 (0, -3.0f, 90),
                new Vector3 (2.85f, -0.93f, 90),
                new Vector3 (2.43f, -1.76f, 90),
                new Vector3 (1.77f, -2.43f, 90),
                new Vector3 (0.93f, -2.85f, 90),

                new Vector3 (-3.5f, 0, 105),
                new Vector3 (-3.33f, 1.08f, 105),
                new Vector3 (-2.83f, 2.06f, 105),
                new Vector3 (-2.06f, 2.83f, 105),
                new Vector3 (-1.08f, 3.33f, 105),
                new Vector3 (0, 3.5f, 105),
                new Vector3 (3.5f, 0, 105),
                new Vector3 (3.33f, 1.08f, 105),
                new Vector3 (2.83f, 2.06f, 105),
                new Vector3 (2.06f, 2.83f, 105),
                new Vector3 (1.08f, 3.33f, 105),

                new Vector3 (-3.33f, -1.08f, 105),
                new Vector3 (-2.83f, -2.06f, 105),
                new Vector3 (-2.06f, -2.83f, 105),
                new Vector3 (-1.08f, -3.33f, 105),
                new Vector3 (0, -3.5f, 105),
                new Vector3 (3.33f, -1.08f, 105),
                new Vector3 (2.83f, -2.06f, 105),
                new Vector3 (2.06f, -2.83f, 105),
                new Vector3 (1.08f, -3.33f, 105),

                new Vector3 (-4.0f, 0, 120),
                new Vector3 (-3.86f, 1.04f, 120),
                new Vector3 (-3.46f, 2.0f, 120),
                new Vector3 (-2.83f, 2.83f, 120),
                new Vector3 (-2.0f, 3.46f, 120),
                new Vector3 (-1.04f, 3.86f, 120),
                new Vector3 (0, 4.0f, 120),
                new Vector3 (4.0f, 0, 120),
                new Vector3 (3.86f, 1.04f, 120),
                new Vector3 (3.46f, 2.0f, 120),
                new Vector3 (2.83f, 2.83f, 120),
                new Vector3 (2.0f, 3.46f, 120),
                new Vector3 (1.04f, 3.86f, 120),

                new Vector3 (-3.86f, -1.04f, 120),
                new Vector3 (-3.46f, -2.0f, 120),
                new Vector3 (-2.83f, -2.83f, 120),
                new Vector3 (-2.0f, -3.46f, 120),
                new Vector3 (-1.04f, -3.86f, 120),
                new Vector3 (0, -4.0f, 120),
                new Vector3 (3.86f, -1.04f, 120),
                new Vector3 (3.46f, -2.0f, 120),
                new Vector3 (2.83f, -2.83f, 120),
                new Vector3 (2.0f, -3.46f, 120),
                new Vector3 (1.04f, -3.86f, 120),

                new Vector3 (-4.5f, 0, 135),
                new Vector3 (-4.35f, 1.16f, 135),
                new Vector3 (-3.9f, 2.25f, 135),
                new Vector3 (-3.18f, 3.18f, 135),
                new Vector3 (-2.25f, 3.9f, 135),
                new Vector3 (-1.16f, 4.35f, 135),
                new Vector3 (0, 4.5f, 135),
                new Vector3 (4.5f, 0, 135),
                new Vector3 (4.35f, 1.16f, 135),
                new Vector3 (3.9f, 2.25f, 135),
                new Vector3 (3.18f, 3.18f, 135),
                new Vector3 (2.25f, 3.9f, 135),
                new Vector3 (1.16f, 4.35f, 135),

                new Vector3 (-4.35f, -1.16f, 135),
                new Vector3 (-3.9f, -2.25f, 135),
                new Vector3 (-3.18f, -3.18f, 135),
                new Vector3 (-2.25f, -3.9f, 135),
                new Vector3 (-1.16f, -4.35f, 135),
                new Vector3 (0, -4.5f, 135),
                new Vector3 (4.35f, -1.16f, 135),
                new Vector3 (3.9f, -2.25f, 135),
                new Vector3 (3.18f, -3.18f, 135),
                new Vector3 (2.25f, -3.9f, 135),
                new Vector3 (1.16f, -4.35f, 135),

                new Vector3 (-5.0f, 0, 150),
                new Vector3 (-4.88f, 1.11f, 150),
                new Vector3 (-4.51f, 2.17f, 150),
                new Vector3 (-3.91f, 3.12f, 150),
                new Vector3 (-3.12f, 3.91f, 150),
                new Vector3 (-2.17f, 4.5f, 150),
                new Vector3 (-1.11f, 4.87f, 150),
                new Vector3 (0, 5.0f, 150),
                new Vector3 (5.0f, 0, 150),
                new Vector3 (4.88f, 1.11f, 150),
                new Vector3 (4.51f, 2.17f, 150),
                new Vector3 (3.91f, 3.12f, 150),
                new Vector3 (3.12f, 3.91f, 150),
                new Vector3 (2.17f, 4.5f, 150),
                new Vector3 (1.11f, 4.87f, 150),

                new Vector3 (-4.88f, -1.11f, 150),
                new Vector3 (-4.51f, -2.17f, 150),
                new Vector3 (-3.91f, -3.12f, 150),
                new Vector3 (-3.12f, -3.91f, 150),
                new Vector3 (-2.17f, -4.5f, 150),
                new Vector3 (-1.11f, -4.87f, 150),
                new Vector3 (0, -5.0f, 150),
                new Vector3 (4.88f, -1.11f, 150),
                new Vector3 (4.51f, -2.17f, 150),
                new Vector3 (3.91f, -3.12f, 150),
                new Vector3 (3.12f, -3.91f, 150),
                new Vector3 (2.17f, -4.5f, 150),
                new Vector3 (1.11f, -4.87f, 150),

                new Vector3 (0.0f, -3.25f, 180),
                new Vector3 (1.01f, -2.78f, 180),
                new Vector3 (1.84f, -2.2f, 180),
                new Vector3 (2.57f, -1.41f, 180),
                new Vector3 (3.38f, -0.58f, 180),
                new Vector3 (4.15f, 0.34f, 180),
                new Vector3 (4.75f, 1.22f, 180),
                new Vector3 (4.98f, 2.43f, 180),
                new Vector3 (4.47f, 3.43f, 180),
                new Vector3 (3.64f, 4.14f, 180),
                new Vector3 (2.58f, 4.53f, 180),
                new Vector3 (1.6f, 4.29f, 180),
                new Vector3 (0.72f, 3.75f, 180),
                new Vector3 (0.0f, 3.25f, 180),

                new Vector3 (-1.01f, -2.78f, 180),
                new Vector3 (-1.84f, -2.2f, 180),
                new Vector3 (-2.57f, -1.41f, 180),
                new Vector3 (-3.38f, -0.58f, 180),
                new Vector3 (-4.15f, 0.34f, 180),
                new Vector3 (-4.75f, 1.22f, 180),
                new Vector3 (-4.98f, 2.43f, 180),
                new Vector3 (-4.47f, 3.43f, 180),
                new Vector3 (-3.64f, 4.14f, 180),
                new Vector3 (-2.58f, 4.53f, 180),
                new Vector3 (-1.6f, 4.29f, 180),
                new Vector3 (-0.72f, 3.75f, 180),

                new Vector3 (-1, Common.COIN_HEIGHT, 186),
                new Vector3 (-2, Common.COIN_HEIGHT, 184),

                new Vector3 (1, Common.COIN_HEIGHT, 186),
                new Vector3 (2, Common.COIN_HEIGHT, 184),
            };

            // Besides the five rings (116 points), the set holds a 26-point outline at z = 180,
            // mirrored about x = 0, with a low point at (0, −3.25), two upper lobes peaking near
            // (±2.58, 4.53) and a notch at (0, 3.25). It also holds four coin-height points: x =
            // ±1 at z = 186 and x = ±2 at z = 184. That makes 146 points in all, passed as one
            // entry.
            pos_set.Add(new CoinListPosInfoNew((CoinListID)(id), sub_list));
        }

        // These are added after the point set, so m_CoinList order is insertion order, not z
        // order. The z = 166 and 175 centre placements fall between the last ring at 150 and the
        // outline at 180.
        info.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_03, new Vector3(Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 166)));
        info.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_05, new Vector3(Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 175)));

        // A row of nine COINLIST_ID_07 placements across x = −4 to 4 in unit steps at z = 210; the
        // x = 0 slot uses COIN_CENTER_POS rather than a literal 0.
        info.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_07, new Vector3(4, Common.COIN_HEIGHT, 210)));
        info.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_07, new Vector3(-4, Common.COIN_HEIGHT, 210)));
        info.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_07, new Vector3(3, Common.COIN_HEIGHT, 210)));
        info.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_07, new Vector3(-3, Common.COIN_HEIGHT, 210)));
        info.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_07, new Vector3(2, Common.COIN_HEIGHT, 210)));
        info.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_07, new Vector3(-2, Common.COIN_HEIGHT, 210)));
        info.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_07, new Vector3(1, Common.COIN_HEIGHT, 210)));
        info.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_07, new Vector3(-1, Common.COIN_HEIGHT, 210)));
        info.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_07, new Vector3(Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 210)));

        // A 3×2 grid at z = 255: columns x = −2, centre and 2, rows at coin height and y = 3, all
        // COINLIST_ID_07.
        info.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_07, new Vector3(2, Common.COIN_HEIGHT, 255)));
        info.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_07, new Vector3(-2, Common.COIN_HEIGHT, 255)));
        info.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_07, new Vector3(Common.COIN_CENTER_POS, 3, 255)));
        info.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_07, new Vector3(2.0f, 3, 255)));
        info.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_07, new Vector3(-2, 3, 255)));
        info.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_07, new Vector3(Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 255)));

        // Three ICPMagnet spawns side by side at z = 50 (x = 2, 0, −2, y = 0.5), each with the
        // same third argument 100; the third layout repeats exactly this row.
        info.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(2, 0.5f, 50), ItemType.ICPMagnet, 100));
        info.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(0, 0.5f, 50), ItemType.ICPMagnet, 100));
        info.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(-2, 0.5f, 50), ItemType.ICPMagnet, 100));

        // The layout is passed along with two further RoadIDs only after every list on it has been
        // filled.
        AddRoad(info, RoadID.RoadID_Plane_02, RoadID.RoadID_Plane_03);

        // Ends the first step; the remaining roads are built on the next advance.
        yield return null;

        // info is rebound to a fresh RoadInfo; the previous object keeps whatever was added to it,
        // and every Add below goes to this right-type road.
        info = new RoadInfo(RoadID.RoadID_Plane_04, RoadType.ROAD_RIGHT, RoadHardLevel.ROAD_SIMPLE, RoadShapeType.ROAD_PLANE);
        // Same single plane section with count 20 as the first layout.
        info.AddSection(SectionType.SECTION_PLANE, 20);

        // Paired COINLIST_ID_07 placements at ±COIN_SIDE_POS at z = 10 and 40; the sign flip keeps
        // each pair mirrored about x = 0 whatever value the constant holds.
        info.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_07, new Vector3(Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 10)));
        info.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_07, new Vector3(-Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 10)));

        info.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_07, new Vector3(Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 40)));
        info.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_07, new Vector3(-Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 40)));

        // Two more mirrored pairs at z = 230 and 260, so this road has side coins only near its
        // start and end and none between z = 40 and 230.
        info.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_07, new Vector3(Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 230)));
        info.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_07, new Vector3(-Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 230)));
        info.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_07, new Vector3(Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 260)));
        info.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_07, new Vector3(-Common.COIN_SIDE_POS, Common.COIN_HEIGHT, 260)));

        // Study items run at ITEM_HEIGHT every 5 units of z from 10 to 275, pausing at 60 to 75
        // and 215 to 230, 50 items in total; this first stretch is 11 CHERRY items on x = 0 from z
        // = 10 to 60.
        info.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, ITEM_HEIGHT, 10), StudyItemType.CHERRY));
        info.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, ITEM_HEIGHT, 15), StudyItemType.CHERRY));
        info.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, ITEM_HEIGHT, 20), StudyItemType.CHERRY));
        info.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, ITEM_HEIGHT, 25), StudyItemType.CHERRY));
        info.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, ITEM_HEIGHT, 30), StudyItemType.CHERRY));
        info.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, ITEM_HEIGHT, 35), StudyItemType.CHERRY));
        info.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, ITEM_HEIGHT, 40), StudyItemType.CHERRY));
        info.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, ITEM_HEIGHT, 45), StudyItemType.CHERRY));
        info.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, ITEM_HEIGHT, 50), StudyItemType.CHERRY));
        info.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, ITEM_HEIGHT, 55), StudyItemType.CHERRY));
        info.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, ITEM_HEIGHT, 60), StudyItemType.CHERRY));

        // After a 15-unit gap, five APPLE_RED on x = 0 at z = 75 to 95.
        info.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, ITEM_HEIGHT, 75), StudyItemType.APPLE_RED));
        info.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, ITEM_HEIGHT, 80), StudyItemType.APPLE_RED));
        info.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, ITEM_HEIGHT, 85), StudyItemType.APPLE_RED));
        info.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, ITEM_HEIGHT, 90), StudyItemType.APPLE_RED));
        info.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, ITEM_HEIGHT, 95), StudyItemType.APPLE_RED));

        // The path steps right: one CHERRY at x = 1 leads into five PEAR at x = 2 (z 105 to 125),
        // and another CHERRY at x = 1 brings it back toward the centre.
        info.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(1, ITEM_HEIGHT, 100), StudyItemType.CHERRY));
        info.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2, ITEM_HEIGHT, 105), StudyItemType.PEAR));
        info.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2, ITEM_HEIGHT, 110), StudyItemType.PEAR));
        info.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2, ITEM_HEIGHT, 115), StudyItemType.PEAR));
        info.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2, ITEM_HEIGHT, 120), StudyItemType.PEAR));
        info.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(2, ITEM_HEIGHT, 125), StudyItemType.PEAR));
        info.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(1, ITEM_HEIGHT, 130), StudyItemType.CHERRY));

        // Five WATERMELON_HALF on x = 0 at z = 135 to 155.
        info.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, ITEM_HEIGHT, 135), StudyItemType.WATERMELON_HALF));
        info.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, ITEM_HEIGHT, 140), StudyItemType.WATERMELON_HALF));
        info.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, ITEM_HEIGHT, 145), StudyItemType.WATERMELON_HALF));
        info.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, ITEM_HEIGHT, 150), StudyItemType.WATERMELON_HALF));
        info.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, ITEM_HEIGHT, 155), StudyItemType.WATERMELON_HALF));
        // This CHERRY at x = −1 starts the mirror of the earlier step, this time to the left.
        info.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-1, ITEM_HEIGHT, 160), StudyItemType.CHERRY));

        // Five BANARA at x = −2 (z 165 to 185), mirroring the PEAR run at x = 2.
        info.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2, ITEM_HEIGHT, 165), StudyItemType.BANARA));
        info.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2, ITEM_HEIGHT, 170), StudyItemType.BANARA));
        info.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2, ITEM_HEIGHT, 175), StudyItemType.BANARA));
        info.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2, ITEM_HEIGHT, 180), StudyItemType.BANARA));
        info.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-2, ITEM_HEIGHT, 185), StudyItemType.BANARA));
        // A CHERRY at x = −1 returns the path to the centre line, ending the left step.
        info.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(-1, ITEM_HEIGHT, 190), StudyItemType.CHERRY));

        // Five APPLE_GREEN on x = 0 at z = 195 to 215, followed by a 15-unit gap.
        info.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, ITEM_HEIGHT, 195), StudyItemType.APPLE_GREEN));
        info.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, ITEM_HEIGHT, 200), StudyItemType.APPLE_GREEN));
        info.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, ITEM_HEIGHT, 205), StudyItemType.APPLE_GREEN));
        info.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, ITEM_HEIGHT, 210), StudyItemType.APPLE_GREEN));
        info.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, ITEM_HEIGHT, 215), StudyItemType.APPLE_GREEN));

        // Ten APPLE_GOLDEN on x = 0 from z = 230 to 275, the longest run after the opening
        // cherries and the last items on this road.
        info.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, ITEM_HEIGHT, 230), StudyItemType.APPLE_GOLDEN));
        info.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, ITEM_HEIGHT, 235), StudyItemType.APPLE_GOLDEN));
        info.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, ITEM_HEIGHT, 240), StudyItemType.APPLE_GOLDEN));
        info.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, ITEM_HEIGHT, 245), StudyItemType.APPLE_GOLDEN));
        info.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, ITEM_HEIGHT, 250), StudyItemType.APPLE_GOLDEN));
        info.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, ITEM_HEIGHT, 255), StudyItemType.APPLE_GOLDEN));
        info.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, ITEM_HEIGHT, 260), StudyItemType.APPLE_GOLDEN));
        info.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, ITEM_HEIGHT, 265), StudyItemType.APPLE_GOLDEN));
        info.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, ITEM_HEIGHT, 270), StudyItemType.APPLE_GOLDEN));
        info.m_StudyItemInfoLst.Add(new CreateInfo4SI(new Vector3(0, ITEM_HEIGHT, 275), StudyItemType.APPLE_GOLDEN));

        // There is no yield here, so this road and the next are built and added within the same
        // step.
        AddRoad(info, RoadID.RoadID_Plane_05, RoadID.RoadID_Plane_06);

        // 左边：顺时针Z轴 右边：逆时针Z轴
        info = new RoadInfo(RoadID.RoadID_Plane_07, RoadType.ROAD_LEFT, RoadHardLevel.ROAD_SIMPLE, RoadShapeType.ROAD_PLANE);
        // Third layout, left-type again; its plane section gets the count 21 where the other two
        // get 20.
        info.AddSection(SectionType.SECTION_PLANE, 21);

        // Centre-line COINLIST_ID_07 placements every 30 units from z = 60 to 270, eight in total,
        // running along the axis the helices below wind around.
        info.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_07, new Vector3(Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 60)));
        info.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_07, new Vector3(Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 90)));
        info.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_07, new Vector3(Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 120)));
        info.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_07, new Vector3(Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 150)));
        info.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_07, new Vector3(Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 180)));

        info.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_07, new Vector3(Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 210)));
        info.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_07, new Vector3(Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 240)));
        info.m_CoinList.Add(new CoinListPosInfo(CoinListID.COINLIST_ID_07, new Vector3(Common.COIN_CENTER_POS, Common.COIN_HEIGHT, 270)));

        {
            // Same aliasing as in the first layout: adding to pos_set appends to this road's
            // m_CoinList.
            var pos_set = info.m_CoinList;

            // Same cast of 1 to CoinListID as in the first layout, so both point sets carry the
            // same id on different roads.
            int id = 1;
            // The first helix has radius 5 and advances 3 units of z for every ≈12.86° step, so a
            // full turn of 28 steps covers 84 units. It runs (−5, 0, 60) → top (0, 5, 81) → (5, 0,
            // 102) → bottom (0, −5, 123) → (−5, 0, 144), then repeats the same angles, and after
            // 77 steps it ends at (0, −5, 291), 78 points in all.
            List<Vector3> sub_list = new List<Vector3> () {
                new Vector3 (-5.0f, 0, 60),
                new Vector3 (-4.88f, 1.11f, 63),
                new Vector3 (-4.51f, 2.17f, 66),
                new Vector3 (-3.91f, 3.12f, 69),
                new Vector3 (-3.12f, 3.91f, 72),
                new Vector3 (-2.17f, 4.5f, 75),
                new Vector3 (-1.11f, 4.87f, 78),
                new Vector3 (0, 5.0f, 81),
                new Vector3 (1.11f, 4.87f, 84),
                new Vector3 (2.17f, 4.5f, 87),
                new Vector3 (3.12f, 3.91f, 90),
                new Vector3 (3.91f, 3.12f, 93),
                new Vector3 (4.51f, 2.17f, 96),
                new Vector3 (4.88f, 1.11f, 99),
                new Vector3 (5.0f, 0, 102),
                new Vector3 (4.88f, -1.11f, 105),
                new Vector3 (4.51f, -2.17f, 108),
                new Vector3 (3.91f, -3.12f, 111),
                new Vector3 (3.12f, -3.91f, 114),
                new Vector3 (2.17f, -4.5f, 117),
                new Vector3 (1.11f, -4.87f, 120),
                new Vector3 (0, -5.0f, 123),
                new Vector3 (-1.11f, -4.87f, 126),
                new Vector3 (-2.17f, -4.5f, 129),
                new Vector3 (-3.12f, -3.91f, 132),
                new Vector3 (-3.91f, -3.12f, 135),
                new Vector3 (-4.51f, -2.17f, 138),
                new Vector3 (-4.88f, -1.11f, 141),
                new Vector3 (-5.0f, 0, 144),

                new Vector3 (-4.88f, 1.11f, 147),
                new Vector3 (-4.51f, 2.17f, 150),
                new Vector3 (-3.91f, 3.12f, 153),
                new Vector3 (-3.12f, 3.91f, 156),
                new Vector3 (-2.17f, 4.5f, 159),
                new Vector3 (-1.11f, 4.87f, 162),
                new Vector3 (0, 5.0f, 165),
                new Vector3 (1.11f, 4.87f, 168),
                new Vector3 (2.17f, 4.5f, 171),
                new Vector3 (3.12f, 3.91f, 174),
                new Vector3 (3.91f, 3.12f, 177),
                new Vector3 (4.51f, 2.17f, 180),
                new Vector3 (4.88f, 1.11f, 183),
                new Vector3 (5.0f, 0, 186),
                new Vector3 (4.88f, -1.11f, 189),
                new Vector3 (4.51f, -2.17f, 192),
                new Vector3 (3.91f, -3.12f, 195),
                new Vector3 (3.12f, -3.91f, 198),
                new Vector3 (2.17f, -4.5f, 201),
                new Vector3 (1.11f, -4.87f, 204),
                new Vector3 (0, -5.0f, 207),
                new Vector3 (-1.11f, -4.87f, 210),
                new Vector3 (-2.17f, -4.5f, 213),
                new Vector3 (-3.12f, -3.91f, 216),
                new Vector3 (-3.91f, -3.12f, 219),
                new Vector3 (-4.51f, -2.17f, 222),
                new Vector3 (-4.88f, -1.11f, 225),
                new Vector3 (-5.0f, 0, 228),

                new Vector3 (-4.88f, 1.11f, 231),
                new Vector3 (-4.51f, 2.17f, 234),
                new Vector3 (-3.91f, 3.12f, 237),
                new Vector3 (-3.12f, 3.91f, 240),
                new Vector3 (-2.17f, 4.5f, 243),
                new Vector3 (-1.11f, 4.87f, 246),
                new Vector3 (0, 5.0f, 249),
                new Vector3 (1.11f, 4.87f, 252),
                new Vector3 (2.17f, 4.5f, 255),
                new Vector3 (3.12f, 3.91f, 258),
                new Vector3 (3.91f, 3.12f, 261),
                new Vector3 (4.51f, 2.17f, 264),
                new Vector3 (4.88f, 1.11f, 267),
                new Vector3 (5.0f, 0, 270),
                new Vector3 (4.88f, -1.11f, 273),
                new Vector3 (4.51f, -2.17f, 276),
                new Vector3 (3.91f, -3.12f, 279),
                new Vector3 (3.12f, -3.91f, 282),
                new Vector3 (2.17f, -4.5f, 285),
                new Vector3 (1.11f, -4.87f, 288),
                new Vector3 (0, -5.0f, 291),

                new Vector3 (5.0f, 0, 60),
                new Vector3 (4.88f, 1.11f, 63),
                new Vector3 (4.51f, 2.17f, 66),
                new Vector3 (3.91f, 3.12f, 69),
                new Vector3 (3.12f, 3.91f, 72),
                new Vector3 (2.17f, 4.5f, 75),
                new Vector3 (1.11f, 4.87f, 78),
                new Vector3 (-1.11f, 4.87f, 84),
                new Vector3 (-2.17f, 4.5f, 87),
                new Vector3 (-3.12f, 3.91f, 90),
                new Vector3 (-3.91f, 3.12f, 93),
                new Vector3 (-4.51f, 2.17f, 96),
                new Vector3 (-4.88f, 1.11f, 99),
                new Vector3 (-5.0f, 0, 102),
                new Vector3 (-4.88f, -1.11f, 105),
                new Vector3 (-4.51f, -2.17f, 108),
                new Vector3 (-3.91f, -3.12f, 111),
                new Vector3 (-3.12f, -3.91f, 114),
                new Vector3 (-2.17f, -4.5f, 117),
                new Vector3 (-1.11f, -4.87f, 120),
                new Vector3 (1.11f, -4.87f, 126),
                new Vector3 (2.17f, -4.5f, 129),
                new Vector3 (3.12f, -3.91f, 132),
                new Vector3 (3.91f, -3.12f, 135),
                new Vector3 (4.51f, -2.17f, 138),
                new Vector3 (4.88f, -1.11f, 141),
                new Vector3 (5.0f, 0, 144),

                new Vector3 (4.88f, 1.11f, 147),
                new Vector3 (4.51f, 2.17f, 150),
                new Vector3 (3.91f, 3.12f, 153),
                new Vector3 (3.12f, 3.91f, 156),
                new Vector3 (2.17f, 4.5f, 159),
                new Vector3 (1.11f, 4.87f, 162),
                new Vector3 (-1.11f, 4.87f, 168),
                new Vector3 (-2.17f, 4.5f, 171),
                new Vector3 (-3.12f, 3.91f, 174),
                new Vector3 (-3.91f, 3.12f, 177),
                new Vector3 (-4.51f, 2.17f, 180),
                new Vector3 (-4.88f, 1.11f, 183),
                new Vector3 (-5.0f, 0, 186),
                new Vector3 (-4.88f, -1.11f, 189),
                new Vector3 (-4.51f, -2.17f, 192),
                new Vector3 (-3.91f, -3.12f, 195),
                new Vector3 (-3.12f, -3.91f, 198),
                new Vector3 (-2.17f, -4.5f, 201),
                new Vector3 (-1.11f, -4.87f, 204),
                new Vector3 (1.11f, -4.87f, 210),
                new Vector3 (2.17f, -4.5f, 213),
                new Vector3 (3.12f, -3.91f, 216),
                new Vector3 (3.91f, -3.12f, 219),
                new Vector3 (4.51f, -2.17f, 222),
                new Vector3 (4.88f, -1.11f, 225),
                new Vector3 (5.0f, 0, 228),

                new Vector3 (4.88f, 1.11f, 231),
                new Vector3 (4.51f, 2.17f, 234),
                new Vector3 (3.91f, 3.12f, 237),
                new Vector3 (3.12f, 3.91f, 240),
                new Vector3 (2.17f, 4.5f, 243),
                new Vector3 (1.11f, 4.87f, 246),
                new Vector3 (-1.11f, 4.87f, 252),
                new Vector3 (-2.17f, 4.5f, 255),
                new Vector3 (-3.12f, 3.91f, 258),
                new Vector3 (-3.91f, 3.12f, 261),
                new Vector3 (-4.51f, 2.17f, 264),
                new Vector3 (-4.88f, 1.11f, 267),
                new Vector3 (-5.0f, 0, 270),
                new Vector3 (-4.88f, -1.11f, 273),
                new Vector3 (-4.51f, -2.17f, 276),
                new Vector3 (-3.91f, -3.12f, 279),
                new Vector3 (-3.12f, -3.91f, 282),
                new Vector3 (-2.17f, -4.5f, 285),
                new Vector3 (-1.11f, -4.87f, 288),
            };

            // The second helix, starting at (5, 0, 60), mirrors the first in x and shares its z
            // spacing. The two meet only at x = 0, where the top and bottom points would land on
            // the same spots: (0, 5, 81), (0, −5, 123), (0, 5, 165) and so on. The mirror
            // therefore leaves out each x = 0 point, so the first helix's coin is not doubled, and
            // it stops at (−1.11, −4.87, 288). This gives 72 points, or 150 in the whole set.
            pos_set.Add(new CoinListPosInfoNew((CoinListID)(id), sub_list));
        }

        // The same three ICPMagnet spawns at z = 50 as in the first layout; the second layout has
        // no m_ItemInfoList entries.
        info.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(2, 0.5f, 50), ItemType.ICPMagnet, 100));
        info.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(0, 0.5f, 50), ItemType.ICPMagnet, 100));
        info.m_ItemInfoList.Add(new ItemCreateInfo(new Vector3(-2, 0.5f, 50), ItemType.ICPMagnet, 100));

        // Adds the third layout in the same step as the second, again only after all its lists are
        // filled.
        AddRoad(info, RoadID.RoadID_Plane_08, RoadID.RoadID_Plane_09);

        // Ends the second step; advancing the enumerator once more completes the iteration without
        // building anything else.
        yield return null;
    }
}
