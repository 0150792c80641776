/*
 * Binds one time-based or distance-based progress to a ProgressManager widget and drives it each
 * frame. The constructor overload decides which kind is used. Both hook the progress's change
 * event, so each new value reaches the widget and a value of 1 or more calls Finish. Finish
 * releases the widget once, and after that Update does nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class ProgressCntrol
{
	private bool isTimeProgress = false;
	private ProgressBase progressObj = null;
	private ProgressItem progressItem = null;
	private TimeProgress timeProgress;
	private DistanceProgress distanceProgress;
	public int m_ItemType{ get; private set;}

	public ProgressCntrol(int _itemType,float _condition)
	{
		progressObj = new TimeProgress(_condition);
		timeProgress = (TimeProgress)progressObj;
		isTimeProgress = true;

		commonFunc(_itemType);
	}

	public ProgressCntrol(int _itemType,float _condition,float _curLength)
	{
		progressObj = new DistanceProgress(_condition,_curLength);
		distanceProgress = (DistanceProgress)progressObj;

		commonFunc(_itemType);
	}

	void commonFunc(int _itemType)
	{
		m_ItemType = _itemType;
		// May return null when the item type has no widget mapping or its widget is already
		// attached; IsFinish then reports true at once.
		progressItem = ProgressManager.m_pIns.AttachChild(m_ItemType);
		progressObj.OnProgressValueChangeEvent += (obj) => {
			if(progressItem != null)
				progressItem.SetValue(obj);
			if(obj >= 1f)
				Finish();
		};
	}

	public void Finish()
	{
		if(progressObj != null)
		{
			// Clearing progressObj turns later Finish and Update calls into no-ops. The typed
			// references stay set, so AddCondition and IsEnd still work.
			progressObj = null;
			progressItem = null;
			ProgressManager.m_pIns.DetachChild(m_ItemType);
		}
	}

	public bool IsFinish()
	{
		return (progressItem == null);
	}

	public void Update(float _value = 0f)
	{
		if(progressObj != null)
		{
			if(isTimeProgress)
				timeProgress.CallUpdate();
			else
			{
				distanceProgress.CurValue = _value;
			}
		}
	}

	public void AddCondition(float _deltaCondition)
	{
		if(isTimeProgress)
			timeProgress.AddCondition(_deltaCondition);
		else
			distanceProgress.AddCondition(_deltaCondition);
	}

	public bool IsEnd()
	{
		if(isTimeProgress)
		{
			return timeProgress.IsEnd();
		}
		return distanceProgress.IsEnd();
	}
}
