using UnityEngine;

/// <summary>
/// 页面名称
/// </summary>
public enum PANEL_NAME{
	/// <summary>
	/// Values run from 0 to 12 without gaps. Renumbering changes what an int cast maps to.
	/// </summary>
	INIT_PANEL = 0,			//初始化界面
	MAIN_PANEL = 1,			//主界面
	PAUSE_PANEL = 2,		//暂停界面
	OPTIONS_PANEL = 3,		//选项界面
	DAILYLOG_PANEL = 4,		//每日打卡界面
	FINISH_PANEL = 5,		//结算界面
	RECORD_PANEL = 6,		//记录界面
	CHARACTER_PANEL = 7,	//角色界面
	POWERUPS_PANEL = 8,		//道具界面
	UPGRADE_PANEL = 9,		//提升界面
	ITEMBEGIN_PANEL = 10,	//道具购买界面
	LOTTERY_PANEL = 11,		//抽奖界面
	QUESTION_PANEL = 12,	//问答界面
};

/// <summary>
/// 角色状态
/// </summary>
public enum CharacterState{  
	
	/// <summary>
	/// Numbering starts at 1, so a CharacterState field left unassigned holds 0, which matches no
	/// member.
	/// </summary>
	Running = 1,  		//跑
	Jumping = 2,		//跳
	Attacking = 3,		//攻击
	Injuring = 4,		//受伤
	Dead = 5,			//死亡
}

/// <summary>
/// 摄像机状态
///  </summary>
public enum CameraState{
	FOLLOW = 1,			//跟随
	SHAKE = 2,			//震动
	FIX = 3,			//固定
	SHAKE_FOLLOW = 4,	//震动+跟随
	START_ANIM = 5,		//开始动画
	START_STAY = 6,		//移动到固定位置
	START_ANIM_END = 7,	//开始动画渐弱
};
/// <summary>
/// 角色状态
///  </summary>
public enum ROLE_ACTION{
	/// <summary>
	/// ACTION_NONE is 0, the value an unassigned ROLE_ACTION field holds.
	/// </summary>
	ACTION_NONE = 0,		//空 
	ACTION_JUMP = 1,		//跳
	ACTION_TURN_LEFT = 2,	//左拐
	ACTION_TURN_RIGHT = 3,	//右拐
	ACTION_ATTACK = 4,		//扇子攻击
	ACTION_MOVE_LEFT = 5,	//左移
	ACTION_MOVE_RIGHT = 6,	//右移	
};

/// <summary>
/// 道具类别
/// </summary>
public enum PROP_TYPE{
	DOUBLE_COIN = 0,	//双倍金币
	DOUBLE_SOUL = 1,	//双倍信仰值
    BOOST_AHEAD = 2,   // 获得大量道路(等同于DASH道具)
};

/// <summary>
/// 扭蛋机状态
/// </summary>
public enum MACHINE_STATE{
	SLOT_STOP = 0,			// 停止
	SLOT_SPIN = 1,			// 高速转动
	SLOT_SLOW = 2,			// 减速
	SLOT_DISPLAY = 3,		// 显示中奖物品
	SLOT_BEGINNING = 4,		// 初始动效
	
};
/// <summary>
/// 扭蛋机状态
/// </summary>
public enum SLOT_STATE{
	/// <summary>
	/// Starts at 1 like CharacterState, so the default 0 matches no member. MACHINE_STATE, in
	/// contrast, uses 0 for SLOT_STOP.
	/// </summary>
	STAY = 1,			// 停止
	FAST = 2,			// 高速转动
	SLOW = 3,			// 减速	
};

/// <summary>
/// 抽奖道具类型
/// </summary>
public enum SLOT_ITEM
{
	/// <summary>
	/// The labels pair DASH with PROP_TYPE.BOOST_AHEAD and the doubles with PROP_TYPE's doubles,
	/// but the numbers differ (DASH 0 vs 2, DOUBLE_COIN 5 vs 0). Casting from one enum to the other
	/// picks the wrong item.
	/// </summary>
	DASH = 0,	 		//道路（同BoostAhead道具)
	MONEY_LARGE = 1,	//大量金钱
	REVIVE = 2, 		//复活(第三次在出现使用小额金钱)
    MONEY_SMALL = 3,	//小额金钱
    DOUBLE_SOUL = 4,	//双倍信仰值(15s)二级
    DOUBLE_COIN = 5,	//双倍金币（15s)二级
    NOTHING = 6,		//空
}
/// <summary>
/// 角色状态
/// </summary>
public enum HERO_STATE : uint {
	/// <summary>
	/// Backed by uint, so an int value needs an explicit cast, and a negative value cannot be
	/// represented.
	/// </summary>
	UNLOCK = 0,		//尚未解锁
	ACTIVE = 1,		//已解锁
	EQUIP = 2,		//装备中
	/// <summary>
	/// LOCK, LOCKED and NotHave are aliases of UNLOCK, all with value 0, so they compare equal.
	/// ToString on 0 may return any of the four names, so don't rely on the name text.
	/// </summary>
	LOCK = UNLOCK,
	LOCKED = UNLOCK,
	NotHave = UNLOCK,
}
/// <summary>
/// 角色类型
/// </summary>
public enum Role
{
    Son1 = 1,			// 大儿子
    Son2 = 2,			// 小儿子
    Father = 3,        	// 父亲
    Mother = 4,        	// 母亲
    Host = 5,        	// 主持人
}
/// <summary>
/// 朝向类型
/// </summary>
public enum ROW_TYPE{
	LEFT = 0,		//左
	MIDDLE = 1,		//中
	RIGHT = 2,		//右
}
/// <summary>
/// 角色数值类型
/// </summary>
public enum RoleSkill
{
    ROLE_LIFE = 1,                   //生命
    ROLE_POWER = 2,                  //力量
    ROLE_SOUL = 3,                   //信仰

}
/// <summary>
/// 怪物状态
/// </summary>
public enum MonsterState
{
    ALIVE = 1,                  	 //行走
    DEAD = 2,                    	 //死亡
}

