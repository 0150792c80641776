/*
 * Each physics step, reads which of three attack clips the parent is playing. If the boss is
 * within 2 units and the hero's current animation event has the wave-kill flag set, it deals that
 * attack's HeroAttackPower entry.
 */
using UnityEngine;

public class DemonWaveControl : MonoBehaviour 
{
	int lastAttackType;
	int currentAttackType;
    void FixedUpdate()
    {
        if (GameUIController.m_pIns.m_PauseGame)
        {
            return;
        }
		Animation anim = transform.parent.animation;
		if(anim.IsPlaying("attack1"))
		{
			currentAttackType = 1;
		}
		else if(anim.IsPlaying("attack2"))
		{
			currentAttackType = 2;
		}
		else if(anim.IsPlaying("attack3"))
		{
			currentAttackType = 3;
		}
		else 
		{
			currentAttackType = 0;
		}
		if (currentAttackType > 0) {
			float dis = Vector3.Distance(transform.position, DeathControl.m_pIns.gameObject.transform.position);
            if (dis < 2f && lastAttackType!= currentAttackType && RoleLogic.m_pIns.m_CurrentAnimEvent.m_bKillingWithWave)
            {
				DeathLogic.m_pIns.BeAttack(Common.HeroAttackPower[currentAttackType-1]); 
				lastAttackType = currentAttackType;
			}
		}
		// Clearing lastAttackType when the flag drops lets the same attack type hit again on the
		// next wave; meanwhile, a repeated type deals damage only once.
		if (!RoleLogic.m_pIns.m_CurrentAnimEvent.m_bKillingWithWave && lastAttackType != 0) {
			lastAttackType = 0;
		}
    }
    
}
