/// <summary>
/// 路面物件所在路段序号
/// </summary>
public enum RoadStuffNO
{
    /// <summary>
    /// Values start at 1, so a default-initialized field of this enum holds 0, which names no
    /// member.
    /// </summary>
    ROADSTUFF_NO1 = 1,
    ROADSTUFF_NO2 = 2,
    ROADSTUFF_NO3 = 3,
    ROADSTUFF_NO4 = 4,
    ROADSTUFF_NO5 = 5,
    ROADSTUFF_NO6 = 6,
    ROADSTUFF_NO7 = 7,
    ROADSTUFF_NO8 = 8,
}
