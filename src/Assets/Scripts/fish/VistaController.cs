using UnityEngine;

public class VistaController : MonoBehaviour
{

    // Use this for initialization
    GameObject m_Player = null;
    void Awake()
    {
        // If no Player-tagged object exists at Awake, this object never follows.
        m_Player = GameObject.FindWithTag("Player");
    }

    // Update is called once per frame
    void Update()
    {
        if (m_Player != null)
        {
            Vector3 pos = gameObject.transform.position;
            // Keeps this object 45 units ahead of the player on z; x and y stay as they are.
            pos.z = m_Player.transform.position.z + 45; ;
            gameObject.transform.position = pos;
        }
    }
}
