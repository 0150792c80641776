/*
 * Serves prefabs assigned in the Unity inspector to the rest of the game, turning section,
 * obstacle, weapon and other enum values into indices of its arrays. Awake stores the component in
 * the static m_pIns, so callers reach it as a singleton, and SceneManager reads its arrays when it
 * builds its pools. Some lookups are fixed, some pick at random, and getCoinListLevel chooses a
 * coin level from the distance run so far.
 */
using UnityEngine;
using System.Collections;
using SDK;
using System.Collections.Generic;
using System;
using System.Timers;

public class PrefabInterface : MonoBehaviour {

	public GameObject     m_EmptyObj;
	public GameObject[]   m_MonsterArray;
	public GameObject[]   m_OrnamentArray;
	public GameObject[]   m_OrnamentHighArray;
	public GameObject[]   m_CoinArray;
	public GameObject[]   m_AnimCoinArray;
	public GameObject[]   m_SectionPrefabArray;
	public GameObject[]   m_EffectList;
	public GameObject[]   m_BlockList;
	public GameObject[]   m_StuffList;
	public GameObject[]   m_SeaStuffList;
	public GameObject[]   m_Item;
	public GameObject[]   m_JewelArray;
	public GameObject[]   m_Vista;
	public GameObject[]  m_ObstacleLst;
	public GameObject[]  m_RoadSideMonsterLst;
    public GameObject[] m_WeaponLst;
    public GameObject[] m_StudyItemLst;
    public GameObject[] m_BounceTrickLst;
    public GameObject[] m_AccelerateTrickLst;

    public static PrefabInterface m_pIns = null;

	/// <summary>
	/// Several section types share one prefab slot, e.g. left and right broken normal sections both
	/// use index 2. The values index m_SectionPrefabArray and run from 0 to 12.
	/// </summary>
	private static readonly Dictionary<SectionType, int> SectionTypeRoadMap
		= new Dictionary<SectionType, int>()
	{
		{ SectionType.SECTION_NORMAL_COMPLETE,       0 } ,
		{ SectionType.SECTION_NORMAL_LINK,           3 } ,
		{ SectionType.SECTION_NORMAL_LEFT_TURNING,   1 } ,
		{ SectionType.SECTION_NORMAL_RIGHT_TURNING,  1 } ,
		{ SectionType.SECTION_NORMAL_LEFT_BROKEN,    2 } ,
		{ SectionType.SECTION_NORMAL_RIGHT_BROKEN,   2 } ,
		{ SectionType.SECTION_NORMAL_BOTH_TURNING,   4 } ,
		
		{ SectionType.SECTION_HIGH_COMPLETE,         5 } ,
		{ SectionType.SECTION_HIGH_LEFT_TURNING,     5 } ,
		{ SectionType.SECTION_HIGH_RIGHT_TURNING,    5 } ,
		{ SectionType.SECTION_HIGH_BOTH_TURNING,     5 } ,
		{ SectionType.SECTION_HIGH_LINK,             6 } ,
		{ SectionType.SECTION_HIGH_SLOPE,            7 } ,
		
		{ SectionType.SECTION_LOW_COMPLETE,          8 } ,
		{ SectionType.SECTION_LOW_LEFT_TURNING,      8 } ,
		{ SectionType.SECTION_LOW_RIGHT_TURNING,     8 } ,
		{ SectionType.SECTION_LOW_BOTH_TURNING,      8 } ,
		{ SectionType.SECTION_LOW_LINK,              9 } ,
		{ SectionType.SECTION_LOW_SLOPE,            10 } ,
		
		{ SectionType.SECTION_PLANE,                11 } ,
		{ SectionType.SECTION_TRANS_1,            12}
	};

    public GameObject getBounceTrick(BounceType _type)
    {
        // Enum value 1 maps to element 0. A value of 0 or less gives a negative index and throws
        // IndexOutOfRangeException.
        return m_BounceTrickLst[(int)_type-1];
    }

