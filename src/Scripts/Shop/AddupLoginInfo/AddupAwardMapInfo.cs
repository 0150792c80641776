using UnityEngine;

/// <summary>
/// One cumulative-login reward: a gem amount, a box type and a chip entry, all stored as given.
/// </summary>
public class AddupAward {

	#region Prop

	/// <summary>
	/// 存储宝石.
	/// </summary>
	/// <value>The gem.</value>
	public int Gem { get; protected set; }

	/// <summary>
	/// 存储宝箱类型.
	/// </summary>
	/// <value>The type of the box.</value>
	public BoxType BType { get; protected set; }

	/// <summary>
	/// 存储碎片信息，碎片类型和个数.
	/// </summary>
	/// <value>The chip object.</value>
	public ChipInfo ChipObj { get; protected set; }

	#endregion

	/// <summary>
	/// 总记登陆奖励的几种方式
	/// </summary>
	/// <param name="_gem">_gem.</param>
	/// <param name="_boxType">Box type.</param>
	public AddupAward(int _gem, BoxType _boxType, ChipInfo _chipInfo) {
		Gem = _gem;
		BType = _boxType;
		ChipObj = _chipInfo;
	}
}

/// <summary>
/// Rewards for one cumulative-login step keyed by SumDay, with separate awards before and after
/// claiming.
/// </summary>
public class AddupAwardMap {

	/// <summary>
	/// 总计登陆奖励结构
	/// </summary>
	/// <param name="_sumDay">Sum day.</param>
	/// <param name="_awardBefore">Award before.</param>
	/// <param name="_awardAfter">Award after.</param>
	public AddupAwardMap(int _sumDay, AddupAward _awardBefore, AddupAward _awardAfter) {
		SumDay = _sumDay;
		AwardBefore = _awardBefore;
		AwardAfter = _awardAfter;
	}

	#region Prop

	/// <summary>
	/// 第几次总计登陆/奖励方式
	/// </summary>
	/// <value>The index day.</value>
	public int SumDay { get; protected set; }

	/// <summary>
	/// 领取前要发的奖励
	/// </summary>
	/// <value>The award before.</value>
	public AddupAward AwardBefore { get; protected set; }

	/// <summary>
	/// 领取后要发的奖励
	/// </summary>
	/// <value>The award after.</value>
	public AddupAward AwardAfter { get; protected set; }

	#endregion
}
