using UnityEngine;

/// <summary>
/// Chip rewards for one day index, one before claiming and one after; values stored as given.
/// </summary>
public class DailyAwardMap {
	
	/// <summary>
	/// 构造器，在加载相关配置文件时，用作方法Map的Key.
	/// </summary>
	/// <param name="_indexDay">Index day.</param>
	/// <param name="_awardBefore">Award before.</param>
	/// <param name="_awardAfter">Award after.</param>
	public DailyAwardMap(int _indexDay, ChipInfo _awardBefore, ChipInfo _awardAfter) {
		IndexDay = _indexDay;
		AwardBefore = _awardBefore;
		AwardAfter = _awardAfter;
	}
	
	#region Prop
	
	/// <summary>
	/// 记录是第几天奖励.
	/// </summary>
	/// <value>The index day.</value>
	public int IndexDay { get; protected set; }
	
	/// <summary>
	/// 领取如前奖励.
	/// </summary>
	/// <value>The award before.</value>
	public ChipInfo AwardBefore { get; protected set; }

	/// <summary>
	/// 领取后的奖励.
	/// </summary>
	/// <value>The award after.</value>
	public ChipInfo AwardAfter { get; protected set; }
	
	#endregion
}
