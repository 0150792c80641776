/// <summary>
/// Seven weapon kinds from 0, so the default value is BigHeadWeapon.
/// </summary>
public enum WeaponType
{
    BigHeadWeapon = 0,
    DadWeapon = 1,
    MumWeapon = 2,
    CottonCandyWeapon = 3,
    XiaoMingWeapon = 4,
    MeiXianWeapon = 5,
    IronFaceManWeapon = 6
}
