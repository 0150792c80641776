/*
 * Drives a chasing boss through a loop of states, stepped once per frame by CallUpdate. While the
 * boss is far away, a hunting distance drops by 5 each second; at 10 or below the state becomes
 * NEED_APPEAR, and the next HeroTurningMsg spawns the boss. While it is appearing, its speed is
 * kept close to the hero's. After 12 seconds (unless it is injuring), or once the hero is more
 * than 20 units away, it runs off and is dismissed back to far away. Damage that lands is counted
 * toward small and death rewards, whose thresholds rise each time they are reached.
 */
using UnityEngine;

public class DeathLogic : MonoBehaviour,IBossAILogic
{
    /// <summary>
    /// Damage needed since the last reward for a small reward. Each time it is reached it grows by
    /// SMALL_REWARD_NEED_EX, so 30, then 50, then 70; LogicInfoInit puts it back to 30.
    /// </summary>
    private int SMALL_REWARD_NEED = 30;
    private int SMALL_REWARD_NEED_EX = 20;

	/// <summary>
	/// Damage needed for a death reward. It grows by 50 each time it is reached (110, 160, 210) and
	/// is reset to 110 by LogicInfoInit.
	/// </summary>
	private int DEATH_REWARD_NEED = 110;
    private int DEATH_REWARD_NEED_EX = 50;

    /// <summary>
    /// Upper clamp for m_Distance and the denominator of the progress ratio. Each RunAway adds
    /// m_DistanceEx, so 150 becomes 200, then 250.
    /// </summary>
    private int m_MaxDistance = 150;
    private int m_DistanceEx = 50;
    private int m_Distance = 150;

    /// <summary>
    /// Last measured world distance between boss and hero. ProcessBeAttackMsg reads this cached
    /// value rather than measuring again.
    /// </summary>
    private float m_RealDistance = 100;

    private int m_Damage;
    private int m_SmallRewardDamage;
    private int m_DeathRewardDamage;

    private float m_TotalExistTime = 12.0f;
    private float m_CurrentExistTime = 0.0f;

    /// <summary>
    /// Band used by setRunSpeed: at 8 or more the boss slows down, at 4 or less it speeds up.
    /// Within 8, hits count (APPEAR_CAN_ATTACK_DIS); beyond 20, the boss runs away.
    /// </summary>
    private float APPEAR_MAX_DIS = 8;
    private float APPEAR_MIN_DIS = 4;
    private float APPEAR_CAN_ATTACK_DIS = 8;
    private float APPEAR_RUNAWAY_DIS = 20;

    private float SLOW_DOWN_EX = 0.8f;
    private float SPEED_UP_EX = 1.2f;

    /// <summary>
    /// While running away within 40 units, the boss moves at twice the hero's speed. Past 40 it
    /// matches the hero and is dismissed.
    /// </summary>
    private float RUNGING_SPEED_UP_DIS = 40;
    private float RUNNING_SPEED_EX = 2.0f;

    /// <summary>
    /// m_ObjProgress is the distance-to-max ratio set by checkDistance. m_CurrentProgress eases
    /// toward it in subUpdateHunting, rising at 0.3 per second.
    /// </summary>
    private float m_ObjProgress = 1;
    private float m_CurrentProgress = 1;
    private float m_ProgressMoveSpeed = 0.3f;

    private int DISTANCE_REDUCE_PER_SECOND = 5;

    private DEATH_APPEAR_STATUS m_AppearStatus;
    private float m_HuntingTimeCounter = 0;

    public GameObject DeathModel = null;

    private BossRewardLogicCaller Caller = null;

    /// <summary>
    /// While DeathControl is injuring, a hit reward drops every 0.2 s. Once the count passes 15,
    /// the run animation is played instead and the count restarts.
    /// </summary>
    private float INJURING_DROP_CD=0.2f;
    private float m_InjuringDropTimer = 0;
    private float MAX_INJURE_DROP_NUM=15;
    private float m_CurrentDropCount = 0;
    /// <summary>
    /// Set in Awake. DemonWaveControl calls BeAttack through this instance.
    /// </summary>
    public static DeathLogic m_pIns = null;
    
    void Awake()
    {
        m_pIns = this;
    }

    public virtual void DropRewards(REWARD_TYPE type)
    {
        Caller.DropRewards(type);
    }
   
    /// <summary>
    /// Builds the reward caller from the manager's reward object for this transform. DropRewards
    /// goes through Caller, so Start runs this before anything can drop.
    /// </summary>
    private void init()
    {
        Caller = new BossRewardLogicCaller( BossRewardLogicManager.m_pIns.GetBossRewardLogicObj(transform, null));
    }

	// Use this for initialization
	void Start () 
    {
        init();
        LogicInfoInit();
    }


