/*
 * Scene singleton that drives the three prop logics together. It binds their counts, pauses them,
 * and resets buffs at game start. It also turns the boost-ahead flag into a speed boost and
 * doubles fever counts while the double-soul buff runs.
 */
using UnityEngine;
using System.Collections.Generic;

public class PropLogicManager : MonoBehaviour {
	public static PropLogicManager m_pIns = null;
	public PropLogic4DoubleSoul PropDoubleSoul;
	public PropLogic4BDoubleCoin PropDoubleCoin;
	public PropLogic4BoostAhead PropBoostAhead;
	/// <summary>
	/// Fever count per attack level; GetFeverNum casts its int level to AttackLevel, so that level
	/// must have an entry here.
	/// </summary>
	static readonly IDictionary<AttackLevel,int> LevelFeverMap = new Dictionary<AttackLevel, int>
	{
		{AttackLevel.Level_None, 5},
		{AttackLevel.Level_One, 9},
		{AttackLevel.Level_Two, 12},
		{AttackLevel.Level_Three,15}
	};

	void Awake()
	{
		m_pIns = this;
	}

	void init()
	{
		this.PropDoubleCoin.InitCanUseItem();
		this.PropDoubleSoul.InitCanUseItem();
		this.PropBoostAhead.InitCanUseItem();
	}

	public void SetPropMap(IDictionary<PROP_TYPE,PropBase> _propInfoMap)
	{
		this.PropDoubleCoin.SetPropInfo(_propInfoMap);
		this.PropDoubleSoul.SetPropInfo(_propInfoMap);
		this.PropBoostAhead.SetPropInfo(_propInfoMap);
		// Hides each item widget after binding.
		init();
	}

	public void SetPauseFlag(bool _flag)
	{
		this.PropDoubleCoin.PauseFlag = _flag;
		this.PropDoubleSoul.PauseFlag = _flag;
		this.PropBoostAhead.PauseFlag = _flag;
	}
	
	void Update()
	{
		if(!GameUIController.m_pIns.m_PauseGame)
		{
			// Skipped while paused, so a raised flag waits and the boost applies after resuming.
			if(this.PropBoostAhead.HeadBoostFlag)
			{
				SpeedManager.m_pIns.HeadBoost(500f);
				this.PropBoostAhead.ResetHeadBoostFlag();
			}
		}
	}

	public void StartGame()
	{
		// Buffs are always cleared first, so a tutorial run starts with none.
		this.PropDoubleCoin.ClearBuff();
		this.PropDoubleSoul.ClearBuff();
		this.PropBoostAhead.ClearBuff();

		if(!TutorialManager.m_pIns.m_Enable)//发现教学模式运行使用道具后直接进入结算界面的BUG
		{
			this.PropDoubleCoin.InitBuff();
			this.PropDoubleSoul.InitBuff();
			this.PropBoostAhead.InitBuff();
		}
	}

	public int GetFeverNum(int _level)
	{
		var _bDoubleFever = this.PropDoubleSoul.BuffPropItemFlag;
		// Shifting left by one doubles the count: level two gives 12, or 24 with the double-soul
		// buff.
		return LevelFeverMap[(AttackLevel)_level] << (_bDoubleFever? 1:0) ;
	}
}