public enum DEATH_TYPE
{
    BURN = 0,                  //烧伤
    MONSTER = 1,               //怪物
    BLOCK = 2,                 //障碍
}

public enum DEATH_APPEAR_STATUS
{
    FAR_AWAY = 0,				//离镜头远
    NEED_APPEAR = 1,				//需要出现
    APPEARING = 2,				//状态_出现中
    RUNNING_AWAY = 3,				//跑走中
}
/// <summary>
/// 道路形态
/// </summary>
public enum RoadShapeType
{
    ROAD_NONE = 0,             		//无影响
    ROAD_WALL = 1,			   		//前方是墙
    ROAD_HIGH = 2,             		//前方高处
    ROAD_LOW = 3,			   		//前方低处
    ROAD_WALL_TO_HIGH = 4,	   		//墙-高
    ROAD_HIGH_TO_WALL = 5,	   		//高-墙
    ROAD_WALL_TO_LOW = 6,	   		//墙-低
    ROAD_LOW_TO_WALL = 7,	   		//低-墙
    ROAD_PLANE =8				//平面上区域
}

/// <summary>
/// 道路出口类型
/// </summary>
public enum RoadType
{ 
    ROAD_NONE = 0,             		//无影响
    ROAD_LEFT = 1,             		//左转
    ROAD_RIGHT = 2,            		//右转
    ROAD_BOTH_TURN = 3,        		//双转道
}

/// <summary>
/// 道路等级
/// </summary>
public enum RoadHardLevel
{ 
	ROAD_SIMPLE = 1,				//简单	
	ROAD_NORMAL = 2,             	//正常
    ROAD_HARD = 3,            		//难 
    ROAD_TUTORIAL = 4,				//教程
	ROAD_VERYHARD = 5,				//高难度
}

