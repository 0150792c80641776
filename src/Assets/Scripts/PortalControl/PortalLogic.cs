/*
 * Scene singleton that spawns the portal road ahead of the current road point and switches the
 * main road off and on while the player runs through it.
 */
using UnityEngine;

public class PortalLogic : MonoBehaviour {
    /// <summary>
    /// HideAllRoad replaces this array wholesale, and ShowAllRoad reactivates exactly the objects
    /// cached there.
    /// </summary>
    private GameObject[] road = new GameObject[6];
    GameObject portalRoad;
    public GameObject PortalRoadPrefab;
    public static PortalLogic m_pIns = null;
    public bool isInPortalRoad = false;
    void Awake()
    {
        m_pIns = this;
    }
    
    public void CreatePortalRoad()
    {
        // Places the portal 150 units further along Z than SceneBuilder's current road point,
        // keeping the prefab's own rotation.
        Vector3 startPos = SceneBuilder.m_pIns.m_CurrentRoadPoint + new Vector3(0f, 0f, 150f);
        portalRoad = (GameObject)Instantiate(PortalRoadPrefab, startPos, PortalRoadPrefab.transform.localRotation);
    }

    public void DestoryPortalRoad()
    {
        // Only the most recent instance is held, so only that one is destroyed.
        Destroy(portalRoad, 0.5f);
    }

    //隐藏游戏主干道
    public void HideAllRoad()
    {
        // The result is cached because FindGameObjectsWithTag returns only active objects, so the
        // hidden pieces could not be found again later.
        road = GameObject.FindGameObjectsWithTag("CEmpty");
        for (int i = 0; i < road.Length; i++)
        {
            if (road[i] != null)
            {
                road[i].SetActive(false);
            }
                
        }
    }

    public void ShowAllRoad()
    {
        for (int i = 0; i < road.Length; i++)
        {
            if ( road[i] != null)
            {
                road[i].SetActive(true);
            }
                
        }
    }
}
