/*
 * Each frame, once TouchScreenInput has marked the run as started, this lets RoleControl move the
 * role. Other requests (attack animation, hits, death, items, fever) go to RoleRunLogic.
 * RoleRunLogic also fills in the role's mount transform and animation-event handler through ref
 * parameters.
 */
using UnityEngine;

/// <summary>
/// 角色逻辑：当前角色模型的挂点与动画事件，逐帧驱动角色移动，其余转交 RoleRunLogic
/// </summary>
public class RoleLogic : MonoBehaviour
{
    public static RoleLogic m_pIns = null;

    public Transform m_CurrentRolePosTransform;
    public RoleAnimEvent m_CurrentAnimEvent;

    /// <summary>
    /// RoleRunLogic.LogicInfoInit returns this value, and it is passed back later to pick the
    /// attack animation name. LogicInfoInit must therefore run before GetAttackAnim.
    /// </summary>
    private int m_AttackLevel;

    void Awake()
    {
        m_pIns = this;
    }

    void Update()
    {
        if (TouchScreenInput.m_pIns.m_bStart)
        {
            RoleControl.m_pIns.CallUpdate();
        }
    }

    public void LogicInfoInit()
    {
        m_AttackLevel = RoleRunLogic.m_pIns.LogicInfoInit(ref m_CurrentRolePosTransform, ref m_CurrentAnimEvent);
    }

    public string GetAttackAnim()
    {
        return RoleRunLogic.m_pIns.GetAttackAnimName(m_AttackLevel);
    }

    public void BeAttack(DEATH_TYPE _deathType, int _hitHP)
    {
        RoleRunLogic.m_pIns.BeAttack(_deathType, _hitHP);
    }

    public void EnterDeath()
    {
        RoleRunLogic.m_pIns.EnterDeath();
    }

    public void AddItem(int _itemType)
    {
        RoleRunLogic.m_pIns.AddItem(_itemType);
    }

    public bool BeCanCreateItem(int _roadID)
    {
        return RoleRunLogic.m_pIns.BeCanCreateItem(_roadID);
    }

    public void SetFeverValue(int _fever)
    {
        ((CurStatistics)RoleRunLogic.m_pIns.CurStatisticsInfo).SetFever(_fever);
    }
}
