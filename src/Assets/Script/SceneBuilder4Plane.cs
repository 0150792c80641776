/*
 * Builds a floating road course for the plane mode and keeps two road pieces live: the one being
 * flown and the next one ahead. CreateFirstRoad clears everything and builds both pieces. Each
 * later MoveToDirection promotes the next piece to current, works out the new connection point and
 * builds another piece there. Every object is taken from the SceneManager pool by tag, or
 * instantiated when the pool has none, and is later handed back through GameObjectList. Retired
 * roads pass through two lists before release. The file also holds plain section data, a factory
 * that fills in section geometry, and simple monster AI behaviours.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SceneBuilder4Plane : MonoBehaviour
{
    /// <summary>
    /// World Y height given to every road root in BuildRoad, so the whole course sits at 15 units.
    /// </summary>
    public static readonly float SkyHeight = 15.0f;
    /// <summary>
    /// Yaw in degrees applied to this builder's transform in UpdateNextPoint before the turn vector
    /// is rotated into world space.
    /// </summary>
    private float m_CurrentRoadAngle = 0.0f;
    public CreateRoadInfo m_CurrentRoad = new CreateRoadInfo();
    public CreateRoadInfo m_NextLeftRoad = new CreateRoadInfo();
    public Vector3 m_CurrentRoadPoint = Vector3.zero;
    public Vector3 m_NextLeftRoadPoint = Vector3.zero;
    /// <summary>
    /// Roads retired by the latest MoveToDirection. DestroyObj moves them into m_DestroyObjList, so
    /// a road is released only on the second DestroyObj call after it is retired.
    /// </summary>
    List<GameObject> m_LastObjList = new List<GameObject>();
    //下一次删除的对象
    List<GameObject> m_DestroyObjList = new List<GameObject>();

    //路面复杂程度
    RoadHardLevel m_HardLevel = RoadHardLevel.ROAD_SIMPLE;
    //路面碰撞器是否打开
    bool m_bEnableHelpCollider = false;

    /// <summary>
    /// Every section object placed by BuildRoad, used as the target list when the collider enable
    /// and disable messages are broadcast.
    /// </summary>
    IList<GameObject> RoadLst = new List<GameObject>();

    /// <summary>
    /// Counter behind GetRoadID. It is 1 right after the first BuildRoad following Reset, which the
    /// ref overload of BuildRoad depends on.
    /// </summary>
    public int m_RoadID = 0;
    /// <summary>
    /// Count of road pieces requested so far, passed to GetRandomRoad4Plane. CreateFirstRoad brings
    /// it to 2, so the first MoveToDirection makes it 3.
    /// </summary>
    public int m_RoadNum = 0;

	void Start () 
    {
        Reset();
    }

    /// <summary>
    /// Resets only the counters and placement state. The live road objects and the lists are
    /// emptied by ClearAllRoads, which calls this last.
    /// </summary>
    public void Reset()
    {
        m_CurrentRoadPoint = Vector3.zero;
        m_NextLeftRoadPoint = Vector3.zero;
        m_CurrentRoadAngle = 0.0f;
        m_bEnableHelpCollider = false;
        m_HardLevel = RoadHardLevel.ROAD_SIMPLE;

        m_RoadID = 0;
        m_RoadNum = 0;
    }

    //个人对象的ID标识
    private string GetRoadID()
    {
        m_RoadID++;
        return "ROAD" + m_RoadID;
    }

    /// <summary>
    /// ClearAllRoads runs first because its Reset zeroes m_CurrentRoadPoint, which is assigned from
    /// the argument only afterwards. The current piece asks for a ROAD_LEFT layout and the second
    /// piece a ROAD_RIGHT one. The return value is the world position of the first root built, with
    /// Y already set to SkyHeight.
    /// </summary>
    public Vector3 CreateFirstRoad(Vector3 _curRoadPoint, float _roadLength = 500.0f)
    {
        ClearAllRoads();
        m_CurrentRoadPoint = _curRoadPoint;
        Vector3 initPos = Vector3.zero;

        m_RoadNum++;
        RoadInfo curRoadInfo = RoadInfoManager.GetSingleton().GetRandomRoad4Plane(RoadType.ROAD_LEFT, m_RoadNum, m_HardLevel);
        m_CurrentRoad.m_ID = curRoadInfo.m_ID;
        m_CurrentRoad.m_Obj = BuildRoad(curRoadInfo.m_ID, m_CurrentRoadPoint, m_CurrentRoadAngle, ref initPos);

        // Has to run after m_CurrentRoad.m_ID is set, because it reads that road's info to place
        // the next piece.
        UpdateNextPoint();

        m_RoadNum++;
        RoadInfo leftInfo = RoadInfoManager.GetSingleton().GetRandomRoad4Plane(RoadType.ROAD_RIGHT, m_RoadNum, m_HardLevel);
        m_NextLeftRoad.m_ID = leftInfo.m_ID;
        m_NextLeftRoad.m_Obj = BuildRoad(leftInfo.m_ID, m_NextLeftRoadPoint, m_CurrentRoadAngle - 90);

        return initPos;
    }

    /// <summary>
    /// The current road info is looked up only to stop with an error when it is missing. m_RoadNum
    /// is not incremented here because MoveToDirection has already done that. The new piece goes at
    /// m_NextLeftRoadPoint, which UpdateNextPoint has just computed.
    /// </summary>
    void CreateNextRoad(RoadType type)
    {
        RoadInfo curInfo = RoadInfoManager.GetSingleton().GetRoadInfo(m_CurrentRoad.m_ID);
        if (curInfo == null)
        {
            Debug.LogError("curInfo is Null!!! \t\t"+ m_CurrentRoad.m_ID);
            return;
        }
        
        RoadInfo leftInfo = RoadInfoManager.GetSingleton().GetRandomRoad4Plane(type, m_RoadNum, m_HardLevel);
        m_NextLeftRoad.m_ID = leftInfo.m_ID;
        m_NextLeftRoad.m_Obj = BuildRoad(m_NextLeftRoad.m_ID, m_NextLeftRoadPoint, m_CurrentRoadAngle);
    }

    /// <summary>
    /// Sets this transform's rotation to the current yaw, then uses it to turn the road's local
    /// left-turn vector into a world offset. For example, at a yaw of 90 with no parent rotation, a
    /// local vector of (0,0,10) becomes (10,0,0), and that offset is added to the current point.
    /// </summary>
    void UpdateNextPoint()
    {
        RoadInfo info = RoadInfoManager.GetSingleton().GetRoadInfo(m_CurrentRoad.m_ID);
        if (null == info)
        {
            Debug.LogError("null == info");
            return;
        }

        //先选择到指定角度
        Quaternion q = Quaternion.AngleAxis(m_CurrentRoadAngle,Vector3.up);
        this.transform.localRotation = q;

         //再计算下一个左拐转角
        Vector3 forwardVec = info.CalLeftTurnVector();
        forwardVec = this.transform.TransformDirection(forwardVec);
        m_NextLeftRoadPoint = m_CurrentRoadPoint + forwardVec;
    }


    /// <summary>
    /// Ignores a null info or a road with no object, so a road that BuildRoad failed to create
    /// never enters the release lists.
    /// </summary>
    void AddToLastObjList(CreateRoadInfo info)
    {
        if (info == null || null == info.m_Obj)
        {
            return;
        }

        m_LastObjList.Add(info.m_Obj);
    }

    /// <summary>
    /// Two-stage release: first it returns whatever was queued last time, then it queues the roads
    /// retired since. Reversing the two steps would release the newest retired roads at once.
    /// </summary>
    void DestroyObj()
    {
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
    /// Collects the children first and detaches them afterwards, because changing parents while
    /// indexing with GetChild would shift the indices and change childCount. A child tagged
    /// "CEmpty" is flattened one level: its own children and then the child itself go back to the
    /// pool. After that the monster registered under the root's name is removed and the root is
    /// destroyed.
    /// </summary>
    private void GameObjectList(GameObject gameobj)
    {
        if (gameobj == null)
        {
            return;
        }

        List<GameObject> tmpGO = new List<GameObject>();
        int count = gameobj.transform.childCount;

        for (int i = 0; i < count; ++i)
        {
            Transform child = gameobj.transform.GetChild(i);

            if (child.tag != "CEmpty")
            {
                tmpGO.Add(child.gameObject);
            }
            else
            {
                Transform transY = child.transform;
                for (int j = 0; j < transY.childCount; ++j)
                {
                    tmpGO.Add(transY.GetChild(j).gameObject);
                }
                tmpGO.Add(transY.gameObject);
            }
        }

        for (int i = 0; i < tmpGO.Count; ++i)
        {
            tmpGO[i].transform.parent = null;
            SceneManager.m_pIns.RecycleGameObject(tmpGO[i]);
        }

        MonsterManager.m_pIns.RemoveMonster(gameobj.name);
        Object.Destroy(gameobj);
    }

    /// <summary>
    /// The order matters. The outgoing road is queued before m_CurrentRoad.Copy overwrites it, and
    /// the current point is moved before UpdateNextPoint reads it. On the first move m_RoadNum goes
    /// from 2 to 3, which hides the start object. The act argument is not read, so a left piece is
    /// always requested.
    /// </summary>
    public void MoveToDirection(ROLE_ACTION act)
    {
        m_RoadNum++;

        if (m_RoadNum == 3)
        {
            SceneStartObj.m_pIns.SetActive(false);
        }

        DestroyObj();
        AddToLastObjList(m_CurrentRoad);

        RoadType type = RoadType.ROAD_LEFT;
        m_CurrentRoadPoint = m_NextLeftRoadPoint;
        m_CurrentRoad.Copy(m_NextLeftRoad);

        UpdateNextPoint();
        CreateNextRoad(type);
    }

    /// <summary>
    /// Returns a pooled or new empty object reset to the origin with identity rotation. Callers
    /// depend on that reset when they set world positions on children before they move the parent.
    /// </summary>
    GameObject GetEmptyObj()
    {
        GameObject emptyObj = PrefabInterface.m_pIns.m_EmptyObj;
        GameObject obj = SceneManager.m_pIns.GetGameObj(emptyObj.tag);
        if (obj == null)
        {
            obj = (GameObject)Object.Instantiate(PrefabInterface.m_pIns.m_EmptyObj, Vector3.zero,Quaternion.identity);
        }

        obj.SetActive(true);
        obj.transform.position = Vector3.zero;
        obj.transform.rotation = Quaternion.identity;
        
        return obj;
    }

    public void DeactiveCollider()
    {
        foreach (GameObject road in RoadLst)
        {
            road.BroadcastMessage("SetColliderDisable", SendMessageOptions.DontRequireReceiver);
        }
    }

    public void ActiveCollider()
    {
        foreach (GameObject road in RoadLst)
        {
            road.BroadcastMessage("SetColliderEnable", SendMessageOptions.DontRequireReceiver);
        }
    }    

    /// <summary>
    /// m_RoadID equals 1 only when this call made the first GetRoadID call since Reset. That makes
    /// _initPos the first road's final root position, already lifted to SkyHeight.
    /// </summary>
    GameObject BuildRoad(RoadID id, Vector3 roadPos, float angle, ref Vector3 _initPos)
    {
        GameObject obj = BuildRoad(id, roadPos, angle);

        if (m_RoadID == 1)
        {
            _initPos = obj.transform.position;
        }
        return obj;
    }

    /// <summary>
    /// Builds the road hierarchy root → container → sections. Each section is placed at the running
    /// sum of the previous section lengths along local Z. For example, lengths 15.09, 3.0 and 15.09
    /// give z offsets of 0, 15.09 and 18.09.
    /// </summary>
    GameObject BuildRoad(RoadID id, Vector3 roadPos, float angle)
    {
        angle = 0.0f;
        RoadInfo roadInfo = RoadInfoManager.GetSingleton().GetRoadInfo(id);
        if (roadInfo == null)
        {
            Debug.LogError("Build Road Can't Find Road Information  " + id);
            return null;
        }

        //先创建相关道路
        GameObject root = GetEmptyObj();
        root.transform.parent = null;

        GameObject oc = GetEmptyObj();
        oc.transform.parent = root.transform;

        float length = 0;
        for (int i =0; i< roadInfo.m_SectionList.Count; i++)
        {
            GameObject tSection = PrefabInterface.m_pIns.getSceneObject(roadInfo.m_SectionList[i].m_type);
            if (null != tSection)
            {
                GameObject section = SceneManager.m_pIns.GetGameObj(tSection.tag);
                if (section == null)
                {
                    section = (GameObject)Object.Instantiate(tSection, Vector3.zero, Quaternion.identity);
                }
                
                section.SetActive(true);
                Transform tf = section.transform;
                tf.position = Vector3.zero;
                tf.rotation = Quaternion.identity;
                
                tf.localScale = roadInfo.m_SectionList[i].m_localScale;
                tf.parent = oc.transform;

                Vector3 v = tf.localPosition;
                v.z = length;
                tf.localPosition = v;

                RoadLst.Add(section);
            }
            // The length advances even when a section has no prefab, so the sections after it keep
            // their positions.
            length = length + roadInfo.m_SectionList[i].m_length;
        }

        // GetRoadID runs before the item creators, so m_RoadID already identifies this road when
        // _createSpecifiedSceneItem passes it to BeCanCreateItem.
        root.name = GetRoadID() + "_Plane";

        // Items and coins are placed while the root is still at the origin with identity rotation,
        // so their world positions act as offsets inside the road. The root is moved and lifted
        // only after these three calls.
        _createCoins(root, roadInfo);
        _createSpecifiedSceneItem(root, roadInfo);
        _createSpecifiedStudyItem(root, roadInfo);

        Quaternion q = Quaternion.AngleAxis(angle, Vector3.up);
        root.transform.localRotation = q;
        root.transform.position = roadPos;
        root.transform.position = new Vector3(root.transform.position.x, SceneBuilder4Plane.SkyHeight, root.transform.position.z);
        // Passes the current help-collider flag down to every part of the new road. Receivers are
        // optional, so parts without a handler are skipped.
        root.BroadcastMessage("SetHelpColliderEnable", m_bEnableHelpCollider, SendMessageOptions.DontRequireReceiver);
        return root;
    }
    /// <summary>
    /// 创建特殊道路附带的StudyItem
    /// </summary>
    /// <param name="root"></param>
    /// <param name="info"></param>
    void _createSpecifiedStudyItem(GameObject root, RoadInfo info)
    {
        // Each entry is mapped through SceneBuilder.GetStudyItemIndex. Entries that map to -1, or
        // have no prefab, are skipped without stopping the loop.
        if (info.m_StudyItemInfoLst.Count <= 0)
            return;
        for (int i = 0; i < info.m_StudyItemInfoLst.Count; ++i)
        {
            StudyItemType siType = info.m_StudyItemInfoLst[i].SIType;
            int index = SceneBuilder.GetStudyItemIndex(siType);
            if (index == -1)
                continue;
            GameObject studyItem = PrefabInterface.m_pIns.GetStudyItem(index);
            if (null == studyItem)
                continue;

            GameObject simpleSI = SceneManager.m_pIns.GetGameObj(studyItem.tag);
            if (simpleSI == null)
            {
                simpleSI = (GameObject)Object.Instantiate(studyItem, info.m_StudyItemInfoLst[i].ItemPos, Quaternion.identity);
            }
            simpleSI.SetActive(true);
            simpleSI.transform.position = info.m_StudyItemInfoLst[i].ItemPos;
            simpleSI.transform.rotation = Quaternion.identity;
            simpleSI.transform.parent = root.transform;
        }
    }

    /// <summary>
    /// Item types map directly to prefab indices.
    /// </summary>
    int GetItemIndex(int _itemType)
    {
        return _itemType;
    }

    /// <summary>
    /// 创建特殊道路附带切能互动场景物品
    /// </summary>
    /// <param name="root"></param>
    /// <param name="info"></param>
    void _createSpecifiedSceneItem(GameObject root, RoadInfo info)
    {
        // The whole road's items are skipped when the role logic refuses this road ID. Types of
        // 100 or more are skipped one by one.
        if (info.m_ItemInfoList.Count <= 0 || !RoleLogic.m_pIns.BeCanCreateItem(m_RoadID))
            return;
        for (int i = 0; i < info.m_ItemInfoList.Count; ++i)
        {
            int itemType = info.m_ItemInfoList[i].ItemType;
            if (itemType >= 100)
                continue;

            int index = GetItemIndex(itemType);

            GameObject sceneItem = PrefabInterface.m_pIns.GetItem(index);
            if (null == sceneItem)
                continue;

            GameObject simpleSI = SceneManager.m_pIns.GetGameObj(sceneItem.tag);
            if (simpleSI == null)
            {
                simpleSI = (GameObject)Object.Instantiate(sceneItem, info.m_ItemInfoList[i].ItemPos, Quaternion.identity);
            }
            simpleSI.SetActive(true);
            simpleSI.transform.position = info.m_ItemInfoList[i].ItemPos;
            simpleSI.transform.rotation = Quaternion.identity;
            simpleSI.transform.parent = root.transform;
        }
    }

    /// <summary>
    /// Every coin uses the COIN_ONE prefab, and no coins are made when it is missing. Each coin
    /// group gets its own empty parent, which is lifted by a height based on the road's shape type
    /// and then attached to the root.
    /// </summary>
    void _createCoins(GameObject root, RoadInfo info)
    {
        GameObject coinPrefab = PrefabInterface.m_pIns.getCoinPrefab(CoinListLevel.COIN_ONE);
        if (null == coinPrefab)
            return;

        string tag = coinPrefab.tag;
        for (int i = 0; i < info.m_CoinList.Count; ++i)
        {
            // The group parent is at the origin at this point, so the coin positions set below are
            // world positions that the parent carries along when it is moved afterwards.
            GameObject parent = GetEmptyObj();
            if (info.m_CoinList[i] is CoinListPosInfoNew)
            {
                CoinListPosInfoNew item = (CoinListPosInfoNew)info.m_CoinList[i];
                for (int j = 0; j < item.m_PosLst.Count; ++j)
                {
                    GameObject tmpCoin = SceneManager.m_pIns.GetGameObj(tag);
                    if (tmpCoin == null)
                    {
                        tmpCoin = (GameObject)Object.Instantiate(coinPrefab, item.m_PosLst[j], coinPrefab.transform.localRotation);
                    }
                    tmpCoin.SetActive(true);
                    tmpCoin.transform.position = item.m_PosLst[j];
                    tmpCoin.transform.rotation = tmpCoin.transform.localRotation;
                    tmpCoin.transform.parent = parent.transform;

                    // Each coin in a group is offset by 33 degrees more than the one before: 0,
                    // 33, 66 and so on.
                    float degreeOffse = j * 33;
                    tmpCoin.SendMessage("SetAngle", degreeOffse);
                }

                // For this kind of entry the coin positions already contain the group's placement,
                // so the parent only gets the shape height.
                parent.transform.localPosition = Vector3.zero;
                parent.transform.localPosition += new Vector3(0.0f, Common.GetCoinrootHeight(info.m_shapeType), 0.0f);
                parent.transform.parent = root.transform;
            }
            else
            {
                // Any entry that is not CoinListPosInfoNew is read as a CoinListPosInfo, and its
                // m_Pos becomes the group offset. Entries without coin info are skipped.
                CoinListInfo coinLst = info.m_CoinList[i].m_Info;
                if (coinLst == null)
                    continue;
                for (int j = 0; j < coinLst.m_PosList.Count; ++j)
                {
                    GameObject tmpCoin = SceneManager.m_pIns.GetGameObj(tag);
                    if (tmpCoin == null)
                    {
                        tmpCoin = (GameObject)Object.Instantiate(coinPrefab, coinLst.m_PosList[j], coinPrefab.transform.localRotation);
                    }

                    tmpCoin.SetActive(true);
                    tmpCoin.transform.position = coinLst.m_PosList[j];
                    tmpCoin.transform.rotation = tmpCoin.transform.localRotation;
                    tmpCoin.transform.parent = parent.transform;

                    float degreeOffse = j * 33;
                    tmpCoin.SendMessage("SetAngle", degreeOffse);
                }

                parent.transform.localPosition = ((CoinListPosInfo)info.m_CoinList[i]).m_Pos;
                parent.transform.localPosition += new Vector3(0.0f, Common.GetCoinrootHeight(info.m_shapeType), 0.0f);
                parent.transform.parent = root.transform;
            }
        }
    }
    //创建单个场景对象
    GameObject _createOneObj(SceneObj_ID id, SectionType sectionType, bool isLeft)
    {
        SceneObj obj = SceneObjManager.GetSingleTon().GetSceneObj(id);
        if (obj == null)
        {
            return null;
        }

        GameObject root = GetEmptyObj();
        for (int i = 0; i < obj.m_Num; i++)
        {
            GameObject tObj = PrefabInterface.m_pIns.GetSceneObj(obj.m_TypeArray[i], sectionType, isLeft);
            if (null == tObj)
            {
                continue;
            }

            GameObject sObj = SceneManager.m_pIns.GetGameObj(tObj.tag);
            if (null == sObj)
            {
                sObj = (GameObject)Object.Instantiate(tObj, Vector3.zero, Quaternion.identity);
            }

            sObj.SetActive(true);
            Transform tf = sObj.transform;
            tf.position = Vector3.zero;
            tf.rotation = Quaternion.identity;
            
            sObj.transform.parent = root.transform;
            sObj.transform.localScale = obj.m_ScaleArray[i];
            sObj.transform.localPosition = obj.m_PosArray[i];
        }

        return root;
    }

    /// <summary>
    /// Adds roadside groups at each section's depth. Sections for which GenerateSceneObj returns
    /// false get groups 3 and 4; the others get 1 and 2.
    /// </summary>
    void _createSceneObj(GameObject root, RoadInfo info)
    {
        for (int i = 0; i < info.m_SectionList.Count; i++)
        {
            float tDepth = info.getSectionPos(i);
            if (!Common.GenerateSceneObj(info.m_SectionList[i].m_type))
            {
                createdirectionObj(root, tDepth, info.m_SectionList[i].m_type, 3);
                createdirectionObj(root, tDepth, info.m_SectionList[i].m_type, 4);
            }
            else
            {
                createdirectionObj(root, tDepth, info.m_SectionList[i].m_type, 1);
                createdirectionObj(root, tDepth, info.m_SectionList[i].m_type, 2);
            }
        }
    }

    /// <summary>
    /// The parity of the direction picks the side. Odd numbers go left at x = -2.85 and are turned
    /// 180 degrees; even numbers go right at x = 2.85 with no turn. For example, 3 gives the left
    /// side at -2.85. The number is also used directly as the SceneObj_ID.
    /// </summary>
    void createdirectionObj(GameObject root, float depth, SectionType sectionType, int _direction = 1)
    {
        float posX = -2.85f;
        float angle = 180.0f;

        bool isLeft = false;
        if (_direction % 2 == 0)
        {
            posX = -posX;
            angle = 0.0f;
            isLeft = false;
        }
        else
        {
            isLeft = true;
        }

        GameObject tObj = _createOneObj((SceneObj_ID)_direction, sectionType, isLeft);
        if (null == tObj)
            return;

        tObj.transform.position = new Vector3(posX, 0.0f, depth);
        tObj.transform.localRotation = Quaternion.AngleAxis(angle, Vector3.up) * tObj.transform.localRotation;
        tObj.transform.parent = root.transform;
    }

    public CreateRoadInfo GetCurrentRoad()
    {
        return m_CurrentRoad;
    }
    /// <summary>
    /// Releases the queued roads and both live roads, clears every monster, and then resets the
    /// counters. This is why CreateFirstRoad can be called again at any time.
    /// </summary>
    public void ClearAllRoads()
    {
        callGameObjectList(m_LastObjList);
        m_LastObjList.Clear();

        callGameObjectList(m_DestroyObjList);
        m_DestroyObjList.Clear();

        callGameObjectList(m_CurrentRoad.m_Obj);
        callGameObjectList(m_NextLeftRoad.m_Obj);
        
        MonsterManager.m_pIns.Clear();
        Reset();
    }

    /// <summary>
    /// Skips destroyed or null entries. Each remaining object has its monster entry removed before
    /// its children are recycled.
    /// </summary>
    void callGameObjectList(List<GameObject> objLst)
    {
        for (int i = 0; i < objLst.Count; ++i)
        {
            if (null == objLst[i])
                continue;
            MonsterManager.m_pIns.RemoveMonster(objLst[i].name);
            GameObjectList(objLst[i]);
        }
    }

    void callGameObjectList(GameObject obj)
    {
        if (null != obj)
        {
            MonsterManager.m_pIns.RemoveMonster(obj.name);
            GameObjectList(obj);
        }
    }
}


/// <summary>
/// Holds a road count that only increases, starting at zero.
/// </summary>
public class SceneRoadQueue
{
    int m_RoadNum = 0;
    public SceneRoadQueue()
    {

    }
    public void AddRoadNum()
    {
        m_RoadNum++;
    }

    public int GetRoadNum()
    {
        return m_RoadNum;
    }
}

//路面路段基础数据结构
public class SectionInfo
{
    /// <summary>
    /// Zero marks an invalid type. GetSectionInfo returns null for it.
    /// </summary>
    public SectionType m_type = 0;

    //路面长度
    public float m_length = 0.0f;
    //路面旋转角度
    public float m_rotateY = 0.0f;

    //缩放
    public Vector3 m_localScale = Vector3.one;

    //左转弯点位置
    public Vector3 m_leftTurnPos = Vector3.zero;
    //右转弯点位置
    public Vector3 m_rightTurnPos = Vector3.zero;

    //最佳转弯点
    public Vector3 m_turnPoint = Vector3.zero;
    //转弯位置最近范围
    public Vector3 m_turnMin = Vector3.zero;
    //最远范围
    public Vector3 m_turnMax = Vector3.zero;

    //构造函数
    public SectionInfo(SectionType type)
    {
        // The length defaults to a full section. The factory shortens link and slope pieces
        // afterwards.
        m_type = type;
        m_length = SectionFactory.NORMAL_SECTION_LENGTH;
    }
}

//路段构造工厂类
public class SectionFactory
{
    /// <summary>
    /// Length of a full section along Z. BuildRoad adds these lengths together to place the
    /// following sections.
    /// </summary>
    public static float NORMAL_SECTION_LENGTH = 15.09f;
    public static float NORMAL_DITCH_LENGTH = 3.0f;

    private static SectionFactory m_pInstance = null;
    private SectionFactory() { }

    /// <summary>
    /// Lazily creates the single instance on first use.
    /// </summary>
    public static SectionFactory GetSingleton()
    {
        if (m_pInstance == null)
        {
            m_pInstance = new SectionFactory();
        }

        return m_pInstance;
    }

    void Init()
    {
    }

    //获取正常路面
    public SectionInfo GetSectionInfo(SectionType type)
    {
        if (type == 0)
        { 
            Debug.LogWarning("wrong section type ID");
            return null;
        }
        SectionInfo info = new SectionInfo(type);
        if (type == SectionType.SECTION_NORMAL_LINK)
        {
            info.m_length = NORMAL_DITCH_LENGTH;
        }
        else if (type == SectionType.SECTION_NORMAL_LEFT_BROKEN)
        {
            info.m_localScale = new Vector3(-1, 1, 1);
        }
        else if (type == SectionType.SECTION_NORMAL_LEFT_TURNING)
        {
            info.m_leftTurnPos = new Vector3(0, 0, 13.16f);
            info.m_turnPoint = new Vector3(0, 0, 13.2f);
            info.m_turnMin = new Vector3(0, 0, 11.8f);
            info.m_turnMax = new Vector3(0, 0, 14.0f);
            info.m_localScale = new Vector3(-1, 1, 1);
        }
        else if (type == SectionType.SECTION_NORMAL_RIGHT_TURNING)
        {
            info.m_rightTurnPos = new Vector3(0, 0, 13.16f);
            info.m_turnPoint = new Vector3(0, 0, 13.2f);
            info.m_turnMin = new Vector3(0, 0, 11.8f);
            info.m_turnMax = new Vector3(0, 0, 14.0f);
        }
        else if (type == SectionType.SECTION_NORMAL_BOTH_TURNING)
        {
            info.m_leftTurnPos = new Vector3(0, 0, 13.16f);
            info.m_rightTurnPos = new Vector3(0, 0, 13.16f);
            info.m_turnPoint = new Vector3(0, 0, 13.2f);
            info.m_turnMin = new Vector3(0, 0, 11.8f);
            info.m_turnMax = new Vector3(0, 0, 14.0f);
        }

        //--------------------------高空路------------------------
        else if (type == SectionType.SECTION_HIGH_LINK)
        {
            info.m_length = NORMAL_DITCH_LENGTH;
        }
        else if (type == SectionType.SECTION_HIGH_SLOPE)
        {
            info.m_length = NORMAL_DITCH_LENGTH;
        }
        else if (type == SectionType.SECTION_HIGH_LEFT_TURNING)
        {
            info.m_leftTurnPos = new Vector3(0, 0, 15.1f);
            info.m_turnPoint = new Vector3(0, 0, 13.2f);
            info.m_turnMin = new Vector3(0, 0, 12.9f);
            info.m_turnMax = new Vector3(0, 0, 14.0f);
            info.m_localScale = new Vector3(-1, 1, 1);
        }
        else if (type == SectionType.SECTION_HIGH_RIGHT_TURNING)
        {
            info.m_rightTurnPos = new Vector3(0, 0, 15.1f);
            info.m_turnPoint = new Vector3(0, 0, 13.2f);
            info.m_turnMin = new Vector3(0, 0, 12.9f);
            info.m_turnMax = new Vector3(0, 0, 14.0f);
        }
        else if (type == SectionType.SECTION_HIGH_BOTH_TURNING)
        {
            info.m_leftTurnPos = new Vector3(0, 0, 15.1f);
            info.m_rightTurnPos = new Vector3(0, 0, 15.1f);
            info.m_turnPoint = new Vector3(0, 0, 13.2f);
            info.m_turnMin = new Vector3(0, 0, 12.9f);
            info.m_turnMax = new Vector3(0, 0, 14.0f);
        }
        //--------------------------低空路-----------------------
        else if (type == SectionType.SECTION_LOW_LINK)
        {
            info.m_length = NORMAL_DITCH_LENGTH;
        }
        else if (type == SectionType.SECTION_LOW_SLOPE)
        {
            info.m_length = NORMAL_DITCH_LENGTH;
        }
        else if (type == SectionType.SECTION_LOW_LEFT_TURNING)
        {
            info.m_leftTurnPos = new Vector3(0, 0, 13.16f);
            info.m_turnPoint = new Vector3(0, 0, 13.2f);
            info.m_turnMin = new Vector3(0, 0, 11.8f);
            info.m_turnMax = new Vector3(0, 0, 14.0f);
            info.m_localScale = new Vector3(-1, 1, 1);
        }
        else if (type == SectionType.SECTION_LOW_RIGHT_TURNING)
        {
            info.m_rightTurnPos = new Vector3(0, 0, 13.16f);
            info.m_turnPoint = new Vector3(0, 0, 13.2f);
            info.m_turnMin = new Vector3(0, 0, 11.8f);
            info.m_turnMax = new Vector3(0, 0, 14.0f);
        }
        else if (type == SectionType.SECTION_LOW_BOTH_TURNING)
        {
            info.m_leftTurnPos = new Vector3(0, 0, 13.16f);
            info.m_rightTurnPos = new Vector3(0, 0, 13.16f);
            info.m_turnPoint = new Vector3(0, 0, 13.2f);
            info.m_turnMin = new Vector3(0, 0, 11.8f);
            info.m_turnMax = new Vector3(0, 0, 14.0f);
        }
        return info;
    }
}


//AI类型管理
public class AILogicManager : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so it points at whichever instance woke last and is null before any has.
    /// </summary>
    public static AILogicManager m_pIns = null;
	void Awake () 
    {
        m_pIns = this;
	}

    //这里只是基础数据类型
    public AIBase CreateAIBehaviour(GameObject _monster, MonsterAIType _aiType)
    {
        AIBase aiBase;
        switch (_aiType)
        {
            case MonsterAIType.STAND:
                aiBase = new AI_STAND(_monster);
                break;
            case MonsterAIType.WALK:
                aiBase = new AI_WALK(_monster);
                break;
            case MonsterAIType.CORSSROAD:
                aiBase = new AI_CORSSROAD(_monster);
                break;
            case MonsterAIType.WALKBACK:
                aiBase = new AI_WALKBACK(_monster);
                break;
            default:
                aiBase = new AI_STAND(_monster);
                break;
        }
        return aiBase;
    }
}

//ai基础類型
public class AIBase
{
    public MonsterAIType AIType;
    public GameObject Monster;
    /// <summary>
    /// Starts true. No method in this file reads it.
    /// </summary>
    public bool StartAction = true;

    public AIBase(MonsterAIType _aiType, GameObject _monster)
    {
        AIType = _aiType;
        Monster = _monster;
    }

    public virtual void PlayAnim() { }
    public virtual void DoAction() { }
}

//站立ai
public class AI_STAND : AIBase
{
    public AI_STAND(GameObject _monster)
        : base(MonsterAIType.STAND, _monster)
    { }
    static readonly Vector3 ROADSIDE_ROT_STAND = new Vector3(0, 180, 0);
    static readonly float standAnimSpeed = 1f;
    //站立骨骼字符串
    static readonly string animStand = "Stand";

    /// <summary>
    /// The integer Random.Range excludes the upper bound, so this picks "Stand1" or "Stand2". The
    /// monster is turned to a yaw of 180 and the clip loops. Both clip names must exist on the
    /// monster's Animation component.
    /// </summary>
    public override void PlayAnim()
    {
        int index = Random.Range(1, 3);
        string standAnimStr = animStand + index.ToString();
        Animation animCompT = Monster.animation;

        Monster.transform.eulerAngles = ROADSIDE_ROT_STAND;
        animCompT[standAnimStr].speed = standAnimSpeed;
        animCompT[standAnimStr].wrapMode = WrapMode.Loop;
        animCompT.CrossFade(standAnimStr);
    }

    public override void DoAction()
    {
    }
}

//走ai
public class AI_WALK : AIBase
{
    public AI_WALK(GameObject _monster)
        : base(MonsterAIType.WALK, _monster)
    { }

    //基础配置数据
    static readonly Vector3 ROADSIDE_ROT_WALK = new Vector3(0, 0, 0);
    static readonly float walkAnimSpeed = 1f;
    static readonly float walkSpeed = 3f;
    static readonly string animWalk = "Walk";

    //播放动画
    public override void PlayAnim()
    {
        //随机播放动画
        int index = Random.Range(1, 3);
        string walkAnimStr = animWalk + index.ToString();
        Animation animCompT = Monster.animation;

        Monster.transform.eulerAngles = ROADSIDE_ROT_WALK;
        animCompT[walkAnimStr].speed = walkAnimSpeed;
        animCompT[walkAnimStr].wrapMode = WrapMode.Loop;
        animCompT.CrossFade(walkAnimStr);
    }

    /// <summary>
    /// Moves along local +Z at 3 units per second. At a frame time of 0.02 s that is 0.06 per
    /// frame. There is no end point, so it keeps walking while it is called.
    /// </summary>
    public override void DoAction()
    {
        Vector3 nowPos = Monster.transform.localPosition;
        Vector3 normalV = new Vector3(0, 0, 1);
        nowPos += normalV * Time.deltaTime * walkSpeed;
        Monster.transform.localPosition = nowPos;
    }
}

//跑ai
public class AI_CORSSROAD : AIBase
{
    /// <summary>
    /// Half-width of the crossing path. The monster turns around once its local X passes plus or
    /// minus this value.
    /// </summary>
    private float rightOfRoad = 3.6f;
    private bool leftToRight = true;

    public AI_CORSSROAD(GameObject _monster)
        : base(MonsterAIType.CORSSROAD, _monster)
    { }

    //基础数据配置
    static readonly Vector3 ROADSIDE_ROT_CROSS = new Vector3(0, 90, 0);
    //跑动画和速度
    static readonly float crossRoadAnimSpeed = 1f;
    static readonly float crossRoadSpeed = 3f;
    static readonly string animCorss = "Walk";

    //播放动画
    public override void PlayAnim()
    {
        int index = Random.Range(1, 3);
        string crossAnimStr = animCorss + index.ToString();
        Animation animCompT = Monster.animation;
        animCompT[crossAnimStr].speed = crossRoadAnimSpeed;
        animCompT[crossAnimStr].wrapMode = WrapMode.Loop;
        animCompT.CrossFade(crossAnimStr);
    }

    /// <summary>
    /// Moves along X at 3 units per second, facing +90 or -90 degrees. The bound is checked after
    /// the step, so the monster can overshoot by one step. For example, at 3.58 a step of 0.05
    /// reaches 3.63, which passes 3.6, and the next frame it heads back.
    /// </summary>
    public override void DoAction()
    {
        Vector3 nowPos = Monster.transform.localPosition;

        Vector3 normalV;
        if (leftToRight)
        {
            Monster.transform.eulerAngles = ROADSIDE_ROT_CROSS;
            normalV = new Vector3(1, 0, 0);
        }
        else
        {
            normalV = new Vector3(-1, 0, 0);
            Monster.transform.eulerAngles = -ROADSIDE_ROT_CROSS;
        }
        nowPos += normalV * Time.deltaTime * crossRoadSpeed;
        Monster.transform.localPosition = nowPos;

        if (Monster.transform.localPosition.x > rightOfRoad)
        {
            leftToRight = false;
        }
        else if (Monster.transform.localPosition.x < -rightOfRoad)
        {
            leftToRight = true;
        }
    }
}
