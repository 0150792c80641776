/*
 * Controls the two hand trails of the dancer form, keyed to RoleControl's character state. Awake
 * publishes the instance through m_pIns. Update clears both trails while jumping and stops
 * emission outside attacks. During an attack it cuts emission once the timer passes MAX_TIME.
 */
using UnityEngine;

public class DancerTrailControl : MonoBehaviour 
{
    public static float start = 1.0f / 30;
    public static float end = 1.0f  ; 
    public static float MAX_TIME = 1.2f;

    public static DancerTrailControl m_pIns = null;

    private float timer = 0;
    public MeleeWeaponTrail m_WeaponTrail_Left = null;
    public MeleeWeaponTrail m_WeaponTrail_Right = null;


    // Use this for initialization
    void Awake()
    {
        m_pIns = this;
    }

    void Start()
    {
    }

    public void InitWeaponTrail()
    {
    }

    //-------------------角色人型轨迹的清除与绘制--------------------------
    public void ClearWeaponTrail()
    {
        m_WeaponTrail_Left.ClearAllPoint();
        m_WeaponTrail_Right.ClearAllPoint();

        timer = 0;
    }
    public void StartRenderTrail()
    {
               
    }
    //-------------------------------------------------------------------


    // Update is called once per frame
    void Update()
    {
        // Jumping is not Attacking, so the next check also stops both trails.
        if (RoleControl.m_pIns.getCharacterState() == CharacterState.Jumping)
        {
            ClearWeaponTrail();
        }

        if (RoleControl.m_pIns.getCharacterState() != CharacterState.Attacking)
        {
            m_WeaponTrail_Left.Emit = false;
            m_WeaponTrail_Right.Emit = false;
            timer = 0f;
            return;
        }

        // Both trails share one timer, so they stop on the same frame, about 1.2 s into the
        // attack.
        timer += Time.deltaTime;
        if (timer > MAX_TIME)
        {
            m_WeaponTrail_Left.Emit = false;
            m_WeaponTrail_Right.Emit = false;
        }
    }
}
