/*
 * Base for skills. A subclass sets CurSkillType and then calls base.Init, which looks up the
 * current hero's level and reads that level's effect value from SkillManager's config.
 */
using UnityEngine;

public abstract class SkillBase
{
    protected int SkillLevel;

    public float SkillEV { get; private set; }

    public SkillType CurSkillType;

    public virtual void Init()
    {
        SkillLevel = GameRunningData.m_pIns.GetPropertyAndSkillLevel(GameRunningData.m_pIns.CurHeroType);
        // Needs SkillManager.Init to have run, and needs the level to exist in that skill's
        // LevelEVMap.
        SkillEV = SkillManager.m_pIns.SkillConfigObj.SkillMap[CurSkillType].LevelEVMap[SkillLevel];
    }
}
