/*
 * Holds the study item config read from XML and the saved item counts. Init builds both, and
 * before Init runs, SIConfig is still null.
 */
using UnityEngine;

public class SIInfoManager : MonoBehaviour
{
    public static SIInfoManager m_pIns = null;

    public StudyItemConfig SIConfig
    {
        get;
        private set;
    }
    public StudyItemMap SIRunning
    {
        get;
        private set;
    }

    void Awake()
    {
        m_pIns = this;
    }

    public void Init()
    {
        SIConfig = new StudyItemConfig();
        SIRunning = new StudyItemMap();
    }

    public StudyItemBase GetStudyItemConfigInfo(StudyItemType _studyItemType)
    {
        return SIConfig.GetStudyItemConfigInfo(_studyItemType);
    }
}