/// <summary>
/// 道路ID
/// </summary>
public enum RoadID
{
	/// <summary>
	/// RoadID_None has the same value, 1, as RoadID_Blue_01, so the two cannot be told apart once
	/// stored or compared.
	/// </summary>
	RoadID_None = 1,             	//无影响
	/// <summary>
	/// Each prefix has its own range: Blue 1–105, High 1001–1139, Low 2001–2042, Tutorial
	/// 3001–3030, Plane 4001–4017. Blue_97 to Blue_105 are declared before Blue_25, but only the
	/// values matter, not the order.
	/// </summary>
	RoadID_Blue_01 = 1,
	RoadID_Blue_02 = 2,
	RoadID_Blue_03 = 3,
	RoadID_Blue_04 = 4,
	RoadID_Blue_05 = 5,
	RoadID_Blue_06 = 6,
	RoadID_Blue_07 = 7,
	RoadID_Blue_08 = 8,
	RoadID_Blue_09 = 9,
	RoadID_Blue_10 = 10,
	RoadID_Blue_11 = 11,
	RoadID_Blue_12 = 12,
	RoadID_Blue_13 = 13,
	RoadID_Blue_14 = 14,
	RoadID_Blue_15 = 15,
	RoadID_Blue_16 = 16,
	RoadID_Blue_17 = 17,
	RoadID_Blue_18 = 18,
	RoadID_Blue_19 = 19,
	RoadID_Blue_20 = 20,
	RoadID_Blue_21 = 21,
	RoadID_Blue_22 = 22,
	RoadID_Blue_23 = 23,
	RoadID_Blue_24 = 24,
	RoadID_Blue_97 = 97,
	RoadID_Blue_98 = 98,
	RoadID_Blue_99 = 99,
	RoadID_Blue_100 = 100,
	RoadID_Blue_101 = 101,
	RoadID_Blue_102 = 102,
	RoadID_Blue_103 = 103,
	RoadID_Blue_104 = 104,
	RoadID_Blue_105 = 105,
	RoadID_Blue_25 = 25,
	RoadID_Blue_26 = 26,
	RoadID_Blue_27 = 27,
	RoadID_Blue_28 = 28,
	RoadID_Blue_29 = 29,
	RoadID_Blue_30 = 30,
	RoadID_Blue_31 = 31,
	RoadID_Blue_32 = 32,
	RoadID_Blue_33 = 33,
	RoadID_Blue_34 = 34,
	RoadID_Blue_35 = 35,
	RoadID_Blue_36 = 36,
	RoadID_Blue_37 = 37,
	RoadID_Blue_38 = 38,
	RoadID_Blue_39 = 39,
	RoadID_Blue_40 = 40,
	RoadID_Blue_41 = 41,
	RoadID_Blue_42 = 42,
	RoadID_Blue_43 = 43,
	RoadID_Blue_44 = 44,
	RoadID_Blue_45 = 45,
	RoadID_Blue_46 = 46,
	RoadID_Blue_47 = 47,
	RoadID_Blue_48 = 48,
	RoadID_Blue_49 = 49,
	RoadID_Blue_50 = 50,
	RoadID_Blue_51 = 51,
	RoadID_Blue_52 = 52,
	RoadID_Blue_53 = 53,
	RoadID_Blue_54 = 54,
	RoadID_Blue_55 = 55,
	RoadID_Blue_56 = 56,
	RoadID_Blue_57 = 57,
	RoadID_Blue_58 = 58,
	RoadID_Blue_59 = 59,
	RoadID_Blue_60 = 60,
	RoadID_Blue_61 = 61,
	RoadID_Blue_62 = 62,
	RoadID_Blue_63 = 63,
	RoadID_Blue_64 = 64,
	RoadID_Blue_65 = 65,
	RoadID_Blue_66 = 66,
	RoadID_Blue_67 = 67,
	RoadID_Blue_68 = 68,
	RoadID_Blue_69 = 69,
	RoadID_Blue_70 = 70,
	RoadID_Blue_71 = 71,
	RoadID_Blue_72 = 72,
	RoadID_Blue_73 = 73,
	RoadID_Blue_74 = 74,
	RoadID_Blue_75 = 75,
	RoadID_Blue_76 = 76,
	RoadID_Blue_77 = 77,
	RoadID_Blue_78 = 78,
	RoadID_Blue_79 = 79,
	RoadID_Blue_80 = 80,
	RoadID_Blue_81 = 81,
	RoadID_Blue_82 = 82,
	RoadID_Blue_83 = 83,
	RoadID_Blue_84 = 84,
	RoadID_Blue_85 = 85,
	RoadID_Blue_86 = 86,
	RoadID_Blue_87 = 87,
	RoadID_Blue_88 = 88,
	RoadID_Blue_89 = 89,
	RoadID_Blue_90 = 90,
	RoadID_Blue_91 = 91,
	RoadID_Blue_92 = 92,
	RoadID_Blue_93 = 93,
	RoadID_Blue_94 = 94,
	RoadID_Blue_95 = 95,
	RoadID_Blue_96 = 96,
	/// <summary>
	/// The three-digit High_001 to High_039 use 1101–1139, which overlaps High_101 to High_117
	/// (1101–1117). For example, High_005 and High_105 are both 1105 and so are the same value.
	/// Only High_018 to High_039 (1118–1139) are unique.
	/// </summary>
	RoadID_High_001 = 1101,
	RoadID_High_002 = 1102,
	RoadID_High_003 = 1103,
	RoadID_High_004 = 1104,
	RoadID_High_005 = 1105,
	RoadID_High_006 = 1106,
	RoadID_High_007 = 1107,
	RoadID_High_008 = 1108,
	RoadID_High_009 = 1109,
	RoadID_High_010 = 1110,
	RoadID_High_011 = 1111,
	RoadID_High_012 = 1112,
	RoadID_High_013 = 1113,
	RoadID_High_014 = 1114,
	RoadID_High_015 = 1115,
	RoadID_High_016 = 1116,
	RoadID_High_017 = 1117,
	RoadID_High_018 = 1118,
	RoadID_High_019 = 1119,
	RoadID_High_020 = 1120,
	RoadID_High_021 = 1121,
	RoadID_High_022 = 1122,
	RoadID_High_023 = 1123,
	RoadID_High_024 = 1124,
	RoadID_High_025 = 1125,
	RoadID_High_026 = 1126,
	RoadID_High_027 = 1127,
	RoadID_High_028 = 1128,
	RoadID_High_029 = 1129,
	RoadID_High_030 = 1130,
	RoadID_High_031 = 1131,
	RoadID_High_032 = 1132,
	RoadID_High_033 = 1133,
	RoadID_High_034 = 1134,
	RoadID_High_035 = 1135,
	RoadID_High_036 = 1136,
	RoadID_High_037 = 1137,
	RoadID_High_038 = 1138,
	RoadID_High_039 = 1139,
	/// <summary>
	/// High_01 to High_100 take 1001–1100, directly below the three-digit names, which start at
	/// 1101.
	/// </summary>
	RoadID_High_01 = 1001,
	RoadID_High_02 = 1002,
	RoadID_High_03 = 1003,
	RoadID_High_04 = 1004,
	RoadID_High_05 = 1005,
	RoadID_High_06 = 1006,
	RoadID_High_07 = 1007,
	RoadID_High_08 = 1008,
	RoadID_High_09 = 1009,
	RoadID_High_10 = 1010,
	RoadID_High_11 = 1011,
	RoadID_High_12 = 1012,
	RoadID_High_13 = 1013,
	RoadID_High_14 = 1014,
	RoadID_High_15 = 1015,
	RoadID_High_16 = 1016,
	RoadID_High_17 = 1017,
	RoadID_High_18 = 1018,
	RoadID_High_19 = 1019,
	RoadID_High_20 = 1020,
	RoadID_High_21 = 1021,
	RoadID_High_22 = 1022,
	RoadID_High_23 = 1023,
	RoadID_High_24 = 1024,
	RoadID_High_25 = 1025,
	RoadID_High_26 = 1026,
	RoadID_High_27 = 1027,
	RoadID_High_28 = 1028,
	RoadID_High_29 = 1029,
	RoadID_High_30 = 1030,
	RoadID_High_31 = 1031,
	RoadID_High_32 = 1032,
	RoadID_High_33 = 1033,
	RoadID_High_34 = 1034,
	RoadID_High_35 = 1035,
	RoadID_High_36 = 1036,
	RoadID_High_37 = 1037,
	RoadID_High_38 = 1038,
	RoadID_High_39 = 1039,
	RoadID_High_40 = 1040,
	RoadID_High_41 = 1041,
	RoadID_High_42 = 1042,
	RoadID_High_43 = 1043,
	RoadID_High_44 = 1044,
	RoadID_High_45 = 1045,
	RoadID_High_46 = 1046,
	RoadID_High_47 = 1047,
	RoadID_High_48 = 1048,
	RoadID_High_49 = 1049,
	RoadID_High_50 = 1050,
	RoadID_High_51 = 1051,
	RoadID_High_52 = 1052,
	RoadID_High_53 = 1053,
	RoadID_High_54 = 1054,
	RoadID_High_55 = 1055,
	RoadID_High_56 = 1056,
	RoadID_High_57 = 1057,
	RoadID_High_58 = 1058,
	RoadID_High_59 = 1059,
	RoadID_High_60 = 1060,
	RoadID_High_61 = 1061,
	RoadID_High_62 = 1062,
	RoadID_High_63 = 1063,
	RoadID_High_64 = 1064,
	RoadID_High_65 = 1065,
	RoadID_High_66 = 1066,
	RoadID_High_67 = 1067,
	RoadID_High_68 = 1068,
	RoadID_High_69 = 1069,
	RoadID_High_70 = 1070,
	RoadID_High_71 = 1071,
	RoadID_High_72 = 1072,
	RoadID_High_73 = 1073,
	RoadID_High_74 = 1074,
	RoadID_High_75 = 1075,
	RoadID_High_76 = 1076,
	RoadID_High_77 = 1077,
	RoadID_High_78 = 1078,
	RoadID_High_79 = 1079,
	RoadID_High_80 = 1080,
	RoadID_High_81 = 1081,
	RoadID_High_82 = 1082,
	RoadID_High_83 = 1083,
	RoadID_High_84 = 1084,
	RoadID_High_85 = 1085,
	RoadID_High_86 = 1086,
	RoadID_High_87 = 1087,
	RoadID_High_88 = 1088,
	RoadID_High_89 = 1089,
	RoadID_High_90 = 1090,
	RoadID_High_91 = 1091,
	RoadID_High_92 = 1092,
	RoadID_High_93 = 1093,
	RoadID_High_94 = 1094,
	RoadID_High_95 = 1095,
	RoadID_High_96 = 1096,
	RoadID_High_97 = 1097,
	RoadID_High_98 = 1098,
	RoadID_High_99 = 1099,
	RoadID_High_100 = 1100,
	RoadID_High_101 = 1101,
	RoadID_High_102 = 1102,
	RoadID_High_103 = 1103,
	RoadID_High_104 = 1104,
	RoadID_High_105 = 1105,
	RoadID_High_106 = 1106,
	RoadID_High_107 = 1107,
	RoadID_High_108 = 1108,
	RoadID_High_109 = 1109,
	RoadID_High_110 = 1110,
	RoadID_High_111 = 1111,
	RoadID_High_112 = 1112,
	RoadID_High_113 = 1113,
	RoadID_High_114 = 1114,
	RoadID_High_115 = 1115,
	RoadID_High_116 = 1116,
	RoadID_High_117 = 1117,
	RoadID_Low_01 =  2001,
	RoadID_Low_02 =  2002,
	RoadID_Low_03 =  2003,
	RoadID_Low_04 =  2004,
	RoadID_Low_05 =  2005,
	RoadID_Low_06 =  2006,
	RoadID_Low_07 =  2007,
	RoadID_Low_08 =  2008,
	RoadID_Low_09 =  2009,
	RoadID_Low_10 =  2010,
	RoadID_Low_11 =  2011,
	RoadID_Low_12 =  2012,
	RoadID_Low_13 =  2013,
	RoadID_Low_14 =  2014,
	RoadID_Low_15 =  2015,
	RoadID_Low_16 =  2016,
	RoadID_Low_17 =  2017,
	RoadID_Low_18 =  2018,
	RoadID_Low_19 =  2019,
	RoadID_Low_20 =  2020,
	RoadID_Low_21 =  2021,
	RoadID_Low_22 =  2022,
	RoadID_Low_23 =  2023,
	RoadID_Low_24 =  2024,
	RoadID_Low_25 =  2025,
	RoadID_Low_26 =  2026,
	RoadID_Low_27 =  2027,
	RoadID_Low_28 =  2028,
	RoadID_Low_29 =  2029,
	RoadID_Low_30 =  2030,
	RoadID_Low_31 =  2031,
	RoadID_Low_32 =  2032,
	RoadID_Low_33 =  2033,
	RoadID_Low_34 =  2034,
	RoadID_Low_35 =  2035,
	RoadID_Low_36 =  2036,
	RoadID_Low_37 =  2037,
	RoadID_Low_38 =  2038,
	RoadID_Low_39 =  2039,
	RoadID_Low_40 =  2040,
	RoadID_Low_41 =  2041,
	RoadID_Low_42 =  2042,
	RoadID_Tutorial_01 = 3001,
	RoadID_Tutorial_02 = 3002,
	RoadID_Tutorial_03 = 3003,
	RoadID_Tutorial_04 = 3004,
	RoadID_Tutorial_05 = 3005,
	RoadID_Tutorial_06 = 3006,
	RoadID_Tutorial_07 = 3007,
	RoadID_Tutorial_08 = 3008,
	RoadID_Tutorial_09 = 3009,
	RoadID_Tutorial_10 = 3010,
	RoadID_Tutorial_11 = 3011,
	RoadID_Tutorial_12 = 3012,
	RoadID_Tutorial_13 = 3013,
	RoadID_Tutorial_14 = 3014,
	RoadID_Tutorial_15 = 3015,
	RoadID_Tutorial_16 = 3016,
	RoadID_Tutorial_17 = 3017,
	RoadID_Tutorial_18 = 3018,
	RoadID_Tutorial_19 = 3019,
	RoadID_Tutorial_20 = 3020,
	RoadID_Tutorial_21 = 3021,
	RoadID_Tutorial_22 = 3022,
	RoadID_Tutorial_23 = 3023,
	RoadID_Tutorial_24 = 3024,
	RoadID_Tutorial_25 = 3025,
	RoadID_Tutorial_26 = 3026,
	RoadID_Tutorial_27 = 3027,
	RoadID_Tutorial_28 = 3028,
	RoadID_Tutorial_29 = 3029,
	RoadID_Tutorial_30 = 3030,
	RoadID_Plane_01 = 4001,
	RoadID_Plane_02 = 4002,
	RoadID_Plane_03 = 4003,
	RoadID_Plane_04 = 4004,
	RoadID_Plane_05 = 4005,
	RoadID_Plane_06 = 4006,
	RoadID_Plane_07 = 4007,
	RoadID_Plane_08 = 4008,
	RoadID_Plane_09 = 4009,
	RoadID_Plane_10 = 4010,
	RoadID_Plane_11 = 4011,
	RoadID_Plane_12 = 4012,
	RoadID_Plane_13 = 4013,
	RoadID_Plane_14 = 4014,
	RoadID_Plane_15 = 4015,
	RoadID_Plane_16 = 4016,
	RoadID_Plane_17 = 4017,
}

