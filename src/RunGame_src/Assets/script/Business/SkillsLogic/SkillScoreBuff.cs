/*
 * Scales score by a percentage: 1000 points at EV 15 gives (int)150.
 */
using UnityEngine;

/// <summary>
/// 增加游戏结束时分数
/// </summary>
public class SkillScoreBuff : SkillBase
{
    public override void Init()
    {
        CurSkillType = SkillType.ScoreBuff;
        base.Init();
    }

    public int UseScoreBuffSkill(int _score)
    {
        return (int) (_score*SkillEV/100f);
    }
}
