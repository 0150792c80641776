/*
 * Drives the demon form's right-hand weapon trail and its wave attack objects. Awake publishes the
 * instance through m_pIns and roots the trail at the role's transform, and Start hides every wave
 * object. Update follows RoleControl's character state to clear or stop the trail. Other code
 * shows waves with ActiveWaveObject and asks CanAttackMonster whether a target is near one.
 */
using UnityEngine;

public class DemonTrailControl : MonoBehaviour
{
    public static float start = 1.0f / 30;
    public static float end = 1.0f;
    public static float MAX_TIME = 1.2f;

    public static DemonTrailControl m_pIns = null;

    public Material[] WeaponTrailMats;
    private float timer = 0;
    public MeleeWeaponTrail m_WeaponTrail_Right = null;


    // Use this for initialization
    void Awake()
    {
        m_pIns = this;
        // RoleLogic.m_pIns must already be assigned when this Awake runs, or reading its transform
        // throws.
        m_WeaponTrail_Right.SetRoot(RoleLogic.m_pIns.transform);
    }

    void Start()
    {
        UnActiveWaveObjects();
    }

    public GameObject m_Wave1Attack1;
    public GameObject m_Wave2Attack1;
    public GameObject m_Wave2Attack2;
    public GameObject m_Wave3Attack1;
    public GameObject m_Wave3Attack2;

    /// <summary>
    /// Index 1 shows one object, and 2 or 3 show both objects of that wave. Any other index changes
    /// nothing, and waves that are already on stay on.
    /// </summary>
    public void ActiveWaveObject(int index)
    {
        if (index == 1)
        {
            m_Wave1Attack1.SetActive(true);
        }
        else if (index == 2)
        {
            m_Wave2Attack1.SetActive(true);
            m_Wave2Attack2.SetActive(true);
        }
        else if (index == 3)
        {
            m_Wave3Attack1.SetActive(true);
            m_Wave3Attack2.SetActive(true);
        }
    }

    public void UnActiveWaveObjects()
    {
        m_Wave1Attack1.SetActive(false);
        m_Wave2Attack1.SetActive(false);
        m_Wave2Attack2.SetActive(false);
        m_Wave3Attack1.SetActive(false);
        m_Wave3Attack2.SetActive(false);
    }

    /// <summary>
    /// The first active object in the order Wave1Attack1, Wave2Attack1, Wave3Attack1, Wave3Attack2
    /// picks the branch. In the paired waves the second object is tested first and returns early on
    /// a hit. The test is strict: a target 1.9 units away counts, but one exactly 2 units away does
    /// not.
    /// </summary>
    public bool CanAttackMonster(Vector3 targetPos)
    {
        Vector3 pos;
        if (m_Wave1Attack1.activeSelf)
        {
            pos = m_Wave1Attack1.transform.position;
        }
        else if (m_Wave2Attack1.activeSelf)
        {
            if (m_Wave2Attack2.activeSelf && Vector3.Distance(m_Wave2Attack2.transform.position, targetPos) < 2f)
            {
                return true;
            }
            pos = m_Wave2Attack1.transform.position;
        }
        else if (m_Wave3Attack1.activeSelf)
        {
            if (m_Wave3Attack2.activeSelf && Vector3.Distance(m_Wave3Attack2.transform.position, targetPos) < 2f)
            {
                return true;
            }
            pos = m_Wave3Attack1.transform.position;
        }
        else if (m_Wave3Attack2.activeSelf)
        {
            pos = m_Wave3Attack2.transform.position;
        }
        else
        {
            return false;
        }
        float dis = Vector3.Distance(pos, targetPos);
        if (dis < 2f)
        {
            return true;
        }
        return false;
    }

    //-------------------恶魔轨迹的清除与绘制--------------------------
    public void InitWeaponTrail()
    {
        m_WeaponTrail_Right.Init();
    }
    public void ClearWeaponTrail()
    {
        m_WeaponTrail_Right.ClearAllPoint();
        timer = 0;
    }
    public void StartRenderTrail()
    {
        m_WeaponTrail_Right.Emit = true;
        timer = 0;
    }
    //-------------------------------------------------------------------

    void Update()
    {
        // Jumping is not Attacking, so after the clear the next check also stops emission.
        if (RoleControl.m_pIns.getCharacterState() == CharacterState.Jumping)
        {
            ClearWeaponTrail();
        }

        if (RoleControl.m_pIns.getCharacterState() != CharacterState.Attacking)
        {
            m_WeaponTrail_Right.Emit = false;
            timer = 0f;
            return;
        }

        timer += Time.deltaTime;
        // At 60 fps, 1.2 s allows about 72 frames of emission per attack. The timer restarts only
        // when the state leaves Attacking or StartRenderTrail runs.
        if (timer > MAX_TIME)
        {
            m_WeaponTrail_Right.Emit = false;
        }
    }
}
