/*
 * Scene singleton that builds and initialises a fresh SkillBase subclass for a SkillType, and
 * plays the revive animation on request.
 */
using UnityEngine;

/// <summary>
/// 技能具体的逻辑管理类
/// </summary>
public class SkillLogicManager : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so it is null until this component has awoken.
    /// </summary>
    public static SkillLogicManager m_pIns = null;
    public Animation ReviveSkillAnim;

    void Awake()
    {
        m_pIns = this;
    }


    /// <summary>
    /// Each call returns a new instance. Its Init reads SkillManager's config and the current hero
    /// level, so SkillManager.Init must already have run. Types not listed return null without
    /// Init.
    /// </summary>
    public SkillBase GetSkill(SkillType _skillType)
    {
        SkillBase skillBase = null;
        switch (_skillType)
        {
            case SkillType.HealHP:
            {
                skillBase = new SkillHealHP();
            } break;
            case SkillType.Revive:
            {
                skillBase = new SkillRevive();
            } break;
            case SkillType.ScoreBuff:
            {
                skillBase = new SkillScoreBuff();
            } break;
            case SkillType.CoinBuff:
            {
                skillBase = new SkillCoinBuff();
            } break;
            case SkillType.MoreTime4Item:
            {
                skillBase = new SkillMoreTime4Item();
            } break;
            case SkillType.Anim2Fruit:
            {
                skillBase = new SkillAnim2Fruit();
            } break;
            case SkillType.ExCoin:
            {
                skillBase = new SkillExCoin();
            } break;
            default:
            {
                return skillBase;
            }
        }
        skillBase.Init();
        return skillBase;
    }

    /// <summary>
    /// 播放复活动画
    /// </summary>
    public void PlayReviveAnim()
    {
        // ReviveSkillAnim must be assigned in the inspector; SkillRevive calls this.
        ReviveSkillAnim.Play();
    }
}
