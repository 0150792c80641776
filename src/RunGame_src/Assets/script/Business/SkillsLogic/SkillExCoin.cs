/*
 * Adds SkillEV extra gold to the run's statistics. It shows a coin tip if positive, and offsets
 * the score by a per-coin amount.
 */
using UnityEngine;

/// <summary>
/// 每局游戏额外获得的金币加成
/// </summary>
public class SkillExCoin : SkillBase
{
    public override void Init()
    {
        CurSkillType = SkillType.ExCoin;
        base.Init();
    }

    public void UseExCoinSkill()
    {
        RoleRunLogic.m_pIns.CurStatisticsInfo.Gold += (int)SkillEV;
        if (SkillEV > 0)
        {
            MainPanelLogic.m_pIns.CoinBuffAnim((int)SkillEV);
        }
        // Lowers the score by SCORE_AFFECT_COINS per bonus coin; with a factor of 5 and EV 10 this
        // passes -50.
        RoleRunLogic.m_pIns.UpdateScore(-1 * RoleRunLogic.SCORE_AFFECT_COINS * (int)SkillEV);
    }
}
