/*
 * Revives the player once per Init. It plays the revive animation, resets the camera and passes
 * SkillEV as a fraction to GameUIController.Revive.
 */
using UnityEngine;

/// <summary>
/// 复活
/// </summary>
public class SkillRevive : SkillBase
{
    /// <summary>
    /// Revives left; Init restores it to 1 for each new run.
    /// </summary>
    private int reviveCounts = 1;

    public override void Init()
    {
        CurSkillType = SkillType.Revive;
        base.Init();
        reviveCounts = 1;
    }

    public bool UseReviveSkill()
    {
        if (reviveCounts > 0)
        {
            MyDebug.LogError("Use Skill To Revive!!!");
			
            SkillLogicManager.m_pIns.PlayReviveAnim();
            CameraController.m_pIns.CharacterPanelRoleResetCamera();
            // EV is a percentage: EV 50 passes 0.5.
            GameUIController.m_pIns.Revive(SkillEV/100f);
			reviveCounts--;
			return true;
        }
		return false;
    }
}
