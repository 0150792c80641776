/*
 * Moves the object along its own forward axis at a constant speed and turns it 90 degrees at road
 * turn points. Each frame it checks the current road, in that road's local space, for a turn point
 * within this frame's step.
 */
using UnityEngine;

public class CameraMove : MonoBehaviour
{
    public float speed = 20;

    // Use this for initialization
    void Start()
    {
        Debug.Log("CameraMove");	
	}
	
	// Update is called once per frame
	void Update ()
    {
        Vector3 curPos = gameObject.transform.position;
        Vector3 move = speed * Time.deltaTime * transform.forward;
        curPos += move;

        gameObject.transform.position = curPos;

        if (null != SceneBuilder.m_pIns)
        {
            Transform trans = SceneBuilder.m_pIns.m_CurrentRoad.m_Obj.transform;
            Vector3 reachPos = trans.InverseTransformPoint(gameObject.transform.position);
            RoadInfo road = RoadInfoManager.GetSingleton().GetRoadInfo(SceneBuilder.m_pIns.m_CurrentRoad.m_ID);
            // A left road turns the scene left and yaws -90 degrees; any other road type turns
            // right and yaws +90.
            if (null != road && road.BReachTurnPoint(reachPos, move.magnitude))
            {
                Debug.LogWarning("BBBBBBBBBBBBBB   转弯点");

                float angle = 0.0f;
                if (road.m_type == RoadType.ROAD_LEFT)
                {
                    SceneBuilder.m_pIns.MoveToDirection(ROLE_ACTION.ACTION_TURN_LEFT);
                    angle = -90.0f;
                }
                else
                {
                    SceneBuilder.m_pIns.MoveToDirection(ROLE_ACTION.ACTION_TURN_RIGHT);
                    angle = 90.0f;
                }

                Quaternion delta = Quaternion.AngleAxis(angle, Vector3.up);
                gameObject.transform.localRotation *= delta;

                Debug.LogWarning("CCCCCCCCCCCCCC   " + SceneBuilder.m_pIns.m_CurrentRoad.m_Obj.transform.position);
            }
        }
	}

    // render UI to help debug    
    void OnGUI()
    {
        // The debug button moves the object back to z = -10 without changing x or y.
        if (GUI.Button(new Rect(100, 100, 100, 100), "Start"))
        {
            Vector3 curPos = gameObject.transform.position;
            curPos.z = -10;
            gameObject.transform.position = curPos;
        }
    }
}
