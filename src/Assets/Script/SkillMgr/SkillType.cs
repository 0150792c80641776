/*
 * Seven skill kinds numbered 1 to 7, so zero names none.
 */
using UnityEngine;

public enum SkillType   
{ 
    HealHP = 1,
    Revive = 2,
    ScoreBuff = 3,
    CoinBuff = 4,
    MoreTime4Item = 5,
    Anim2Fruit = 6,
    ExCoin = 7
}
