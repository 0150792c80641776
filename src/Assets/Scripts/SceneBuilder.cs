/*
 * Generates an endless running track from road pieces that RoadInfoManager describes, keeping two
 * live pieces: m_CurrentRoad, the one in use, and m_NextLeftRoad, the one built ahead.
 * CreateFirstRoad lays down the opening pair. Each MoveToDirection call then promotes the next
 * piece to current, works out where the following piece starts from the current piece's left-turn
 * vector, and builds it with a difficulty level and a shape taken from a queue that
 * CalRoadShapeType refills in runs of seven. BuildRoad assembles each piece under an empty root
 * from pooled or newly instantiated objects: sections, side scenery, coins, triggers, obstacles,
 * monsters, items and tricks. It lays them out around the origin and then moves the root to the
 * piece's start point. Pieces left behind are recycled two moves later through a last list and a
 * destroy list, and ClearAllRoads tears everything down and calls Reset.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Linq;
using HeroUnitState = HERO_STATE;

public class SceneBuilder : MonoBehaviour
{
	/// <summary>
	/// Minimum world-z gap that createdirectionObj requires between two pirate boats, two
	/// carrousels or two jumping castles; a closer one is swapped for another object.
	/// </summary>
	private const float deltaDistance = 20f;
	public RoadShapeType CurRoadType = RoadShapeType.ROAD_WALL;
	/// <summary>
	/// Piece in use; MoveToDirection overwrites it from m_NextLeftRoad, and UpdateNextPoint reads
	/// its ID to place the next piece.
	/// </summary>
	public CreateRoadInfo m_CurrentRoad = new CreateRoadInfo();
	public CreateRoadInfo m_NextLeftRoad = new CreateRoadInfo();
	public Vector3 m_CurrentRoadPoint = Vector3.zero;//由左转形成的下一个m_CurrentRoad的开始位置
	public Vector3 m_NextLeftRoadPoint = Vector3.zero;//由左转形成的下一个m_NextLeftRoad的开始位置
	private List<GameObject> m_LastObjList = new List<GameObject>();//last一块场景块数组
	private List<GameObject> m_DestroyObjList = new List<GameObject>();//这次要destroy的数组
	private float m_CurrentRoadAngle = 0;//当前场景块的角度（由于每次都是朝同一个方向这个角度相当于做主角水平方向的朝向）

	//道路是否要帮助
	private bool m_bEnableHelpCollider = false;
	/// <summary>
	/// Shapes consumed one per random road. Reset seeds three ROAD_WALL entries and
	/// CalRoadShapeType appends seven whenever m_ShapeNum runs down.
	/// </summary>
	private Queue<RoadShapeType> m_QueueShape = new Queue<RoadShapeType>();
	/// <summary>
	/// Countdown of moves left before CalRoadShapeType queues another run of shapes.
	/// </summary>
	private int m_ShapeNum = 0;
	/// <summary>
	/// Moves since the last wall/high switch; when it has reached RoadNumberToChange at a refill,
	/// the shape kind flips.
	/// </summary>
	private int roadPassedNum = 0;
	/// <summary>
	/// Shape kind currently being queued; only ROAD_WALL and ROAD_HIGH are ever assigned to it
	/// here.
	/// </summary>
	private RoadShapeType curRoadType = RoadShapeType.ROAD_WALL;

	private RoadHardLevel m_HardLevel = RoadHardLevel.ROAD_SIMPLE;

	public static SceneBuilder m_pIns = null;

	public int m_RoadID = 0;
	public int m_RoadNum = 0;

	public SceneBuilder4Plane PlaneSceneBuilder;


	/// <summary>
	/// Difficulty table: the outer key is the minimum road count for a row, and the inner entries
	/// map a percentage threshold to a level. At road 20 the 18 row applies: a roll up to 50 gives
	/// ROAD_NORMAL, otherwise ROAD_HARD.
	/// </summary>
	private static readonly IDictionary<int, IDictionary<int, RoadHardLevel>> map =
		new Dictionary<int, IDictionary<int, RoadHardLevel>>() {
		{9,
			new Dictionary<int, RoadHardLevel>() { {100, RoadHardLevel.ROAD_NORMAL} }
		},

		{18,
			new Dictionary<int, RoadHardLevel>() { {50, RoadHardLevel.ROAD_NORMAL}, {100, RoadHardLevel.ROAD_HARD}}
		},
		{36,
			new Dictionary<int, RoadHardLevel>() { {100, RoadHardLevel.ROAD_HARD} }
		},
		{48,
			new Dictionary<int, RoadHardLevel>() { {50, RoadHardLevel.ROAD_HARD}, {100, RoadHardLevel.ROAD_VERYHARD} }
		},
		{72,
			new Dictionary<int, RoadHardLevel>() { {100, RoadHardLevel.ROAD_VERYHARD} }
		}
	};

	/// <summary>
	/// Weights used by rnd to pick side scenery; they sum to 46, so each tree or stone is five
	/// times as likely as the bird or a building.
	/// </summary>
	private readonly IDictionary<SceneObj_ID, int> proMap = new Dictionary<SceneObj_ID, int>() {
		{SceneObj_ID.BIRD_1, 2},
		{SceneObj_ID.BUILDING_1, 2},
		{SceneObj_ID.BUILDING_2, 2},
		{SceneObj_ID.TREE_LARGE_1, 10},
		{SceneObj_ID.TREE_LARGE_2, 10},
		{SceneObj_ID.TREE_LARGE_3, 10},
		{SceneObj_ID.STONE_SMALL_1, 10},
	};

	/// <summary>
	/// Side toggle shared by every createdirectionObj call, across pieces too, so consecutive
	/// scenery objects alternate sides.
	/// </summary>
	private bool isLeft = true;
	private GameObject middleObj;

	/// <summary>
	/// World z of the last pirate boat, carrousel and jumping castle placed; starting at -100 lets
	/// the first of each appear anywhere beyond z -80.
	/// </summary>
	private float lastPosZ4PirateBoart = -100;
	private float lastPosZ4Carrousel = -100;
	private float lastPosZ4JumpingCastle = -100;

	/// <summary>
	/// Consulted by GetStudyItemIndex only for StudyItemType values of 100 or above; smaller values
	/// are mapped arithmetically.
	/// </summary>
	public static readonly IDictionary<StudyItemType, int> SITypeIndexPairMap = new Dictionary<StudyItemType, int>() {
		{ StudyItemType.APPLE_GOLDEN, 10 },
		{ StudyItemType.APPLE_GREEN, 11 },
		{ StudyItemType.APPLE_RED, 12 },
		{ StudyItemType.BANARA, 13 },
		{ StudyItemType.PEAR, 14 }, 
		{ StudyItemType.CHERRY, 15 },
		{ StudyItemType.WATERMELON, 16 },
		{ StudyItemType.WATERMELON_HALF, 17 },
		{ StudyItemType.PAN, 18 },
		{ StudyItemType.MotherChip, 19 },
		{ StudyItemType.FatherChip, 20 },
		{ StudyItemType.XiaoMingChip, 21 },
		{ StudyItemType.SugarChip, 22 },
		{ StudyItemType.MeiXianChip, 23 },
	};

	/// <summary>
	/// Length of each run of shapes CalRoadShapeType queues, and the number of moves before the
	/// shape kind may switch.
	/// </summary>
	private static readonly int RoadNumberToChange = 7;

	void Awake()
	{
		// Static handle for other components; the last SceneBuilder to wake replaces it.
		m_pIns = this;
		Reset();
	}

	// Use this for initialization
	void Start()
	{
	}

	/// <summary>
	/// Returns generation state to its start; called from Awake and at the end of ClearAllRoads,
	/// after the road objects are gone.
	/// </summary>
	private void Reset()
	{
		m_CurrentRoadPoint = Vector3.zero;
		m_NextLeftRoadPoint = Vector3.zero;
		m_CurrentRoadAngle = 0;
		m_bEnableHelpCollider = false;

		m_QueueShape = new Queue<RoadShapeType>();
		m_ShapeNum = 0;
		roadPassedNum = 0;
		curRoadType = RoadShapeType.ROAD_WALL;
		m_HardLevel = RoadHardLevel.ROAD_SIMPLE;

		m_RoadID = 0;
		m_RoadNum = 0;


		// Three ROAD_WALL shapes in total: outside the tutorial CreateFirstRoad dequeues two, and
		// the first MoveToDirection queues seven more before dequeuing the third.
		m_QueueShape.Enqueue(RoadShapeType.ROAD_WALL);
		m_QueueShape.Enqueue(RoadShapeType.ROAD_WALL);
		for (int i = 0; i < 1; ++i)
		{
			m_QueueShape.Enqueue(RoadShapeType.ROAD_WALL);
		}

		resetPosZInfo();
	}

	/// <summary>
	/// Pre-increments, so the first piece after Reset is ROAD1; teardown passes this name to
	/// MonsterManager.RemoveMonster.
	/// </summary>
	string GetRoadID()
	{
		m_RoadID++;
		return "ROAD" + m_RoadID;
	}

	/// <summary>
	/// Builds the opening pair. m_CurrentRoad's ID must be set before UpdateNextPoint reads it to
	/// compute where the second piece goes. m_RoadNum is bumped before each piece, so from a reset
	/// state they count as roads 1 and 2.
	/// </summary>
	public void CreateFirstRoad()
	{
		if (TutorialManager.m_pIns.m_Enable)
		{
			m_RoadNum ++;
			RoadInfo roadInfo;
			// Once the tutorial dialog reaches the boss node, two fixed tutorial roads replace the
			// first two scripted ones.
			if (TutorialDialogManager.m_pIns.DialogIndex >= TutorialDialogManager.m_pIns.TutorialBossNode)
			{
				roadInfo = RoadInfoManager.GetSingleton().GetRoadInfo(RoadID.RoadID_Tutorial_25);
			}
			else
			{
				roadInfo = RoadInfoManager.GetSingleton().GetRoadInfo(TutorialManager.m_pIns.GetRoadIDByIndex(0));
			}
			m_CurrentRoad.m_ID = roadInfo.m_ID;
			m_CurrentRoad.m_Obj = BuildRoad(roadInfo.m_ID, m_CurrentRoadPoint, m_CurrentRoadAngle);
			if (roadInfo != null)
			{
				UpdateNextPoint();
				m_RoadNum ++;
				if (TutorialDialogManager.m_pIns.DialogIndex >= TutorialDialogManager.m_pIns.TutorialBossNode)
				{
					roadInfo = RoadInfoManager.GetSingleton().GetRoadInfo(RoadID.RoadID_Tutorial_28);
				}
				else
				{
					roadInfo = RoadInfoManager.GetSingleton().GetRoadInfo(TutorialManager.m_pIns.GetRoadIDByIndex(1));
				}
				m_NextLeftRoad.m_ID = roadInfo.m_ID;
				m_NextLeftRoad.m_Obj = BuildRoad(roadInfo.m_ID, m_NextLeftRoadPoint, m_CurrentRoadAngle - 90);
			}
		}
		else
		{
			m_RoadNum ++;
			// Outside the tutorial both pieces are random left roads at the current difficulty,
			// each consuming one queued shape.
			RoadInfo roadInfo = RoadInfoManager.GetSingleton().GetRandomRoad(RoadType.ROAD_LEFT, m_RoadNum, m_QueueShape.Dequeue(), m_HardLevel);
			m_CurrentRoad.m_ID = roadInfo.m_ID;
			m_CurrentRoad.m_Obj = BuildRoad(roadInfo.m_ID, m_CurrentRoadPoint, m_CurrentRoadAngle);
			UpdateNextPoint();
			m_RoadNum ++;
			roadInfo = RoadInfoManager.GetSingleton().GetRandomRoad(RoadType.ROAD_LEFT, m_RoadNum, m_QueueShape.Dequeue(), m_HardLevel);
			m_NextLeftRoad.m_ID = roadInfo.m_ID;
			m_NextLeftRoad.m_Obj = BuildRoad(roadInfo.m_ID, m_NextLeftRoadPoint, m_CurrentRoadAngle - 90);
		}

	}


	/// <summary>
	/// Snaps the plane start ahead of the role by removing the remainder of z over 15 and adding
	/// 45; for z = 100 the remainder is 10, giving 135.
	/// </summary>
	float computePlaneRoadPointZ(float _rolePosZ)
	{
		return _rolePosZ + 45 - _rolePosZ % 15f;
	}


	/// <summary>
	/// Starts a plane segment of the given length just ahead of the role and returns the position
	/// SceneBuilder4Plane.CreateFirstRoad hands back.
	/// </summary>
	public Vector3 CreatePlaneRoad(float _length = 500f)
	{
		Vector3 beginPosition = new Vector3(0, 0, computePlaneRoadPointZ(RoleControl.m_pIns.transform.position.z));
		beginPosition = PlaneSceneBuilder.CreateFirstRoad(beginPosition, _length);
		return beginPosition;
	}

	/// <summary>
	/// Same as CreatePlaneRoad, but from a fixed start at z -75.
	/// </summary>
	public Vector3 CreateBeginPlaneRoad(float _length = 500f)
	{
		Vector3 beginPosition = new Vector3(0, 0, -75);
		beginPosition = PlaneSceneBuilder.CreateFirstRoad(beginPosition, _length);
		return beginPosition;
	}

	/// <summary>
	/// The tutorial always gets ROAD_TUTORIAL. Otherwise the table applies only once the current
	/// boss has started running away, been dismissed or died; before that every road is
	/// ROAD_SIMPLE.
	/// </summary>
	private void CalRoadHardLevel()
	{
		if (TutorialManager.m_pIns.m_Enable)
		{
			m_HardLevel = RoadHardLevel.ROAD_TUTORIAL;
			return;
		}

		if (BossLogicManager.m_pIns.CurBossLogic.BStatus == BossLogic.BossStatus.StartRunAway
		    || BossLogicManager.m_pIns.CurBossLogic.BStatus == BossLogic.BossStatus.Dismiss
		    || BossLogicManager.m_pIns.CurBossLogic.BStatus == BossLogic.BossStatus.Dead
		    )
		{
			m_HardLevel = getRoadHardLevel(m_RoadNum);
		}
		else
		{
			m_HardLevel = RoadHardLevel.ROAD_SIMPLE;
		}
	}

	/// <summary>
	/// Keeps the last table row whose key does not exceed _roadNum, stopping at the first larger
	/// key, then rolls 0–99 against that row's thresholds in turn. Below 9 no row matches and the
	/// result is ROAD_SIMPLE. At road 50 the 48 row applies: a roll of 30 returns ROAD_HARD, a roll
	/// of 70 ROAD_VERYHARD.
	/// </summary>
	private RoadHardLevel getRoadHardLevel(int _roadNum)
	{
		bool flag = false;
		KeyValuePair<int, IDictionary<int, RoadHardLevel>> kv;
		kv = new KeyValuePair<int, IDictionary<int, RoadHardLevel>>();
		foreach (KeyValuePair<int, IDictionary<int, RoadHardLevel>> item in map)
		{
			if (_roadNum < item.Key)
				break;
			kv = item;
			flag = true;
		}

		if (flag)
		{
			foreach (KeyValuePair<int, RoadHardLevel> item in kv.Value)
			{
				if (UnityEngine.Random.Range(0, 100) <= item.Key)
				{
					return item.Value;
				}
			}
		}

		return RoadHardLevel.ROAD_SIMPLE;
	}

	/// <summary>
	/// Builds m_NextLeftRoad at m_NextLeftRoadPoint, so UpdateNextPoint must already have run; type
	/// only matters on the random branches.
	/// </summary>
	private void CreateNextRoad(RoadType type)
	{
		CalRoadHardLevel();
		if (m_HardLevel == RoadHardLevel.ROAD_TUTORIAL)
		{
			// Free-running tutorial roads or the boss tutorial get random roads, kept simple up to
			// road count 5 and table-driven after that.
			if (TutorialManager.m_pIns.CanGeneralCommonRoad() || (TutorialManager.m_pIns.m_CurrentTutorial).Equals(TutorialManager.m_pIns.BossTutorial))
			{
				if (m_RoadNum > 5)
				{
					m_HardLevel = getRoadHardLevel(m_RoadNum);
				}
				else
				{
					m_HardLevel = RoadHardLevel.ROAD_SIMPLE;
				}
				RoadInfo roadInfo = RoadInfoManager.GetSingleton().GetRandomRoad(type, m_RoadNum, m_QueueShape.Dequeue(), m_HardLevel);
				m_NextLeftRoad.m_ID = roadInfo.m_ID;
				m_NextLeftRoad.m_Obj = BuildRoad(m_NextLeftRoad.m_ID, m_NextLeftRoadPoint, m_CurrentRoadAngle);
			}
			else
			{
				// Scripted tutorial: the next ID follows from the current one, and no queued shape
				// is consumed.
				RoadID rid = TutorialManager.m_pIns.GetNextRoadID(m_CurrentRoad.m_ID);
				RoadInfo nextRoad = RoadInfoManager.GetSingleton().GetRoadInfo(rid);
				m_NextLeftRoad.m_ID = nextRoad.m_ID;
				m_NextLeftRoad.m_Obj = BuildRoad(m_NextLeftRoad.m_ID, m_NextLeftRoadPoint, m_CurrentRoadAngle - 90);
			}
		}
		else
		{
			// Outside the tutorial, a current piece without road info logs an error and no next
			// piece is built.
			RoadInfo info = RoadInfoManager.GetSingleton().GetRoadInfo(m_CurrentRoad.m_ID);
			if (info == null)
			{
				Debug.LogError("!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!");
				return;
			}
			RoadInfo roadInfo = RoadInfoManager.GetSingleton().GetRandomRoad(type, m_RoadNum, m_QueueShape.Dequeue(), m_HardLevel);
			m_NextLeftRoad.m_ID = roadInfo.m_ID;
			m_NextLeftRoad.m_Obj = BuildRoad(m_NextLeftRoad.m_ID, m_NextLeftRoadPoint, m_CurrentRoadAngle);
		}
	}

	//由于路是从前往后不断创建的，所以需要半径下
	private void UpdateNextPoint()
	{
		// Uses this object's own transform as a rotation helper: it turns to m_CurrentRoadAngle,
		// rotates the left-turn vector into world space, and adds it to m_CurrentRoadPoint. With
		// the angle at 0 the vector is added unchanged.
		RoadInfo info = RoadInfoManager.GetSingleton().GetRoadInfo(m_CurrentRoad.m_ID);
		if (info == null)
		{
			return;
		}

		Quaternion q = Quaternion.AngleAxis(m_CurrentRoadAngle, Vector3.up);

		transform.localRotation = q;
		Vector3 offset = info.CalLeftTurnVector();
		offset = transform.TransformDirection(offset);
		m_NextLeftRoadPoint = m_CurrentRoadPoint + offset;
	}

	/// <summary>
	/// Queues a piece for delayed teardown; a null info or a piece without an object is ignored.
	/// </summary>
	public void AddToLastObjList(CreateRoadInfo info)
	{
		if (info == null || null == info.m_Obj)
		{
			return;
		}
		m_LastObjList.Add(info.m_Obj);
	}

	/// <summary>
	/// Two-stage teardown: objects queued by the previous call are recycled now, and this call's
	/// queue moves to the destroy list. A piece added after one DestroyObj call is therefore
	/// recycled on the second call after that one.
	/// </summary>
	void DestroyObj()
	{
		//上一次要删除的，这次真的删除
		for (int i = 0; i < m_DestroyObjList.Count; i++)
		{
			GameObjectList(m_DestroyObjList[i]);
		}
		m_DestroyObjList.Clear();

		for (int i = 0; i < m_LastObjList.Count; i++)
		{
			if (null == m_LastObjList[i])
			{
				continue;
			}
			m_DestroyObjList.Add(m_LastObjList[i]);
		}
		m_LastObjList.Clear();
	}

	/// <summary>
	/// Tears down one piece root. Direct children return to the pool, and a child tagged CEmpty has
	/// its own children pooled as well as itself. Monsters registered under the root's name are
	/// then removed, and the root is destroyed rather than pooled.
	/// </summary>
	void GameObjectList(GameObject gameobj)
	{
		if (gameobj == null)
		{
			return;
		}

		// Children are collected first because detaching them inside the loop would shift
		// childCount and the indices.
		List<GameObject> objList = new List<GameObject>();

		for (int i = 0; i < gameobj.transform.childCount; ++i)
		{
			Transform child = gameobj.transform.GetChild(i);
			if (child.tag != "CEmpty")
			{
				objList.Add(child.gameObject);
			}
			else
			{
				for (int i1 = 0; i1 < child.transform.childCount; ++i1)
				{
					objList.Add(child.GetChild(i1).gameObject);
				}
				objList.Add(child.gameObject);
			}
		}
		for (int i = 0; i < objList.Count; i++)
		{
			// Detached before pooling so that destroying the root does not take the recycled
			// object with it.
			objList[i].transform.parent = null;
			SceneManager.m_pIns.RecycleGameObject(objList[i]);
		}

		MonsterManager.m_pIns.RemoveMonster(gameobj.name);

		GameObject.Destroy(gameobj);
	}

	/// <summary>
	/// Order matters. DestroyObj runs before the current piece is queued, so that piece survives
	/// two moves. randomNextRoadType tops up the shape queue before CreateNextRoad dequeues. The
	/// promotion and UpdateNextPoint happen before the new piece is built.
	/// </summary>
	public void MoveToDirection(ROLE_ACTION act)
	{
		m_RoadNum++;
		// The start scenery is hidden at road count 3, since the two opening pieces count as 1 and
		// 2.
		if(m_RoadNum == 3)
		{
			SceneStartObj.m_pIns.SetActive(false);
		}

		DestroyObj();

		AddToLastObjList(m_CurrentRoad);

		RoadType type = randomNextRoadType();
		m_CurrentRoadPoint = m_NextLeftRoadPoint;
		m_CurrentRoad.Copy(m_NextLeftRoad);

		UpdateNextPoint();
		CreateNextRoad(type);


	}

	/// <summary>
	/// Pooled empty container, instantiated when the pool has none, and reset to the origin with no
	/// rotation so a reused one starts from a known pose.
	/// </summary>
	GameObject GetEmptyObj()
	{
		GameObject emptyObj = PrefabInterface.m_pIns.m_EmptyObj;
		GameObject obj = SceneManager.m_pIns.GetGameObj(emptyObj.tag);
		if(obj == null)
		{
			obj = (GameObject)Instantiate(
				PrefabInterface.m_pIns.m_EmptyObj,
				Vector3.zero,
				Quaternion.identity);
		}
		obj.SetActive(true);
		obj.transform.position = Vector3.zero;
		obj.transform.rotation = Quaternion.identity;
		return obj;
	}

	/// <summary>
	/// 产生一块route
	/// </summary>
	/// <param name="id">route id</param>
	/// <param name="roadPos">position</param>　
	/// <param name="angle">angle</param>
	GameObject BuildRoad(RoadID id, Vector3 roadPos, float angle)
	{
		//生成route只生成水平方向
		angle = 0;

		// An unknown ID logs a warning and returns null, and the caller stores that as m_Obj;
		// AddToLastObjList and EnableHelpCollider skip null objects.
		RoadInfo info = RoadInfoManager.GetSingleton().GetRoadInfo(id);
		if (info == null)
		{
			Debug.LogWarning("Build Road Can't Find Road Information  " + id);
			return null;
		}//找到一条road

		// obj is the piece root and parentRouteSection holds the road sections; everything is
		// attached while obj sits at the origin.
		GameObject obj = GetEmptyObj();
		obj.transform.parent = null;
		GameObject parentRouteSection = GetEmptyObj();
		parentRouteSection.transform.parent = obj.transform;

		float depth = 0;
		GameObject prefabObj = null;
		GameObject instanceObj = null;
		//构建路基
		for (int i = 1; i < info.m_SectionList.Count; i++)
		{
			// Sections from index 1 are laid end to end at z equal to the summed lengths of those
			// before them: lengths 10 and 15 put section 3 at 25. A missing prefab logs its type
			// but still advances depth.
			prefabObj = PrefabInterface.m_pIns.getSceneObject(info.m_SectionList[i].m_type);
			if(null != prefabObj)
			{
				instanceObj = SceneManager.m_pIns.GetGameObj(prefabObj.tag);
				if(instanceObj == null)
				{
					instanceObj = (GameObject)Instantiate(
						prefabObj,
						Vector3.zero,
						Quaternion.identity);
				}
				instanceObj.SetActive(true);
				Transform sectionTrans = instanceObj.transform;
				sectionTrans.position = Vector3.zero;
				sectionTrans.rotation = Quaternion.identity;
				sectionTrans.localScale = info.m_SectionList[i].m_localScale;
				sectionTrans.parent = parentRouteSection.transform;
				Vector3 sectionPos = sectionTrans.localPosition;
				sectionPos.z = depth;
				sectionTrans.localPosition = sectionPos;
			}
			else
			{
				Debug.LogError(info.m_SectionList[i].m_type);
			}
			depth += info.m_SectionList[i].m_length;
		}
		// Named before the content builders run; the name later identifies the piece to
		// MonsterManager.
		obj.name = GetRoadID();
		//构建场景物件
		_createSceneObj(obj, info, roadPos);
		//构建硬币
		_createCoins(obj, info);
		//构建方块
		_createTrigger(obj, info);
		//构建sceneObj(比如树)
		_createStuff(obj, info);
		//构建场景障碍
		_createObstacle(obj, info);
		//场景怪
		_createRoadSideMonster(obj, info);
		//创建道具们
		_createSpecifiedSceneItem(obj, info);
		//创建学习道具
		_createSpecifiedStudyItem(obj, info);
		//加速带
		_createAccelerateTrick(obj, info);
		//蹦床
		_createBounceTrick(obj, info);

		// Rotation and position are applied only after every child is attached, so content laid
		// out around the origin moves with the root and RoadInfo positions act as offsets from the
		// piece's start.
		Quaternion q = Quaternion.AngleAxis(angle, Vector3.up);
		obj.transform.localRotation = q;
		//旋转，偏移
		obj.transform.position = roadPos;
		//是否打开帮助通路
		obj.BroadcastMessage("SetHelpColliderEnable", m_bEnableHelpCollider, SendMessageOptions.DontRequireReceiver);
		return obj;
	}

	/// <summary>
	/// Reuses an instance by prefab tag or instantiates one, activates it, enables the first child
	/// BoxCollider found, places it at the listed position and parents it to the root.
	/// </summary>
	private void _createAccelerateTrick(GameObject root, RoadInfo info)
	{
		for (int i = 0; i < info.m_AccelerateTrickInfoList.Count; i++)
		{
			GameObject trickObj = PrefabInterface.m_pIns.getAccelerateTrick(
				info.m_AccelerateTrickInfoList[i].Type);
			GameObject instanceObj = SceneManager.m_pIns.GetGameObj(trickObj.tag);
			if (instanceObj == null)
			{
				instanceObj = (GameObject)Instantiate(
					trickObj,
					Vector3.zero,
					trickObj.transform.localRotation);
			}
			instanceObj.SetActive(true);
			instanceObj.GetComponentInChildren<BoxCollider>().enabled = true;
			instanceObj.transform.position = info.m_AccelerateTrickInfoList[i].Pos;

			instanceObj.transform.rotation = trickObj.transform.localRotation;
			instanceObj.transform.parent = root.transform;

		}
	}

	/// <summary>
	/// Same pattern as the accelerate tricks, with positions from m_BounceTrickInfoList.
	/// </summary>
	private void _createBounceTrick(GameObject root, RoadInfo info)
	{
		for (int i = 0; i < info.m_BounceTrickInfoList.Count; i++)
		{
			GameObject trickObj = PrefabInterface.m_pIns.getBounceTrick(
				info.m_BounceTrickInfoList[i].Type);
			GameObject instanceObj = SceneManager.m_pIns.GetGameObj(trickObj.tag);
			if (instanceObj == null)
			{
				instanceObj = (GameObject)Instantiate(
					trickObj,
					Vector3.zero,
					trickObj.transform.localRotation);
			}
			instanceObj.SetActive(true);
			instanceObj.GetComponentInChildren<BoxCollider>().enabled = true;
			instanceObj.transform.position = info.m_BounceTrickInfoList[i].Pos;

			instanceObj.transform.rotation = trickObj.transform.localRotation;
			instanceObj.transform.parent = root.transform;
		}
	}

	/// <summary>
	/// Each roadside monster is initialised with its AI type on every reuse, before it is
	/// activated.
	/// </summary>
	private void _createRoadSideMonster(GameObject root, RoadInfo info)
	{
		for (int i = 0; i < info.RoadSideMonsterInfoLst.Count; i++)
		{
			GameObject monsterObj = PrefabInterface.m_pIns.GetRoadSideMonster(
				(int)info.RoadSideMonsterInfoLst[i].RoadSideMonsterType);
			GameObject instanceObj = SceneManager.m_pIns.GetGameObj(monsterObj.tag);
			if (instanceObj == null)
			{
				instanceObj = (GameObject)Instantiate(
					monsterObj,
					Vector3.zero,
					monsterObj.transform.localRotation);
			}
			instanceObj.GetComponent<RoadMonsterTypeBase>().Init(info.RoadSideMonsterInfoLst[i].AIType);
			instanceObj.SetActive(true);
			instanceObj.transform.position = info.RoadSideMonsterInfoLst[i].Pos;
			instanceObj.transform.parent = root.transform;
		}
	}

	/// <summary>
	/// Only newly instantiated obstacles get the role's transform through SetDestTrans; pooled ones
	/// are reused as they are.
	/// </summary>
	private void _createObstacle(GameObject root, RoadInfo info)
	{
		for (int i = 0; i < info.ObstacleInfoLst.Count; i++)
		{
			GameObject obstacleObj = PrefabInterface.m_pIns.getRoadObstacle(info.ObstacleInfoLst[i].ObstacleType);
			GameObject instanceObj = SceneManager.m_pIns.GetGameObj(obstacleObj.tag);

			if (instanceObj == null)
			{
				instanceObj = (GameObject)Instantiate(
					obstacleObj,
					Vector3.zero,
					obstacleObj.transform.localRotation);
				ObstacleBase _obs = instanceObj.GetComponent<ObstacleBase>();
				if (_obs != null)
				{
					_obs.SetDestTrans(RoleControl.m_pIns.transform);
				}
			}
			instanceObj.SetActive(true);
			instanceObj.transform.position = info.ObstacleInfoLst[i].Pos;
			instanceObj.transform.rotation = obstacleObj.transform.localRotation;
			instanceObj.transform.parent = root.transform;
		}
	}

	/// <summary>
	/// Road blocks are placed purely by depth along z, at x and y of zero.
	/// </summary>
	private void _createTrigger(GameObject root, RoadInfo info)
	{
		for (int i = 0; i < info.m_RoadBlockList.Count; i++)
		{
			GameObject triggerObj = PrefabInterface.m_pIns.getRoadBlock(info.m_RoadBlockList[i].GetBlockID());

			GameObject instanceObj = SceneManager.m_pIns.GetGameObj(triggerObj.tag);

			if (instanceObj == null)
			{
				instanceObj = (GameObject)Instantiate(
					triggerObj,
					Vector3.zero,
					triggerObj.transform.localRotation);
			}
			instanceObj.SetActive(true);
			BoxCollider col = instanceObj.GetComponentInChildren<BoxCollider>();
			col.enabled = true;
			instanceObj.transform.position = new Vector3(0, 0, info.m_RoadBlockList[i].m_Depth);

			instanceObj.transform.rotation = triggerObj.transform.localRotation;
			instanceObj.transform.parent = root.transform;
		}
	}

	/// <summary>
	/// Every coin uses the single-coin prefab. Each coin list gets its own container; coins are
	/// placed while the container is at the origin, then the container is attached to the root and
	/// shifted.
	/// </summary>
	private void _createCoins(GameObject root, RoadInfo info)
	{
		GameObject coinObj = PrefabInterface.m_pIns.getCoinPrefab(CoinListLevel.COIN_ONE);
		if (null == coinObj)
		{
			return;
		}
		string _tag = coinObj.tag;
		for (int i = 0; i < info.m_CoinList.Count; i++)
		{
			GameObject coinRootObj = GetEmptyObj();
			// CoinListPosInfoNew positions are used as they are, so its container sits at the root
			// origin, raised by the height for the piece's shape.
			if (info.m_CoinList[i] is CoinListPosInfoNew)
			{
				CoinListPosInfoNew cinfor = info.m_CoinList[i] as CoinListPosInfoNew;
				for (int j = 0; j < cinfor.m_PosLst.Count; ++j)
				{
					GameObject instanceObj = SceneManager.m_pIns.GetGameObj(_tag);
					if (instanceObj == null)
					{
						instanceObj = (GameObject)Instantiate(
							coinObj,
							cinfor.m_PosLst[j],
							coinObj.transform.localRotation);
					}
					instanceObj.SetActive(true);
					instanceObj.transform.position = cinfor.m_PosLst[j];
					instanceObj.transform.rotation = instanceObj.transform.localRotation;
					instanceObj.transform.parent = coinRootObj.transform;
					// Each coin's angle is 33 more than the previous one in its list, so the third
					// coin receives 66.
					float angle = j * 33;
					instanceObj.SendMessage("SetAngle", angle);
				}

				coinRootObj.transform.parent = root.transform;
				coinRootObj.transform.localPosition = Vector3.zero;
				coinRootObj.transform.localPosition += new Vector3(0, Common.GetCoinrootHeight(info.m_shapeType), 0);
			}
			else
			{
				// Other entries are read as CoinListPosInfo, whose container is moved to m_Pos;
				// entries without list info are skipped.
				CoinListInfo oneInfor = info.m_CoinList[i].m_Info;
				if (oneInfor == null)
				{
					continue;
				}
				for (int j = 0; j < oneInfor.m_PosList.Count; ++j)
				{
					GameObject instanceObj = SceneManager.m_pIns.GetGameObj(_tag);
					if (instanceObj == null)
					{
						instanceObj = (GameObject)Instantiate(
							coinObj,
							oneInfor.m_PosList[j],
							coinObj.transform.localRotation);
					}
					instanceObj.SetActive(true);
					instanceObj.transform.position = oneInfor.m_PosList[j];
					instanceObj.transform.rotation = instanceObj.transform.localRotation;
					instanceObj.transform.parent = coinRootObj.transform;
					float angle = j * 33;
					instanceObj.SendMessage("SetAngle", angle);
				}

				coinRootObj.transform.parent = root.transform;
				coinRootObj.transform.localPosition = ((CoinListPosInfo)info.m_CoinList[i]).m_Pos;
				coinRootObj.transform.localPosition += new Vector3(0, Common.GetCoinrootHeight(info.m_shapeType), 0);
			}
		}
	}

	/// <summary>
	/// Every stuff entry uses the prefab for section 0's type and sits at its section position plus
	/// half of RoadWidth, which is 1.4.
	/// </summary>
	private void _createStuff(GameObject root, RoadInfo info)
	{
		for (int i = 0; i < info.m_RoadStuffList.Count; i++)
		{
			int pos = info.m_RoadStuffList[i];
			GameObject stuffObj = PrefabInterface.m_pIns.getRoadStuff(info.m_SectionList[0].m_type);
			GameObject instanceObj = SceneManager.m_pIns.GetGameObj(stuffObj.tag);
			// Only pooled instances are used; when the pool has none for the tag, the entry is
			// skipped.
			if (instanceObj == null)
			{
				continue;
			}
			instanceObj.SetActive(true);
			float depth = info.getSectionPos(pos);

			instanceObj.transform.parent = root.transform;
			float RoadWidth = 2.8f;
			// Ornament7 sits on the centre line. Everything else goes to a random side at x -5 or
			// 5, with stumps pulled in to 4.2 and turned 30 degrees.
			if (stuffObj.CompareTag("Ornament7"))
			{
				instanceObj.transform.localPosition = new Vector3(0, 0, depth + RoadWidth * 0.5f);
			}
			else
			{
				if (UnityEngine.Random.Range(0, 2) == 1)
				{
					if (instanceObj.name.StartsWith("Stump"))
					{
						instanceObj.transform.localRotation = Quaternion.Euler(new Vector3(0, -30, 0));
						instanceObj.transform.localPosition = new Vector3(-4.2f, 0, depth + RoadWidth * 0.5f);
					}
					else
					{
						instanceObj.transform.localRotation = Quaternion.identity;
						instanceObj.transform.localPosition = new Vector3(-5, 0, depth + RoadWidth * 0.5f);
					}
				}
				else
				{
					if (instanceObj.name.StartsWith("Stump"))
					{
						instanceObj.transform.localRotation = Quaternion.Euler(new Vector3(0, 30, 0));
						instanceObj.transform.localPosition = new Vector3(4.2f, 0, depth + RoadWidth * 0.5f);
					}
					else
					{
						instanceObj.transform.localRotation = Quaternion.identity;
						instanceObj.transform.localPosition = new Vector3(5, 0, depth + RoadWidth * 0.5f);
					}
				}
			}
		}
	}

	/// <summary>
	/// Builds a composite scenery object under a pooled container from its SceneObj description.
	/// Each of the m_Num parts gets a prefab chosen by part type, section type and side, plus its
	/// own local scale and position. Parts without a prefab are skipped, and an unknown id returns
	/// null.
	/// </summary>
	GameObject _createOneObj(SceneObj_ID id, SectionType sectionType, bool isLeft)
	{
		SceneObj info = SceneObjManager.GetSingleTon().GetSceneObj(id);
		if (info == null)
		{
			return null;
		}
		GameObject outSideObj = GetEmptyObj();

		for (int j = 0; j < info.m_Num; j++)
		{
			GameObject sceneObj = PrefabInterface.m_pIns.GetSceneObj(info.m_TypeArray[j], sectionType, isLeft);
			if (null == sceneObj)
			{
				continue;
			}
			GameObject instanceObj = SceneManager.m_pIns.GetGameObj(sceneObj.tag);
			if (instanceObj == null)
			{
				instanceObj = (GameObject)Instantiate(
					sceneObj,
					Vector3.zero,
					Quaternion.identity);
			}
			instanceObj.SetActive(true);
			Transform objTrans = instanceObj.transform;
			objTrans.position = Vector3.zero;
			objTrans.rotation = Quaternion.identity;
			instanceObj.transform.parent = outSideObj.transform;
			instanceObj.transform.localScale = info.m_ScaleArray[j];
			instanceObj.transform.localPosition = info.m_PosArray[j];

		}
		return outSideObj;

	}

	/// <summary>
	/// Places two scenery objects for each section except the last. Sections for which
	/// Common.GenerateSceneObj is false always get ID 3 and a ferris wheel; the others get two
	/// weighted picks from rnd. Since createdirectionObj flips sides on every call, the two land on
	/// opposite sides.
	/// </summary>
	private void _createSceneObj(GameObject root, RoadInfo info, Vector3 roadPos)
	{
		int cnt = info.m_SectionList.Count - 1;

		for (int i = 0; i < cnt; i++)
		{
			float depth = info.getSectionPos(i);
			if (!Common.GenerateSceneObj(info.m_SectionList[i].m_type))
			{
				createdirectionObj(root, depth, info.m_SectionList[i].m_type, roadPos, 3);
				createdirectionObj(root, depth, info.m_SectionList[i].m_type, roadPos, ((int)SceneObj_ID.FERRIS_WHEEL));
			}
			else
			{
				for (int j = 0; j < 2; j++)////左右两个方向可控制产生几个suits与proMap中的key一一对应
				{
					int direction = (int)rnd();
					createdirectionObj(root, depth, info.m_SectionList[i].m_type, roadPos, direction);
				}
			}
		}
	}

	/// <summary>
	/// Weighted pick: rolls 0 to total-1 and walks proMap, subtracting each weight in turn. With a
	/// roll of 3, BIRD_1 fails (3 &gt; 2), which leaves 1, so BUILDING_1 is returned.
	/// </summary>
	private SceneObj_ID rnd()
	{
		int total = 0;
		foreach (KeyValuePair<SceneObj_ID, int> item in proMap)
		{
			total += item.Value;
		}
		int _ran = UnityEngine.Random.Range(0, total);
		foreach (KeyValuePair<SceneObj_ID, int> item in proMap)
		{
			if (_ran <= item.Value)
			{
				return item.Key;
			}
			_ran -= item.Value;
		}

		return SceneObj_ID.BUILDING_1;
	}



	/// <summary>
	/// With isLeft true the object goes to x -10.46, turned 180 degrees and 20.46 further along z;
	/// with it false, it goes to x 10.46 unturned. The flag flips before _createOneObj receives it.
	/// </summary>
	void createdirectionObj(GameObject root, float depth, SectionType sectionType, Vector3 roadPos, int _direction = ((int)SceneObj_ID.PIRATE_BOAT))
	{
		float RoadRightL = -10.46f;
		float RoadAngle = 180;
		if (!isLeft)
		{
			RoadRightL = -RoadRightL;
			RoadAngle = 0;
			isLeft = true;
		}
		else
		{
			depth += 20.46f;
			isLeft = false;
		}
		// Spacing uses world z, with roadPos added, so it holds across pieces. If the last pirate
		// boat is at z 100, one requested at 115 is only 15 apart and becomes MOUNTAINS; the
		// substitute itself is not spacing-checked.
		Vector3 objPosition = new Vector3(0, 0, depth) + roadPos;
		if (_direction == (int)SceneObj_ID.PIRATE_BOAT)
		{
			if (objPosition.z - lastPosZ4PirateBoart > deltaDistance)
			{
				lastPosZ4PirateBoart = objPosition.z;
			}
			else
			{
				_direction = (int)SceneObj_ID.MOUNTAINS;
			}
		}
		else if (_direction == (int)SceneObj_ID.CARROUSEL)
		{
			if (objPosition.z - lastPosZ4Carrousel > deltaDistance)
			{
				lastPosZ4Carrousel = objPosition.z;
			}
			else
			{
				_direction = (int)SceneObj_ID.BALLOON;
			}
		}
		else if (_direction == (int)SceneObj_ID.JUMPING_CASTLE)
		{
			if (objPosition.z - lastPosZ4JumpingCastle > deltaDistance)
			{
				lastPosZ4JumpingCastle = objPosition.z;
			}
			else
			{
				_direction = (int)SceneObj_ID.FERRIS_WHEEL;
			}
		}
		GameObject outSideObj = _createOneObj((SceneObj_ID)_direction, sectionType, isLeft);
		if (null == outSideObj)
		{
			return;
		}
		outSideObj.transform.parent = root.transform;
		outSideObj.transform.localPosition = new Vector3(RoadRightL, 0, depth);
		outSideObj.transform.localEulerAngles = new Vector3(0, RoadAngle, 0);
	}

	private void resetPosZInfo()
	{
		lastPosZ4PirateBoart = -100;
		lastPosZ4Carrousel = -100;
		lastPosZ4JumpingCastle = -100;
	}

	private int getRandomItemLevelNew()
	{
		return UnityEngine.Random.Range(0, 14);
	}

	private void _createSceneItem(GameObject root, RoadInfo info)
	{
		if (info.m_ItemPosList.Count <= 0 || !RoleLogic.m_pIns.BeCanCreateItem(m_RoadID))
		{
			return;
		}
		int index = 0;
		index = getRandomItemLevelNew();
		if (index == -1)
		{
			return;
		}
		GameObject itemObj = PrefabInterface.m_pIns.GetItem(index);
		if (null == itemObj)
		{
			return;
		}
		GameObject instanceObj = SceneManager.m_pIns.GetGameObj(itemObj.tag);
		if (instanceObj == null)
		{
			instanceObj = (GameObject)Instantiate(
				itemObj,
				info.m_ItemPosList[0],
				Quaternion.identity);
		}
		instanceObj.SetActive(true);
		instanceObj.transform.position = info.m_ItemPosList[0];
		instanceObj.transform.rotation = Quaternion.identity;
		instanceObj.transform.parent = root.transform;
	}

	/// <summary>
	/// Values below 100 give value minus one, so 5 gives 4; others come from SITypeIndexPairMap,
	/// with -1 when the type is absent.
	/// </summary>
	public static int GetStudyItemIndex(StudyItemType _siType)
	{
		int _itemType = (int)_siType;
		if (_itemType < 100)
		{
			return _itemType - 1;
		}
		return SITypeIndexPairMap.GetValueByKey<StudyItemType, int>(_siType, -1);
	}

	/// <summary>
	/// Spawns each listed study item at its position, skipping types with no index or prefab.
	/// </summary>
	private void _createSpecifiedStudyItem(GameObject root, RoadInfo info)
	{
		if (info.m_StudyItemInfoLst.Count <= 0)
		{
			return;
		}
		for (int i = 0; i < info.m_StudyItemInfoLst.Count; ++i)
		{
			StudyItemType _siType = info.m_StudyItemInfoLst[i].SIType;
			if (ExMethods.IsRoleChip(_siType))
			{
				// Sums the chip needs of every hero linked to this chip that is still NotHave;
				// with two such heroes needing 10 and 20, the chip is skipped when
				// IsEnough(_siType, 30) is true.
				int _cnt = 0;
				List<int> _heroTypeList = ChipManager.m_pIns.ConfigInfo.GetHeroTypeByChipType(_siType);
				foreach (var item in _heroTypeList)
				{
					if (GameRunningData.m_pIns.LoadedHeroInfoMap[item].RoleRunningInfoObj.HeroState == HeroUnitState.NotHave)
					{
						_cnt += ChipManager.m_pIns.ConfigInfo.ConfigInfoMap[item].ChipNeedInfo.CCount;
					}
				}
				
				if (GameRunningData.m_pIns.CollectionManager.IsEnough(_siType, _cnt))
				{
					continue;
				}
			}
			int _itemIndex = GetStudyItemIndex(_siType);
			if (_itemIndex == -1)
			{
				continue;
			}
			GameObject _itemObj = PrefabInterface.m_pIns.GetStudyItem(_itemIndex);
			if (null == _itemObj)
			{
				continue;
			}
			GameObject _instanceObj = SceneManager.m_pIns.GetGameObj(_itemObj.tag);
			if (_instanceObj == null)
			{
				_instanceObj = (GameObject)Instantiate(
					_itemObj,
					info.m_StudyItemInfoLst[i].ItemPos,
					Quaternion.identity);
			}
			_instanceObj.SetActive(true);
			_instanceObj.transform.position = info.m_StudyItemInfoLst[i].ItemPos;
			_instanceObj.transform.rotation = Quaternion.identity;
			_instanceObj.transform.parent = root.transform;
		}
	}

	/// <summary>
	/// Picks the StudyItemType name at declaration position 10 to 17 (the upper bound of Range is
	/// exclusive) and converts it back to the enum. It then instantiates the prefab outside the
	/// pool as a sibling of _trans, at _trans's local position.
	/// </summary>
	public GameObject GenerateFruit(Transform _trans)
	{
		string[] _fruitTypeArray = Enum.GetNames(typeof(StudyItemType));
		int _ran = UnityEngine.Random.Range(10, 18);
		var _sit = ExMethod.Convert2EnumType<StudyItemType>(_fruitTypeArray[_ran]);
		GameObject _itemObj = PrefabInterface.m_pIns.GetStudyItem(GetStudyItemIndex(_sit));
		GameObject _instanceObj = (GameObject)GameObject.Instantiate(_itemObj);
		_instanceObj.transform.parent = _trans.parent;
		_instanceObj.transform.localPosition = _trans.localPosition;
		return _instanceObj;
	}

	private int getItemIndex(int _itemType)
	{
		return _itemType;
	}

	/// <summary>
	/// Types of 100 or above are skipped. The rest appear when a 0–99 roll is not above Rate, so
	/// Rate 30 passes on 31 of 100 rolls; the prefab index is the type itself.
	/// </summary>
	private void _createSpecifiedSceneItem(GameObject root, RoadInfo info)
	{
		if (info.m_ItemInfoList.Count <= 0)
		{
			return;
		}
		for (int i = 0; i < info.m_ItemInfoList.Count; ++i)
		{
			int _itemType = info.m_ItemInfoList[i].ItemType;
			if (_itemType >= 100)
			{
				continue;
			}
			if (UnityEngine.Random.Range(0, 100) > info.m_ItemInfoList[i].Rate)
			{
				continue;
			}
			int _itemIndex = getItemIndex(_itemType);
			GameObject _itemObj = PrefabInterface.m_pIns.GetItem(_itemIndex);
			if (null == _itemObj)
			{
				continue;
			}
			GameObject _instanceObj = SceneManager.m_pIns.GetGameObj(_itemObj.tag);
			if (_instanceObj == null)
			{
				_instanceObj = (GameObject)Instantiate(
					_itemObj,
					info.m_ItemInfoList[i].ItemPos,
					Quaternion.identity);
			}
			_instanceObj.SetActive(true);
			_instanceObj.transform.position = info.m_ItemInfoList[i].ItemPos;
			_instanceObj.transform.rotation = Quaternion.identity;
			_instanceObj.transform.parent = root.transform;
		}
	}

	/// <summary>
	/// Tops up the shape queue; the returned type is always ROAD_LEFT.
	/// </summary>
	private RoadType randomNextRoadType()
	{
		CalRoadShapeType();

		//测试直接返回类型
		return RoadType.ROAD_LEFT;
	}

	/// <summary>
	/// When m_ShapeNum runs out, seven shapes are queued. Fewer than 7 moves since the last switch
	/// queues seven more of the current kind; otherwise a transition piece plus six of the other
	/// kind are queued and the kind flips. From Reset, move 1 queues seven walls, move 8 queues
	/// ROAD_WALL_TO_HIGH and six highs, and move 15 switches back.
	/// </summary>
	private void CalRoadShapeType()
	{
		roadPassedNum++;
		m_ShapeNum--;
		if (m_ShapeNum <= 0)
		{
			m_ShapeNum = RoadNumberToChange;
			if (roadPassedNum < RoadNumberToChange)//不够长随机化
			{
				if (curRoadType == RoadShapeType.ROAD_WALL || curRoadType == RoadShapeType.ROAD_HIGH)
				{
					for (int i = 0; i < RoadNumberToChange; ++i)
					{
						m_QueueShape.Enqueue(curRoadType);
					}
				}
			}
			else//至少切换一次
			{
				roadPassedNum = 0;
				if (curRoadType == RoadShapeType.ROAD_WALL)
				{
					m_QueueShape.Enqueue(RoadShapeType.ROAD_WALL_TO_HIGH);
					for (int i = 0; i < RoadNumberToChange - 1; ++i)
					{
						m_QueueShape.Enqueue(RoadShapeType.ROAD_HIGH);
					}
					curRoadType = RoadShapeType.ROAD_HIGH;
				}
				else if (curRoadType == RoadShapeType.ROAD_HIGH)
				{
					m_QueueShape.Enqueue(RoadShapeType.ROAD_HIGH_TO_WALL);
					for (int i = 0; i < RoadNumberToChange - 1; ++i)
					{
						m_QueueShape.Enqueue(RoadShapeType.ROAD_WALL);
					}
					curRoadType = RoadShapeType.ROAD_WALL;
				}
			}
		}
	}

	/// <summary>
	/// Stores the flag so later BuildRoad calls broadcast it, and pushes it now to the two live
	/// pieces only, not to pieces awaiting teardown.
	/// </summary>
	public void EnableHelpCollider(bool able)
	{
		m_bEnableHelpCollider = able;
		if (null != m_CurrentRoad.m_Obj)
		{
			m_CurrentRoad.m_Obj.BroadcastMessage("SetHelpColliderEnable", able, SendMessageOptions.DontRequireReceiver);
		}
		if (null != m_NextLeftRoad.m_Obj)
		{
			m_NextLeftRoad.m_Obj.BroadcastMessage("SetHelpColliderEnable", able, SendMessageOptions.DontRequireReceiver);
		}
	}

	public CreateRoadInfo GetCurrentRoad()
	{
		return m_CurrentRoad;
	}

	/// <summary>
	/// Full teardown for a new run: both pending lists, then the two live pieces, then any
	/// remaining monsters, then Reset and the condition reset.
	/// </summary>
	public void ClearAllRoads()
	{
		callGameObjectList(m_LastObjList);
		m_LastObjList.Clear();

		callGameObjectList(m_DestroyObjList);
		m_DestroyObjList.Clear();

		callGameObjectList(m_CurrentRoad.m_Obj);
		callGameObjectList(m_NextLeftRoad.m_Obj);

		//Others to clear
		MonsterManager.m_pIns.Clear();

		Reset();
		ConditionController.m_pIns.ResetAllCondition();
	}

	/// <summary>
	/// Removes each non-null object's monsters by name and recycles it through GameObjectList.
	/// </summary>
	private void callGameObjectList(List<GameObject> objLst)
	{
		for (int i = 0; i < objLst.Count; i++)
		{
			if (null == objLst[i])
			{
				continue;
			}
			MonsterManager.m_pIns.RemoveMonster(objLst[i].name);
			GameObjectList(objLst[i]);
		}
	}

	private void callGameObjectList(GameObject obj)
	{
		if (null != obj)
		{
			MonsterManager.m_pIns.RemoveMonster(obj.name);
			GameObjectList(obj);
		}
	}
}
