/*
 * Runs one chase boss from spawn to death. A distance counter spawns the boss on the road ahead.
 * Each frame, Update moves a status machine through the appear stages by distance thresholds.
 * Outside the tutorial, a timer sends the boss into a run-away; once it is 50 units off, it is
 * parked in Dismiss and the distance counter is re-armed for the next appearance. Hits go through
 * BeAttack and ComputeDamage, which split cumulative damage into HP periods, drop rewards, and end
 * a period with a forced run-away or the last one with death. InitFirstStart must run before
 * FirstStart.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class BossLogic : MonoBehaviour
{
    /// <summary>
    /// Set by init; used as the key for this boss's config and for every DropReward lookup.
    /// </summary>
    public ConfigBossType CurBType;
	/// <summary>
	/// Static and shared by all instances; in this class it is only ever set to true, when the Die
	/// animation starts.
	/// </summary>
	public static bool bossDeadth=false;
    #region About Status
    /// <summary>
    /// Attackable only in Appear and NormalAppear. The cycle runs Dismiss, StartAppear,
    /// MiddleAppear, Appear, NormalAppear, StartRunAway and back to Dismiss; Dead ends it.
    /// </summary>
    public enum BossStatus
    {
        StartAppear = 1,
        MiddleAppear,
		Appear,
        NormalAppear,

        StartRunAway,
        Dismiss,
		
        Dead,
    }
    [SerializeField]
    int curPeriod;
    public int CurPeriod
    {
        get
        {
            return curPeriod;
        }
        private set
        {
            curPeriod = value;
        }
    }

    [SerializeField]
    int curPeriodHurt;
    public int CurPeriodHurt
    {
        get
        {
            return curPeriodHurt;
        }
        private set
        {
            curPeriodHurt = value;
        }
    }

    [SerializeField]
    int sumHurt;
    public int SumHurt
    {
        get
        {
            return sumHurt;
        }
        private set
        {
            sumHurt = value;
        }
    }

    [SerializeField]
    Counter timer;
    public Counter Timer
    {
        get
        {
            return timer;
        }
        private set
        {
            timer = value;
        }
    }

    [SerializeField]
    Counter distancer;
    public Counter Distancer
    {
        get
        {
            return distancer;
        }
        private set
        {
            distancer = value;
        }
    }
    /// <summary>
    /// Puts the counter 20 below its trigger condition, so the next appearance starts as soon as
    /// the counter gains another 20.
    /// </summary>
    public void SetTutorialDistance()
    {
        Distancer.CounterObj = Distancer.Condition-20f;
    }

    [SerializeField]
    int curHP;
    /// <summary>
    /// Negative values are clamped to zero, so a 12-damage hit on 5 HP leaves 0; death itself is
    /// decided by SumHurt.
    /// </summary>
    public int CurHP
    {
        get
        {
            return curHP;
        }
        set
        {
            if (value < 0)
            {
                value = 0;
            }
            curHP = value;
        }
    }

    [SerializeField]
    int allHP;
    public int AllHP
    {
        get
        {
            return allHP;
        }
        private set
        {
            allHP = value;
        }
    }

    [SerializeField]
    int periodCount;
    public int PeriodCount
    {
        get
        {
            return periodCount;
        }
        private set
        {
            periodCount = value;
        }
    }

    [SerializeField]
    BossStatus _bStatus;
    public BossStatus BStatus
    {
        get
        {
            return _bStatus;
        }
        set
        {
            _bStatus = value;
        }
    }
    #endregion About Status

    /// <summary>
    /// Config for CurBType, looked up again on each init; holds the per-period HP, RunAwayTime,
    /// RunAwayDistance, skill type and extra-reward thresholds.
    /// </summary>
    BossInfo BossInfoObj;

    /// <summary>
    /// Returns each period's share of total HP, from the last period to the first. The float map
    /// value divided by the int AllHP gives a fraction; periods 300, 200 and 500 give 0.5, 0.2,
    /// 0.3.
    /// </summary>
    public IList<float> GetSegmentPosLst()
    {
        IList<float> mIntList = new List<float>();
        for (int i = this.PeriodCount - 1; i >= 0; i--)
        {
            mIntList.Add(this.BossInfoObj.PropertyMap[BossPropertyType.HP].PeriodValueMap[i] / (this.AllHP));
        }
        return mIntList;
    }
	/// <summary>
	/// Resets all per-fight state for a boss type and leaves it in Dismiss, so it cannot be hit and
	/// does nothing until the distance counter triggers. The counters start at zero here and are
	/// armed later by InitFirstStart, RunAway and Appear.
	/// </summary>
	void init(ConfigBossType _curBossType)
	{
		if(BossInfoObj!=null)
		{
			BossInfoObj=null;
		}
		
		CurBType = _curBossType;
		
		this.BossInfoObj=BossManager.m_pIns.BossConfigInfo.ConfigInfoMap[this.CurBType];
		
		this.PeriodCount=BossInfoObj.PropertyMap[BossPropertyType.HP].PeriodValueMap.Count;
		this.AllHP=0;
		foreach(KeyValuePair<int,float> keyValue in BossInfoObj.PropertyMap[BossPropertyType.HP].PeriodValueMap)
		{
			this.AllHP+=(int)keyValue.Value;
		}
		this.CurHP=this.AllHP;
		this.CurPeriod=0;
		this.SumHurt=0;
		// Restarts the extra-reward thresholds from the first entry.
		lastExRewardIndex=0;
		this.CurPeriodHurt=0;
		this.Timer=new Counter(0f);
		this.Distancer=new Counter(0f);
		
		this.BStatus=BossStatus.Dismiss;
		// 初始化动作元素
		initAnim();
		
		// Stops the attack cooldown while the boss is away; it restarts when the boss reaches the
		// Appear stage.
		BossAttackInfoManager.m_pIns.StartCDCountFlag=false;
	}
	
	/// <summary>
	/// Ignored unless the boss is attackable. An AVOID boss dodges the whole hit 20% of the time
	/// and takes no damage. A HURT boss, half the time, also damages the hero by inDamage/10+3 and
	/// still takes the hit. Every other case goes straight to ComputeDamage.
	/// </summary>
	public virtual void BeAttack(int inDamage)
	{
		if(!CanBeAttack())
		{
			return;
		}
		
		if(this.BossInfoObj.BSType==BossSkillType.AVOID)
		{
			// The int overload returns 0 to 99, so values 0 to 19 give a 20% chance.
			if(UnityEngine.Random.Range(0,100)<20)
			{
				SoundController.m_pIns.PlaySound(BossViewLogic.m_pIns.AvoidClip);
				GameObject avoidEffect=EffectFactory.m_pInstance.CreateEffect(BossViewLogic.m_pIns.AvoidEffectType);
				avoidEffect.transform.parent=transform;
				avoidEffect.transform.localPosition=new Vector3(0,1f,0f);
				avoidEffect.transform.localScale=new Vector3(1.5f,1.5f,1.5f);
				return;
			}
		}
		else if(this.BossInfoObj.BSType==BossSkillType.HURT)
		{
			if(UnityEngine.Random.Range(0,100)<50)
			{
				MyDebug.LogError("Hero Be Hurt Too This Time !!!!!");
				MyDebug.LogError("Play Effect And Sound For This!!!!");
				
				// Integer division: a 45-damage hit costs the hero 4+3=7.
				RoleRunLogic.m_pIns.BeAttack (DEATH_TYPE.MONSTER,inDamage / 10+3);
				SoundController.m_pIns.PlaySound(BossViewLogic.m_pIns.HeroBeAttackClip);
				GameObject heroBeHurtEffect=EffectFactory.m_pInstance.CreateEffect(BossViewLogic.m_pIns.HeroBeAttackEffectType);
				heroBeHurtEffect.transform.parent=transform;
				heroBeHurtEffect.transform.localPosition=new Vector3(0,1.2f,-0.3f);
				heroBeHurtEffect.transform.localScale=new Vector3(1f,1f,1f);
			}
			
		}
		else
		{
			
		}
		
		ComputeDamage(inDamage);
		
	}
	
	public virtual bool CanBeAttack()
	{
		if(this.BStatus==BossStatus.NormalAppear||this.BStatus==BossStatus.Appear)
		{
			return true;
		}
		
		return false;
	}
	
	/// <summary>
	/// Starts a run-away unless the boss is already running, gone or dead.
	/// </summary>
	public virtual void Revive()
	{
		if(this.BStatus!=BossStatus.StartRunAway&&this.BStatus!=BossStatus.Dismiss&&this.BStatus!=BossStatus.Dead)
		{
			StartRunAway();
		}
	}
	
	/// <summary>
	/// Stopping the timer keeps Update from firing this again. commonStatusLogic then runs the boss
	/// at double speed until it is 50 units away.
	/// </summary>
	public virtual void StartRunAway()
	{
		Timer.StopCount();
		BStatus = BossStatus.StartRunAway;
		BossViewLogic.m_pIns.PeriodShow(3);
	}
	/// <summary>
	/// Called at 50 units of distance. Arms the distance counter with the current period's
	/// RunAwayDistance, so after a period ends the next spawn uses the new period's distance.
	/// </summary>
	public virtual void RunAway()
	{
		Distancer.Reset(BossInfoObj.PropertyMap[BossPropertyType.RunAwayDistance].PeriodValueMap[this.CurPeriod]);
		Distancer.StartCount();
		MusicController.m_pIns.PlayMusicByIndex(2);
		DeathControl.m_pIns.MoveToFarAway();
		BStatus = BossStatus.Dismiss;
	}
	
	/// <summary>
	/// Called when the boss comes within 38 units. Arms the run-away timer for this period. Only
	/// the first appearance since InitFirstStart plays the paused camera intro; later ones just
	/// show the period banner.
	/// </summary>
	public virtual void Appear()
	{
		Timer.Reset(BossInfoObj.PropertyMap[BossPropertyType.RunAwayTime].PeriodValueMap[this.CurPeriod]);
		Timer.StartCount();
		BStatus = BossStatus.MiddleAppear;
		if(appearCount==0)
		{
			CallBackCameraAnim();
		}
		else
		{
			BossViewLogic.m_pIns.PeriodShow(2);
		}
		appearCount++;
	}
	
	/// <summary>
	/// Pauses the game and raises the flag that makes LateUpdate fly the camera toward the boss.
	/// </summary>
	public void CallBackCameraAnim()
	{
		GameUIController.m_pIns.PauseGame(true);
		CameraFocus.BossAnimStart=true;
		playCameraSetAnim();
	}
	/// <summary>
	/// Cleared only in InitFirstStart, so it counts appearances across all periods of one fight.
	/// </summary>
	int appearCount;
	public virtual void RealAppear()
	{
		BStatus = BossStatus.NormalAppear;
	}
	
	/// <summary>
	/// Runs when the camera has flown back, undoing the pause and camera flag set by
	/// CallBackCameraAnim.
	/// </summary>
	void continueAppearLogic()
	{
		GameUIController.m_pIns.PauseGame(false);
		CameraFocus.BossAnimStart=false;
		BossViewLogic.m_pIns.PeriodShow(2);
	}
	

	#region Animation Code
	
	#region UsedData
	// 动作显示数据
	readonly float timeLength=1.2f;
	readonly float restoreTimeLength=0.7f;
	/// <summary>
	/// Its y is added to the boss height to set the camera's target height.
	/// </summary>
	readonly Vector3 adjustPos=new Vector3(0,1f,0); 
	/// <summary>
	/// Euler tilt that the camera eases toward during both flights.
	/// </summary>
	readonly Vector3 adjustCameraRot = new Vector3 (-17, 0, 0);
	#endregion UsedData
	
	#region CameraReset Param
	/// <summary>
	/// Used as the Lerp factor per second; at 60 fps a rate of 3 covers about 5% of the remaining
	/// angle each frame.
	/// </summary>
	readonly float cameraRotRate = 3;
	readonly float bossRotRate = 9;
	/// <summary>
	/// Z offset added to the boss-minus-runner offset on the way in and subtracted on the way back.
	/// </summary>
	readonly Vector3 adjustCameraPos=new Vector3(0,0,3f);
	#endregion CameraReset Param
	
	#region CameraCode
	/// <summary>
	/// Set by playCameraSetAnim and cleared by cameraAnim on arrival; drives the inbound flight in
	/// LateUpdate.
	/// </summary>
	bool cameraStartAnimFlag;
	void playCameraResetAnim()
	{
		cameraRestoreAnimFlag=true;
	}
	
	/// <summary>
	/// Set when the Appear clip ends or by CallBackCameraResetAnim; cleared by cameraRestoreAnim on
	/// arrival.
	/// </summary>
	bool cameraRestoreAnimFlag;
	void playCameraSetAnim()
	{
		cameraStartAnimFlag=true;
	}
	
	void initAnim()
	{
		cameraStartAnimFlag=false;
		cameraRestoreAnimFlag=false;
		storeInfoFlag=false;
		CameraFocus.BossAnimStart=false;
    }
	/// <summary>
	/// True while the start and target of the current inbound flight are stored; cleared on arrival
	/// so the next intro captures fresh ones.
	/// </summary>
	bool storeInfoFlag;

	/// <summary>
	/// Camera position before the intro; the return flight ends exactly here.
	/// </summary>
	Vector3 cameraOriPos;
	Vector3 cameraShouldPos;
	Quaternion cameraOriRot;
	
	/// <summary>
	/// Every spawned drop, so collectReward and initRewardLst can destroy them later.
	/// </summary>
	List<GameObject> rewardLst=new List<GameObject>();
	
	/// <summary>
	/// Moves the camera in a straight line at a speed that covers the current boss offset in about
	/// timeLength seconds, e.g. a 24-unit offset gives 20 units/s. It snaps to the target on the
	/// frame a step would overshoot. On arrival the tutorial pauses and shows a dialog with a
	/// looping Appear; otherwise the Appear clip plays, and its end starts the return flight.
	/// </summary>
	void cameraAnim()
	{
        Transform cameraTrans = CameraController.m_pIns.transform;
		Vector3 bossDistance = DeathControl.m_pIns.transform.position - RoleControl.m_pIns.transform.position + adjustCameraPos;
		// Captured on the first frame only: the camera's start position, and a target offset by
		// the boss distance at the boss height plus adjustPos.
		if(!storeInfoFlag)
		{
			this.cameraOriPos=cameraTrans.position;
			this.cameraShouldPos=cameraOriPos+bossDistance;
			this.cameraShouldPos.y=DeathControl.m_pIns.transform.position.y+adjustPos.y;
			
			this.cameraOriRot=cameraTrans.localRotation;
			storeInfoFlag=true;
		}
		// The direction and speed follow the boss each frame, measured from the original camera
		// height, while the target stays fixed.
		bossDistance.y=DeathControl.m_pIns.transform.position.y-cameraOriPos.y+adjustPos.y;
		Vector3 addDir=bossDistance.normalized;
		float addRate=bossDistance.magnitude/timeLength;
		
		Vector3 addValue=addDir*Time.deltaTime*addRate;
		Vector3 curNeedValue=cameraShouldPos-cameraTrans.position;
		// Snapping on overshoot ends the flight exactly on target instead of oscillating around
		// it.
		if(addValue.magnitude>=curNeedValue.magnitude)
		{
			cameraTrans.position+=curNeedValue;
			cameraStartAnimFlag=false;
			storeInfoFlag=false;

			if(TutorialManager.m_pIns.m_Enable)
			{
				GameUIController.m_pIns.PauseGame(true );
				TutorialDialogManager.m_pIns.TutorialDialogLogic(19);
				SwitchAnimPlay("TutorialAppear");
			}
			else
			{
				// Play Taunt Ani
				playBossShowAnim();
			}
		}
		else
		{
			cameraTrans.position+=addValue;
		}
		
		cameraTrans.localRotation=Quaternion.Lerp(cameraTrans.localRotation,Quaternion.Euler(adjustCameraRot),Time.deltaTime * cameraRotRate);
		
		// And The Value Of The Rotation
		Quaternion shouldQuaternion=Quaternion.Euler(cameraTrans.localEulerAngles+new Vector3(0,-180f,0));
		base.transform.localRotation=Quaternion.Lerp(base.transform.localRotation,shouldQuaternion,Time.deltaTime * bossRotRate);
	}
	
	/// <summary>
	/// Mirrors cameraAnim back to cameraOriPos at the same speed rule and snaps on overshoot. On
	/// arrival it ends the pause through continueAppearLogic. The boss eases to the camera's own
	/// rotation.
	/// </summary>
	void cameraRestoreAnim()
	{
        Transform cameraTrans = CameraController.m_pIns.transform;
		Vector3 bossDistance = RoleControl.m_pIns.transform.position-DeathControl.m_pIns.transform.position - adjustCameraPos;
		bossDistance.y=this.cameraOriPos.y-DeathControl.m_pIns.transform.position.y-adjustPos.y;
		Vector3 addDir=bossDistance.normalized;
		float addRate=bossDistance.magnitude/timeLength;
		
		Vector3 addValue=addDir*Time.deltaTime*addRate;
		Vector3 curNeedValue=cameraOriPos-cameraTrans.position;
		if(addValue.magnitude>=curNeedValue.magnitude)
		{
			cameraTrans.position+=curNeedValue;
			cameraRestoreAnimFlag=false;
			
			// And Call continue Logic!!
			continueAppearLogic();
		}
		else
		{
			cameraTrans.position+=addValue;
		}
		
		// And The Value Of The Rotation
		cameraTrans.localRotation=Quaternion.Lerp(cameraTrans.localRotation,Quaternion.Euler(adjustCameraRot),Time.deltaTime * cameraRotRate);
		
		Quaternion shouldQuaternion=Quaternion.Euler(cameraTrans.localEulerAngles);
		base.transform.localRotation=Quaternion.Lerp(base.transform.localRotation,shouldQuaternion,Time.deltaTime * bossRotRate);
	}
	
	/// <summary>
	/// Update returns early while paused but this does not, so the camera flights and the HP bar
	/// keep running during the paused intro.
	/// </summary>
	void LateUpdate()
	{
		if(cameraStartAnimFlag)
		{
			cameraAnim();
			
			refreshHP();
		}
		
		
		if(cameraRestoreAnimFlag)
		{
			cameraRestoreAnim();
			
			refreshHP();
		}
	}
	#endregion CameraCode
	
	#region AnimationCallBack Code
	/// <summary>
	/// Starts the return flight and puts the boss back into its looping run clip.
	/// </summary>
	public void CallBackCameraResetAnim()
	{
		playCameraResetAnim();
		
		SwitchAnimPlay("Escape");
	}
	#endregion AnimationCallBack
	
	#region DefaultAnimation Code
	void playBossShowAnim()
	{
		SwitchAnimPlay("Appear");
	}
	/// <summary>
	/// Stops the distance counter so it will not trigger again, spawns the boss on the next left
	/// road piece and enters StartAppear, where commonStatusLogic takes over.
	/// </summary>
	public virtual void StartAppear()
	{
		Distancer.StopCount();
		
		MusicController.m_pIns.PlayMusicByIndex(3);
		
		Transform startPartTrans=SceneBuilder.m_pIns.m_NextLeftRoad.m_Obj.transform;
		
		DeathControl.m_pIns.SpawnAtPosition(startPartTrans);
		
		SwitchAnimPlay("Escape");
		
		BStatus=BossStatus.StartAppear;
		
		BossViewLogic.m_pIns.ResetPeriod1Flag();
	}
	#endregion DefaultAnimation Code
	#endregion Animation Code
    /// <summary>
    /// Checks run in order. A pause skips everything. Flying hides the HP bar and skips even reward
    /// cleanup. Dead still cleans up drops but skips state logic. In the tutorial the timer is
    /// never advanced, so the boss cannot time out, and state logic runs only once the tutorial
    /// enables it.
    /// </summary>
    void Update()
    {
		if(GameUIController.m_pIns.m_PauseGame)
		{
			return;
		}
		
		if(this.BStatus==BossStatus.Dismiss)
		{
			BossViewLogic.m_pIns.HideHP();
		}
		
		if(FlyControl.m_pIns.BeInAir)
		{
			BossViewLogic.m_pIns.HideHP();
			return;
		}
		collectReward();
		
		if(this.BStatus==BossStatus.Dead)
		{
			return;
		}
		
		if(BStatus!=BossStatus.Dead&&BStatus!=BossStatus.Dismiss)
		{
			refreshHP();
		}
		else
		{
			BossViewLogic.m_pIns.HideHP();
		}
		
		
		if(TutorialManager.m_pIns.m_Enable)
		{
			if(TutorialManager.m_pIns.GetEnableDeathAppear())
			{
				commonStatusLogic();
			}
		}
		else
		{
			if(Timer!=null)
			{
				Timer.Update(Time.deltaTime);
				// The CountEnd check and the timer stop inside StartRunAway keep this from firing
				// twice.
				if(!Timer.CountEnd&&Timer.CounterObj>Timer.Condition)
				{
					StartRunAway();
				}
			}
			
			commonStatusLogic();
		}
    }
	
	/// <summary>
	/// Drives spawning and the appear and run-away stages from the distance between the boss and
	/// the runner, setting the boss's run speed relative to the runner's.
	/// </summary>
	void commonStatusLogic()
	{
		if(Distancer!=null)
		{
			if(!Distancer.CountEnd&&Distancer.CounterObj>Distancer.Condition)
			{
				StartAppear();
			}
		}
		
		if(this.BStatus==BossStatus.StartAppear)
		{
			DeathControl.m_pIns.m_runSpeed=0.6f*RoleControl.m_pIns.m_runSpeed;
			float temp=Vector3.Distance(DeathControl.m_pIns.transform.position, RoleControl.m_pIns.transform.position);
			// At 38 units, Appear arms the timer and moves to MiddleAppear.
			if(temp<=38f)
			{
				Appear();
			}
		}
		else if(this.BStatus==BossStatus.MiddleAppear)
		{
			DeathControl.m_pIns.m_runSpeed=0.6f*RoleControl.m_pIns.m_runSpeed;
			float temp=Vector3.Distance(DeathControl.m_pIns.transform.position, RoleControl.m_pIns.transform.position);
			// At 32 units the boss becomes attackable and its attack cooldown starts.
			if(temp<=32f)
			{
				this.BStatus=BossStatus.Appear;
				BossAttackInfoManager.m_pIns.StartCDCountFlag=true;
			}	
		}
		else if(this.BStatus==BossStatus.Appear)
		{
			DeathControl.m_pIns.m_runSpeed=0.6f*RoleControl.m_pIns.m_runSpeed;
			float temp=Vector3.Distance(DeathControl.m_pIns.transform.position, RoleControl.m_pIns.transform.position);
			// At 12 units, RealAppear enters NormalAppear.
			if(temp<=12f)
			{
				RealAppear();
			}	
		}
		else if(this.BStatus==BossStatus.NormalAppear)
		{
			float temp=Vector3.Distance(DeathControl.m_pIns.transform.position, RoleControl.m_pIns.transform.position);
			
			// Within 12 units the boss runs at 1.4 times the runner's speed; otherwise it matches
			// it.
			if(temp<=12f)
			{
				DeathControl.m_pIns.m_runSpeed=RoleControl.m_pIns.m_runSpeed*1.4f;	
			}
			else
			{
				DeathControl.m_pIns.m_runSpeed=RoleControl.m_pIns.m_runSpeed;
			}
		}
		else if(this.BStatus==BossStatus.StartRunAway)
		{
			// The boss runs at double speed until 50 units away, then RunAway parks it in Dismiss
			// and stops its attacks.
			DeathControl.m_pIns.m_runSpeed=2f*RoleControl.m_pIns.m_runSpeed;
			
			float temp=Vector3.Distance(DeathControl.m_pIns.transform.position, RoleControl.m_pIns.transform.position);
			if(temp>=50f)
			{
				RunAway(); 
				
				BossAttackInfoManager.m_pIns.StartCDCountFlag=false;
			}
		}
		else if(this.BStatus==BossStatus.Dismiss)
		{
			
		}
	}
    
    #region Public Interface
    /// <summary>
    /// Must precede FirstStart. Resets state, destroys leftover drops, resets the intro count and
    /// arms the distance counter with period 0's RunAwayDistance.
    /// </summary>
    public virtual void InitFirstStart(ConfigBossType _curBossType)
    {
        init(_curBossType);
		
		initRewardLst();
		
		appearCount=0;
		Distancer.Reset(BossInfoObj.PropertyMap[BossPropertyType.RunAwayDistance].PeriodValueMap[this.CurPeriod]);
		DeathControl.m_pIns.ActiveController();
    }
    /// <summary>
    /// Nothing spawns until this starts the distance counter.
    /// </summary>
    public virtual void FirstStart()
    {
		Distancer.StartCount();
    }
	/// <summary>
	/// Common per-hit drop. Both rolls are whole numbers 0 to 99. The prefab list is indexed by the
	/// reward enum value minus one. A coin is worth hurt/5+1, so 23 damage gives 5.
	/// </summary>
	public virtual void DropReward(int _hurt)
	{
		float rate=UnityEngine.Random.Range(0,100);
		float rewardType=UnityEngine.Random.Range(0,100);
		KeyValuePair<DetailRewardType,int> keyValue=BossManager.m_pIns.BossConfigInfo.DropReward(CurBType,RewardType.CommonReward,rate,rewardType); 
		if(keyValue.Key==DetailRewardType.No)
		{
			MyDebug.LogError("Drop Nothing !!!!");
			
			return;
		}
		
		GameObject target=BossLogicManager.m_pIns.RewardPrefabLst[(int)(keyValue.Key-1)];
		GameObject logicServant=(GameObject)GameObject.Instantiate(target);
		logicServant.transform.position=BossLogicManager.m_pIns.transform.position-new Vector3(0f,1.5f,0);
		
		// And For Anim
		if(keyValue.Key==DetailRewardType.BigBigBigCoin||keyValue.Key==DetailRewardType.BigBigCoin||keyValue.Key==DetailRewardType.BigCoin||keyValue.Key==DetailRewardType.Coin)
		{
			logicServant.GetComponent<DropCoin>().m_Value=_hurt/5+1;
			
			logicServant.SendMessage("SetState",DropCoinState.Coin_Wait);
		}
		
		rewardLst.Add(logicServant);
	}
	/// <summary>
	/// Drops a config reward worth keyValue.Value. Fall and extra rewards spawn one coin or gem
	/// below the manager. A death reward fans six copies out to fixed offsets, each given Value/6
	/// by integer division, e.g. 100 gives 16 each.
	/// </summary>
	public virtual void DropReward(RewardType _rewardType)
	{
		float rate=UnityEngine.Random.Range(0,100);
		float rewardType=UnityEngine.Random.Range(0,100);
		KeyValuePair<DetailRewardType,int> keyValue=BossManager.m_pIns.BossConfigInfo.DropReward(CurBType,_rewardType,rate,rewardType);
		
		if(keyValue.Key==DetailRewardType.No)
		{
			MyDebug.LogError("Drop Nothing !!!!");
			
			return;
		}
		
		BossViewLogic.m_pIns.PlayDropRewardSound();
	
		GameObject target=BossLogicManager.m_pIns.RewardPrefabLst[(int)(keyValue.Key-1)];
		if(_rewardType!=RewardType.DeathReward)
		{
			GameObject logicServant=(GameObject)GameObject.Instantiate(target);
			logicServant.transform.position=BossLogicManager.m_pIns.transform.position-new Vector3(0f,1.5f,0);
			
			// And For Anim
			if(keyValue.Key==DetailRewardType.BigBigBigCoin||keyValue.Key==DetailRewardType.BigBigCoin||keyValue.Key==DetailRewardType.BigCoin||keyValue.Key==DetailRewardType.Coin)
			{
				logicServant.GetComponent<DropCoin>().m_Value=keyValue.Value;
				
				logicServant.SendMessage("SetState",DropCoinState.Coin_Wait);
			}
			else if(keyValue.Key==DetailRewardType.BigBigBigGem||keyValue.Key==DetailRewardType.BigBigGem||keyValue.Key==DetailRewardType.BigGem||keyValue.Key==DetailRewardType.Gem)
			{
				logicServant.GetComponent<DropGem>().m_Value=keyValue.Value;
				logicServant.SendMessage("SetState",DropGemState.Gem_Wait);
			}
			
			
			rewardLst.Add(logicServant);
		}
		else
		{
			int instantiateNum=6;
			float localRaise=-0.8f;
			IList<Vector3> targetPosLst=new List<Vector3>()
			{
				new Vector3(1f,localRaise,3f),
				new Vector3(2.3f,localRaise,0f),
				new Vector3(1f,localRaise,-3f),
				
				new Vector3(-1f,localRaise,3f),
				new Vector3(-1f,localRaise,-3f),
				new Vector3(-2.3f,localRaise,0f),
			};
			
			for (int count = 0; count< instantiateNum; count++)
			{
				GameObject logicServant=(GameObject)GameObject.Instantiate(target);
				logicServant.transform.position=BossLogicManager.m_pIns.transform.position;
			
				// And For Anim
				if(keyValue.Key==DetailRewardType.BigBigBigCoin||keyValue.Key==DetailRewardType.BigBigCoin||keyValue.Key==DetailRewardType.BigCoin||keyValue.Key==DetailRewardType.Coin)
				{
					logicServant.GetComponent<DropItemAnim>().PlayDeadAnim(base.transform.position,targetPosLst[count],true,keyValue.Value/instantiateNum);
				}
				else if(keyValue.Key==DetailRewardType.BigBigBigGem||keyValue.Key==DetailRewardType.BigBigGem||keyValue.Key==DetailRewardType.BigGem||keyValue.Key==DetailRewardType.Gem)
				{
					logicServant.GetComponent<DropItemAnim>().PlayDeadAnim(base.transform.position,targetPosLst[count],false,keyValue.Value/instantiateNum);
				}
				
				rewardLst.Add(logicServant);
			}
			
			
			// Read by the Die branch of SwitchAnimPlay, which ComputeDamage calls after this, for
			// the coin bonus animation.
			bossDropCoins=keyValue.Value;
		}
	}
	int bossDropCoins;
	/// <summary>
	/// Drops more than 24 units behind the runner on z are destroyed and removed, and
	/// already-destroyed ones are removed. The count-- keeps the index on the element that moved
	/// into the freed slot.
	/// </summary>
	void collectReward()
	{
		for (int count = 0; count < rewardLst.Count; count++) 
		{
			if(rewardLst[count]==null)
			{
				rewardLst.RemoveAt(count);
				count--;
				continue;
			}
			if(rewardLst[count].transform.position.z<(RoleControl.m_pIns.transform.position.z-24f))
			{
				GameObject.Destroy(rewardLst[count]);
				
				rewardLst.RemoveAt(count);
				count--;
			}
		}
	}
	/// <summary>
	/// Destroys every tracked drop and empties the list; the same count-- pattern keeps the index
	/// correct after each RemoveAt.
	/// </summary>
	void  initRewardLst()
	{
		for (int count = 0; count < rewardLst.Count; count++) 
		{
			if(rewardLst[count]==null)
			{
				rewardLst.RemoveAt(count);
				count--;
				continue;
			}
			
			GameObject.Destroy(rewardLst[count]);
			
			rewardLst.RemoveAt(count);
			count--;
		}
	}
	public void PlayAttackAnim()
	{
		SwitchAnimPlay("Attack");
	}
	/// <summary>
	/// Index of the next extra-reward threshold; it advances by at most one per hit.
	/// </summary>
	int lastExRewardIndex=0;
    /// <summary>
    /// Jitters the hit by plus or minus (d/10+3), mirrors a negative result, then adds 2. For 40
    /// the offset is -7 to 6 (max exclusive), giving 35 to 48 damage; 0 gives 2 to 5. It then
    /// updates HP, the period and the drops.
    /// </summary>
    public virtual void ComputeDamage(int inDamage)
    {
		BossAttackInfoManager.m_pIns.OutCallAttack();
		
		int tempCount=inDamage / 10+3;
        inDamage += UnityEngine.Random.Range(-1* tempCount, tempCount);
        if (inDamage < 0)
        {
            inDamage *= -1;
        }

        inDamage += 2;

        this.SumHurt += inDamage;
        this.CurHP -= inDamage;
		
		refreshHP();
		// Refresh
		BossViewLogic.m_pIns.ShowHPTip(HPTrans,inDamage.ToString());
		
		// Refresh Period Index
		float tempHurt=this.SumHurt;
		// Counts how many period HP values SumHurt has entered. With periods 300, 200 and 500, a
		// total of 350 gives period 1. A total of exactly 300 also gives period 1, so reaching a
		// boundary moves on.
		int tempPeriod=-1;
		for (int count = 0; count < BossInfoObj.PropertyMap[BossPropertyType.HP].PeriodValueMap.Count; count++) 
		{
			if(tempHurt>=0)
			{
				tempHurt-=BossInfoObj.PropertyMap[BossPropertyType.HP].PeriodValueMap[count];
				tempPeriod++;
			}
			else
			{
				break;
			}
		}
		
		// Compared with the period before this hit.
		bool isChange=this.CurPeriod!=tempPeriod?true:false;
		this.CurPeriod=tempPeriod>=this.PeriodCount?this.PeriodCount-1:tempPeriod;
		
		float CommonValue=0;
		for (int count = 0; count < CurPeriod; count++)  
		{
			CommonValue+=BossInfoObj.PropertyMap[BossPropertyType.HP].PeriodValueMap[count];
		}
		// Example: a SumHurt of 350 in period 1 gives 350-300=50.
		this.CurPeriodHurt=(SumHurt-(int)CommonValue);
		
		
		// Entering a new period drops a fall reward, forces a run-away and plays Fall. Reaching
		// AllHP drops the death reward and kills the boss. In the tutorial either case pauses the
		// game for a dialog.
		if(isChange||this.SumHurt>=this.AllHP)
		{
			
			if(this.SumHurt>=this.AllHP)
			{
				DropReward(RewardType.DeathReward);
				
				GameObject gameObj=EffectFactory.m_pInstance.CreateEffect(BossViewLogic.m_pIns.DropDieRewardEffectType);
				gameObj.transform.parent=BossLogicManager.m_pIns.transform; 
				gameObj.transform.localPosition=new Vector3(0,0f,-2f);
				gameObj.transform.localRotation=Quaternion.Euler(new Vector3(0,-45,-10));
				 
				BStatus = BossStatus.Dead;
				DeathControl.m_pIns.PlayDeadAnim();
				SwitchAnimPlay("Die");
			}
			else
			{
				DropReward(RewardType.FallReward);
				
				StartRunAway();
				DeathControl.m_pIns.PlayInjureAnim();
				SwitchAnimPlay("Fall");
				
				GameObject gameObj=EffectFactory.m_pInstance.CreateEffect(BossViewLogic.m_pIns.DropNormalRewardEffectType);
				gameObj.transform.parent=BossLogicManager.m_pIns.transform; 
				gameObj.transform.localPosition=Vector3.zero;
				gameObj.transform.localRotation=Quaternion.identity;
			}
			
			if(TutorialManager.m_pIns.m_Enable)
			{
				if(TutorialManager.m_pIns.GetEnableDeathAppear())
				{
					GameUIController.m_pIns.PauseGame(true );
					TutorialDialogManager.m_pIns.TutorialDialogLogicNew(20);
				}
			}
		}
		else
		{
			// Only on hits that stay in the same period, and one threshold per hit. With
			// thresholds 100 and 250, a hit taking the total from 90 to 260 pays one extra reward;
			// the next hit pays the second.
			if(BossInfoObj.ExConditionInfo.ExRewardConditionLst.Count>this.lastExRewardIndex&&
				SumHurt>=(int)BossInfoObj.ExConditionInfo.ExRewardConditionLst[this.lastExRewardIndex])
			{
				this.lastExRewardIndex++;
				DropReward(RewardType.ExReward);
				
				GameObject gameObj=EffectFactory.m_pInstance.CreateEffect(BossViewLogic.m_pIns.DropNormalRewardEffectType);
				gameObj.transform.parent=BossLogicManager.m_pIns.transform; 
				gameObj.transform.localPosition=Vector3.zero;
				gameObj.transform.localRotation=Quaternion.identity;
			}
			else
			{
				// Otherwise a common drop scaled by this hit's damage.
				DropReward(inDamage);
			}
			
			DeathControl.m_pIns.PlayHurtAnim();
			SwitchAnimPlay("Hurt");
		}
    }
	
	/// <summary>
	/// Passes the HP fraction and a scale of 12 over the boss's z distance ahead of the camera,
	/// e.g. 24 units ahead gives 0.5.
	/// </summary>
	void refreshHP()
	{
		float tempValue=DeathControl.m_pIns.transform.position.z-CameraController.m_pIns.transform.position.z;
		float baseValue=12;
		
		BossLogicManager.m_pIns.ShowHP(this.CurHP/(this.AllHP*1.0f),baseValue/tempValue);
	}
	
    #endregion Public Interface

    #region Ani Code

	public Animation Anim;
	
	float animationSpeed = 1.2f;
    /// <summary>
    /// One-shot clips use Invoke to return to the looping Escape run clip after clip length divided
    /// by speed, e.g. a 1.8 s clip at 1.2 gives 1.5 s. Unknown names do nothing.
    /// </summary>
    public void SwitchAnimPlay(string _animName)
    {
		if(_animName.Equals("Hurt"))
		{
			Anim[_animName].speed=this.animationSpeed;
			Anim[_animName].wrapMode=WrapMode.Once;
			Anim.CrossFade(_animName);
			
			base.Invoke("playRunAnim",Anim[_animName].clip.length/Anim[_animName].speed);
			
			// Effect
			SoundController.m_pIns.PlaySound(BeAttackClip);
			GameObject gameObj=EffectFactory.m_pInstance.CreateEffect(BossViewLogic.m_pIns.BeAttackEffectType);
			gameObj.transform.parent=BossLogicManager.m_pIns.transform; 
			gameObj.transform.localPosition=new Vector3(0,0.35f,0);
			gameObj.transform.localRotation=Quaternion.Euler(new Vector3(150f,0,0));
		}
		else if(_animName.Equals("Die"))
		{
			
			oriTimeScale=Time.timeScale;
			// Invoke runs on scaled time, so at 0.25 the afterDie call comes four times later in
			// real time; oriTimeScale lets afterDie restore the old scale.
			Time.timeScale=TimeScale;
			
			Anim[_animName].speed=this.animationSpeed;
			Anim[_animName].wrapMode=WrapMode.Once;
			Anim.CrossFade(_animName);
			
			base.Invoke("afterDie",Anim[_animName].clip.length/Anim[_animName].speed);
			
			
			BossViewLogic.m_pIns.HideAllBossIcon();
			
			SoundController.m_pIns.PlaySound(DieClip);
			Debug.Log("Play Die Effect!!\t\t"+BossViewLogic.m_pIns.DieEffectType);
			GameObject gameObj=EffectFactory.m_pInstance.CreateEffect(BossViewLogic.m_pIns.DieEffectType);
			gameObj.transform.parent=BossLogicManager.m_pIns.transform; 
			gameObj.transform.localPosition=new Vector3(0,0.7f,-0.65f);
			
			GameObject.Destroy(gameObj,1.5f);
			
			BossLogic.bossDeadth=true;

			MainPanelLogic.m_pIns.CoinBuffAnim(bossDropCoins);
		}
		else if(_animName.Equals("Fall"))
		{
			Anim["Die"].speed=this.animationSpeed;
			Anim["Die"].wrapMode=WrapMode.Once;
			Anim.CrossFade("Die");
			base.Invoke("playRunAnim",Anim["Die"].clip.length/Anim["Die"].speed);
		}
		else if(_animName.Equals("Escape"))
		{
			Anim[_animName].speed=this.animationSpeed;
			Anim[_animName].wrapMode=WrapMode.Loop;
			Anim.CrossFade(_animName);
		}
		else if(_animName.Equals("Appear"))
		{
			Anim[_animName].speed=this.animationSpeed;
			Anim[_animName].wrapMode=WrapMode.Once;
			Anim.CrossFade(_animName);
			
			base.Invoke("playCameraAndRunAnim",Anim[_animName].clip.length/Anim[_animName].speed);
			
			SoundController.m_pIns.PlaySound(TauntClip);
		}
		else if(_animName.Equals("TutorialAppear"))
		{
			Anim["Appear"].speed=this.animationSpeed;
			Anim["Appear"].wrapMode=WrapMode.Loop;
			Anim.CrossFade("Appear");
			AnimationEvent animaEvent=new AnimationEvent();
			animaEvent.time=1f;
			animaEvent.functionName="playAccompanySound";
			Anim["Appear"].clip.AddEvent(animaEvent);
		}
		else if(_animName.Equals("Attack"))
		{
			Anim["Attack"].speed=this.animationSpeed;
			Anim["Attack"].wrapMode=WrapMode.Once;
			Anim.CrossFade("Attack");
			
			
			base.Invoke("playRunAnim",Anim["Attack"].clip.length/Anim["Attack"].speed);
		}
		else if(_animName.Equals("Jump"))
		{
			Anim["Jump"].speed=this.animationSpeed;
			Anim["Jump"].wrapMode=WrapMode.Once;
			Anim.CrossFade("Jump");
			
			base.Invoke("playRunAnim",Anim["Jump"].clip.length/Anim["Jump"].speed);
		}
    }
	
	void playAccompanySound()
	{
		SoundController.m_pIns.PlaySound(TauntClip);
	}
	
	void playRunAnim()
	{
		SwitchAnimPlay("Escape");
	}
	
	/// <summary>
	/// Called when the Appear clip ends: resumes running and starts the camera's return flight.
	/// </summary>
	void playCameraAndRunAnim()
	{
		SwitchAnimPlay("Escape");
		
		playCameraResetAnim();
	}
	/// <summary>
	/// Moves the boss away, lets the manager change bosses and ends the slow motion started by Die.
	/// </summary>
	void afterDie()
	{
		DeathControl.m_pIns.MoveToFarAway();
		BossLogicManager.m_pIns.ChangeBoss();
		
		ResetTimeScale();
	}
	
	/// <summary>
	/// Time scale applied while the boss dies.
	/// </summary>
	public readonly float TimeScale=0.25f;
	float oriTimeScale = 1f;
	public void ResetTimeScale()
	{
		Time.timeScale = oriTimeScale;
	}
	
	public AudioClip BeAttackClip;
	public AudioClip DieClip;
	public AudioClip TauntClip;
	
	
	/// <summary>
	/// Anchor where ComputeDamage shows the damage number.
	/// </summary>
	public Transform HPTrans;

    #endregion Ani Code
}