    /// <summary>
    /// Restores damage counters, reward thresholds, max distance 150, distance 150 and the timers,
    /// and puts the boss far away. m_DistanceEx and the progress values are left as they are.
    /// </summary>
    public virtual void LogicInfoInit()
    {
        m_Damage = 0;
        m_SmallRewardDamage = 0;
        m_DeathRewardDamage = 0;

        m_MaxDistance = 150;
        m_Distance = 150;

		SMALL_REWARD_NEED = 30;
		DEATH_REWARD_NEED = 110;

        m_RealDistance = 100;
        m_TotalExistTime = 12.0f;
        m_CurrentExistTime = 0.0f;

        m_AppearStatus = DEATH_APPEAR_STATUS.FAR_AWAY;
        m_HuntingTimeCounter = 0;
    }

    private void UpdateHunting()
    {
        subUpdateHunting();

        if (m_AppearStatus == DEATH_APPEAR_STATUS.FAR_AWAY)
        {
            huntSlowly();
            return;
        }


        if (m_AppearStatus == DEATH_APPEAR_STATUS.APPEARING)
        {
            m_CurrentExistTime += Time.deltaTime;
            // The 12-second limit only applies when the boss is not injuring, so an injury keeps
            // it on screen past its time.
            if( DeathControl.m_pIns.m_characterState!=CharacterState.Injuring && m_CurrentExistTime > m_TotalExistTime)
            {
                m_CurrentExistTime = 0.0f;
                RunAway();
            }

            m_RealDistance = (Vector3.Distance(DeathControl.m_pIns.transform.position, RoleControl.m_pIns.transform.position));
			// A hero more than 20 units ahead also ends the appearance, resetting the existence
			// timer first.
			if (m_RealDistance > APPEAR_RUNAWAY_DIS) {
					m_CurrentExistTime = 0.0f;
					RunAway ();
					return;
			}
            setRunSpeed(m_RealDistance);
            return;
        }

        if (m_AppearStatus == DEATH_APPEAR_STATUS.RUNNING_AWAY)
        {
            runAway();
            return;
        }
    }

    /// <summary>
    /// Sets the distance to 35 and snaps the shown progress to the new target (35/150 at the
    /// starting maximum), so the ratio does not ease there.
    /// </summary>
    public virtual void StartTutorialHunting() {

        m_AppearStatus = DEATH_APPEAR_STATUS.FAR_AWAY;

        Debug.Log("StartTutorialHunting");
	    TutorialManager.m_pIns.SetEnableDeathAppear(true);
	    SetHuntingDistance(35);
	    m_CurrentProgress = m_ObjProgress;
	}


    public virtual void FnishTutorialHunting() {
		TutorialManager.m_pIns.SetEnableDeathAppear(false);
	}

    /// <summary>
    /// Moves m_CurrentProgress toward m_ObjProgress and clamps it at the target; the 0.0001
    /// tolerance keeps it from jittering once it arrives. Downward it moves 5*dt/max per frame, the
    /// same rate huntSlowly drains distance. At 60 fps and max 150 that is about 0.00056 per frame.
    /// </summary>
    private void subUpdateHunting()
    {
        float delta = 0;
        bool needUpdate = false;
        if (m_CurrentProgress - m_ObjProgress > 0.0001f) {
            delta = DISTANCE_REDUCE_PER_SECOND * Time.deltaTime / m_MaxDistance;
            if (m_CurrentProgress - delta < m_ObjProgress)
            {
                m_CurrentProgress = m_ObjProgress;
            }
            else
            {
                m_CurrentProgress -= delta;
            }
            needUpdate = true;
        } else if(m_ObjProgress - m_CurrentProgress > 0.0001f) {
            delta = m_ProgressMoveSpeed * Time.deltaTime;
            if(m_CurrentProgress + delta > m_ObjProgress)
            {
                m_CurrentProgress = m_ObjProgress;
            }
            else
            {
                m_CurrentProgress += delta;
            }
            needUpdate = true;
        }
    }

    /// <summary>
    /// Tutorial version of UpdateHunting without the 12-second and 20-unit runaway checks. It sends
    /// DEATH_DIE on every frame spent running away.
    /// </summary>
    private void TutorialUpdateHunting()
    {
        subUpdateHunting();

        if (m_AppearStatus == DEATH_APPEAR_STATUS.FAR_AWAY)
        {
            huntSlowly();
            return;
        }


        if (m_AppearStatus == DEATH_APPEAR_STATUS.APPEARING)
        {
            m_RealDistance = (Vector3.Distance(DeathControl.m_pIns.transform.position, RoleControl.m_pIns.transform.position));
            setRunSpeed(m_RealDistance);
            return;
        }

        if (m_AppearStatus == DEATH_APPEAR_STATUS.RUNNING_AWAY)
        {
            runAway();
            TutorialManager.m_pIns.ProcessMessage(TUTORIAL_MESSAGE.DEATH_DIE);
            return;
        }

    }

