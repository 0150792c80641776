/*
 * Turns a monster into a fruit. It adds SkillEV to the score, spawns a hit effect, generates a
 * fruit from the monster's transform raised by one unit, then destroys the monster.
 */
using UnityEngine;

/// <summary>
/// 动物变成水果
/// </summary>
public class SkillAnim2Fruit : SkillBase
{
    public override void Init()
    {
        CurSkillType = SkillType.Anim2Fruit;
        base.Init();
    }

    public void UseAnim2FruitSkill(Transform _monsterTrans)
    {
        // SkillEV is truncated, so an EV of 12.9 adds 12 points.
        RoleRunLogic.m_pIns.UpdateScore((int)SkillEV);
        if (SkillEV > 0)
        {
            // The score tip only plays for a positive bonus.
            MainPanelLogic.m_pIns.ScoreBuffAnim((int)SkillEV);
        }
		
        GameObject go = EffectFactory.m_pInstance.CreateEffect(EFFECT_TYPE.EFFECT_HIT_MONSTER, _monsterTrans.transform.localPosition + new Vector3(0f, 0.5f, 2f), Quaternion.identity);

        // The fruit is built from the monster's transform before the monster is destroyed below.
        Transform fruit = SceneBuilder.m_pIns.GenerateFruit(_monsterTrans).transform;
        fruit.localPosition += new Vector3(0, 1f, 0);

        Object.Destroy(_monsterTrans.gameObject);
    }
}
