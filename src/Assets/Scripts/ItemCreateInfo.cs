/*
 * Plain holder for a road item's spawn position, item type code and spawn chance in percent, which
 * defaults to 100.
 */
using UnityEngine;

//道路上的道具：位置、道具类型、出现的几率（百分比）
public class ItemCreateInfo
{
    public Vector3 ItemPos;
    public int ItemType;
    public int Rate;

    public ItemCreateInfo(Vector3 pos, int itemType, int rate = 100)
    {
        ItemPos = pos;
        ItemType = itemType;
        Rate = rate;
    }
}
