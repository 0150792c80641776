/*
 * Scales coins by a percentage: 250 coins at EV 20 gives (int)(250*20/100) = 50.
 */
using UnityEngine;


/// <summary>
/// 增加游戏结束时金币
/// </summary>
public class SkillCoinBuff : SkillBase
{
    public override void Init()
    {
        CurSkillType = SkillType.CoinBuff;
        base.Init();
    }

    public int UseCoinBuffSkill(int _coin)
    {
        return (int)(_coin * SkillEV / 100f);
    }
}
