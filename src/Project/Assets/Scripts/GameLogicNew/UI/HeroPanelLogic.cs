/*
 * Registers itself as the static instance in Awake and forwards hero activation and unlock
 * requests, keyed by role type, to GameRunningData.
 */
using UnityEngine;

public class HeroPanelLogic : MonoBehaviour
{

	public static HeroPanelLogic m_pIns = null;
	public int CurRoleType;
    void Awake()
    {
        m_pIns = this;
    }
    public void Invoke_HeroSkillPanel()
    {
    }
    public void Invoke_HeroItemPanel()
    {
    }
	public void Invoke_ActiveHero(int _curRoleType)
	{
		GameRunningData.m_pIns.ActiveHero (_curRoleType);
	}
    public void Invoke_UnlockHero(int _curRoleType)
    {
        GameRunningData.m_pIns.UnlockHero(_curRoleType);
    }
    void Start()
    {
        init();
    }
    void init()
    {


    }


}