    /// <summary>
    /// With a hero speed of 10: at 9 units the boss runs at 8, at 3 units it runs at 12, and at 6
    /// units it runs at 10.
    /// </summary>
    private void setRunSpeed(float _realDistince)
    {
        float speedEx = 1.0f;
        if (_realDistince >= APPEAR_MAX_DIS)
        {
            speedEx = SLOW_DOWN_EX;
        }
        else if (_realDistince <= APPEAR_MIN_DIS)
        {
            speedEx = SPEED_UP_EX;
        }
        DeathControl.m_pIns.m_runSpeed = speedEx * RoleControl.m_pIns.m_runSpeed;
    }

    /// <summary>
    /// Each time a full second builds up, the distance drops by 5, and checkDistance restarts the
    /// counter at zero. Going from 150 to the appear mark of 10 takes 28 seconds.
    /// </summary>
    private void huntSlowly()
    {
        m_HuntingTimeCounter += Time.deltaTime;
        if (m_HuntingTimeCounter >= 1)
        {
            m_HuntingTimeCounter -= 1;
            ChangeHuntingDistance(-DISTANCE_REDUCE_PER_SECOND);
        }
    }

    /// <summary>
    /// Runs every frame while the boss is running away, re-measuring the gap until it passes 40.
    /// </summary>
    private void runAway()
    {
        m_RealDistance = (Vector3.Distance(DeathControl.m_pIns.transform.position, RoleControl.m_pIns.transform.position));
        if( m_RealDistance <= RUNGING_SPEED_UP_DIS)
        {
            DeathControl.m_pIns.m_runSpeed = RUNNING_SPEED_EX * RoleControl.m_pIns.m_runSpeed;
        }
        else
        {
            DeathControl.m_pIns.m_runSpeed = RoleControl.m_pIns.m_runSpeed;
            Dismiss();
        }
    }



    /// <summary>
    /// Clamps the distance to [0, m_MaxDistance] and resets the second counter. Only from FAR_AWAY
    /// does a distance of 10 or less move the state to NEED_APPEAR. Then it recomputes the target
    /// ratio, for example 75/150 = 0.5.
    /// </summary>
    private void checkDistance()
    {
        m_HuntingTimeCounter = 0.0f;

        if (m_Distance < 0)
        {
            m_Distance = 0;
        }
        else if (m_Distance > m_MaxDistance)
        {
            m_Distance = m_MaxDistance;
        }

        if (m_AppearStatus == DEATH_APPEAR_STATUS.FAR_AWAY)
        {
            if (m_Distance <= 10)
            {
                m_AppearStatus = DEATH_APPEAR_STATUS.NEED_APPEAR;
            }
        }
        // The float cast avoids integer division, which would give 0 for every distance below the
        // maximum.
        m_ObjProgress = (float)(m_Distance) / m_MaxDistance;
    }



    private void SetHuntingDistance(int inDistance)
    {
        m_Distance = inDistance;
        checkDistance();
    }

    private void ChangeHuntingDistance(int inDistance)
    {
        m_Distance += inDistance;
        checkDistance();
    }

    /// <summary>
    /// Switches music, spawns the boss at the given transform and starts the APPEARING state that
    /// UpdateHunting handles.
    /// </summary>
    private void Appear(Transform AppearTrans)
    {
        MusicController.m_pIns.PlayMusicByIndex(3);
        DeathControl.m_pIns.SpawnAtPosition(AppearTrans);	
        m_AppearStatus = DEATH_APPEAR_STATUS.APPEARING;

    }

    /// <summary>
    /// Restores the other music track, moves the boss out of the scene and returns to the countdown
    /// state.
    /// </summary>
    private void Dismiss()
    {
        MusicController.m_pIns.PlayMusicByIndex(2);
        DeathControl.m_pIns.MoveToFarAway();
        m_AppearStatus = DEATH_APPEAR_STATUS.FAR_AWAY;
    }

    /// <summary>
    /// Acts only in NEED_APPEAR, so the boss spawns on the first turn after the countdown ends, at
    /// the next left road's object.
    /// </summary>
    public virtual void HeroTurningMsg(ROLE_ACTION inTurnAction)
    {
        if (m_AppearStatus != DEATH_APPEAR_STATUS.NEED_APPEAR)
        {
            return;
        }

        Transform leftOrRight = null;
        leftOrRight = SceneBuilder.m_pIns.m_NextLeftRoad.m_Obj.transform;
        Appear(leftOrRight);
    }

