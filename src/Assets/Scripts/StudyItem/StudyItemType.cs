/// <summary>
/// 学习道具类型: 数字(值-1 为预制体序号), 水果, 碎片(与 ChipType 同值)
/// </summary>
public enum StudyItemType
{
    ONE = 1,
    TWO = 2,
    THREE = 3,
    FOUR = 4,
    FIVE = 5,
    SIX = 6,
    SEVEN = 7,
    EIGHT = 8,
    NINE = 9,
    TEN = 10,

    APPLE_GOLDEN = 100,
    APPLE_GREEN = 101,
    APPLE_RED = 102,
    BANARA = 103,
    PEAR = 104,
    CHERRY = 105,
    WATERMELON = 106,
    WATERMELON_HALF = 107,
    PAN = 108,

    Role2 = 1999,           // 角色碎片范围起点
    MotherChip = 2000,      // 母亲碎片
    FatherChip = 2001,      // 父亲碎片
    XiaoMingChip = 2002,
    SugarChip = 2003,
    MeiXianChip = 2004,
    Role6 = 2005,           // 角色碎片范围终点
}
