/*
 * Scene-wide handle, published in Awake through m_pIns, for showing or hiding the start road and
 * avatar and for spawning and clearing start coins under CoinRoot.
 */
using UnityEngine;

public class SceneStartObj : MonoBehaviour
{
    public GameObject[] m_StartRoad;

    public GameObject m_StartRoadSceneObj;

    public GameObject m_Awata;

    Vector3[] m_PosArray;
    Quaternion[] m_RotationArr;

    public GameObject CoinRoot;
    public GameObject CoinPrefab;

    public static SceneStartObj m_pIns = null;

    void Awake()
    {
        m_pIns = this;
    }
    // Use this for initialization
    void Start()
    {
    }

    public void SetActive(bool able)
    {
        // Every element of m_StartRoad, and m_StartRoadSceneObj, must be assigned, since none of
        // them is null-checked.
        for (int _j = 0; _j < m_StartRoad.Length; ++_j)
        {
            m_StartRoad[_j].SetActive(able);
        }
        
        m_StartRoadSceneObj.SetActive(able);
    }

    public void SetAvataActive(bool able)
    {
        if (m_Awata != null)
        {
            m_Awata.SetActive(able);
        }
    }

    public void CreateStartCoins()
    {
        // Creates one coin and places it at CoinRoot's local origin.
        GameObject coin = (GameObject)Instantiate(CoinPrefab, Vector3.zero, Quaternion.identity);
        coin.transform.parent = CoinRoot.transform;
        coin.transform.localPosition = Vector3.zero;
    }

    public void DestoryStartCoins()
    {
        // Destroy is deferred to the end of the frame, so removing children while enumerating them
        // does not disturb the loop.
        foreach (Transform c in CoinRoot.transform)
        {
            Destroy(c.gameObject);
        }
    }

    public void PlayAnimDoorBreak()
    {
    }

    public void ResetAnimDoorBreak()
    {
    }
}
