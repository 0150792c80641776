/*
 * Singleton holding the role's current environment as a road shape: normal is ROAD_WALL, which is
 * also the starting value, portal is ROAD_WALL_TO_HIGH and sea is ROAD_HIGH.
 */
using UnityEngine;

//主角所处的环境：陆地、传送门（彩虹路）、海底；由路上的触发块和复活时脚下的路面决定
public class ConditionController : MonoBehaviour
{
    public static ConditionController m_pIns = null;

    public RoadShapeType m_Condition = RoadShapeType.ROAD_WALL;

    void Awake()
    {
        m_pIns = this;
    }

    public void SetNormalCondition()
    {
        m_Condition = RoadShapeType.ROAD_WALL;
    }

    public void SetPortalCondition()
    {
        m_Condition = RoadShapeType.ROAD_WALL_TO_HIGH;
    }

    public void SetSeaCondition()
    {
        m_Condition = RoadShapeType.ROAD_HIGH;
    }

    public void ResetAllCondition()
    {
        SetNormalCondition();
    }
}
