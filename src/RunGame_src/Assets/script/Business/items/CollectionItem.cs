/*
 * Collectible item that passes Use straight to StudyItem and adds no behaviour of its own.
 */
using UnityEngine;

/// <summary>
/// 收集类道具的物理类
/// </summary>
public class CollectionItem : StudyItem
{
    public override void Use(Vector3 _pos, Quaternion _rot)
    {
        base.Use(_pos, _rot);
    }

}
