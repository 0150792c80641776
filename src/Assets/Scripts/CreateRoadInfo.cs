/*
 * Holds a built road's id and scene object; Copy takes both references.
 */
using UnityEngine;

//已经生成在场景里的一条道路
public class CreateRoadInfo
{
    public RoadID m_ID;
    public GameObject m_Obj;

    public void Copy(CreateRoadInfo info)
    {
        m_ID = info.m_ID;
        m_Obj = info.m_Obj;
    }
}
