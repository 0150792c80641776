/*
 * Tracks progress toward a target, Condition, as a fraction in ProgressValue, and raises an event
 * only when that fraction changes. TimeProgress fills it from elapsed unpaused time, and
 * DistanceProgress fills it from distance covered past a recorded start. The derived classes hide
 * Reset, AddCondition and IsEnd with new members instead of overriding them, so the version that
 * runs depends on the reference's static type.
 */
using System;

[Serializable]
public class ProgressBase
{
	public ProgressBase(float _condition)
	{
		Condition = _condition;
		ProgressValue = 0f;
	}

	public event Action<float> OnProgressValueChangeEvent;

	public float Condition{ get; private set;}
	private float progressValue;
	public float ProgressValue
	{
		get{return progressValue;}
		protected set{
			if(progressValue != value)
			{
				progressValue = value;
				if(OnProgressValueChangeEvent != null)
					OnProgressValueChangeEvent(value);
			}
		}
	}

	public void Reset(float _condition)
	{
		Condition = _condition;
		ProgressValue = 0f;
	}

	public void AddCondition(float _deltaCondition)
	{
		Condition += _deltaCondition;
	}

	public bool IsEnd()
	{
		return false;
	}
}

[Serializable]
public class TimeProgress : ProgressBase
{
	private float timeCounter;
	/// <summary>
	/// True while counting; IsEnd reports its negation.
	/// </summary>
	private bool countEnd;

	public TimeProgress(float _conditionTime):base(_conditionTime)
	{
		timeCounter = 0f;
		countEnd = true;
	}

	public void CallUpdate()
	{
		if(GameUIController.m_pIns.m_PauseGame || !countEnd)
			return;
		timeCounter += UnityEngine.Time.deltaTime;
		// Example: Condition 5 after 2 s of updates gives 0.4. With a Condition of zero the
		// division yields infinity, so counting ends on the first update.
		ProgressValue = timeCounter / Condition;
		// Subscribers see the value above 1 first and then 0 after the reset below; setting
		// countEnd to false stops further counting.
		if(ProgressValue > 1f)
		{
			timeCounter = 0f;
			ProgressValue = 0f;
			countEnd = false;
		}
	}

	public void Reset(float _condition)
	{
		base.Reset(_condition);
		timeCounter = 0f;
		countEnd = true;
	}

	public void AddCondition(float _deltaCondition)
	{
		base.AddCondition(_deltaCondition);
	}

	public bool IsEnd()
	{
		return !countEnd;
	}
}

[Serializable]
public class DistanceProgress : ProgressBase
{
	private float curValue;
	public DistanceProgress(float _condition,float _recordDis):base(_condition)
	{
		RecordDistance = _recordDis;
		CurValue = _recordDis;
	}
	public float RecordDistance{ get; private set;}
	public float CurValue
	{
		get{ return curValue;}
		set{
			curValue = value;
			// Example: Condition 100, RecordDistance 250 and CurValue 300 give 0.5; IsEnd becomes
			// true from 350 on.
			ProgressValue = (curValue - RecordDistance) / Condition;
		}
	}

	public void Reset(float _condition,float _recordDis)
	{
		// Resolves to ProgressBase.Reset, which sets Condition and zeros the fraction before the
		// new start distance is applied.
		Reset(_condition);
		RecordDistance = _recordDis;
		CurValue = _recordDis;
	}

	public void AddCondition(float _deltaCondition)
	{
		base.AddCondition(_deltaCondition);
	}

	public bool IsEnd()
	{
		return ProgressValue >= 1f;
	}
}
