/*
 * Keeps pools of inactive, pre-built instances of the prefabs that PrefabInterface holds, keyed by
 * each prefab's tag. One second after Start, a coroutine creates a Root object and then fills one
 * category of pools per frame, parenting every instance under Root at m_InitPos. GetGameObj hands
 * out the first instance for a tag and removes it from its list. RecycleGameObject deactivates an
 * instance and puts it back under its own tag. Both need the pools to exist first, because they
 * index m_GameObjDic directly.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SceneManager : MonoBehaviour {
	private GameObject m_Root;
	public Vector3     m_InitPos              = new Vector3(1000f, 1000f, 1000f);
	/// <summary>
	/// Maps a prefab tag to its free instances; an instance that has been handed out is in no list
	/// until it is recycled. Adding a second prefab with the same tag throws ArgumentException
	/// during init, so pooled prefabs need distinct tags.
	/// </summary>
	public Dictionary<string, List<GameObject>>   m_GameObjDic = new Dictionary<string, List<GameObject>>();
	public int         m_MaxEmptyGameObjNum   = 100;
	/// <summary>
	/// Pool sizes per prefab: element i sizes the pool for element i of the matching
	/// PrefabInterface array, so each array here must be no longer than that array. For sections,
	/// index i lines up with the slots in SectionTypeRoadMap, and a count of 0 still adds an empty
	/// list for that tag.
	/// </summary>
	public int[]       m_MaxSectionNum        = {20, 1, 1, 1, 20, 1, 1, 0, 0, 0, 0, 4, 10};
	public int[]       m_MaxOrnamentNum       = {20, 20,20, 20, 20, 20};  
    public int[]       m_MaxOrnamentHighNum   = { 20, 20,20, 20, 20, 20};  
	public int[]       m_MaxBlockNum          = {2, 2, 3, 4, 4, 3};
	public int[]       m_MaxStuffNum          = {6, 6, 6, 6, 6, 6};
    public int[]       m_MaxSeaStuffNum       = { 6, 6, 6, 6, 6, 6 };
	public int[]       m_MaxItemNum           = {2, 2, 2, 2, 2};
	public int[]       MaxCoinNum             = {72, 24, 24, 24, 24};
	public int[]       MaxObstacleNum         = {4, 4, 4, 4, 4,4};
	public int[]       MaxRoadSideMonsterNum  = {4, 4};
    public int[]       m_MaxStudyItemNum      = {2, 2, 2, 2, 2, 2, 2, 2};
    public int[]       m_MaxBounceTrickNum      = { 2, 2, 2, 2, 2};
    public int[]       m_MaxAccelerateTrickNum      = { 2, 2, 2, 2, 2 };

    public static SceneManager m_pIns = null;

	void Awake()
	{
		m_pIns = this;
	}

	// Use this for initialization
	void Start () {
		// Invoke calls a method by name and does not run a coroutine itself, so coroutineInit
		// starts init one second later.
		Invoke("coroutineInit", 1);
	}

	void coroutineInit()
	{
		StartCoroutine(init());
	}

	/// <summary>
	/// Each yield return null ends the frame, which spreads the instantiation over several frames.
	/// Root must be created first because every Create method parents its instances under it.
	/// </summary>
	IEnumerator init()
	{
		// Relies on PrefabInterface.m_pIns having already been set by its Awake.
		m_Root = (GameObject)Instantiate(PrefabInterface.m_pIns.m_EmptyObj, Vector3.zero, Quaternion.identity);
		m_Root.name = "Root";
		yield return null;
		
		CreateEmptyGameObj();
		yield return null;
		
		CreateSection();
		yield return null;
		
		CreateOrnament();
		yield return null;

		CreateTrigger();
		yield return null;
		
		CreateStuff();
		yield return null;
		
		CreateItem();
		yield return null;
		
		CreateCoin();
		yield return null;
		
		CreateObstacle();
		yield return null;

		CreateRoadSideMonster();
		yield return null;

        CreateStudyItem();
        yield return null;

        CreateBounceTrick();
        yield return null;

        CreateAccelerateTrick();
        yield return null;

    }

    /// <summary>
    /// Builds one pool per bounce trick prefab, sized by m_MaxBounceTrickNum. The accelerate trick
    /// pools below follow the same pattern.
    /// </summary>
    void CreateBounceTrick()
    {
        for(int i = 0;i< m_MaxBounceTrickNum.Length;i++)
        {
            List<GameObject> list = new List<GameObject>();
            GameObject tempObj = PrefabInterface.m_pIns.m_BounceTrickLst[i];
            for (int j = 0; j < m_MaxBounceTrickNum[i]; j++)
            {
                GameObject obj = (GameObject)Instantiate(tempObj, m_InitPos, Quaternion.identity);
                obj.SetActive(false);
                obj.transform.parent = m_Root.transform;
                list.Add(obj);
            }
            m_GameObjDic.Add(tempObj.tag, list);
        }
    }

    void CreateAccelerateTrick()
    {
        for (int i = 0; i < m_MaxAccelerateTrickNum.Length; i++)
        {
            List<GameObject> list = new List<GameObject>();
            GameObject tempObj = PrefabInterface.m_pIns.m_AccelerateTrickLst[i];
            for (int j = 0; j < m_MaxAccelerateTrickNum[i]; j++)
            {
                GameObject obj = (GameObject)Instantiate(tempObj, m_InitPos, Quaternion.identity);
                obj.SetActive(false);
                obj.transform.parent = m_Root.transform;
                list.Add(obj);
            }
            m_GameObjDic.Add(tempObj.tag, list);
        }
    }

    void CreateEmptyGameObj()
	{
		List<GameObject> list = new List<GameObject>();
		GameObject tempObj = PrefabInterface.m_pIns.m_EmptyObj;
		for(int i=0 ; i < m_MaxEmptyGameObjNum ; ++ i)
		{
			// Empty objects are placed at the origin rather than at m_InitPos, and their pool key
			// is the empty prefab's tag.
			GameObject obj = (GameObject)Instantiate(tempObj, Vector3.zero, Quaternion.identity);
			obj.SetActive(false);
			obj.transform.parent = m_Root.transform;
			list.Add(obj);
		}
		m_GameObjDic.Add(tempObj.tag, list);
	}

	void CreateOrnament()
	{
		for(int i=0 ; i < m_MaxOrnamentNum.Length ; ++ i)
		{
			
			List<GameObject> list = new List<GameObject>();
			GameObject tempObj = PrefabInterface.m_pIns.m_OrnamentArray[i];
			for(int j=0 ; j < m_MaxOrnamentNum[i] ; ++ j)
			{
				GameObject obj = (GameObject)Instantiate(tempObj, m_InitPos, Quaternion.identity);
				obj.SetActive(false);
				obj.transform.parent = m_Root.transform;
				list.Add(obj);
			}
			m_GameObjDic.Add(tempObj.tag, list);
		}

        // High ornaments get their own pools, taken from the same array that GetSceneObj picks
        // elements 0–5 from.
        for (int i = 0; i < m_MaxOrnamentHighNum.Length; i++)
        {
            
            List<GameObject> list = new List<GameObject>();
            GameObject tempObj = PrefabInterface.m_pIns.m_OrnamentHighArray[i];
            for (int j = 0; j < m_MaxOrnamentHighNum[i]; ++j)
            {
                GameObject obj = (GameObject)Instantiate(tempObj, m_InitPos, Quaternion.identity);
                obj.SetActive(false);
                obj.transform.parent = m_Root.transform;
                list.Add(obj);
            }
            m_GameObjDic.Add(tempObj.tag, list);
        }
	}

	void CreateTrigger()
	{
		for(int i=0 ; i < m_MaxBlockNum.Length ; ++ i)
		{
			List<GameObject> list = new List<GameObject>();
            GameObject tempObj = PrefabInterface.m_pIns.m_BlockList[i];
			for(int j=0 ; j < m_MaxBlockNum[i] ; ++ j)
			{
				GameObject obj = (GameObject)Instantiate(tempObj, m_InitPos, Quaternion.identity);
				// Block instances are moved to the Common.ROAD_TRIGGER layer before pooling; the
				// other categories keep the prefab's layer.
				obj.layer = Common.ROAD_TRIGGER;
				obj.SetActive(false);
				obj.transform.parent = m_Root.transform;
				list.Add(obj);
			}
			m_GameObjDic.Add(tempObj.tag, list);
		}
	}
	
	void CreateObstacle()
	{
		for(int i=0 ; i < MaxObstacleNum.Length ; ++ i)
		{
			List<GameObject> list = new List<GameObject>();
			GameObject tempObj = PrefabInterface.m_pIns.m_ObstacleLst[i];
			for(int j=0 ; j < MaxObstacleNum[i] ; ++ j)
			{
				GameObject obj = (GameObject)Instantiate(tempObj, m_InitPos, Quaternion.identity);

				// Obstacles with an ObstacleBase get RoleControl.m_pIns's transform as their
				// destination, so RoleControl.m_pIns must already be set when this runs. Other
				// obstacles are pooled unchanged.
				ObstacleBase tmpObstacleBase = obj.GetComponent<ObstacleBase>();
				if( tmpObstacleBase!= null)
				{
					tmpObstacleBase.SetDestTrans(RoleControl.m_pIns.transform);
				}
				
				obj.SetActive(false);
				obj.transform.parent = m_Root.transform;
				list.Add(obj);
			}
			m_GameObjDic.Add(tempObj.tag, list);
		}
	}

	void CreateRoadSideMonster()
	{
		for (int i = 0; i < MaxRoadSideMonsterNum.Length; ++i)
		{
			List<GameObject> list = new List<GameObject>();
			GameObject tempObj = PrefabInterface.m_pIns.m_RoadSideMonsterLst[i];
			// A null slot is skipped, and no pool is added for it.
			if (tempObj == null)
			{
				continue;
			}
			for (int j = 0; j < MaxRoadSideMonsterNum[i]; ++j)
			{
				GameObject obj = (GameObject)Instantiate(tempObj, m_InitPos, Quaternion.identity);
				obj.SetActive(false);
				obj.transform.parent = m_Root.transform;
				list.Add(obj);
			}
			m_GameObjDic.Add(tempObj.tag, list);
		}
	}
	
	void CreateStuff()
	{
		for(int i=0 ; i < m_MaxStuffNum.Length ; ++ i)
		{
			List<GameObject> list = new List<GameObject>();
			GameObject tempObj = PrefabInterface.m_pIns.m_StuffList[i];
			for(int j=0 ; j < m_MaxStuffNum[i] ; ++ j)
			{
				GameObject obj = (GameObject)Instantiate(tempObj, m_InitPos, Quaternion.identity);
				obj.SetActive(false);
				obj.transform.parent = m_Root.transform;
				list.Add(obj);
			}
			m_GameObjDic.Add(tempObj.tag, list);
		}
        for (int i = 0; i < m_MaxSeaStuffNum.Length; i++)
        {
            List<GameObject> list = new List<GameObject>();
            GameObject tempObj = PrefabInterface.m_pIns.m_SeaStuffList[i];
            for (int j = 0; j < m_MaxSeaStuffNum[i]; ++j)
            {
                GameObject obj = (GameObject)Instantiate(tempObj, m_InitPos, Quaternion.identity);
                obj.SetActive(false);
                obj.transform.parent = m_Root.transform;
                list.Add(obj);
            }
            m_GameObjDic.Add(tempObj.tag, list);
        }
	}

	void CreateItem()
	{
		for(int i=0 ; i < m_MaxItemNum.Length ; ++ i)
		{
			List<GameObject> list = new List<GameObject>();
			GameObject tempObj = PrefabInterface.m_pIns.m_Item[i];
			for(int j=0 ; j < m_MaxItemNum[i] ; ++ j)
			{
				GameObject obj = (GameObject)Instantiate(tempObj, m_InitPos, Quaternion.identity);
				obj.SetActive(false);
				obj.transform.parent = m_Root.transform;
				list.Add(obj);
			}
			m_GameObjDic.Add(tempObj.tag, list);
		}
	}

    void CreateStudyItem()
    {
        for (int i = 0; i < m_MaxStudyItemNum.Length; i++)
        {
            List<GameObject> list = new List<GameObject>();
            GameObject tempObj = PrefabInterface.m_pIns.m_StudyItemLst[i];
            for (int j = 0; j < m_MaxStudyItemNum[i]; ++j)
            {
                GameObject obj = (GameObject)Instantiate(tempObj, m_InitPos, Quaternion.identity);
                obj.SetActive(false);
                obj.transform.parent = m_Root.transform;
                list.Add(obj);
            }
            m_GameObjDic.Add(tempObj.tag, list);
        }
    }
    void CreateSection()
	{
		for(int i=0 ; i < m_MaxSectionNum.Length ; ++ i)
		{
			List<GameObject> list = new List<GameObject>();
			// Empty slots in the section array are skipped and get no pool; the list created above
			// is discarded.
			if (PrefabInterface.m_pIns.m_SectionPrefabArray[i] == null)
			{
				continue;
			}

			GameObject tempObj = PrefabInterface.m_pIns.m_SectionPrefabArray[i];
			for(int j=0 ; j < m_MaxSectionNum[i] ; ++ j)
			{
				GameObject obj = (GameObject)Instantiate(tempObj, m_InitPos, Quaternion.identity);
				obj.SetActive(false);
				obj.transform.parent = m_Root.transform;
				list.Add(obj);
			}
			m_GameObjDic.Add(tempObj.tag, list);
		}
	}
	
	void CreateCoin()
	{
		for( int i=0 ; i<MaxCoinNum.Length ; ++i )
		{
			List<GameObject> list = new List<GameObject>();
			GameObject tempObj = PrefabInterface.m_pIns.m_CoinArray[i];
			for( int j=0 ; j<MaxCoinNum[i] ; ++j )
			{
				// Coins keep the prefab's local rotation instead of identity, unlike the other
				// pools.
				GameObject obj = (GameObject)Instantiate(tempObj, m_InitPos, tempObj.transform.localRotation);
				obj.SetActive(false);
				obj.transform.parent = m_Root.transform;
				list.Add(obj);
			}
			m_GameObjDic.Add(tempObj.tag, list);
		}
	}
	
	public GameObject GetGameObj(string gameobjtag)
	{
		// An unknown tag throws KeyNotFoundException from the dictionary indexer, while a known
		// tag with an empty list returns null, and the pool never grows. Recycled objects are
		// appended and taken from index 0, so the oldest returned instance goes out first, still
		// inactive.
		if(m_GameObjDic[gameobjtag].Count > 0)
		{			
			GameObject obj = m_GameObjDic[gameobjtag][0];
			m_GameObjDic[gameobjtag].RemoveAt(0);
			return obj;
		}
		return null;
	}

	public void RecycleGameObject(GameObject gameObj)
	{

		// The object's tag must be a key that init added, or the indexer throws. An object
		// recycled twice appears twice in the list.
		gameObj.SetActive(false);
		gameObj.transform.position = m_InitPos;
		gameObj.transform.parent = m_Root.transform;
		
		m_GameObjDic[gameObj.tag].Add(gameObj);
	}
	
	private void LookIntoDic()
	{
		// Logs every pooled object with its tag through Debug.LogError.
		foreach( var _obj in m_GameObjDic )
		{
			List<GameObject> objList = _obj.Value;                                
			for(int i = 0 ; i < objList.Count ; ++ i)
			{
				Debug.LogError(_obj.Key + " \t" +objList[i].name);
			}
		}
	}
}
