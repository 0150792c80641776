/*
 * Base behaviour for a prop shown during a run. It binds to the PropBase chosen by CurPropType and
 * shows its count on a label. While no buff is active and props remain, it briefly offers the prop
 * through the ItemAppear and ItemDisappear animations. InitBuff starts each run by taking over the
 * slot-granted buff flag and arming the offer timer. Update drives subclass logic and that timer
 * unless PauseFlag is set.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public abstract class PropLogicBase : MonoBehaviour {
    public PropBase PropItemInfo
    {
		get;
		private set;
    }

	public virtual void SetPropInfo(IDictionary<PROP_TYPE,PropBase> _propInfoMap)
    {
		// The map must contain CurPropType.
		this.PropItemInfo = _propInfoMap[CurPropType];
		// Assignment rather than +=, so the label becomes the only listener on this PropBase.
		PropItemInfo.OnPropNumChange = (obj) => { PropItemNumTxt.SetText(obj); };
    }

	public virtual void ClearBuff()
	{
		BuffPropItemFlag = false;
		PropItemAnim.Stop();
		PropItemAnim.gameObject.SetActive(false);
	}

	public virtual void InitBuff()
	{
		BuffPropItemFlag = BuffPropItemFlagBySlot;
		// A slot grant applies to one run only.
		BuffPropItemFlagBySlot = false;
		//set flag to init the prop item or the ItemDisappear Animation will play when did stop the animation
		m_NeedProcUseItem = (PropItemInfo.m_PropNum > 0);
		m_UseItemShowTimer = 0f;
		m_UseItemHideTimer = 0f;
		InitCanUseItem();
		Init();
	}

	public virtual void InitCanUseItem()
	{
		PropItemAnim.Stop();
		PropItemAnim.gameObject.SetActive(false);
	}

	public bool BuffPropItemFlag = false;//是否开启Buff道具
	public bool BuffPropItemFlagBySlot = false;
	public bool PauseFlag = false;
	public abstract void UseThisPropItem();
	public abstract void Init();

	public Animation BuffPropItemAnim;//Buff道具正在工作的动画
	public Animation PropItemAnim;

	//use item自动出现的时候第一个开始show，第二个步骤要在出现后的timer截止的时候出现；
	bool m_NeedProcUseItem = false;
	/// <summary>
	/// Time since InitBuff; the item appears once this passes USE_ITEM_BEFORE_APPEAR_TIME.
	/// </summary>
	float m_UseItemShowTimer = 0f;
	float m_UseItemHideTimer = 0f;
	float USE_ITEM_WAIT_INPUT_TIME = 4f;
	float USE_ITEM_BEFORE_APPEAR_TIME = 3f;
	public UILabel PropItemNumTxt;//道具数量文本
	public PROP_TYPE CurPropType;

	private void Update()
	{
		if(PauseFlag)
			return;

		UpdateOtherLogic();
		procCanUseItemTimer();
	}

	public virtual void  UpdateOtherLogic  (){}

	void procCanUseItemTimer()
	{
		if(!m_NeedProcUseItem)
			return;

		// Keeping the previous value lets ItemAppear play only on the one frame where the timer
		// crosses 3 s.
		var _lastTimer = m_UseItemShowTimer;
		m_UseItemShowTimer += Time.deltaTime;
		if(m_UseItemShowTimer > USE_ITEM_BEFORE_APPEAR_TIME)
		{
			if(_lastTimer <= USE_ITEM_BEFORE_APPEAR_TIME)
			{
				if(BuffPropItemFlag == false && PropItemInfo.m_PropNum > 0)
					PropItemAnim.Play("ItemAppear");	
			}

			// The hide timer starts on that same frame, so without a buff the item disappears
			// about 7 s after InitBuff.
			m_UseItemHideTimer += Time.deltaTime;
			if(m_UseItemHideTimer > USE_ITEM_WAIT_INPUT_TIME)
			{
				m_NeedProcUseItem = false;
				if(BuffPropItemFlag == false && PropItemInfo.m_PropNum > 0)
					PropItemAnim.Play("ItemDisappear");	
			}
			
		}
	}
	public virtual void Reset(){}
	protected PropLogicBase(){}
}
