/*
 * Holds one skill's type, name and description, plus a map from skill level to effect value that
 * SkillConfig attaches after construction.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SkillUnit
{
    /// <summary>
    /// Null until SetLevelEVMap runs. SkillBase.Init reads LevelEVMap[level] and throws if that
    /// level was not configured.
    /// </summary>
    public IDictionary<int, float> LevelEVMap;

    public SkillUnit(string _skillTypeName, string _skillName, string _skillDesc)
    {
        // The XML attribute text must match a SkillType name for Convert2EnumType.
        CurSkillType = _skillTypeName.Convert2EnumType<SkillType>();
        SkillName = _skillName;
        SkillDesc = _skillDesc;
    }

    public SkillUnit(SkillType _skillType, string _skillName, string _skillDesc)
    {
        CurSkillType = _skillType;
        SkillName = _skillName;
        SkillDesc = _skillDesc;
    }

    public SkillType CurSkillType { get; private set; }

    public string SkillName { get; private set; }

    public string SkillDesc { get; private set; }

    public void SetLevelEVMap(IDictionary<int, float> _levelEVMap)
    {
        LevelEVMap = _levelEVMap;
    }
}
