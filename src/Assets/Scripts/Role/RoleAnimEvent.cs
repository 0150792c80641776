/*
 * Receives animation events from the hero's clips and forwards them. End-of-animation and hurt-end
 * events go to RoleControl for the normal model, or to DeathControl when m_IsDeathModel is set.
 * Look-head events drive ExpressionLogic unless RoleControl reports a dash. The weapon-away event
 * throws the Hero's weapon, clears the in-hand flag and plays the attack sound for the current
 * hero type.
 */
using UnityEngine;

public class RoleAnimEvent : MonoBehaviour 
{
	public bool m_bKilling = false;
	public bool m_bKillingWithWave = false;

    public bool m_IsDeathModel = false;

    public GameObject m_LaserEffect;

    public RoleAnimEvent m_RoleAnimEvent;
    public GameObject m_HeroModel;
    public Renderer[] m_HeroRenderers;
    public Transform HPTipRootTrans;

	public Transform m_RolePosObj;
	public ExpressionLogic m_ExpressionLogicObj;

	Hero hero = null;
	void Awake()
	{
		// The Hero must be on the same GameObject, because _event_weaponaway_start uses it
		// directly.
		hero = gameObject.GetComponent<Hero> ();
	}

    public void _event_Attack_Start()
    {
    }

    public void _event_Attack_End()
    {
        m_bKilling = false;
    }
    
    public void _event_Animation_End()
    {
        if (!m_IsDeathModel)
            RoleControl.m_pIns._event_Animation_End();
        else
            DeathControl.m_pIns._event_Animation_End();
        // The wave-kill flag is cleared after the control has handled the end of the animation.
        m_bKillingWithWave = false;
    }
    
    public void _event_hurt_animation_End()
    {
        if(!m_IsDeathModel)
            RoleControl.m_pIns.PlayRunAnim();
        else
            DeathControl.m_pIns.PlayRunAnim();
    }

	public void _event_lookhead_start()
	{
		if (RoleControl.m_pIns.m_bDash)
						return;

		m_ExpressionLogicObj.MadeAFace ();
	}

	public void _event_lookhead_end()
	{
		if (RoleControl.m_pIns.m_bDash)
						return;
		m_ExpressionLogicObj.MadeAFaceReset ();
	}

	public void _event_weaponaway_start()
	{
		hero.ThrowAwayWeapon ();
		RoleControl.m_pIns.HaveWeaponInHand = false;

		// Types 1 and 2 share "Attack Son", and 4 and 6 share "Attack Mianhuatang". Any other
		// value plays nothing.
		switch (GameRunningData.m_pIns.CurHeroType) 
		{
		case 1:
			SoundController.m_pIns.PlaySoundByName("Attack Son");
			break;
		case 2:
			SoundController.m_pIns.PlaySoundByName("Attack Son");
			break;
		case 3:
			SoundController.m_pIns.PlaySoundByName("Attack Mum");
			break;
		case 4:
			SoundController.m_pIns.PlaySoundByName("Attack Mianhuatang");
			break;
		case 5:
			SoundController.m_pIns.PlaySoundByName("Attack Xiaoming");
			break;
		case 6:
			SoundController.m_pIns.PlaySoundByName("Attack Mianhuatang");
			break;
		case 7:
			SoundController.m_pIns.PlaySoundByName("Attack Dad");
			break;
		default:
			break;
		}
	}
}
