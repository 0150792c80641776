using System;
using System.Collections.Generic;

/// <summary>
/// 当前关卡使用，对应Boss的类型
/// 根据这个不同的类型去读取需要的武器数据结构：包括武器配置结构个数
/// 由boss逻辑组件里面运作
/// </summary>
public class BossAttackInfo
{
	public BossAttackInfo(ConfigBossType _bossLevel,Range<float> _attackCD,Range<int> _bombCount,IList<BossWeaponType> _bombTypeLst,float _pro)
	{
		BossLevel=_bossLevel;
		AttackCD=_attackCD;//攻击间隔
		BombCount=_bombCount;
		BombTypeLst=_bombTypeLst;
		FightBackPro=_pro;
	}

	public ConfigBossType BossLevel;//Boss等级
	public Range<float> AttackCD;//攻击间隔时间：大概5秒 //包括boss的变身时间

	/// <summary>
	/// Used as inclusive min and max, then capped to 1..3 by the lane count.
	/// </summary>
	public Range<int> BombCount;//炸弹个数

	public IList<BossWeaponType> BombTypeLst;//炸弹列表
	
	public float FightBackPro;//反击的概率 //到达某个分数点开始训练玩家
}
