/*
 * Singleton that clears roadside monsters from RoadSideMonsterManager. RemoveMonster walks every
 * pooled object list in SceneManager and removes each object that carries a RoadMonsterTypeBase,
 * while Clear resets that manager entirely.
 */
using UnityEngine;
using System.Collections.Generic;

//道路上的怪物：道路回收后，随路回到对象池的路旁怪不再当作飞走的怪物管理
public class MonsterManager : MonoBehaviour
{
    public static MonsterManager m_pIns = null;

    void Awake()
    {
        m_pIns = this;
    }

    public void RemoveMonster(string roadName)
    {
        foreach (List<GameObject> objList in SceneManager.m_pIns.m_GameObjDic.Values)
        {
            for (int i = 0; i < objList.Count; i++)
            {
                RoadMonsterTypeBase monster = objList[i].GetComponent<RoadMonsterTypeBase>();
                if (monster != null)
                {
                    RoadSideMonsterManager.m_pIns.Remove(monster);
                }
            }
        }
    }

    public void Clear()
    {
        RoadSideMonsterManager.m_pIns.Reset();
    }
}
