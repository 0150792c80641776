/*
 * Teaches tilting the phone. After the step starts, PREPARE shows the tilt tip and the animated
 * phone at 2 s and hides them at 5 s, then resets the timer and enters DOING. A hero death only
 * shows the try-again tip, and ending plays the nice-job tip after the manager has been told.
 */
using UnityEngine;

public class TutorialTilt : TutorialBase
{
    public GameObject m_TeachTipTilt;
    public GameObject m_Phone;
    public GameObject m_TryAgainTip;
    public GameObject m_NiceJobTip;
    private float m_lastTime = 0;


    public override void ResetTutorial()
    {
        base.ResetTutorial();
        m_TeachTipTilt.SetActive(false);
        m_Phone.SetActive(false);
        m_TryAgainTip.SetActive(false);

        m_NiceJobTip.SetActive(false);
    }

    public override void StartTutorial()
    {
        base.StartTutorial();
    }

    public override void ProcessLogic()
    {
        base.ProcessLogic();
        if (m_pState == TUTORIAL_STATE.PREPARE)
        {
            if (m_lastTime < 2f && m_Timer >= 2f)
            {
                ShowTips();
            }

            // Fires once, on the frame m_Timer passes 5, for example from 4.99 to 5.01; the timer
            // is then zeroed so that DOING counts from 0.
            if (m_lastTime < 5f && m_Timer >= 5f)
            {
                HideTips();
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

    /// <summary>
    /// The base restart returns to PREPARE; forcing DOING skips showing the tips again.
    /// </summary>
    public override void RetryTutorial()
    {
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


    void ShowTips()
    {
        m_TeachTipTilt.SetActive(true);
        m_Phone.SetActive(true);
        m_Phone.animation.Play();
    }

    void HideTips()
    {
        m_TeachTipTilt.SetActive(false);
        m_Phone.SetActive(false);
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