/// <summary>
/// 障碍种类
/// </summary>
public enum ObstacleType
{
    STILL_CAR = 0,             	//静态车
    MOVING_CAR = 1,            	//动态车
    BRIDGE = 2,                	//桥
    FLOVER_BED = 3,            	//花坛
    SPILING_SHORT = 4,         	//长钉子（短）障碍
    SPILING_LONG = 5,          	//长钉子（长）障碍
    INDICATORBOARD = 6,        	//指示牌
	SEAOBSTACLE1 = 7,
	SEAOBSTACLE2 = 8,
	SEAOBSTACLE3 = 9,
	SEAOBSTACLE4 = 10,
	SEAOBSTACLE5 = 11,
	SEAOBSTACLE6 = 12,
	SEAOBSTACLE7 = 13,
	BRIDGE_LONG = 14,			//长桥
    BRIDGE_SEA = 15,			//海底桥
    SPILING_SHORT_STATIC = 16,         	//长钉子（短）静态障碍
    SPILING_LONG_STATIC = 17,          	//长钉子（长）静态障碍
}

/// <summary>
/// 怪物AI种类
/// </summary>
public enum MonsterAIType
{
    STAND = 1,                  //站立
    WALK = 2,                   //行走
    CORSSROAD = 3,              //路口处怪物
    WALKBACK = 4,               //返回行走怪物
}