    public GameObject getAccelerateTrick(AccelerateType _type)
    {
        return m_AccelerateTrickLst[(int)_type - 1];
    }

    public GameObject GetVistaPrefab(int index)
    {
        return m_Vista[index];
    }

    public GameObject GetJewelPrefab(int index)
	{
		return m_JewelArray[index];
	}

	/// <summary>
	/// The outer key picks a table, and each inner table maps a distance threshold to a coin level.
	/// Only table 2 is read, by getCoinListLevel.
	/// </summary>
	static readonly IDictionary<int, IDictionary<int, int>> Map 
		       = new Dictionary<int, IDictionary<int, int>> ()
	{
		{0, new Dictionary<int, int> { {0, 1}}},
		{1, new Dictionary<int, int> { {0, 1}, {1500, 2}}},
		{2, new Dictionary<int, int> { {0, 1}, {1000, 2}}}, 
		{3, new Dictionary<int, int> { {0, 1}, {1000, 2}, {3000, 3}}}, 
		{4, new Dictionary<int, int> { {0, 1}, {1000, 2}, {2500, 3}}}, 
		{5, new Dictionary<int, int> { {0, 1}, {1000, 2}, {2000, 3}}}, 
		{6, new Dictionary<int, int> { {0, 1}, {1000, 2}, {2000, 3}, {5000, 4}}}, 
		{7, new Dictionary<int, int> { {0, 1}, {1000, 2}, {2000, 3}, {4000, 4}}}, 
		{8, new Dictionary<int, int> { {0, 1}, {1000, 2}, {2000, 3}, {4000, 4}, {7000, 5}}}, 
		{9, new Dictionary<int, int> { {0, 1}, {1000, 2}, {2000, 3}, {4000, 4}, {6000, 5}}}, 
		{10, new Dictionary<int, int> { {0, 1}, {1000, 2}, {2000, 3}, {4000, 4}, {5000, 5}}},                    
	};

    /// <summary>
    /// Road-side monster indices that are replaced by a random pick: index 9 becomes one of 2, 3 or
    /// 7, and index 10 becomes 4 or 6.
    /// </summary>
    private static readonly Dictionary<int, int[]> randomMonsterMap
        = new Dictionary<int, int[]>()
    {
        {
            9, new int[] { 2,3,7}
        },
		{
			10, new int[] { 4,6}
		}
    };

    void Awake()
	{
		m_pIns = this;
	}
	
	// Use this for initialization
	void Start () {
		
	}
	
	public  GameObject getSceneObject(SectionType type)
	{
		// An unknown type logs a message and returns null instead of throwing.
		if( SectionTypeRoadMap.ContainsKey(type) == true )
		{
			return  m_SectionPrefabArray[SectionTypeRoadMap[type]];
		}
		Debug.Log("can't find type: "  + type.ToString() + "  in getSceneObject");
		return null;
	}

    public GameObject GetSceneObj(SceneObj_Base_Type type,SectionType sectionType,bool isLeft)
    {
        // Ranges are checked on the enum's numeric value: 1–7 use the ornament matching type, 8–13
        // a random high ornament, and 31 none. Any other value falls back to the ornament array
        // after a log.
        int temp = (int)sectionType;

        if(temp >= 1 && temp <= 7)
        {
            return m_OrnamentArray[(int)type - 1];
        }else if(temp >= 8 && temp <= 13)
        {
            if(isLeft)
            {
                // Random.Range with ints excludes the upper bound, so the left side draws elements
                // 0–2 and the right side 3–5. The type argument is not used on this path.
                int index = UnityEngine.Random.Range(0, 3);
                return m_OrnamentHighArray[index];
            }else
            {
                int index = UnityEngine.Random.Range(3, 6);
                return m_OrnamentHighArray[index];
            }

        }else if(temp == 31)
        {
            return null;
        }
        Debug.Log("other Section Type: " + sectionType);
        return m_OrnamentArray[(int)type - 1];
    }

	public GameObject getCoinPrefab(CoinListLevel inLevel)
	{
		return m_CoinArray[(int)inLevel - 1];
	}

