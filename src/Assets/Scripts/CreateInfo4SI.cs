/*
 * Plain holder pairing a study item's position with its study-item type.
 */
using UnityEngine;

//道路上的学习道具（数字、水果、碎片）
public class CreateInfo4SI
{
    public Vector3 ItemPos;
    public StudyItemType SIType;

    public CreateInfo4SI(Vector3 pos, StudyItemType type)
    {
        ItemPos = pos;
        SIType = type;
    }
}
