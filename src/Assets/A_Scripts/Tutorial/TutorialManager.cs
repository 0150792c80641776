/*
 * Sequences the tutorial steps, with one component at a time from m_Tutorials active and current.
 * Update drives that step's ProcessLogic while the manager is enabled and the game is unpaused,
 * and ProcessMessage forwards game messages to it. When the current step reports its end, the next
 * one is activated and started. Once the boss tutorial ends, the manager disables itself and saves
 * the tutorial state as off. It also picks the next road from a fixed cyclic road list and ends
 * the current step when the road tied to it is left behind.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TutorialManager : MonoBehaviour
{
    int m_TutorialIndex = 0;
    public TutorialBase[] m_Tutorials;
    public TutorialBase BossTutorial;

    public GameObject m_TutorialMask;
    public TutorialBase m_CurrentTutorial = null;

    public bool m_Enable = false;
    bool m_EnableDeathAppear = false;
    public static TutorialManager m_pIns = null;


    /// <summary>
    /// Static, so it is built once from the first manager's m_Tutorials and reused by every later
    /// call.
    /// </summary>
    static IDictionary<RoadID, String> map;

    RoadID[] m_TutorialRoadIDList = { 
                                        RoadID.RoadID_Tutorial_01,
                                        RoadID.RoadID_Tutorial_10,
                                        RoadID.RoadID_Tutorial_07,
                                        RoadID.RoadID_Tutorial_16,
                                        RoadID.RoadID_Tutorial_13,
                                        RoadID.RoadID_Tutorial_22,
                                        RoadID.RoadID_Tutorial_19,
                                        RoadID.RoadID_Tutorial_04,
                                        RoadID.RoadID_Tutorial_25
                                    };

    public bool ShowFreePackageState = true;

    void Awake()
    {
        m_pIns = this;
    }

    public void SetEnableDeathAppear(bool enable)
    {
        m_EnableDeathAppear = enable;
    }

    public bool GetEnableDeathAppear()
    {
        return m_EnableDeathAppear;
    }

    void CheckFinishTutorial(RoadID thisRoadID)
    {
        if (map == null)
        {
            map = new Dictionary<RoadID, string>();
            for (int i = 0; i < m_Tutorials.Length; i++)
            {
                // Step i is tied to road list entry i + 1, so m_Tutorials may hold at most eight
                // steps; steps are matched by class name, not by instance.
                map.Add(m_TutorialRoadIDList[i + 1], m_Tutorials[i].GetComponent<TutorialBase>().GetType().Name);
            }
        }
        if(m_CurrentTutorial.GetType().Name.Equals(map.GetValueByKey(thisRoadID, String.Empty)))
        {
            m_CurrentTutorial.EndTutorial();
        }
    }

    public RoadID GetRoadIDByIndex(int index)
    {
        if (index < 0 || index >= m_TutorialRoadIDList.Length)
        {
            return m_TutorialRoadIDList[0];
        }
        return m_TutorialRoadIDList[index];
    }

    public void ResetAllTutorial()
    {
        for (int i = 0; i < m_Tutorials.Length; i++)
        {
            m_Tutorials[i].ResetTutorial();
            m_Tutorials[i].gameObject.SetActive(false);
        }
        m_TutorialIndex = 0;

        // When the tutorial is off, m_CurrentTutorial keeps its previous value. Steps are only
        // activated here, and StartTutorial must still be called to enter PREPARE.
        if (m_Enable && !GameRunningData.m_pIns.DisableTutorial)
        {
            m_CurrentTutorial = m_Tutorials[m_TutorialIndex];
            m_CurrentTutorial.gameObject.SetActive(true);
        }

        BossTutorial.ResetTutorial();
        BossTutorial.gameObject.SetActive(false);
        m_EnableDeathAppear = false;
    }

    void Start()
    {
        ResetAllTutorial();
    }

    void Update()
    {
        if (!m_Enable)
        {
            return;
        }

        if (GameUIController.m_pIns.m_PauseGame)
        {
            return;
        }

        if (m_CurrentTutorial != null)
        {
            m_CurrentTutorial.ProcessLogic();
        }
    }

    public void StartTutorial()
    {
        if (!m_Enable)
        {
            ResetAllTutorial();
            return;
        }

        // Once the key dialog node is finished, the boss tutorial becomes current; the previous
        // step's object is not deactivated here.
        if (TutorialDialogManager.m_pIns.FinishKeyNode())
        {
            m_CurrentTutorial = BossTutorial;
            m_CurrentTutorial.gameObject.SetActive(true);
        }
        if (m_CurrentTutorial != null)
        {
            m_CurrentTutorial.StartTutorial();
        }

    }

    public void TutorialEndCallback(TutorialBase tutorial)
    {
        if (!m_Enable)
        {
            return;
        }

        if (BossTutorial == m_CurrentTutorial)
        {
            m_CurrentTutorial = null;
            AllTutorialEnd();
        }
        else if (m_CurrentTutorial == tutorial)
        {
            tutorial.gameObject.SetActive(false);
            // With three steps, ending step index 2 makes the index 3, clears the current step and
            // makes CanGeneralCommonRoad return true.
            m_TutorialIndex++;
            if (m_TutorialIndex >= m_Tutorials.Length)
            {
                m_CurrentTutorial = null;
            }
            else
            {
                m_CurrentTutorial = m_Tutorials[m_TutorialIndex];
                m_CurrentTutorial.gameObject.SetActive(true);
                m_CurrentTutorial.StartTutorial();
            }
        }
    }

    public bool CanGeneralCommonRoad()
    {
        return m_TutorialIndex >= m_Tutorials.Length;
    }

    /// <summary>
    /// Reached from the boss tutorial's EndTutorial, before that step is set to FINISH; it pauses
    /// the game, saves the tutorial state as off and opens dialog 22.
    /// </summary>
    public void AllTutorialEnd()
    {
        m_TutorialIndex = 0;
        GameUIController.m_pIns.PauseGame(true);
        MainPanelLogic.m_pIns.Invoke_ResurrectNoReturn();
        m_Enable = false;
        GameRunningData.m_pIns.GameConfigInfo.SetTutorialState(false);
        m_CurrentTutorial = null;

        TutorialDialogManager.m_pIns.TutorialDialogLogicNew(22);

        ShowFreePackageState = false;
        CollectInfoManager.EffectiveUser();
    }

    public bool IsBossTutorial()
    {
        return BossTutorial.Equals(m_CurrentTutorial);
    }

    public void ProcessMessage(TUTORIAL_MESSAGE msg)
    {
        if (!m_Enable)
        {
            return;
        }

        if (m_CurrentTutorial != null)
        {
            m_CurrentTutorial.ProcessMessage(msg);
        }
    }

    /// <summary>
    /// Expects m_CurrentTutorial to be set. For RoadID_Tutorial_07 at index 2, it checks road index
    /// 1, which is tied to m_Tutorials[0], and returns RoadID_Tutorial_16. The last road wraps to
    /// the first, and an unknown road or the boss step gives the first road.
    /// </summary>
    public RoadID GetNextRoadID(RoadID thisRoadID)
    {
        if (m_CurrentTutorial.Equals(BossTutorial))
        {
            return m_TutorialRoadIDList[0];
        }
        else
        {
            for (int i = 0; i < m_TutorialRoadIDList.Length; i++)
            {
                if (thisRoadID == m_TutorialRoadIDList[i])
                {
                    if (i > 0)
                    {
                        CheckFinishTutorial(m_TutorialRoadIDList[i - 1]);
                    }
                    return m_TutorialRoadIDList[i + 1 < m_TutorialRoadIDList.Length ? i + 1 : 0];
                }
            }
        }
        return m_TutorialRoadIDList[0];
    }

}