    public GameObject getCoinPrefab(int index)
    {
        // The index argument is not read; the first coin prefab is returned.
        return m_CoinArray[0];
    }

    /// <summary>
    /// Returns the level of the last threshold the run length has passed, assuming the pairs
    /// enumerate in the ascending order written. With table 2 ({0,1},{1000,2}), a length of 500
    /// stops at 1000 and returns 1. A length of 1500 passes both pairs, leaves the loop and returns
    /// 2. A length of 0 stops at the first pair and returns the starting value 1.
    /// </summary>
    public CoinListLevel getCoinListLevel()
	{
		float totalLength = RoleRunLogic.m_pIns.CurStatisticsInfo.Length;

		int existedState = 2;
		var map = Map.GetValueByKey(existedState);
		var tmpPair = new KeyValuePair<int, int>(0, 1);
		foreach (var pair in map)   // Foreach没有值的话不会执行, 而且可以遍历字典
		{
			if (totalLength <= pair.Key)  // 可以取到最后一个Pair
			{
				return (CoinListLevel)tmpPair.Value;
			}
			tmpPair = pair;
		}
		return (CoinListLevel)tmpPair.Value;
	}
	
	public GameObject PlayEffectOneShot(int index, Vector3 pos)
	{
		// Each call creates a new instance instead of taking one from SceneManager's pools, and
		// the new instance is returned to the caller.
		return (GameObject)(Instantiate(m_EffectList[index], pos, Quaternion.identity));
	}
	
	public GameObject getRoadObstacle(ObstacleType _obstacleType)
	{
		// An index at or past the end of m_ObstacleLst returns null.
		if ((int)_obstacleType >= m_ObstacleLst.Length)
		{
			return null;
		}

		return m_ObstacleLst[(int)_obstacleType];
	}

	public GameObject getRoadBlock(BlockID id)
	{
		if ((int)id < 0 || (int)id >= m_BlockList.Length)
		{
			return null;
		}

		return m_BlockList[(int)id];
	}
	
	public GameObject getRoadStuff(SectionType sectionType)
	{
        int index;
        int temp = (int)sectionType;

        // Uses the same numeric ranges as GetSceneObj: 1–7 draw from land stuff, 8–13 from sea
        // stuff, and 31 returns null. Other values fall back to land stuff, and Random.Range(0,
        // Length) can pick any element.
        if(temp >= 1 && temp <= 7)
        {
            index = UnityEngine.Random.Range(0, m_StuffList.Length);
            return m_StuffList[index];
        }else if(temp >= 8 && temp <=13)
        {
            index = UnityEngine.Random.Range(0,m_SeaStuffList.Length);
            return m_SeaStuffList[index];
        }else if(temp == 31)
        {
             return null;
        }
        index = UnityEngine.Random.Range(0, m_StuffList.Length);
        return m_StuffList[index];

	}
	
	public GameObject GetItem(int index)  
	{
		return m_Item[index];
	}

    public GameObject GetStudyItem(int index)
    {
        return m_StudyItemLst[index];
    }

    public GameObject GetRoadSideMonster(int index)
    {
        // For keys in randomMonsterMap the index is swapped for a random one, e.g. 9 returns
        // element 2, 3 or 7 of m_RoadSideMonsterLst. Other indices are used directly.
        if(randomMonsterMap.ContainsKey(index))
        {
            int[] tempArray = randomMonsterMap.GetValueByKey(index);
            System.Random rand = new System.Random();
            int num = tempArray[rand.Next(tempArray.Length)];
            return m_RoadSideMonsterLst[num];
        }
        return m_RoadSideMonsterLst[index];
    }

    public GameObject getWeapon(WeaponType _roleWeaponType)
    {
        // Weapon enum value 1 maps to element 0, and an index past the end returns null.
        int index = (int)_roleWeaponType - 1;

        if (index >= m_WeaponLst.Length)
        {
            return null;
        }

        return m_WeaponLst[index];
    }
}