/// <summary>
/// 路旁怪物种类
/// </summary>
public enum RoadSideMonsterType
{
    DRAGON = 0,                //飞龙
    WEREWOLF = 1,              //狼人
    HEN = 2,                   //小鸡
    RABBIT = 3,                //兔子
	SeaHorse = 4,				//海马
	Starfish = 5,				//海星
	JellyFish = 6,				//水母
	LadyBird = 7,				//瓢虫
	/// <summary>
	/// Value 8 has no name; the random monsters continue at 9 and 10.
	/// </summary>
	RandomMonster1=9,//随机怪物1
	RandomMonster2=10,//随机怪物2
}

/// <summary>
/// Boss类型
/// </summary>
public enum BossType
{
    BossType_Dog = 1,          //狼
    BossType_ShaoMan = 2,      //秃头
    BossType_Witch = 3,        //蛇
}

/// <summary>
/// 手动下的Boss类型
/// </summary>
public enum ConfigBossType
{
    A = 1,
    B = 2,
    C = 3,
    D = 4,
    /// <summary>
    /// First, Second and Third are aliases of A, B and C; D has no ordinal alias.
    /// </summary>
    First = A,
    Second = B,
    Third = C,
}

/// <summary>
/// Boss技能类型
/// </summary>
public enum BossSkillType
{ 
    NONE = 0,               //无
    HURT = 1,				//伤害
    AVOID = 2,				//躲闪
}

/// <summary>
/// Boss属性类型
/// </summary>
public enum BossPropertyType
{
    HP	= 1,					//血量
    RunAwayDistance = 2,		//躲闪距离
    RunAwayTime = 3,			//躲闪时间
}

/// <summary>
/// Boss武器类型
/// </summary>
public enum BossWeaponType
{
    Bomb1 = 1,					//炸弹1
    Bomb2 = 2,					//炸弹2
    Bomb3 = 3,					//炸弹3
    Bomb4 = 4,					//炸弹4
    Bomb5 = 5,					//炸弹5
  
}

/// <summary>
/// 回弹类型
/// </summary>
public enum BounceType
{
    Bounce1 = 1,
    Bounce2 = 2,
    Bounce3 = 3,
    Bounce4 = 4,
    Bounce5 = 5,
}

/// <summary>
/// 宝箱类型
/// </summary>
public enum BoxType
{
	A = 1,
	B = 2,
	C = 3,
	D = 4,
	E = 5,
	F = 6,
	G = 7,
	H = 8,
	I = 9,
	J = 10,
	K = 11,
	L = 12,
	M = 13,
	N = 14,
	O = 15,
	P = 16,
	Q = 17,
}

/// <summary>
/// 增益类型
/// </summary>
public enum BuffType
{
	COIN_NUM = 1,				// 金币数量
	SCORE_NUM = 2,				// 分数
}

/// <summary>
/// 赌注道具类型
/// </summary>
public enum ChipType
{
	None = 0,					// 没下注
	Coin = 1,					// 赌注通用金币
	Gem = 2,					// 赌注宝石
	/// <summary>
	/// Values are grouped: 0–2 for none and currencies, 100–105 for item chips, 2000–2004 for
	/// character chips. Keep new entries inside their group.
	/// </summary>
	IBDash = 100,
	IBMoreHP = 101,
	IBPlane = 102,
	IPDash = 103,
	IPHealHP = 104,
	IPShield = 105,
	MotherChip = 2000,    		// 母亲碎片
	FatherChip = 2001,    		// 父亲碎片
	XiaoMingChip = 2002,
	SugarChip = 2003,
	MeiXianChip = 2004,
}