    /// <summary>
    /// Raises the maximum by 50, then adds the new maximum to the distance. Because checkDistance
    /// clamps, the distance lands on the maximum: 10 + 200 becomes 200, a target ratio of 1.
    /// </summary>
    private void RunAway()
    {
        m_AppearStatus = DEATH_APPEAR_STATUS.RUNNING_AWAY;
        m_MaxDistance += m_DistanceEx;
        ChangeHuntingDistance(m_MaxDistance);
    }

    /// <summary>
    /// Hits count only while the boss is appearing and was last measured within 8 units.
    /// </summary>
    public virtual void ProcessBeAttackMsg(int inDamage)
	{
        if (m_AppearStatus != DEATH_APPEAR_STATUS.APPEARING)
        {
            return;
        }
        if (m_RealDistance > APPEAR_CAN_ATTACK_DIS)
        {
            return;
        }

        BeAttack(inDamage);
	}

    /// <summary>
    /// In the tutorial, nothing happens unless death appearance is enabled, and injury drops are
    /// skipped.
    /// </summary>
    public virtual void CallUpdate()
    {
        if (TutorialManager.m_pIns.m_Enable)
        {
            if (!TutorialManager.m_pIns.GetEnableDeathAppear()) {
                return;
            }
            TutorialUpdateHunting();
            return;
        }

        UpdateHunting();
        if (DeathControl.m_pIns.m_characterState==CharacterState.Injuring)
        {
            // The count goes up after each drop and is checked before the next one, so 16 hit
            // rewards drop before the run animation plays.
            if( m_CurrentDropCount>MAX_INJURE_DROP_NUM)
            {
                DeathControl.m_pIns.PlayRunAnim();
                m_CurrentDropCount = 0;
                return;
            }
            m_InjuringDropTimer += Time.deltaTime;
            if (m_InjuringDropTimer > INJURING_DROP_CD)
            {
                m_InjuringDropTimer=0;
                DropRewards(REWARD_TYPE.HitReward);
                m_CurrentDropCount++;
            }
        }
        else
        {
            m_CurrentDropCount = 0;
        }
    }

    private void InitRoleModel()
    {
        DeathControl.m_pIns.RefreshAnimation();
    }

    /// <summary>
    /// Damage applies only when hero and boss are within 0.1 on x, meaning the same lane.
    /// </summary>
    public virtual void BeAttack(int inDamage)
    {
        if (Mathf.Abs(RoleControl.m_pIns.transform.position.x - this.transform.position.x) > 0.1f)
        {
            return;
        }
        Debug.LogError("!!!!!!!!!!!!!!!!!!!!!!!!BeAttack");

		ComputeDamage (inDamage);
	}

    /// <summary>
    /// Adds the hit to all three counters. The death threshold is checked first, so a hit that
    /// reaches both gives only the death reward and clears both partial counters. For example, with
    /// a fresh state, hits that reach 30 give a small reward and raise that need to 50. Reaching
    /// 110 gives the death reward and raises the death need to 160.
    /// </summary>
    private void ComputeDamage(int inDamage)
    {
        m_Damage += inDamage;
        m_DeathRewardDamage += inDamage;
        m_SmallRewardDamage += inDamage;

        if (m_DeathRewardDamage >= DEATH_REWARD_NEED)
        {
			DropRewards (REWARD_TYPE.DeathReward);
            // The boss runs away on a death reward only while the tutorial manager reports death
            // appearance enabled.
            if (TutorialManager.m_pIns.GetEnableDeathAppear())
            {
			RunAway();
            }
			DeathControl.m_pIns.PlayInjureAnim ();
			EffectFactory.m_pInstance.CreateEffect(EFFECT_TYPE.EFFECT_DEATH_DIE,this.transform.position, this.transform.rotation);
			DEATH_REWARD_NEED += DEATH_REWARD_NEED_EX;

			m_DeathRewardDamage = 0;
            m_SmallRewardDamage = 0;
        }
        else if (m_SmallRewardDamage >= SMALL_REWARD_NEED)
        {
            // In tutorial mode, two hit rewards stand in for the small reward.
            if (TutorialManager.m_pIns.m_Enable) {
				DropRewards (REWARD_TYPE.HitReward);
				DropRewards (REWARD_TYPE.HitReward);
            }
            else
            {
                DropRewards(REWARD_TYPE.SmallReward);
            }
			DeathControl.m_pIns.PlayHurtAnim ();
			EffectFactory.m_pInstance.CreateEffect(EFFECT_TYPE.EFFECT_DEATH_HURT,this.transform.position, this.transform.rotation);
            SMALL_REWARD_NEED += SMALL_REWARD_NEED_EX;
            m_SmallRewardDamage = 0;
        }
        else
        {
            DeathControl.m_pIns.PlayHurtAnim();
            DropRewards(REWARD_TYPE.HitReward);
        }
    }
}
