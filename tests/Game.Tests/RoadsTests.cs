/*
 * Tests of the road builder. Each test starts the game with the tutorial off, then drives
 * SceneBuilder and RoadInfoManager, either through a real run or by calling their methods, and
 * checks where pieces are placed, how they are named, when they are removed and how hard they get.
 * StartAndLoad must come first in every test, because its wait lets the catalogue finish loading.
 * AssertGroundAhead is the shared check that the middle lane has no gap. All state is reached
 * through the game's singletons, so every test reads them only after starting.
 */
using System.Collections.Generic;
using Host;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class RoadsTests : GameTest
    {
        /// <summary>
        /// The four difficulties crossed with the four shapes below give the 16 lookups the
        /// catalogue test makes; plane roads are checked on their own.
        /// </summary>
        static readonly RoadHardLevel[] Levels = { RoadHardLevel.ROAD_SIMPLE, RoadHardLevel.ROAD_NORMAL, RoadHardLevel.ROAD_HARD, RoadHardLevel.ROAD_VERYHARD };
        static readonly RoadShapeType[] Shapes = { RoadShapeType.ROAD_WALL, RoadShapeType.ROAD_WALL_TO_HIGH, RoadShapeType.ROAD_HIGH, RoadShapeType.ROAD_HIGH_TO_WALL };

        // The game's start loads the road catalogue (the harder roads a few seconds on) and fills the pool;
        // the tutorial's own roads are switched off in the options, as a player who knows the game does.
        void StartAndLoad()
        {
            StartGame();
            // The assertion stops the test here if this click did not leave the tutorial disabled,
            // before any road check depends on that.
            Run("click InitPanelLogic.Invoke_OptionsPanel", "click OptionPanelLogic.Invoke_EnableTutorial");
            Assert.False(TutorialManager.m_pIns.m_Enable);
            // Ten seconds of game time, so that the harder roads loaded later are in the catalogue
            // before a test asks for them.
            GameHost.Wait(10);
        }

        /// <summary>
        /// A built piece carries only its ID, so its length, shape and difficulty come from the
        /// catalogue entry.
        /// </summary>
        static RoadInfo Info(CreateRoadInfo road) { return RoadInfoManager.GetSingleton().GetRoadInfo(road.m_ID); }

        // Along the middle lane, from the current piece's start to the next piece's end, there is road to run on.
        static void AssertGroundAhead()
        {
            SceneBuilder b = SceneBuilder.m_pIns;
            float from = b.m_CurrentRoad.m_Obj.transform.position.z;
            // CalLeftTurnVector's z is the distance from a piece's origin to the point where the
            // following piece joins; for example, a next piece at z 100 with a z of 60 gives to =
            // 160.
            float to = b.m_NextLeftRoad.m_Obj.transform.position.z + Info(b.m_NextLeftRoad).CalLeftTurnVector().z;
            // This is the seam check: the current piece's start plus its length must equal the
            // next piece's start to three decimal places, so a gap or an overlap fails here before
            // any ray is cast.
            Assert.Equal(b.m_CurrentRoad.m_Obj.transform.position.z + Info(b.m_CurrentRoad).CalLeftTurnVector().z, b.m_NextLeftRoad.m_Obj.transform.position.z, 3);
            // Samples start 0.5 inside the current piece and are 5 units apart; from 0 to 120 that
            // gives z 0.5, 5.5, …, 115.5, which is 24 rays. A hole shorter than 5 units could fall
            // between two samples.
            for (float z = from + 0.5f; z < to; z += 5f)
            {
                // Each ray starts 5 units up on lane x 0 and reaches 10 units down, so it finds
                // road surfaces between y 5 and y −5.
                RaycastHit[] hits = Physics.RaycastAll(new Ray(new Vector3(0f, 5f, z), Vector3.down), 10f);
                // Any collider whose tag starts with "Road" counts, so every tag variant of the
                // road is accepted.
                Assert.True(System.Array.Exists(hits, h => h.collider.gameObject.tag.StartsWith("Road")), "no road at z " + z);
            }
        }

        [Fact]
        public void ARunKeepsItsTrackBuiltAheadForMinutes()
        {
            StartAndLoad();
            // Escape closes the options panel that StartAndLoad left open. Today's award is then
            // taken and closed before the character panel leads on to the pre-run panel.
            Run("key Escape", "click InitPanelLogic.Invoke_CharacterPanel", "click DailyLogPanel.Invoke_GetTodayAward", "click DailyLogPanel.Invoke_LogAwardOK",
                "click CharacterPanelLogic.Invoke_StartGame", "click ItemBeginPanelLogic.Invoke_StartGame", "wait 2");
            // The hero dashes through the obstacles, as with the start dash, so that nothing but a missing road stops him.
            SpeedManager.m_pIns.StartDash(600f);
            HashSet<RoadShapeType> shapes = new HashSet<RoadShapeType>();
            // There are 180 one-second steps, which is three minutes of game time, and every check
            // below runs once per step.
            for (int s = 0; s < 180; s++)
            {
                GameHost.Wait(1);
                Vector3 hero = RoleControl.m_pIns.transform.position;
                Assert.False(RoleControl.m_pIns.m_bDead, "the run ended at z " + hero.z);
                // The next piece's origin must stay ahead of the hero at every step, or the
                // builder has fallen behind.
                Assert.True(SceneBuilder.m_pIns.m_NextLeftRoad.m_Obj.transform.position.z > hero.z, "no road built ahead of z " + hero.z);
                // The ray starts 5 units above the hero and reaches 60 down, so it still finds
                // road while the hero is well above the surface.
                Assert.True(System.Array.Exists(Physics.RaycastAll(new Ray(hero + Vector3.up * 5f, Vector3.down), 60f), h => h.collider.gameObject.tag.StartsWith("Road")), "no road under z " + hero.z);
                // The shapes seen along the way feed the ROAD_HIGH check at the end, which proves
                // the run reached raised sections.
                shapes.Add(Info(SceneBuilder.m_pIns.m_CurrentRoad).m_shapeType);
            }
            Assert.True(SceneBuilder.m_pIns.m_RoadNum > 20);
            Assert.Contains(RoadShapeType.ROAD_HIGH, shapes);
        }

        [Fact]
        public void EverySkyRoadStartsWhereThePlaneFlies()
        {
            StartAndLoad();
            SceneBuilder b = SceneBuilder.m_pIns;
            // CreateBeginPlaneRoad returns the start of the sky road. The first flight's road
            // starts at SkyHeight, 75 units behind z 0.
            Assert.Equal(new Vector3(0f, SceneBuilder4Plane.SkyHeight, -75f), b.CreateBeginPlaneRoad(500f));
            GameObject firstFlight = b.PlaneSceneBuilder.m_CurrentRoad.m_Obj;
            // A second paper plane: its road starts ahead of the hero (at z 0 here), and the first flight's goes.
            Assert.Equal(new Vector3(0f, SceneBuilder4Plane.SkyHeight, 45f), b.CreatePlaneRoad(500f));
            // One frame passes so the destroy can take effect. Unity's overloaded == then reports
            // the destroyed object as null, which is why the test compares with == null and does
            // not use Assert.Null.
            GameHost.Frames(1);
            Assert.True(firstFlight == null);
        }

        [Fact]
        public void CatalogueHasEveryDifficultyAndShapeTheBuilderAsksFor()
        {
            StartAndLoad();
            RoadInfoManager roads = RoadInfoManager.GetSingleton();
            foreach (RoadHardLevel level in Levels)
                foreach (RoadShapeType shape in Shapes)
                {
                    RoadInfo road = roads.GetRandomRoad(RoadType.ROAD_LEFT, 0, shape, level);
                    Assert.True(road != null, level + " " + shape);
                    Assert.Equal(level, road.m_hardLevel);
                    Assert.Equal(shape, road.m_shapeType);
                    // Each coin entry must be present, since a null in the list would fail when
                    // the road's coins are placed.
                    Assert.DoesNotContain(null, road.m_CoinList);
                }
            // The plane lookup must return a plane road and also honour the requested side, as the
            // next line checks with ROAD_RIGHT.
            Assert.Equal(RoadShapeType.ROAD_PLANE, roads.GetRandomRoad4Plane(RoadType.ROAD_LEFT, 0, RoadHardLevel.ROAD_SIMPLE).m_shapeType);
            Assert.Equal(RoadType.ROAD_RIGHT, roads.GetRandomRoad4Plane(RoadType.ROAD_RIGHT, 0, RoadHardLevel.ROAD_SIMPLE).m_type);
        }

        [Fact]
        public void CreateFirstRoadBuildsTwoPiecesEndToEnd()
        {
            StartAndLoad();
            // Calling CreateFirstRoad directly skips the run, and the following frame lets the new
            // objects settle before the checks. Pieces are numbered from 1, and the first one sits
            // at the origin with simple difficulty.
            SceneBuilder.m_pIns.CreateFirstRoad();
            GameHost.Frames(1);
            SceneBuilder b = SceneBuilder.m_pIns;
            Assert.Equal("ROAD1", b.m_CurrentRoad.m_Obj.name);
            Assert.Equal("ROAD2", b.m_NextLeftRoad.m_Obj.name);
            Assert.Equal(Vector3.zero, b.m_CurrentRoad.m_Obj.transform.position);
            Assert.Equal(RoadHardLevel.ROAD_SIMPLE, Info(b.m_CurrentRoad).m_hardLevel);
            AssertGroundAhead();
        }

        [Fact]
        public void MoveToDirectionBuildsAheadRecyclesBehindAndRaisesDifficulty()
        {
            StartAndLoad();
            SceneBuilder b = SceneBuilder.m_pIns;
            b.CreateFirstRoad();
            // The difficulty rises by road count once the boss is beaten; while it chases, the roads stay simple.
            BossLogicManager.m_pIns.Init();
            BossLogicManager.m_pIns.CurBossLogic.BStatus = BossLogic.BossStatus.Dead;
            // Index i of this list holds piece ROAD(i+1); destroyed pieces stay in the list and
            // compare equal to null.
            List<GameObject> built = new List<GameObject> { b.m_CurrentRoad.m_Obj, b.m_NextLeftRoad.m_Obj };
            // n is the number of the piece each turn builds, so pieces 3 to 80 are built here.
            for (int n = 3; n <= 80; n++)
            {
                b.MoveToDirection(ROLE_ACTION.ACTION_TURN_LEFT);
                GameHost.Frames(1);
                built.Add(b.m_NextLeftRoad.m_Obj);
                Assert.Equal("ROAD" + n, b.m_NextLeftRoad.m_Obj.name);
                // After a turn, the previous next piece, which is piece n−1 at built[n−2], must be
                // the same object as the current piece.
                Assert.Same(built[n - 2], b.m_CurrentRoad.m_Obj);
                // Building piece n must have removed piece n−4; for n = 5, ROAD1 at built[0] must
                // be gone. That leaves pieces n−3 and n−2 behind the current one.
                if (n >= 5) Assert.True(built[n - 5] == null, "piece " + (n - 4) + " not recycled");
                AssertGroundAhead();
                RoadHardLevel level = Info(b.m_NextLeftRoad).m_hardLevel;
                // Difficulty is checked only inside bands of m_RoadNum: 9–17 must be normal, 36–47
                // hard, and 72 or more very hard. Counts between the bands may hold either level.
                if (b.m_RoadNum >= 9 && b.m_RoadNum < 18) Assert.Equal(RoadHardLevel.ROAD_NORMAL, level);
                if (b.m_RoadNum >= 36 && b.m_RoadNum < 48) Assert.Equal(RoadHardLevel.ROAD_HARD, level);
                if (b.m_RoadNum >= 72) Assert.Equal(RoadHardLevel.ROAD_VERYHARD, level);
            }
            // Once the builder has moved on, the scene's first start road has been switched off.
            Assert.False(SceneStartObj.m_pIns.m_StartRoad[0].activeSelf);
        }
    }
}
