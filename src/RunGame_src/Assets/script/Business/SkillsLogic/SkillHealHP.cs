/*
 * Heals 1 HP each time the run length passes another whole multiple of SkillEV.
 */
using UnityEngine;

/// <summary>
/// rank 4 奖励技能 回复HP
/// </summary>
public class SkillHealHP : SkillBase
{
    /// <summary>
    /// Highest multiple already rewarded; Init resets it for a new run.
    /// </summary>
    private int lastHeal = 0;

    public override void Init()
    {
        CurSkillType = SkillType.HealHP;
        base.Init();
        lastHeal = 0;
    }

    public void UseHealHPSkill(float _length)
    {
        // Both operands are truncated to int, so length 250.7 with EV 100 gives 2. A jump of
        // several multiples in one call still heals only once.
        int curHeal = (int) _length/(int) SkillEV;
        if (lastHeal < curHeal)
        {
            lastHeal = curHeal;
            RoleRunLogic.m_pIns.HealHP(1);
        }
    }
}
