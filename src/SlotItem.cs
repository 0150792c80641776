/*
 * Moves one lottery reel strip. FAST scrolls at a constant speed, SLOW covers a computed distance
 * in m_fSlowTime and snaps to the chosen item, and STAY does nothing. Whenever the strip reaches
 * MIN_HEIGHT or below, it is shifted by HEIGHT_COLUME.
 */
using UnityEngine;

public class SlotItem : MonoBehaviour
{
	public SLOT_STATE m_State = SLOT_STATE.STAY;
	public float m_fSlowTime = 0.5f;
	public bool m_bNotifyEnd = false;

	float m_fSlowSpeed = 0;
	float m_fSlowTarget = 0;
	float m_fTimer = 0;

	void LateUpdate()
	{
		if (m_State == SLOT_STATE.STAY)
			return;

		if (transform.localPosition.y <= LotteryViewData.MIN_HEIGHT)
		{
			MoveY(LotteryViewData.HEIGHT_COLUME);
		}

		if (m_State == SLOT_STATE.FAST)
		{
			float yDelta = LotteryViewData.MAX_SPEED * Time.deltaTime;
			MoveY(yDelta);
		}
		else if (m_State == SLOT_STATE.SLOW)
		{
			// The last step is clamped to the remaining timer so the total distance equals the
			// planned one. With 0.5 s and 0.2 s frames, steps of 0.2, 0.2 and 0.1 s are used.
			float time = Time.deltaTime;
			if (m_fTimer < Time.deltaTime)
			{
				time = m_fTimer;
			}

			MoveY(m_fSlowSpeed * time);
			m_fTimer -= Time.deltaTime;
			if (m_fTimer < 0)
			{
				m_fTimer = m_fSlowTime;
				SetY(m_fSlowTarget);
				m_State = SLOT_STATE.STAY;
				if (m_bNotifyEnd)
					LotteryView.m_pIns.EndSpin();
			}
		}
	}

	void MoveY(float yDelta)
	{
		Vector3 pos = transform.localPosition;
		pos.y += yDelta;
		transform.localPosition = pos;
	}

	void SetY(float yValue)
	{
		Vector3 pos = transform.localPosition;
		pos.y = yValue;
		transform.localPosition = pos;
	}

	public void SpinFast()
	{
		m_State = SLOT_STATE.FAST;
	}

	public void SetState(SLOT_STATE state)
	{
		m_State = state;
	}

	public void StopAtItem(LotteryItemType item)
	{
		// Item values start at 1, so the enum value minus one indexes ITEM_POS_RATE.
		int index = (int)item - 1;
		m_fSlowTarget = LotteryViewData.ITEM_POS_RATE[index] * LotteryViewData.HEIGHT_ONE + LotteryViewData.OFFSET;
		float yDelta = LotteryViewData.MIN_HEIGHT - transform.localPosition.y + (m_fSlowTarget - LotteryViewData. TURN_HEIGHT);
		m_fSlowSpeed = yDelta / m_fSlowTime;
		m_State = SLOT_STATE.SLOW;
		m_fTimer = m_fSlowTime;
	}

	public void SetItemPos(LotteryItemType item)
	{
		int index = (int)item - 1;
		m_fSlowTarget = LotteryViewData.ITEM_POS_RATE[index] * LotteryViewData.HEIGHT_ONE + LotteryViewData.OFFSET;
		SetY(m_fSlowTarget);
	}
}