/// <summary>
/// 进度条道具类型
/// </summary>
public enum ProgressType
{
	None = 0,					// 无
	BPaperPlane = 1,			// 纸飞机
	BDash = 2,					// 冲刺
	PShield = 3,				// 护盾
	CPJump = 4,					// 跳跃
	CPMagnet = 5,				// 磁铁
	CPPaperPlane = 6,			// 纸飞机
	Dash = 7,					// 冲刺
}

/// <summary>
/// REWARD类型
/// </summary>
public enum REWARD_TYPE
{
	HitReward = 0,				// 击中奖励
	SmallReward = 1,			// 小奖励
	DeathReward = 2,			// 死亡奖励
}

/// <summary>
/// 回馈类型
/// </summary>
public enum RewardType{
	DeathReward = 1,			// 死亡
	FallReward = 2,             // 掉落
	ExReward = 3,				// 额外奖励
	CommonReward = 4,			// 普通奖励
}

/// <summary>
/// 详细显示的奖励类型
/// </summary>
public enum DetailRewardType
{
	None = 0,					// 无
	/// <summary>
	/// No is an alias of None, value 0.
	/// </summary>
	No = None,
	/// <summary>
	/// Within each currency, a smaller value means a larger amount: BigBigBigCoin is 1 and plain
	/// Coin is 4; gems run the same way from 5 to 8.
	/// </summary>
	BigBigBigCoin = 1,			// 好多好多好多金币
	BigBigCoin = 2,				// 好多好多金币
	BigCoin = 3,				// 好多金币
	Coin = 4,					// 金币
	BigBigBigGem = 5,			// 好多好多好多宝石
	BigBigGem = 6,				// 好多好多宝石
	BigGem = 7,					// 好多宝石
	Gem = 8,					// 宝石
	CPDash = 9,					// 冲刺
	CPMagnet = 10,				// 磁铁
	CPHealHP = 11,				// 回血
	CPPlane = 12,				// 纸飞机
	Lottery = 13,				// 扭蛋机
}

/// <summary>
/// 饰品ID
/// </summary>
public enum OrnamentID
{
	ORNAMENT_01 = 1,
	ORNAMENT_02 = 2,
}

/// <summary>
/// 道具ID
/// </summary>
public enum PayType {
	Test = 0,
	Item1 = 1,
	Item2 = 2,
	Item3 = 3,
	Item4 = 4,
	Item5 = 5,
	Item6 = 6,
	Item7 = 7,
	Item8 = 8,
	Item9 = 9,
	Item10 = 10,
	Item11 = 11,
	Item12 = 12,
	Item13 = 13,
	Item14 = 14,
	Item15 = 15,
}

/// <summary>
/// 支付渠道常量配置
/// </summary>
public enum PAY_CHANNEL
{
    PC_NONE = 0,           // 不计费
    PC_MM_WEAK = 1,        // 弱MM
    PC_MM_STRONG = 2,      // 强MM(计费后返回资源码)
    PC_GAME_BASE = 3,      // 游戏基地
    PC_WOSTORE = 4,        // 联通沃商店
    PC_LINK = 5,           // 联通联网MM
    PC_EGAME_OFFLINE = 6,  // 电信离线计费代码
    PC_EGAME_SURFING = 7,  // 电信冲浪卡计费代码
    PC_WOREADER = 8,       //联通沃阅读
    PC_SINGLE_LINK = 9,    //移动联网
	PC_ATET = 10,
	PC_GOOGLE = 11,		   //google play
	PC_APPLE = 12,		   //appstore
	PC_THREENET = 13,
	
	
}

/// <summary>
/// 第三方SNS平台
/// </summary>
public enum Platform{
	SINA = 0,
	WEIXIN = 1,
	WEIXIN_CIRCLE = 2,
	QQ = 3,
	QZONE = 4,
	RENREN = 5,
	DOUBAN = 6,
	LAIWANG = 7,
	LAIWANG_CIRCLE = 8,
	YIXIN = 9,
	YIXIN_CIRCLE = 10,
	/// <summary>
	/// Value 11 is skipped, so TWITTER is 12 rather than following YIXIN_CIRCLE directly.
	/// </summary>
	TWITTER = 12,
	INSTAGRAM = 13,
	SMS = 14,
	EMAIL = 15,
	TENCENT_WEIBO = 16
	
}

/// <summary>
/// SceneObj类型
/// </summary>
public enum SceneObj_Base_Type
{
	OBJ_BIRD = 1,			// 小鸟
	OBJ_TORCH = 2,			// 火把
	OBJ_STONE1 = 3,			// 小石头
	OBJ_STONE2 = 4,			// 大石头
	OBJ_TREE = 5,			// 大树
	OBJ_CRYSTAL = 6,		// 水晶
	OBJ_CARROUSEL = 7,    	// 旋转木马

}

/// <summary>
/// 落地硬币状态
/// </summary>
public enum CoinState
{
	Coin_Wait = 1,			// 等待状态
	Coin_Sorb = 2,			// 吸
}

/// <summary>
/// 地面落下硬币状态
/// </summary>
public enum DropCoinState
{
	Coin_Wait = 1,			// 等待状态
	Coin_Sorb = 2,			// 吸
}

/// <summary>
/// 落地Jewel状态
/// </summary>
public enum JewelState
{
	Jewel_Wait = 1,			// 等待状态
	Jewel_Sorb = 2,			// 吸
}

/// <summary>
/// 地面落下Gem状态
/// </summary>
public enum DropGemState
{
	Gem_Wait = 1,			// 等待状态
	Gem_Sorb = 2,			// 吸
}

