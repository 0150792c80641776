/*
 * Runs the magnet road step. On a first start it calls TutorialLogic.MagnetTutorial to pause the
 * game and open its dialog, and PREPARE then waits 3 s with no tips before entering DOING. A hero
 * death only shows the try-again tip, and ending plays the nice-job tip.
 */
using UnityEngine;

public class TutorialMagnetRoad : TutorialBase
{

    public GameObject m_TryAgainTip;
    public GameObject m_NiceJobTip;
    private float m_lastTime = 0;
    private bool retryFlag = false;

    public override void ResetTutorial()
    {
        base.ResetTutorial();
        m_TryAgainTip.SetActive(false);
        m_NiceJobTip.SetActive(false);
    }

    public override void StartTutorial()
    {
        base.StartTutorial();

        if (!retryFlag)
        {
            TutorialLogic.m_pIns.MagnetTutorial();
        }
        retryFlag = false;
    }

    public override void ProcessLogic()
    {
        base.ProcessLogic();
        if (m_pState == TUTORIAL_STATE.PREPARE)
        {
            if (m_lastTime < 3f && m_Timer >= 3f)
            {
                m_Timer = 0;
                m_pState = TUTORIAL_STATE.DOING;
            }
        }
        m_lastTime = m_Timer;
    }

    public override void EndTutorial()
    {
        base.EndTutorial();
        ShowNiceJob();
    }

    public override void RetryTutorial()
    {
        // Set before base.RetryTutorial so that the StartTutorial call inside it skips the dialog;
        // StartTutorial then clears the flag, and the state is forced to DOING, skipping the 3 s
        // wait.
        retryFlag = true;
        base.RetryTutorial();
        m_pState = TUTORIAL_STATE.DOING;
    }

    public override void ProcessMessage(TUTORIAL_MESSAGE msg)
    {
        base.ProcessMessage(msg);
        switch (msg)
        {
            case TUTORIAL_MESSAGE.HERO_DIE:
                if (m_pState != TUTORIAL_STATE.NONE)
                {
                    ShowTryAgainTip();
                }
                break;
            default:
                break;
        }
    }

    void ShowTryAgainTip()
    {
        m_TryAgainTip.animation.Play();
    }

    void ShowNiceJob()
    {
        m_NiceJobTip.animation.Play();
    }
}
