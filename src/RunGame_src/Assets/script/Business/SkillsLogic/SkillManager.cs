/*
 * Scene singleton that holds the SkillConfig loaded from XML. Skills read their values from it.
 */
using UnityEngine;

/// <summary>
/// 技能存储器
/// </summary>
public class SkillManager : MonoBehaviour
{
    public static SkillManager m_pIns = null;


    void Awake()
    {
        m_pIns = this;
    }

    public SkillConfig SkillConfigObj { get; private set; }

    /// <summary>
    /// Loads the XML table; this must run before any SkillBase.Init, or SkillConfigObj is null.
    /// </summary>
    public void Init()
    {
        SkillConfigObj = new SkillConfig();
    }

}
