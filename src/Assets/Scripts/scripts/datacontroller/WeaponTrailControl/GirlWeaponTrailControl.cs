/*
 * Publishes the instance through m_pIns on Awake and holds four trail references. Its three public
 * trail methods have no statements, so calls to them leave the trails untouched.
 */
using UnityEngine;

public class GirlWeaponTrailControl : MonoBehaviour
{
    public static float start = 1.0f / 30;
    public static float end = 1.0f;
    public static float MAX_TIME = 1.2f;

    public static GirlWeaponTrailControl m_pIns = null;

    private float timer = 0;
    public MeleeWeaponTrail m_WeaponTrail_Left1 = null;
    public MeleeWeaponTrail m_WeaponTrail_Left2 = null;
    public MeleeWeaponTrail m_WeaponTrail_Left3 = null;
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
    public void ClearWeaponTrail()
    {
        
    }
    public void StartRenderTrail()
    {

    }
}
