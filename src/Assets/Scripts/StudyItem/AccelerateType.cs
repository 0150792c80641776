/// <summary>
/// 加速带类型
/// </summary>
public enum AccelerateType
{
    Accelerate1 = 1,
    Accelerate2 = 2,
    Accelerate3 = 3,
    Accelerate4 = 4,
}
