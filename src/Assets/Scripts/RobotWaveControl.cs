/*
 * Applies hero attack damage to the death enemy while one of three attack clips plays on root, at
 * most once per attack until the kill-with-wave flag clears. Clip checks run in the order attack1,
 * attack2, attack3, so the first one found playing decides the type, and 0 means no attack.
 */
using UnityEngine;

public class RobotWaveControl : MonoBehaviour {
    public Transform root;
    int lastAttackType;
    int currentAttackType;

	void FixedUpdate () {

        if (GameUIController.m_pIns.m_PauseGame)
            return;


        Animation animation = root.animation;
        if (animation.IsPlaying("attack1"))
        {
            currentAttackType = 1;
        }
        else if (animation.IsPlaying("attack2"))
        {
            currentAttackType = 2;
        }
        else if (animation.IsPlaying("attack3"))
        {
            currentAttackType = 3;
        }
        else
        {
            currentAttackType = 0;
        }

        if (currentAttackType == 3)
        {
            // Attack 3 hits when the enemy is nearer to root than this object is, meaning the wave
            // has travelled past it; attacks 1 and 2 instead need the enemy within 3 units of this
            // object.
            float distance = Vector3.Distance(root.position, DeathControl.m_pIns.gameObject.transform.position);
            float dis = Vector3.Distance(this.transform.position, root.position);
            if (distance < dis && lastAttackType!= currentAttackType)
            {
                if (RoleLogic.m_pIns.m_CurrentAnimEvent.m_bKillingWithWave)
                {
                    // Power is indexed by type minus one, so type 3 reads element 2.
                    DeathLogic.m_pIns.BeAttack(Common.HeroAttackPower[currentAttackType-1]);
                    lastAttackType = currentAttackType;
                }
            }
        }
        else if (currentAttackType > 0)
        {
            float distance = Vector3.Distance(this.transform.position, DeathControl.m_pIns.gameObject.transform.position);
            if (distance < 3 && lastAttackType!= currentAttackType)
            {
                if (RoleLogic.m_pIns.m_CurrentAnimEvent.m_bKillingWithWave)
                {
                    DeathLogic.m_pIns.BeAttack(Common.HeroAttackPower[currentAttackType-1]);
                    lastAttackType = currentAttackType;
                }
            }
        }

        // Clearing lastAttackType once the flag drops lets the same attack type hit again on its
        // next use.
        if (!RoleLogic.m_pIns.m_CurrentAnimEvent.m_bKillingWithWave)
        {
            if (lastAttackType != 0)
            {
                lastAttackType = 0;
            }
        }
	}
}
