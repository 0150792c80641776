/*
 * Treats a chip type as a role chip when its StudyItemType value lies from Role2 to Role6.
 */
using UnityEngine;

public static class ExMethods
{
    public static bool IsRoleChip(this StudyItemType Type)
    {
        return Type >= StudyItemType.Role2 && Type <= StudyItemType.Role6;
    }

    public static bool IsRoleChip(this ChipType Type)
    {
        var t = (StudyItemType)Type;
        return t.IsRoleChip();
    }
}
