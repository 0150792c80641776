/*
 * Lazily created singleton holding a fixed table of SceneObj definitions keyed by SceneObj_ID. The
 * private constructor fills the table through init on the first GetSingleTon call, and GetSceneObj
 * only reads it afterwards. Every entry registered in init has exactly one part, with unit scale
 * at the origin.
 */
using UnityEngine;
using System.Collections.Generic;

public class SceneObjManager 
{
    // 路面末尾物件类型
    public int[] ROAD_END_OBJ = new int[5] { 3, 4, 5, 8, 13 };

    private Dictionary<SceneObj_ID, SceneObj> m_ObjMap;

    private SceneObjManager()
    {
        m_ObjMap = new Dictionary<SceneObj_ID, SceneObj>();
        init();
    }

    private static SceneObjManager m_pIns = null;
    /// <summary>
    /// Creates the instance on the first call; every later call returns that same instance.
    /// </summary>
    public static SceneObjManager GetSingleTon()
    {
        if (m_pIns == null)
        {
            m_pIns = new SceneObjManager();
        }
        return m_pIns;
    }

    /// <summary>
    /// Returns null for an ID that has no entry. The SceneObj returned is the stored object itself,
    /// so changing its arrays changes the definition for every later caller.
    /// </summary>
    public SceneObj GetSceneObj(SceneObj_ID id)
    {
        if (!m_ObjMap.ContainsKey(id))
        {
            return null;
        }
        return m_ObjMap[id];
    }

    /// <summary>
    /// Dictionary.Add throws on a duplicate key, so each SceneObj_ID may be registered only once
    /// here.
    /// </summary>
    private void init()
    {
        // Each entry follows the same steps: create it with one part, set part 0's base type,
        // scale and position, then add it under its ID.
        SceneObj _obj = new SceneObj(SceneObj_ID.BUILDING_1, 1);
        _obj.m_TypeArray[0] = SceneObj_Base_Type.OBJ_TORCH;
        _obj.m_ScaleArray[0] = new Vector3(1, 1, 1);
        _obj.m_PosArray[0] = new Vector3(0, 0, 0);
        m_ObjMap.Add(_obj.m_ID, _obj);


        _obj = new SceneObj(SceneObj_ID.BUILDING_2, 1);
        _obj.m_TypeArray[0] = SceneObj_Base_Type.OBJ_BIRD;
        _obj.m_ScaleArray[0] = new Vector3(1, 1, 1);
        _obj.m_PosArray[0] = new Vector3(0, 0, 0);
        m_ObjMap.Add(_obj.m_ID, _obj);

        _obj = new SceneObj(SceneObj_ID.TREE_LARGE_1, 1);
        _obj.m_TypeArray[0] = SceneObj_Base_Type.OBJ_STONE1;
        _obj.m_ScaleArray[0] = new Vector3(1, 1, 1);
        _obj.m_PosArray[0] = new Vector3(0, 0, 0);
        m_ObjMap.Add(_obj.m_ID, _obj);

        _obj = new SceneObj(SceneObj_ID.TREE_LARGE_2, 1);
        _obj.m_TypeArray[0] = SceneObj_Base_Type.OBJ_STONE2;
        _obj.m_ScaleArray[0] = new Vector3(1, 1, 1);
        _obj.m_PosArray[0] = new Vector3(0, 0, 0);
        m_ObjMap.Add(_obj.m_ID, _obj);

        _obj = new SceneObj(SceneObj_ID.TREE_LARGE_3, 1);
        _obj.m_TypeArray[0] = SceneObj_Base_Type.OBJ_TREE;
        _obj.m_ScaleArray[0] = new Vector3(1, 1, 1);
        _obj.m_PosArray[0] = new Vector3(0, 0, 0);
        m_ObjMap.Add(_obj.m_ID, _obj);

        _obj = new SceneObj(SceneObj_ID.STONE_SMALL_1, 1);
        _obj.m_TypeArray[0] = SceneObj_Base_Type.OBJ_CRYSTAL;
        _obj.m_ScaleArray[0] = new Vector3(1, 1, 1);
        _obj.m_PosArray[0] = new Vector3(0, 0, 0);
        m_ObjMap.Add(_obj.m_ID, _obj);

        _obj = new SceneObj(SceneObj_ID.STONE_MIDDLE_1, 1);
        _obj.m_TypeArray[0] = SceneObj_Base_Type.OBJ_STONE1;
        _obj.m_ScaleArray[0] = new Vector3(1, 1, 1);
        _obj.m_PosArray[0] = new Vector3(0, 0, 0);
        m_ObjMap.Add(_obj.m_ID, _obj);

        _obj = new SceneObj(SceneObj_ID.STONE_LARGE_1, 1);
        _obj.m_TypeArray[0] = SceneObj_Base_Type.OBJ_STONE1;
        _obj.m_ScaleArray[0] = new Vector3(1, 1, 1);
        _obj.m_PosArray[0] = new Vector3(0, 0, 0);
        m_ObjMap.Add(_obj.m_ID, _obj);

        _obj = new SceneObj(SceneObj_ID.STONE_LARGE_2, 1);
        _obj.m_TypeArray[0] = SceneObj_Base_Type.OBJ_STONE1;
        _obj.m_ScaleArray[0] = new Vector3(1, 1, 1);
        _obj.m_PosArray[0] = new Vector3(0, 0, 0);
        m_ObjMap.Add(_obj.m_ID, _obj);

        _obj = new SceneObj(SceneObj_ID.TORCH_SMALL_1, 1);
        _obj.m_TypeArray[0] = SceneObj_Base_Type.OBJ_STONE2;
        _obj.m_ScaleArray[0] = new Vector3(1, 1, 1);
        _obj.m_PosArray[0] = new Vector3(0, 0, 0);
        m_ObjMap.Add(_obj.m_ID, _obj);

        _obj = new SceneObj(SceneObj_ID.BIRD_1, 1);
        _obj.m_TypeArray[0] = SceneObj_Base_Type.OBJ_CARROUSEL;
        _obj.m_ScaleArray[0] = new Vector3(1, 1, 1);
        _obj.m_PosArray[0] = new Vector3(0, 0, 0);
        m_ObjMap.Add(_obj.m_ID, _obj);
    }
}
