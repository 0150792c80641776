using UnityEngine;

/// <summary>
/// 所有状态的基类
/// </summary>
public abstract class StateBase
{
	public virtual void Init(){}

	public virtual void Reset(){}

}
