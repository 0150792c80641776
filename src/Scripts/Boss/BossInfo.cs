/*
 * Data holders for one boss's configuration: its identity, property values per period,
 * extra-reward thresholds and two-level reward tables. Each class has a typed constructor and a
 * string constructor. The string forms convert type names with Convert2EnumType, and BossConfig
 * uses them while parsing XML. Map and list members start null and are filled only by their Set
 * methods after construction, so they can be read only once BossConfig has finished loading.
 */
using System.Collections.Generic;

//Boss基本信息
//包括：Boss基本信息、Boss属性【以周期为单位的变化属性，周期是施放技能属性】、Boss奖励概率
/// <summary>
/// Boss基础组件,作为Boss属性的基类
/// </summary>
public class BossBaseInfo
{
	public BossBaseInfo(ConfigBossType _bType, string _bName, string _bDesc,BossSkillType _bsType)
	{
		CurBossType = _bType;
		BossName = _bName;
		BossDesc = _bDesc;
		BSType=_bsType;
	}

	public BossBaseInfo(string _bTypeName, string _bName, string _bDesc, string _bsTypeName)
	{
		CurBossType = _bTypeName.Convert2EnumType<ConfigBossType>();
		BossName = _bName;
		BossDesc = _bDesc;
		BSType = _bsTypeName.Convert2EnumType<BossSkillType>();
	}

	public ConfigBossType CurBossType { get; private set; }
	public string BossName { get; private set; }
	public string BossDesc { get; private set; }
	public BossSkillType BSType { get; private set; }

}

/// <summary>
/// Boss的信息
/// </summary>
public class BossInfo:BossBaseInfo
{
	public BossInfo(ConfigBossType _bType, string _bName, string _bDesc, BossSkillType _bsType)
		:base(_bType, _bName, _bDesc, _bsType)
	{

	}

	public BossInfo(string _bTypeName, string _bName, string _bDesc, string _bsTypeName)
		:base(_bTypeName, _bName, _bDesc, _bsTypeName)
	{
		
	}

	/// <summary>
	/// Stays null for a boss with no BossPropertyInfo node.
	/// </summary>
	public IDictionary<BossPropertyType, BossPropertyInfo> PropertyMap { get; private set; }
	/// <summary>
	/// Stays null for a boss with no BossRewardInfo node, yet DropReward indexes it directly.
	/// </summary>
	public IDictionary<RewardType, RewardInfoBase> RewardMap { get; private set; }
	public ExRewardCondition ExConditionInfo { get; private set; }

	public void SetPropertyMap(IDictionary<BossPropertyType,BossPropertyInfo> _propertyMap)
	{
		PropertyMap = _propertyMap;
	}

	public void SetRewardMap(IDictionary<RewardType, RewardInfoBase> _rewardMap)
	{
		RewardMap = _rewardMap;
	}

	public void SetExConditionInfo(ExRewardCondition _conditionInfo)
	{
		ExConditionInfo = _conditionInfo;
	}
}

/// <summary>
/// Boss基础属性组件,作为属性的基类
/// </summary>
public class BossPropertyInfo
{
	public BossPropertyInfo(BossPropertyType _bpType, string _bpName, string _bpDesc)
	{
		BPType = _bpType;
		BPName = _bpName;
		BPDesc = _bpDesc;
	}

	public BossPropertyInfo(string _bpTypeName, string _bpName, string _bpDesc)
	{
		BPType = _bpTypeName.Convert2EnumType<BossPropertyType>();
		BPName = _bpName;
		BPDesc = _bpDesc;
	}

	public BossPropertyType BPType { get; private set; }

	public string BPName { get; private set; }

	public string BPDesc { get; private set; }

	//周期属性影响
	public IDictionary<int, float> PeriodValueMap;
	/// <summary>
	/// Keys are Period values and values are VALUE. The reference is stored as given, so later
	/// changes to the passed map show through.
	/// </summary>
	public void SetPVMap(IDictionary<int, float> _periodValueMap)
	{
		PeriodValueMap = _periodValueMap;
	}
}

/// <summary>
/// BOSS额外奖励条件
/// </summary>
public class ExRewardCondition
{
	public ExRewardCondition(string _ercName, string _ercDesc)
	{
		ERCName = _ercName;
		ERCDesc = _ercDesc;
	}

	public string ERCName { get; private set; }
	public string ERCDesc { get; private set; }

	//条件队列
	public IList<float> ExRewardConditionLst;
	/// <summary>
	/// Holds the Hurt thresholds in document order.
	/// </summary>
	public void SetConditionLst(IList<float> _conditionLst)
	{
		ExRewardConditionLst = _conditionLst;
	}
}

/// <summary>
/// 详细奖励的基类
/// </summary>
public class RewardDetailInfoBase
{
	public RewardDetailInfoBase(DetailRewardType _drType, float _drPro, string _drName, string _drDesc)
	{
		DRType = _drType;
		DRPro = _drPro;
		DRName = _drName;
		DRDesc = _drDesc;
	}

	public RewardDetailInfoBase(string _drTypeName, string _drPro, string _drName, string _drDesc)
	{
		DRType = _drTypeName.Convert2EnumType<DetailRewardType>();
		// Invariant-culture parse, so non-numeric text throws FormatException.
		DRPro = float.Parse(_drPro, System.Globalization.CultureInfo.InvariantCulture);
		DRName = _drName;
		DRDesc = _drDesc;
	}

	public DetailRewardType DRType { get; private set; }

	/// <summary>
	/// Weight summed against _pro1 in DropReward's first stage.
	/// </summary>
	public float DRPro { get; private set; }

	public string DRName { get; private set; }

	public string DRDesc { get; private set; }

	/// <summary>
	/// Maps item count to probability. DropReward's second stage sums these against _pro2 and
	/// returns the matching count key.
	/// </summary>
	public IDictionary<int, float> CountProMap;
	public void SetCPMap(IDictionary<int, float> _countProMap)
	{
		CountProMap = _countProMap;
	}
}

/// <summary>
/// 奖励的基类
/// </summary>
public class RewardInfoBase
{
	public RewardInfoBase(RewardType _rType, string _rName, string _rDesc)
	{
		RType = _rType;
		RName = _rName;
		RDesc = _rDesc;
	}

	public RewardInfoBase(string _rTypeName, string _rName, string _rDesc)
	{
		RType = _rTypeName.Convert2EnumType<RewardType>();
		RName = _rName;
		RDesc = _rDesc;
	}

	public RewardType RType { get; private set; }

	public string RName { get; private set; }

	public string RDesc { get; private set; }



	/// <summary>
	/// DropReward's first stage walks this map.
	/// </summary>
	public IDictionary<DetailRewardType,RewardDetailInfoBase> DetailMap;
	public void SetMap(IDictionary<DetailRewardType, RewardDetailInfoBase> _map)
	{
		DetailMap = _map;
	}
}
