/*
 * Exit trigger for the portal road: on Player entry it clears the portal flag, reactivates the
 * road pieces that Arch1Control hid, and destroys the portal road half a second later.
 */
using UnityEngine;

public class Arch2Control : MonoBehaviour {
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            Debug.Log("跑出传送门");
            PortalLogic.m_pIns.isInPortalRoad = false;
            PortalLogic.m_pIns.ShowAllRoad();
            PortalLogic.m_pIns.DestoryPortalRoad();
        }
    }
}
