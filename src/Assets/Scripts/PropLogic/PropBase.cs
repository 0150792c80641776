/*
 * Defines consumable prop counts and the in-run logic for the double-coin, double-soul and
 * boost-ahead props. PropBase keeps its count encoded through ExMethod. Each successful use or
 * gain writes the count to LocalInfoLogic under the prop type's name and reports it through
 * OnPropNumChange. The PropLogic classes play animations and set the buff flag on use. For
 * boost-ahead they also run a delay that raises HeadBoostFlag for PropLogicManager.
 */
using UnityEngine;
using System;

public class PropBase {
	private int _PropNum;
	public Action<int> OnPropNumChange = (a) => {};

	public PropBase(PROP_TYPE _propType,int _propNum = 0)
	{
		PropType = _propType;
		// Goes straight through the private setter, so the starting count is neither saved nor
		// reported.
		m_PropNum = _propNum;
	}

	public PROP_TYPE PropType{ get; private set;}
	public int m_PropNum
	{
		get{
			return  ExMethod.IntDecry(_PropNum);
		}
		private set{
			_PropNum = ExMethod.IntEncry(value);
		}
	}

	public virtual bool UseProp()
	{
		if(m_PropNum > 0)
		{
			m_PropNum--;
			// The storage key is the enum member's name, for example DOUBLE_COIN.
			LocalInfoLogic.m_pIns.SetInt(this.PropType.ToString(),this.m_PropNum);
			OnPropNumChange(m_PropNum);
			return true;
		}
		Debug.LogError("Prop Num None!!");
		return false;
	}

	public virtual bool GetProp(int _delta = 1)
	{
		// A negative delta lowers the count.
		int tmp = m_PropNum + _delta;
		if(tmp <= int.MaxValue)
		{
			m_PropNum = tmp;
			LocalInfoLogic.m_pIns.SetInt(this.PropType.ToString(),this.m_PropNum);
			OnPropNumChange(m_PropNum);
			return true;
		}
		Debug.LogError("Prop Num Max!!");
		return false;
	}
}

public class PropDoubleCoin:PropBase
{
	public PropDoubleCoin():base(PROP_TYPE.DOUBLE_COIN)
	{}
}

public class PropDoubleSoul:PropBase
{
	public PropDoubleSoul():base(PROP_TYPE.DOUBLE_SOUL)
	{}

}



public class PropBoostAhead : PropBase
{
	public PropBoostAhead() : base(PROP_TYPE.BOOST_AHEAD)
	{ }
}

public class PropLogic4BDoubleCoin:PropLogicBase
{
	public override void Init ()
	{
		if(BuffPropItemFlag)
		{
			BuffPropItemAnim.Play("BuffStart");
		}
	}

	public override void UseThisPropItem ()
	{
		//using item and count
		//save count
		if(!this.PropItemInfo.UseProp())
			MyDebug.LogError("Prop Count Not Enough!!!!!");
		BuffPropItemFlag = true;
		BuffPropItemAnim.Play();
		this.PropItemAnim.Play("ItemDisappear");
	}
}

public class PropLogic4BoostAhead : PropLogicBase
{
	public override void  UpdateOtherLogic ()
	{
		procDashTimer();
	}

	void procDashTimer()
	{
		// Counts down each unpaused frame; once it drops below zero, callHeadBoost runs once and
		// the timer disarms.
		if(m_bNeedDashTimer)
		{
			m_DashTriggerTimer -= Time.deltaTime;
			if(m_DashTriggerTimer < 0)
			{
				callHeadBoost();
				m_bNeedDashTimer = false;
				m_DashTriggerTimer = 0;
			}
		}
	}

	public bool HeadBoostFlag{ get; private set;}
	void Start()
	{
		ResetHeadBoostFlag();
	}

	public void ResetHeadBoostFlag()
	{
		HeadBoostFlag = false;
	}

	void callHeadBoost()
	{
		BuffPropItemAnim.Play("BuffStart");
		// PropLogicManager polls this flag, applies the speed boost and clears it through
		// ResetHeadBoostFlag.
		HeadBoostFlag = true;
	}

	public override void Reset ()
	{
		m_bNeedDashTimer = false;
		m_DashTriggerTimer = 0f;
		ResetHeadBoostFlag();	
	}

	bool m_bNeedDashTimer = false;
	float m_DashTriggerTimer = 0f;
	public override void Init ()
	{
		if(BuffPropItemFlag)
		{
			m_bNeedDashTimer = true;
			// A buff already active at round start boosts after 4 s, while using the prop during
			// play waits only 0.5 s.
			m_DashTriggerTimer = 4f;
		}
	}

	public override void UseThisPropItem ()
	{
		//using item and count
		//save count
		if(!this.PropItemInfo.UseProp())
			MyDebug.LogError("Prop Count Not Enough!!!!!");
		BuffPropItemFlag = true;
		this.PropItemAnim.Play("ItemDisappear");
		m_bNeedDashTimer = true;
		m_DashTriggerTimer = 0.5f;
	}

	public void HeadBoostNearEnd()
	{
		BuffPropItemAnim.Play("BuffEnd");
	}

	public void HeadBoostEnd()
	{
		PropItemAnim.Stop();
		PropItemAnim.gameObject.SetActive(false);
	}

}

/// <summary>
/// Behaves exactly like the double-coin logic; the count it uses comes from its CurPropType.
/// </summary>
public class PropLogic4DoubleSoul : PropLogic4BDoubleCoin
{}
