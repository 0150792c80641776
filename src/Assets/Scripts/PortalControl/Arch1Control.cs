/*
 * When an object tagged Player enters this trigger, marks the player as on the portal road and
 * hides the main road pieces.
 */
using UnityEngine;

public class Arch1Control : MonoBehaviour {
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            Debug.Log("进入传送门");
            PortalLogic.m_pIns.isInPortalRoad = true;
            PortalLogic.m_pIns.HideAllRoad();
        }
    }
}
