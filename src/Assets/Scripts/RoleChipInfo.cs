/// <summary>
/// 解锁角色所需碎片: 类型与数量
/// </summary>
public class UnlockChipInfo
{
    /// <summary>
    /// The chip kind, as a StudyItemType value. ChipConfig finds the roles that use a chip by
    /// comparing this field.
    /// </summary>
    public StudyItemType CType { get; private set; }
    public int CCount { get; private set; }

    public UnlockChipInfo(StudyItemType _cType, int _cCount)
    {
        CType = _cType;
        CCount = _cCount;
    }
}

/// <summary>
/// 角色的碎片配置: 解锁所需碎片, 每个碎片的购买价格
/// </summary>
public class RoleChipInfo
{
    public UnlockChipInfo ChipNeedInfo { get; private set; }
    /// <summary>
    /// Each entry is a currency and an amount, parsed by ChipConfig from the UC attribute.
    /// </summary>
    public CurrencyTypeValuePair[] PurchasePriceArr { get; private set; }

    public RoleChipInfo(UnlockChipInfo _chipNeedInfo, CurrencyTypeValuePair[] _purchasePriceArr)
    {
        ChipNeedInfo = _chipNeedInfo;
        PurchasePriceArr = _purchasePriceArr;
    }
}
