/*
 * Serializable accumulator: Update adds a delta while counting is on and turns counting off once
 * the total passes Condition. CountEnd is true while counting, and false when stopped, paused or
 * finished.
 */
using System;
using UnityEngine;

[Serializable]
public class Counter
{
	#region 计数条件值

	[SerializeField]
	private float condition = 0f;
	public float Condition { get { return this.condition; } private set { this.condition = value; } }

	#endregion

	#region 当前计数

	[SerializeField]
	private float counterObj = 0f;
	public float CounterObj { get { return this.counterObj; } set { this.counterObj = value; } }

	#endregion 

	#region 是否停止计数阀门
	
	public bool CountEnd { get; private set; }

	#endregion

	/// <summary>
	/// 构造函数
	/// </summary>
	/// <param name="_condition">Condition.</param>
	public Counter(float _condition = 0f) 
	{
		Condition = _condition;
		CounterObj = 0f;
	}

	/// <summary>
	/// 开始计数.
	/// </summary>
	public void StartCount() {
		CountEnd = true;
	}

	/// <summary>
	/// 停止计数.
	/// </summary>
	public void StopCount() {
		// Stopping clears the total; pausing keeps it.
		CounterObj = 0f;
		CountEnd = false;
	}

	/// <summary>
	/// 暂停技术.
	/// </summary>
	public void PauseCount() {
		CountEnd = false;
	}

	/// <summary>
	/// 恢复计数.
	/// </summary>
	public void ResumeCount() {
		CountEnd = true;
	}

	/// <summary>
	/// 在Update等函数中调用，进行
	/// </summary>
	/// <param name="_delta">Delta.</param>
	public void Update(float _delta) {
		if (!CountEnd) {
			return;
		}

		CounterObj += _delta;

		// The check is strict: with Condition 1 and deltas of 0.5, the total is 1.0 after two
		// updates and still counting, and the third makes it 1.5 and stops.
		if (CounterObj > Condition) {
			CountEnd = false;
		}
	}

	/// <param name="_condition">Condition.</param>
	public void Reset(float _condition) {
		// CountEnd is left as it was, so a running counter keeps counting from 0 toward the new
		// condition.
		Condition = _condition;
		CounterObj = 0f;
	}
}
