/*
 * Teaches turning with left and right arrows. PREPARE shows both arrows with their init animations
 * at 4 s and hides them at 7 s, then enters DOING. In DOING, SHOW_TIP_LEFT and SHOW_TIP_RIGHT play
 * the matching show animation on that arrow. A hero death only shows the try-again tip, and ending
 * plays the nice-job tip.
 */
using UnityEngine;

public class TutorialTurn : TutorialBase
{
    public GameObject m_LeftArrow;
    public GameObject m_RightArrow;
    public GameObject m_TryAgainTip;
    public GameObject m_NiceJobTip;
    private float m_lastTime = 0;

    public override void ResetTutorial()
    {
        base.ResetTutorial();
        m_LeftArrow.SetActive(false);
        m_RightArrow.SetActive(false);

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
            // Each check fires once, when m_Timer crosses the mark between two frames; for
            // example, 3.99 then 4.02 shows the arrows.
            if (m_lastTime < 4f && m_Timer >= 4f)
            {
                ShowTips();
            }

            if (m_lastTime < 7f && m_Timer >= 7f)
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
    /// After base.RetryTutorial restarts the step in PREPARE with a zero timer, forcing DOING skips
    /// the 4 s and 7 s tip phase.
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
            case TUTORIAL_MESSAGE.SHOW_TIP_LEFT:
                if (m_pState == TUTORIAL_STATE.DOING)
                {
                    ShowLeftArrow();
                }
                break;
            case TUTORIAL_MESSAGE.SHOW_TIP_RIGHT:
                if (m_pState == TUTORIAL_STATE.DOING)
                {
                    ShowRightArrow();
                }
                break;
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
        m_LeftArrow.SetActive(true);
        m_RightArrow.SetActive(true);
        m_LeftArrow.animation.Play("LeftArrowInit");
        m_RightArrow.animation.Play("RightArrowInit");
    }

    void HideTips()
    {
        m_LeftArrow.SetActive(false);
        m_RightArrow.SetActive(false);
    }

    /// <summary>
    /// Only plays the clip; it does not activate the arrow, which HideTips left inactive at 7 s.
    /// </summary>
    void ShowLeftArrow()
    {
        m_LeftArrow.animation.Play("ShowLeftArrow");
    }

    void ShowRightArrow()
    {
        m_RightArrow.animation.Play("ShowRightArrow");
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