/// <summary>
/// 金币组ID
/// </summary>
public enum CoinListID
{
	COINLIST_ID_01 = 1,
	COINLIST_ID_02 = 2,
	COINLIST_ID_03 = 3,
	COINLIST_ID_04 = 4,
	COINLIST_ID_05 = 5,
	COINLIST_ID_06 = 6,
	COINLIST_ID_07 = 7,
	/// <summary>
	/// IDs 8 and 9 have no name. Casting either from an int still gives a CoinListID, but one that
	/// matches no member.
	/// </summary>
	COINLIST_ID_10 = 10,
	COINLIST_ID_11 = 11,
	COINLIST_ID_12 = 12,
	COINLIST_ID_13 = 13,
	COINLIST_ID_14 = 14,
	COINLIST_ID_15 = 15,
	COINLIST_ID_16 = 16,
	COINLIST_ID_17 = 17,
	COINLIST_ID_18 = 18,
	COINLIST_ID_19 = 19,
	COINLIST_ID_20 = 20,
	COINLIST_ID_21 = 21,
	COINLIST_ID_22 = 22,
	COINLIST_ID_23 = 23,
	COINLIST_ID_24 = 24,
	COINLIST_ID_25 = 25,
}

/// <summary>
/// 随机金币组类型
/// </summary>
public enum CoinListType
{
	COINLIST_STRAIGHT = 1,		// 直线型
	COINLIST_CURVE = 2,			// 曲线型
}

/// <summary>
/// 随机金币组等级
/// </summary>
public enum CoinListLevel
{
	COIN_ONE = 1,           //金币1阶
	COIN_TWO = 2,           //金币2阶
	COIN_THREE = 3,         //金币3阶
	COIN_FOUR = 4,          //金币4阶
	COIN_FIVE = 5,          //金币5阶
	COIN_SIX = 6,           //宝石1阶
}

/// <summary>
/// Magic盒子类型
/// </summary>
public enum MagicBoxType
{
	MBScore = 1,				// 魔法Score
	MBCoin = 2,					// 魔法Coin
	MBHurt = 3,					// 魔法Hurt
}

/// <summary>
/// 攻击等级
/// </summary>
public enum AttackLevel
{
	Level_None = 0,					// 无等级
	Level_One = 1,					// 第一等级
	Level_Two = 2,					// 第二等级
	Level_Three = 3,				// 第三等级
}

/// <summary>
/// BlockID
/// </summary>
public enum BlockID
{
	TRIGGER_ENTER_PORTAL = 0,		// 触发进入传送门
	TRIGGER_ENTER_SEA = 1,			// 触发进入海底关卡
	TRIGGER_ENTER_LAND = 2,			// 触发进入陆地关卡
}

/// <summary>
/// 性别
/// </summary>
public enum Gender {
	/// <summary>
	/// UNKNOW is 0, the value an unassigned Gender field holds.
	/// </summary>
	UNKNOW = 0,//未知
	MALE = 1,//男
	FEMALE = 2//女
}

/// <summary>
/// 账号类型
/// </summary>
public enum AccountType {
	ANONYMOUS = 0,//匿名账号
	REGISTERED = 1,//注册账号
	SINA_WEIBO = 2,//新浪微博
	QQ = 3,//QQ
	QQ_WEIBO = 4,//QQ微博
	ND91 = 5, //ND91
	/// <summary>
	/// Values 6–10 are unused; TYPE1 to TYPE10 occupy 11–20, so TYPEn equals n + 10.
	/// </summary>
	TYPE1 = 11,//类型1
	TYPE2 = 12,//类型2
	TYPE3 = 13,//类型3
	TYPE4 = 14,//类型4
	TYPE5 = 15,//类型5
	TYPE6 = 16,//类型6
	TYPE7 = 17,//类型7
	TYPE8 = 18,//类型8
	TYPE9 = 19,//类型9
	TYPE10 = 20,//类型10
}

/// <summary>
/// 计费渠道开关
/// </summary>
public enum CONTROL_CHANNEL {
	CC_NONE = 0,		//不计数
	/// <summary>
	/// Alias of CC_NONE, value 0.
	/// </summary>
	CONTROL_CHANNEL_NULL = CC_NONE,
	/// <summary>
	/// Numbering differs from PAY_CHANNEL: game base is 1 here but 3 there, and WoStore is 3 here
	/// but 4 there. Map between the two by name, not by an int cast.
	/// </summary>
	CC_GAME_BASE = 1,	// 游戏基地
	CC_EGAME = 2,		// 电信
	CC_WOSTORE = 3,		// 联通沃商店
	CC_OPPO = 4,		// OPPO
}

/// <summary>
/// 货币类型
/// </summary>
public enum CURRENCY_TYPE {
	GOLD = 0,			//金币
	GEM = 1,			//宝石
}

/// <summary>
/// 字体大小
/// </summary>
public enum TextSize{
	/// <summary>
	/// Size drops by one per step: font1 is 32 and font10 is 23, so a higher index means smaller
	/// text.
	/// </summary>
	font1 =32,
	font2 =31,
	font3 =30,
	font4 =29,
	font5 =28,
	font6 =27,
	font7 =26,
	font8 =25,
	font9 =24,
	font10 =23
}

/// <summary>
/// 语言类型
/// </summary>
public enum LANGUAGE_TYPE {
	/// <summary>
	/// ENGLISH is 0, so an unassigned LANGUAGE_TYPE field reads as English.
	/// </summary>
	ENGLISH = 0,				// 英语
	CHINESE = 1,				// 中文简体
}

/// <summary>
/// 状态
/// </summary>
public enum PANEL_FOLD_STATE
{
	FOLD = 1,				// 折叠
	UNFOLD = 2,				// 展开
}
/// <summary>
/// 抽奖LotteryItem类型
/// </summary>
public enum LotteryItemType
{
	None = 0,				// 无
	ScoreAdd = 1,			// ScoreAdd
	CoinAdd = 2,			// CoinAdd
	Revive = 3,				// Revive
	Gem = 4,				// Gem
	SmallCoin = 5,			// SmallCoin
	BigCoin = 6,			// BigCoin
	Again = 7,				// Again
	IBPlane = 8,			// IBPlane
	IBDash = 9,				// IBDash
	IBMoreHP = 10,			// IBMoreHP
	IPDash = 11,			// IPDash
	IPShield = 12,			// IPShield
	IPHealHP = 13,			// IPHealHP
}

