/*
 * Timed invincibility. ActiveState switches it on. Each CallUpdate adds Time.deltaTime while
 * active, and once the total reaches TimeCondition, Reset clears both flag and timer. Listeners
 * are told only when the flag actually flips.
 */
using UnityEngine;

/// <summary>
/// 按时长持续的无敌状态
/// </summary>
public class InvincibleState : StateBase
{
    /// <summary>
    /// Starts as a no-op lambda, so it can be invoked without a null check, unlike the event.
    /// </summary>
    public System.Action<bool> OnStateChange = obj => { };
    public event System.Action<bool> OnStateChangeEvent;

    private bool isStateActive;
    public bool IsStateActive
    {
        get { return isStateActive; }
        private set
        {
            // Setting the same value again notifies no one.
            if (isStateActive != value)
            {
                isStateActive = value;
                OnStateChange(isStateActive);
                if (OnStateChangeEvent != null) OnStateChangeEvent(isStateActive);
            }
        }
    }

    private float timeCounter = 0f;
    public float TimeCondition { get; private set; }

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="_timeCondition">状态持续时长</param>
    public InvincibleState(float _timeCondition)
    {
        TimeCondition = _timeCondition;
    }

    /// <summary>
    /// Does not clear timeCounter, so activating while already active keeps the current countdown.
    /// </summary>
    public void ActiveState()
    {
        IsStateActive = true;
    }

    /// <summary>
    /// Must be called every frame. The state ends on the first call after the timer reaches
    /// TimeCondition, one frame past the limit.
    /// </summary>
    public void CallUpdate()
    {
        if (IsStateActive)
        {
            if (timeCounter >= TimeCondition)
            {
                Reset();
            }
            else
            {
                timeCounter += Time.deltaTime;
            }
        }
    }

    /// <summary>
    /// Also used to end the state, so it fires OnStateChange(false) if the state was active.
    /// </summary>
    public override void Init()
    {
        IsStateActive = false;
        timeCounter = 0f;
    }

    public override void Reset()
    {
        Init();
    }
}
