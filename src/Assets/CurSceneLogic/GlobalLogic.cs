/*
 * Holds the player's state for one run as a singleton component: the current hero and its property
 * levels, the run statistics (always used as CurStatistics), items, invincibility, shield, voice
 * cues and score. Start creates the statistics object and binds it to the main panel, finish panel
 * and RoleControl. GameStart picks the hero and property map, resets the statistics, UI and items,
 * and starts ScoreMultipleLogic's multiplier. GameRealStart then applies the opening items. Update
 * advances items, invincibility and the attack-voice cooldown unless the game is paused.
 * UpdateCurStatisticsInfo folds every gold and score buff into the results shown on the finish
 * panel.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using GameLogicNew.RoleLogicNew;
using GameLogicNew.ItemLogic;

public class RoleRunLogic : MonoBehaviour{

	/// <summary>
	/// Set in Awake; other scripts reach this component through this static field.
	/// </summary>
	public static RoleRunLogic m_pIns = null;

	/// <summary>
	/// 角色模型逻辑
	/// </summary>
	public ModelLogic ModelLogicObj;

	void Awake ()
	{
		m_pIns = this;
	}

	// Use this for initialization
	void Start () {
		// init must run first, because the CurHeroPropertyLevelMap setter casts CurStatisticsInfo,
		// which init creates. The empty map has no HP key, so here the setter only sets Fever to
		// 1.
		init();
		CurHeroPropertyLevelMap = new Dictionary<int, float>();
	}

	public void NotifeHeroChange(int _curHeroType)
	{
		// RoleControl is told first; the CurHeroType setter below reloads the model only when the
		// type actually differs.
		RoleControl.m_pIns.SetCurHeroType(_curHeroType);
		CurHeroType=_curHeroType;
	}

	/// <summary>
	/// 当前本局统计信息，包括当前金币数，当前道具数，当前连击数...
	/// </summary>
	/// <value>
	/// The current statistics info.
	/// </value>
	public StatisticsInfoBase CurStatisticsInfo 
	{ get; private set; }

	/// <summary>
	/// 当前辅助角色类型
	/// </summary>
	private int helpHeroType;
	/// <summary>
	/// Called on every CurHeroType assignment: BHSon pairs with BHFather, and any other hero pairs
	/// with BHSon.
	/// </summary>
	private void setHelpHeroType(int _curHeroType)
	{
		if(_curHeroType == HeroType.BHSon)
		{
			helpHeroType = HeroType.BHFather;
		}
		else
		{
			helpHeroType = HeroType.BHSon;
		}
	}

	/// <summary>
	/// 是否为辅助角色
	/// </summary>
	/// <value>
	/// The be help hero.
	/// </value>
	public bool BeHelpHero
	{ get; private set; }

	/// <summary>
	/// 当前角色类型
	/// </summary>
	private int oriHeroType;

	/// <summary>
	/// 切换至辅助角色
	/// </summary>
	public void SwitchHelpHero()
	{
		BeHelpHero=true;
		// The original type is kept so Revive can switch back. Example: playing BHSon gives help
		// hero BHFather; after the switch the setter recomputes helpHeroType as BHSon.
		oriHeroType = CurHeroType;
		CurHeroType = helpHeroType;
	}

	/// <summary>
	/// 当前角色类型
	/// </summary>
	private int curHeroType;
	/// <summary>
	/// The model prefab name is "role" plus the number, so type 2 loads "role2". The HP tip is
	/// re-anchored to the new model's transform. Both happen only on a change, but the help hero is
	/// recomputed on every set.
	/// </summary>
	private int CurHeroType
	{ 
		get{return curHeroType;} 
		set
		{
			if(curHeroType != value)
			{
				curHeroType = value;
				ModelLogicObj.InitRoleModel("role"+value.ToString());

				HPTipManager.m_pIns.SetWorldTrans(ModelLogicObj.CurrentHPTipTrans);
			}
			setHelpHeroType(curHeroType);
		} 
	}
	/// <summary>
	/// 当前角色等级属性索引
	/// </summary>
	private IDictionary<int,float> curHeroPropertyLevelMap;

	/// <summary>
	/// Used before the tutorial key node is finished. It has only HP and Attack keys.
	/// updateHeroScoreRatingTimes reads ScoreRatingTimes only for heroes other than BHSon and
	/// BHMother, and TutorialHeroType defaults to BHSon.
	/// </summary>
	public static readonly IDictionary<int, float> TutorialHeroPropertyLevelMap =
		new Dictionary<int, float>()
		{
			{RolePropertyType.HP,15},
			{RolePropertyType.Attack,3},
		};

	/// <summary>
	/// 教程使用的角色类型
	/// </summary>
	public int TutorialHeroType = HeroType.BHSon;

	/// <summary>
	/// 当前角色等级属性索引
	/// </summary>
	public IDictionary<int,float> CurHeroPropertyLevelMap
	{
		get { return curHeroPropertyLevelMap; }
		private set 
		{ 
			// HP is seeded from the map only when the key exists, truncated to int. Fever is reset
			// to 1 on every assignment.
			curHeroPropertyLevelMap = value;
			if(curHeroPropertyLevelMap.ContainsKey(RolePropertyType.HP))
			{
				((CurStatistics)CurStatisticsInfo).SetHP((int)curHeroPropertyLevelMap[RolePropertyType.HP]);
			}
			((CurStatistics)CurStatisticsInfo).SetFever(1);
		}
	}
	
	/// <summary>
	/// 是否为最大血量
	/// </summary>
	/// <returns>
	/// The max HP.
	/// </returns>
	public bool IsMaxHP
	()
	{
		return ((CurStatistics)CurStatisticsInfo).IsMaxHP();
	}

	/// <summary>
	/// 当前技能
	/// </summary>
	/// <value>
	/// The cur skill.
	/// </value>
	public SkillBase CurSkill
	{ get; private set; }

	/// <summary>
	/// 游戏开始时初始化各种功能
	/// </summary>
	/// <param name='_useBeginItem'>
	/// 是否在开始时使用初始化道具
	/// </param>
	public void GameStart(bool _useBeginItem = false)
	{
		// The order matters. The hero type and property map must be set before Reset, which reads
		// the map's HP key, and before updateHeroScoreRatingTimes, which reads its
		// ScoreRatingTimes key.
		SumDeltaScore = 0;
		BeHelpHero = false;
		IBDash = false;

		// Assigning false destroys any shield effect left over from the last run.
		BeInShield = false;

		ModelLogicObj.GameStart();

		// Hides the coin-absorb laser; SetEnableSorbCoin turns it on again.
		if(ModelLogicObj.CurrentLaserEffect!=null)
		{
		ModelLogicObj.CurrentLaserEffect.renderer.enabled=false;
		}

		ResetItemManager();
		//加载教程人物属性
		if(TutorialManager.m_pIns.m_Enable)
		{
			// After the tutorial key node, the tutorial hero's real property levels are used;
			// before it, the fixed TutorialHeroPropertyLevelMap is used.
			if(TutorialDialogManager.m_pIns.FinishKeyNode())
			{
				CurHeroPropertyLevelMap = RolePropertyManager.m_pIns.GetHeroPropertyLevelMap(TutorialHeroType);
			}
			else
			{
				CurHeroPropertyLevelMap = TutorialHeroPropertyLevelMap;
			}
			// The stored hero type is overwritten too, so GameRunningData's current hero info
			// matches the tutorial hero when the skill is looked up below.
			GameRunningData.m_pIns.CurHeroType=TutorialHeroType;
			CurHeroType = TutorialHeroType;
		}
		else
		{
			CurHeroType = GameRunningData.m_pIns.CurHeroType;
			// This branch sets the type first, because the property map is looked up by
			// CurHeroType.
			CurHeroPropertyLevelMap = RolePropertyManager.m_pIns.GetHeroPropertyLevelMap(CurHeroType);
		}
		// The skill comes from GameRunningData's current hero info, not from CurHeroType directly.
		CurSkill = SkillLogicManager.m_pIns.GetSkill(GameRunningData.m_pIns.CurHeroInfo.RoleConfigInfoObj.SType);

		
		// Restarts distance tips from the first threshold in distanceTips.
		lastDistanceTipIndex = 0;

		ResetInvincibleState();

		RoleLogic.m_pIns.LogicInfoInit();

		Reset();

		MainPanelLogic.m_pIns.Init();

		// With the flag set, the max-HP item is tried through UseItem, so it applies only if
		// ItemClassManager allows its use.
		if(_useBeginItem){//当游戏开始的时候使用道具
			useIBMaxHP();
		}
		updateHeroScoreRatingTimes();
	}

	/// <summary>
	/// 是否使用了纸飞机道具
	/// </summary>
	public bool IBPaperPlane;

	public void GameRealStart(bool _gameStartFlag)
	{
		// Cleared before beginItemLogic, which sets it again if a paper plane is used.
		IBPaperPlane=false;
		if(_gameStartFlag)
		{
			// The opening dash and plane are attempted only on a real game start.
			beginItemLogic();
			InitInvincibleState();
		}
	}
	
	/// <summary>
	/// 重置开始游戏
	/// 并非开始游戏
	/// 该函数 在游戏开始以及复活时都会被赋值
	/// </summary>
	public void Reset ()
	{
		((CurStatistics)CurStatisticsInfo).Reset((int)CurHeroPropertyLevelMap[RolePropertyType.HP],false);

		// Also called on revive, so the HUD and HP tips return to a fresh state.
		MainPanelLogic.m_pIns.Reset();

		HPTipManager.m_pIns.Reset();

		// LBuff may be null, for example before any lottery buff exists.
		if(LotteryManager.m_pIns.LBuff != null)
		{
			LotteryManager.m_pIns.LBuff.ResetBuffFlag();
		}
	}

	/// <summary>
	/// 增加最大血容量
	/// </summary>
	/// <param name='_deltaHP'>
	/// _delta HP.
	/// </param>
	public void AddUpperHP(int _deltaHP)
	{
		((CurStatistics)CurStatisticsInfo).SetMaxHP(_deltaHP);
	}

	/// <summary>
	/// 增加最大血容量
	/// </summary>
	/// <param name='_deltaHPRate'>
	/// _delta HP rate.
	/// </param>
	public void AddUpperHP(float _deltaHPRate)
	{
		// The rate is applied to current HP, not MaxHP, and truncated: HP 80 and rate 0.25 add 20
		// to the cap.
		int deltaHP = (int)(((CurStatistics)CurStatisticsInfo).HP*_deltaHPRate);
		AddUpperHP(deltaHP);
	}

	/// <summary>
	/// 增加血量
	/// </summary>
	/// <param name='_deltaHP'>
	/// _delta HP.
	/// </param>
	public void HealHP(int _deltaHP)
	{
		((CurStatistics)CurStatisticsInfo).ComputeHP(_deltaHP);
		// The tip shows the requested amount, e.g. "+5".
		HPTipManager.m_pIns.ShowAdd("+" + _deltaHP.ToString());
		// The heal effect follows the hero's RoleControl transform at a fixed offset and is
		// destroyed after 3 seconds.
		GameObject obj = EffectFactory.m_pInstance.CreateEffect(EFFECT_TYPE.EFFECT_HEALHP);
		obj.transform.parent = RoleControl.m_pIns.transform;
		obj.transform.localPosition = new Vector3(0.58f,0,0.0f);
		GameObject.Destroy(obj,3f);
	}

	/// <summary>
	/// 增加血量
	/// </summary>
	/// <param name='_deltaHPRate'>
	/// _delta HP rate.
	/// </param>
	public void HealHP(float _deltaHPRate)
	{
		// Here the rate uses MaxHP: MaxHP 100 and rate 0.3 heal 30.
		int deltaHP = (int)(((CurStatistics)CurStatisticsInfo).MaxHP*_deltaHPRate);
		HealHP(deltaHP);
	}

	/// <summary>
	/// 当前信息初始化
	/// 该函数为逻辑起始函数
	/// 这里被调用时，角色等都没有过刷新
	/// </summary>
	/// <returns>
	/// 攻击属性等级
	/// </returns>
	public int LogicInfoInit(ref Transform _trans,ref RoleAnimEvent _roleAnimEvent)
	{
		((CurStatistics)CurStatisticsInfo).SetFever(Common.MIN_FEVER);
		// Returned through ref so the caller gets the current model's position transform and
		// animation events.
		_trans = ModelLogicObj.CurrentRolePosTransform;
		_roleAnimEvent = ModelLogicObj.CurrentAnimEvent;
		// The map must contain an Attack key; the level is truncated to int.
		return (int)CurHeroPropertyLevelMap[RolePropertyType.Attack];
	}

	/// <summary>
	/// 复活
	/// </summary>
	public void Revive(float _rate = 1f)
	{
		((CurStatistics)CurStatisticsInfo).Reset(((CurStatistics)CurStatisticsInfo).MaxHP,(int)(((CurStatistics)CurStatisticsInfo).MaxHP*_rate),true);
		// Revive grants timed invincibility with the ground shield effect.
		UseInvincibleState();
		// A run that switched to the help hero returns to the hero saved in oriHeroType.
		if(BeHelpHero)
		{
			CurHeroType = oriHeroType;
		}
	}

	/// <summary>
	/// 道具模块管理器
	/// </summary>
	private ItemModuleManager itemModuleManager = new ItemModuleManager();

	/// <summary>
	/// 向道具管理器中增加道具
	/// </summary>
	/// <param name='_type'>
	/// 道具类型
	/// </param>
	public void AddItem(int _type)
	{
		// A paper plane item is dropped while the hero is already in the air.
		if(FlyControl.m_pIns.BeInAir && _type == ItemType.ICPPlane)
		{
			return;
		}
		// Each item is added at the level recorded for its type, truncated to int.
		itemModuleManager.AddItem(_type,(int)ItemClassManager.m_pIns.ItemRunningObj.ItemTypeLevelMap[_type]);
	}
	
	public void SetEnableSorbCoin(bool _able)
	{
		itemModuleManager.SorbCoin = _able;
		// The laser effect is shown exactly while coin absorption is on.
		ModelLogicObj.CurrentLaserEffect.renderer.enabled=_able;
	}

	public bool BeSorbCoin()
	{
		return itemModuleManager.SorbCoin;
	}

	/// <summary>
	/// 是否能用于放道具
	/// </summary>
	/// <param name='_roadID'>
	/// 对应的路段ID标识
	/// </param>
	public bool BeCanCreateItem(int _roadID)
	{
		return itemModuleManager.BeCanCreateItem(_roadID);
	}

	public void ResetItemManager()
	{
		// Ends every running item; used at game start and on death.
		itemModuleManager.EndAllItem();
	}

	/// <summary>
	/// 调试时直接使用道具
	/// </summary>
	public bool DebugItemUse = false;

	/// <summary>
	/// 使用道具【与界面对接】
	/// </summary>
	/// <param name='_itemType'>
	/// 道具类型
	/// </param>
	public bool UseItem(int _itemType)
	{
		// The debug path skips ItemClassManager's check for types of 1000 and above. It applies
		// the item but still returns false.
		if(DebugItemUse && _itemType >= 1000)
		{
			Debug.LogError("!!!!!!!!!!!!!!!!!!DebugItemUse");
			if(_itemType == ItemType.IBDash)
			{
				IBDash=true;
			}
			else
			{
				if(_itemType==ItemType.IBPlane)
				{
					IBPaperPlane=true;
				}
				AddItem(_itemType);
			}
			return false;
		}

		// ItemClassManager decides whether the item can be used; false leaves everything
		// unchanged.
		if(!ItemClassManager.m_pIns.UseItem(_itemType))
		{
			return false;
		}
		// The dash is only recorded as a flag here. Every other item, including the plane, goes
		// into the item manager, and the plane also sets IBPaperPlane.
		if(_itemType == ItemType.IBDash)
		{
			IBDash=true;
		}
		else
		{
			if(_itemType==ItemType.IBPlane)
			{
				IBPaperPlane=true;
			}
			AddItem(_itemType);
		}
		return true;
	}

	public bool UseItem(string _itemTypeName)
	{
		// Names are resolved to the numeric type, then the same rules apply.
		int itemType = ItemType.GetTypeByName(_itemTypeName);
		return UseItem(itemType);
	}

	/// <summary>
	/// 道具逻辑
	/// </summary>
	private void beginItemLogic()
	{
		// Both go through UseItem, so each applies only if ItemClassManager allows it.
		UseItem(ItemType.IBDash);
		UseItem(ItemType.IBPlane);
	}

	/// <summary>
	/// 使用道具”最大血量“
	/// </summary>
	private void useIBMaxHP()
	{
		UseItem(ItemType.IBMoreHP);
	}

	/// <summary>
	/// 开场冲刺道具是否可用
	/// </summary>
	public bool IBDash
	{ get; set; }
	
	/// <summary>
	/// 更新
	/// </summary>
	void Update()
	{
		
		// While paused nothing advances, including item timers, invincibility and the attack-voice
		// cooldown.
		if(GameUIController.m_pIns.m_PauseGame)
		{
			return;
		}

		itemModuleManager.Update();

		//无敌时间刷新
		invincibleStateObj.CallUpdate();

		// GetAttackAnimName clears the flag after a voice plays; here it comes back after
		// ATTACKTIMESPACE (1.8 s) has accumulated, about 108 frames at 60 fps.
		if(!couldPlayAttackSound)
		{
			attackSoundSpaceTimer += Time.deltaTime;
			if(attackSoundSpaceTimer >= ATTACKTIMESPACE)
			{
				couldPlayAttackSound = true;
				attackSoundSpaceTimer = 0;
			}
		}
		
	}

	/// <summary>
	/// One state object is reused across runs through Init, Reset and ActiveState.
	/// </summary>
	private InvincibleState invincibleStateObj = new InvincibleState(3);
	/// <summary>
	/// True means the next attack may play a voice line.
	/// </summary>
	private bool couldPlayAttackSound = true;
	/// <summary>
	/// 攻击语音播放间隔
	/// </summary>
	private static float ATTACKTIMESPACE = 1.8f;
	/// <summary>
	/// Counts only while the voice is blocked and returns to 0 when it is allowed again.
	/// </summary>
	private float attackSoundSpaceTimer;
	/// <summary>
	/// 初始化无敌相关
	/// </summary>
	public void InitInvincibleState()
	{
		invincibleStateObj.Init();
	}

	/// <summary>
	/// 使用无敌状态
	/// 包括外框粒子 无敌时间的刷新
	/// </summary>
	public void UseInvincibleState()
	{
		// The callback is swapped before activation, so this activation's state changes create and
		// remove the ground shield effect.
		invincibleStateObj.OnStateChange=showInvincibleEffect;
		invincibleStateObj.ActiveState();
	}

	/// <summary>
	/// 使用飞行无敌状态
	/// </summary>
	public void UseInvincibleStateWhenFly()
	{
		// This variant only clears BeInvincible and destroys an existing effect; it never creates
		// one.
		invincibleStateObj.OnStateChange=showInvincibleEffectWhenFly;
		invincibleStateObj.ActiveState();
	}

	public void ResetInvincibleState()
	{
		invincibleStateObj.Reset();
	}

	/// <summary>
	/// Shared by both invincibility callbacks; only the ground variant creates it.
	/// </summary>
	GameObject effect;
	private void showInvincibleEffect(bool _state)
	{
		BeInvincible = _state;
		if(_state)
		{
			// When the state starts, a shield effect is created on RoleControl one unit up. When
			// it ends, the effect is destroyed and the tutorial hook for item purchase runs.
			effect = EffectFactory.m_pInstance.CreateEffect(EFFECT_TYPE.EFFECT_SHIELD,transform.position,Quaternion.identity);
			effect.transform.parent=RoleControl.m_pIns.transform;
			effect.transform.localPosition=new Vector3(0,1.00f,0);
		}
		else
		{
			if(effect != null)
			{
				GameObject.Destroy(effect);
			}

			TutorialLogic.m_pIns.ItemPurchaseUseTutorial();
		}
	}

	/// <summary>
	/// 显示飞行无敌状态，状态结束时销毁无敌特效
	/// </summary>
	/// <param name='_state'>
	/// _state.
	/// </param>
	private void showInvincibleEffectWhenFly(bool _state)
	{
		BeInvincible = _state;
		if(!_state && effect != null)
		{
			GameObject.Destroy(effect);
		}
	}

	/// <summary>
	/// 被无敌
	/// </summary>
	/// <value>
	/// <c>true</c> if be invincible; otherwise, <c>false</c>.
	/// </value>
	public bool BeInvincible
	{
		get;
		private set;
	}

	/// <summary>
	/// 初始化
	/// </summary>
	private void init()
	{
		// Called from Start; the statistics object exists only after this.
		initStatisticsInfo();
	}

	/// <summary>
	/// 初始化当前统计信息
	/// </summary>
	private void initStatisticsInfo()
	{
		// Starts from zeroed statistics.
		CurStatisticsInfo = new CurStatistics(0,0,0,0,0,0,0,0,0f,1,1,0);
		// The same object is bound to three displays, so later changes through CurStatisticsInfo
		// reach all of them.
		MainPanelLogic.m_pIns.BindCurStatisticsInfoShow((CurStatistics)CurStatisticsInfo);
		FinishPanelLogic.m_pIns.BindCurStatisticsInfoShow((CurStatistics)CurStatisticsInfo);
		RoleControl.m_pIns.BindCurStatisticsInfoShow((CurStatistics)CurStatisticsInfo);
		((CurStatistics)CurStatisticsInfo).Reset(1,false);
		GameUIController.m_pIns.UpdateGameNumberDisplay();
	}

	#region 角色控制相关
	
	/// <summary>
	/// 播放语音
	/// </summary>
	private void playSound()
	{
		// Reseeding from the level time changes Unity's global generator for every later Random
		// call. Range(0,100) above 65 means 66 to 99, so the cheer plays about 34 times in 100.
		// The cheer number is 1 to 3, because the int upper bound is exclusive.
		Random.seed=(int)(Time.timeSinceLevelLoad*1468);
		
		if(Random.Range(0,100)>65)
		{
			Random.seed=(int)(Time.timeSinceLevelLoad*643);
			PlayHeroSound("Cheer"+(Random.Range(1,4)).ToString());
		}
		
	}

	/// <summary>
	/// 增加Fever值
	/// </summary>
	public void AddFever()
	{
		// The cheer can play even while dashing, but Fever rises by 5 only outside a dash.
		playSound();
		if(RoleControl.m_pIns.m_bDash)
		{//如果是冲刺状态
			return;
		}

		((CurStatistics)CurStatisticsInfo).ComputeFever(5);
	}

	/// <summary>
	/// 增加金币值
	/// </summary>
	/// <param name='_coinValue'>
	/// 金币值
	/// </param>
	public void AddCoin(int _coinValue)
	{
		// Changing Gold does not update Score; UpdateScore recomputes it.
		CurStatisticsInfo.Gold += _coinValue;
	}

	public void AddGem(int _gemValue)
	{
		CurStatisticsInfo.Gem += _gemValue;
	}

	/// <summary>
	/// Parented to this component's transform at 1.34 up. The invincibility effect is parented to
	/// RoleControl instead.
	/// </summary>
	private GameObject shieldEffect;
	public bool BeInShield
	{
		get{
			return beInShield;
		}
		set
		{
			beInShield=value;
			// Every true assignment creates a new effect.
			if(beInShield)
			{
				shieldEffect = EffectFactory.m_pInstance.CreateEffect(EFFECT_TYPE.EFFECT_SHIELD,Vector3.zero,Quaternion.identity);
				shieldEffect.transform.parent=transform;
				shieldEffect.transform.localPosition=new Vector3(0,1.34f,0);

			}
			else
			{
				// On false, the shield progress on the main panel is reset if the panel exists,
				// and the effect is destroyed.
				if(shieldEffect != null)
				{
					if(MainPanelLogic.m_pIns != null)
					{
						MainPanelLogic.m_pIns.ResetShieldProgress();
					}
					GameObject.Destroy(shieldEffect);
				}
			}
		}
	}
	private bool beInShield;

	
	/// <summary>
	/// 判定这么大的伤害是否会导致死亡
	/// </summary>
	/// <param name='_hitHP'>
	/// 打击值
	/// </param>
	public bool WhetherDeath(int _hitHP)
	{
		// JudgeHP is given the damage as a negative change; true means the hero survives it.
		if(((CurStatistics)CurStatisticsInfo).JudgeHP(_hitHP*-1))
		{//不会导致死亡
			return false;
		}

		return true;
	}
	
	/// <summary>
	/// 被怪物等攻击后的状态
	/// </summary>
	/// <param name='_deathType'>
	/// 死亡类别
	/// </param>
	public void BeAttack(DEATH_TYPE _deathType,int _hitHP)
	{
		// Damage is first adjusted by MBSystem, and the tip shows the adjusted value.
		_hitHP = MBSystem.m_pIns.GetCurHurt(_hitHP);
		//扣血提示
		HPTipManager.m_pIns.ShowReduce("-" + _hitHP.ToString());
		// ComputeHP returns false when HP runs out, which starts the death sound, camera shake and
		// RoleControl's death handling.
		if(!((CurStatistics)CurStatisticsInfo).ComputeHP(_hitHP*-1))
		{//血量不足，死亡
			PlayHeroSound("Death");
			CameraFocus.m_pIns.StartShake();
			RoleControl.m_pIns.enterDeath(_deathType);
		}else
		{
			int tempInt;
			// The three family heroes pick BeAttack1 or BeAttack2, since Range(1,3) gives 1 or 2.
			// Other heroes always use BeAttack1.
			if(CurHeroType == HeroType.BHSon|| CurHeroType == HeroType.BHFather||CurHeroType == HeroType.BHMother)
			{
				tempInt = Random.Range(1,3);
			}
			else
			{tempInt=1;}
			PlayHeroSound("BeAttack"+tempInt);
		}
	}
	
	/// <summary>
	/// 角色进入死亡状态
	/// </summary>
	public void EnterDeath()
	{
		// Death ends all running items.
		ResetItemManager();
	}

	public void PlayHeroSound(string _soundName)
	{
		// Hero types are 1-based: type 1 with "Death" plays "BigHead_Death". Only types 1 to 7
		// have names.
		string curHeroName = HeroTypeNameArr[CurHeroType-1];
		SoundController.m_pIns.PlaySoundByName(curHeroName + _soundName);
	}

	public static readonly string[] HeroTypeNameArr=
	{
		"BigHead_","Dad_","Mum_","CottonCandy_","XiaoMing_","MeiXian_","IronFaceMan_"
	};
	/// <summary>
	/// 获取攻击动画名
	/// </summary>
	/// <param name='_attackLevelAllow'>
	/// 当前攻击级别
	/// </param>
	public string GetAttackAnimName(int _attackLevelAllow)
	{
		// Range(1,4) gives 1 to 3, so Attack1 plays one time in three and Attack2 otherwise. The
		// voice is gated by the cooldown, and the animation name is always "attack1" whatever the
		// level.
		if(couldPlayAttackSound)
		{
			int tempInt = Random.Range(1,4);
			if(tempInt==1)
			{
				PlayHeroSound("Attack1");
			}
			else
			{
				PlayHeroSound("Attack2");
			}
			couldPlayAttackSound = false;
		}
		return "attack1";
	}

	#endregion

	#region 分数信息相关

	/// <summary>
	/// 计算分数
	/// </summary>
	/// <param name='_length'>
	/// 当前长度
	/// </param>
	/// <param name='_coins'>
	/// 当前货币
	/// </param>
	private int computeScore(int _length,int _coins,int monsterKill)
	{
		// With the current weights, gold adds nothing: length 1200, 300 gold and 4 kills give 1200
		// + 0 + 200 = 1400.
		return _length*SCORE_AFFECT_DIS + _coins*SCORE_AFFECT_COINS + monsterKill*SCORE_AFFECT_GHOST;
	}
	/// <summary>
	/// 分数影响距离的比值
	/// </summary>
	public static readonly int SCORE_AFFECT_DIS = 1;
	/// <summary>
	/// 分数影响金币的比值
	/// </summary>
	public static readonly int SCORE_AFFECT_COINS = 0;

	/// <summary>
	/// 分数影响恶魔的比值
	/// </summary>
	public static readonly int SCORE_AFFECT_GHOST = 50;

	/// <summary>
	/// 总分数增量
	/// </summary>
	private int SumDeltaScore = 0;
	/// <summary>
	/// 更新游戏分数
	/// </summary>
	/// <param name='_deltaScore'>
	/// 分数增量
	/// </param>
	public void UpdateScore(int _deltaScore = 0)
	{
		// Deltas accumulate for the run, and the score is rebuilt from the base terms each call.
		// With the example above and 250 accumulated, Score becomes 1650. Calling with 0 just
		// refreshes it.
		SumDeltaScore += _deltaScore;
		CurStatisticsInfo.Score = computeScore((int)CurStatisticsInfo.Length,CurStatisticsInfo.Gold,CurStatisticsInfo.MonsterKill) + SumDeltaScore;
	}


	#endregion

	#region 游戏结束后统计相关

	private void sumbitRecord(StatisticsInfoBase _curStatisticsInfo)
	{
		// Pushes the run's results into persistent totals, single-run records, currency and
		// lottery coins.
		GameRunningData.m_pIns.UpdateTotalStatisticsInfo(_curStatisticsInfo);
		GameRunningData.m_pIns.UpdateSingleStatisticsInfo(_curStatisticsInfo);
		GameRunningData.m_pIns.UpdateCurrencyInfo(_curStatisticsInfo);

		GameRunningData.m_pIns.UpdateLotteryCoinCount(((CurStatistics)_curStatisticsInfo).LotteryCoinCount);
	}

	private void sumbitRecord()
	{
		// Submits the statistics of the current run.
		sumbitRecord(CurStatisticsInfo);
	}

	/// <summary>
	/// 结束时整理数据合集
	/// </summary>
	public void UpdateCurStatisticsInfo()
	{
		// The main panel's pending delta is folded in first, so the score buffs apply to it. The
		// panel's counter is zeroed later, so a second call adds nothing more.
		UpdateScore(MainPanelLogic.m_pIns.SumDeltaScore);

		int tScoreBuff = 0;
		int tCoinBuff = 0;
		//原技能分数，金币
		float oriSkillScoreIV = 0;
		// Skill buffs stay 0 unless the current skill matches. SkillEV is a percent, turned into a
		// fraction only for display.
		float oriSkillCoinIV = 0;
		if(CurSkill.CurSkillType.Equals(SkillType.CoinBuff))
		{
			tCoinBuff = ((SkillCoinBuff)CurSkill).UseCoinBuffSkill(CurStatisticsInfo.Gold);
			oriSkillCoinIV = ((SkillCoinBuff)CurSkill).SkillEV/100f;
		}
		if(CurSkill.CurSkillType.Equals(SkillType.ScoreBuff))
		{
			tScoreBuff = ((SkillScoreBuff)CurSkill).UseScoreBuffSkill(CurStatisticsInfo.Score);
			oriSkillScoreIV = ((SkillScoreBuff)CurSkill).SkillEV/100f;
		}
		//属性技能分数
		int sScore = (int)((CurHeroPropertyLevelMap.GetValueByKey(RolePropertyType.ScoreBuff,0)/100)*CurStatisticsInfo.Score);
		//属性技能金币
		int sCoin = (int)((CurHeroPropertyLevelMap.GetValueByKey(RolePropertyType.CoinBuff,0)/100)*CurStatisticsInfo.Gold);
		//属性技能显示分数
		float sScorePer = (CurHeroPropertyLevelMap.GetValueByKey(RolePropertyType.ScoreBuff,0)/100);
		//属性技能显示金币
		float sCoinPer = (CurHeroPropertyLevelMap.GetValueByKey(RolePropertyType.CoinBuff,0)/100);
		
		
		//幸运卡增益金币算法
		int oriLotteryCoinValue = LotteryManager.m_pIns.GetCoinAddValue(CurStatisticsInfo.Gold);
		// Every add value is computed from the unbuffed Gold and Score. Example: 1000 gold with a
		// CoinBuff property of 10 gives sCoin 100; the lottery, MBSystem and skill amounts are
		// added on top.
		int oriLotteryScoreValue = LotteryManager.m_pIns.GetScoreAddValue(CurStatisticsInfo.Score);
		//幸运卡增益比例
		float oriLotteryCoinIV = LotteryManager.m_pIns.LBuff.RunningCoinBuff;
		// These rates, like the skill and property fractions, are passed to the finish panel for
		// display only.
		float oriLotteryScoreIV = LotteryManager.m_pIns.LBuff.RunningScoreBuff;
		//形象卡增益金币算法
		int mbsCoinAdd = MBSystem.m_pIns.GetCurCoin(CurStatisticsInfo.Gold) - CurStatisticsInfo.Gold;
		//形象卡增益分数算法
		int mbsScoreAdd = MBSystem.m_pIns.GetCurScore(CurStatisticsInfo.Score) - CurStatisticsInfo.Score;

		//形象卡增益金币
		float mbsCoinIV = MBSystem.m_pIns.GetCurCoinBuff();
		//形象卡增益分数
		float mbsScoreIV = MBSystem.m_pIns.GetCurScoreBuff();
		
		//总金币 = 数据层【游戏获取】 + 幸运卡增益 + 形象卡增益 + 技能2（属性）+ 技能1（随机技能）
		CurStatisticsInfo.Gold = CurStatisticsInfo.Gold + sCoin + oriLotteryCoinValue + mbsCoinAdd+ tCoinBuff;//最终获取的金币
		//总分数 = 数据层 + 幸运卡增益 + 形象卡增益 + 技能2（属性）+ 技能1（随机技能）
		int tScore =CurStatisticsInfo.Score+ sScore + oriLotteryScoreValue +mbsScoreAdd+ tScoreBuff;
		//最后结算显示的分数
		FinishPanelLogic.m_pIns.SetTotalScore(tScore);
		
		//插入结算界面显示
		
		MainPanelLogic.m_pIns.SumDeltaScore=0;
		
		// Only Gold is written back with the buffed total; the buffed score is sent only to the
		// finish panel, and CurStatisticsInfo.Score keeps the unbuffed value.
		FinishPanelLogic.m_pIns.SetEachCoinBuffValue(oriSkillCoinIV,sCoinPer,oriLotteryCoinIV,mbsCoinIV);
		FinishPanelLogic.m_pIns.SetEachScoreBuffValue(oriSkillScoreIV,sScorePer,oriLotteryScoreIV,mbsScoreIV);

		// Reset only after its coin and score buffs have been read.
		MBSystem.m_pIns.Reset();
	}

	/// <summary>
	/// 计算复活所需货币类型
	/// </summary>
	/// <param name='_curReviveTimes'>
	/// 当前复活次数
	/// </param>
	private CurrencyTypeValuePair computeReviveNeedCurrency(int _curReviveTimes)
	{
		// The price doubles with each revive: 2000 for the first, 4000 for the second, 16000 after
		// three.
		return new CurrencyTypeValuePair(CURRENCY_TYPE.GOLD,(int)(RESURRECT_PRICE_BASE * Mathf.Pow(RESURRECT_PRICE_EX,(float)_curReviveTimes)));
	}

	/// <summary>
	/// 复活费用基数
	/// </summary>
	public static readonly int RESURRECT_PRICE_BASE = 2000;

	/// <summary>
	/// 复活费用控制，每当复活需要去的币数，是幂增长
	/// </summary>
	public static readonly float RESURRECT_PRICE_EX = 2;

	#endregion
	/// <summary>
	/// 获取显示里程提示信息
	/// </summary>
	/// <param name='_inDis'>
	/// 当前的总距离值
	/// </param>
	/// <returns>
	/// 产生的提示距离值
	/// </returns>
	public int ProcDistanceTip(int _inDis)
	{
		// The scan starts at the last tip given and returns the first threshold the distance
		// strictly exceeds, so one tip is returned per call. Distance 600 from a fresh start
		// returns 250, then 500 on the next call, then -1, because 750 is not exceeded. GameStart
		// resets the index.
		for(int i=lastDistanceTipIndex;i<distanceTips.Length;i++)
		{
			if(_inDis > distanceTips[i])
			{
				lastDistanceTipIndex=i+1;
				return distanceTips[i];
			}
		}
		//none tip
		return -1;
	}
	/// <summary>
	/// 上次提示距离的位置
	/// 用于优化对比序列，根据提示时间依次升序，序列越往后，提示的频率越低
	/// </summary>
	private int lastDistanceTipIndex=0;
	/// <summary>
	/// 提示距离
	/// </summary>
	private static readonly int[] distanceTips = new int[]{
				250,500,750,1000,1500,2000,2500,3000,4000,5000,7500,
		10000,15000,20000,25000,30000,35000,40000,45000,50000,55000,60000,65000,70000,75000,80000,85000,90000,95000,100000,110000,120000,130000,140000,150000,160000,170000,180000,190000,200000,250000,300000,350000,400000,450000,500000,750000,1000000
	};

	/// <summary>
	/// 更新英雄的连击倍率
	/// </summary>
	private void updateHeroScoreRatingTimes()
	{
		// BHSon and BHMother always start at 0 extra levels; other heroes take ScoreRatingTimes
		// from their property map, truncated. ScoreMultipleLogic starts at this value plus one.
		int heroScoreRatingTimes = 0;
		if(curHeroType != HeroType.BHSon && curHeroType != HeroType.BHMother)
		{
			heroScoreRatingTimes = (int)CurHeroPropertyLevelMap[RolePropertyType.ScoreRatingTimes];
		}
		ScoreMultipleLogic.m_pIns.StartGameUpdateMultileNumber(heroScoreRatingTimes);
	}

}