/// <summary>
/// 选项物品
/// </summary>
public enum OptionItem
{
	Prop = 0,				// 道具
	Gold = 1,				// 金币
	Candy = 2,				// 糖果
	Package = 3,			// 礼包
}

/// <summary>
/// 特效类型
/// </summary>
public enum EFFECT_TYPE
{
	EFFECT_BASE = 0,
	EFFECT_BLOOD = 1,
	EFFECT_PICK = 2,
	EFFECT_HIT = 3,
	EFFECT_REVIVE = 4,
	EFFECT_DEATH_HURT = 5,
	EFFECT_DEATH_DIE = 6,
	EFFECT_MAGICIAN_FIRE = 7,
	EFFECT_MAGICIAN_ICE = 8,
	EFFECT_MAGICIAN_HOLY = 9,
	EFFECT_DOOR_BROKEN = 10,
	EFFECT_GET_COIN = 11,
	EFFECT_HIT_MONSTER = 12,
	EFFECT_HIT_OBSTACLE = 13,
	EFFECT_HIT_BOSS = 14,
	EFFECT_SHIELD = 15,
	EFFECT_HEALHP = 16,
	EFFECT_JUMPSHOE = 17,
	EFFECT_JUMPSHOE_ALWAYS = 18,
	EFFECT_GET_ITEM = 19,
	EFFECT_GET_FRUIT = 20,
	EFFECT_HIT_CAR = 21,
	EFFECT_PAPERPLANE_TAKEOFF = 22,
	EFFECT_PAPERPLANE_INAIR = 23,
	EFFECT_PAPERPLANE_LAND = 24,
	EFFECT_SETTLE = 25,
	EFFECT_SETTLE_SMALL = 26,
	EFFECT_MYSTERIOUSBOX = 27,
	EFFECT_ROLELEVELUP = 28,
	EFFECT_ROLELEVELUP2 = 29,
	EFFECT_LOTTORY = 30,
	EFFECT_MULTIPLE1 = 31,
	EFFECT_MULTIPLE2 = 32,
	EFFECT_MULTIPLE3 = 33,
	EFFECT_DAILY = 34,
	EFFECT_BOSS_BEATTACK = 35,
	EFFECT_BOSS_DIE = 36,
	EFFECT_BOSS_DROPDIEREWARD = 37,
	EFFECT_BOSS_DROPNORMALREWARD = 38,
	EFFECT_BOSS_SKILLDODGE = 39,
	EFFECT_BOSS_SKILLHURT = 40,
	EFFECT_BOMB_EXPLODE = 41,
	EFFECT_BOMB_BEHIT = 42,
	EFFECT_INTO_DOOR = 43,
	EFFECT_POWERUP = 44,
	EFFECT_CRASHOBSTACLE = 45,
}

/// <summary>
/// 事件
/// </summary>
public delegate void EventResultNoParam();

/// <summary>
/// 事件
/// </summary>
public delegate void EventResult(params string[] strs);

/// <summary>
/// Shared事件
/// </summary>
public delegate void EventResultWithShare(Platform platform,string result);

/// <summary>
/// Server信息事件
/// </summary>
public delegate void EventResultWithServerInfo(ServerInfo info);

/// <summary>
/// 购买事件(未提交服务器)
/// </summary>
public delegate void EventResultWithPayItem(PayItem payItem);

/// <summary>
/// 购买事件(已经提交服务器)
/// </summary>
public delegate void EventResultWithPayItemResult(PayItem payItem,bool success);

/// <summary>
/// Boss AI逻辑
/// </summary>
public interface IBossAILogic
{
	void LogicInfoInit();
	void StartTutorialHunting();
	void FnishTutorialHunting();
	void HeroTurningMsg(ROLE_ACTION inTurnAction);
	void ProcessBeAttackMsg(int inDamage);
	void CallUpdate();
	void BeAttack(int inDamage);
	/// <summary>
	/// This takes REWARD_TYPE (0–2), not RewardType (1–4). DeathReward is 2 in the first and 1 in
	/// the second, so casting between the two enums gives the wrong reward.
	/// </summary>
	void DropRewards(REWARD_TYPE type);
}

/// <summary>
/// Boss奖励逻辑
/// </summary>
public interface IBossRewardLogic
{
	Transform Trans { get; set; }
	/// <summary>
	/// Same REWARD_TYPE numbering as IBossAILogic.DropRewards; RewardType values don't line up with
	/// it.
	/// </summary>
	void DropRewards(REWARD_TYPE type);
}

/// <summary>
/// 数据存取
/// </summary>
internal interface IDataSaveLoad
{
	void SetInt(string _key, int _value);
	int GetInt(string _key, int _defaultValue);
	void SetString(string _key, string _value);
	string GetString(string _key, string _defaultValue);
	void SetFloat(string _key, float _value);
	float GetFloat(string _key, float _defaultValue);
	bool HasKey(string _key);
	void DeleteKey(string _key);
	void DeleteAll();
}

/// <summary>
/// 障碍
/// </summary>
public interface IObstacle
{
	ObstacleType ObstacleType { get; set; }
	Vector3 Pos { get; set; }
}

/// <summary>
/// 路旁怪物
/// </summary>
public interface IRoadSideMonster
{
	RoadSideMonsterType RoadSideMonsterType { get; set; }
	Vector3 Pos { get; set; }
	MonsterAIType AIType { get; set; }
}
