/*
 * Teaches jumping. PREPARE shows the swipe and jump tips with the up arrow at 1 s and hides them
 * at 3 s before entering DOING, after which each SHOW_TIP_UP message replays the arrow animation.
 * Showing the tips pauses the game while RoleControl reports the jump lesson unfinished; otherwise
 * it hides them again after the arrow's clip length. JumpTutorialFlag records that the tips were
 * shown and is cleared on reset. A hero death only shows the try-again tip.
 */
using UnityEngine;

public class TutorialJump : TutorialBase
{
    public GameObject m_TeachTipSwipe;
    public GameObject m_TeachTipToJump;
    public GameObject m_UpArrow;
    public GameObject m_TryAgainTip;
    public GameObject m_NiceJobTip;
    private float m_lastTime = 0;

    /// <summary>
    /// Static, so it is shared by every instance and outlives any one component.
    /// </summary>
    public static bool JumpTutorialFlag = false;

    public override void ResetTutorial()
    {
        base.ResetTutorial();
        m_TeachTipSwipe.SetActive(false);
        m_TeachTipToJump.SetActive(false);
        m_TryAgainTip.SetActive(false);
        m_UpArrow.SetActive(false);
        JumpTutorialFlag = false;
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
            if (m_lastTime < 1f && m_Timer >= 1f)
            {
                ShowTips();
            }

            if (m_lastTime < 3f && m_Timer >= 3f)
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
    /// base.RetryTutorial returns the step to PREPARE with a zero timer; forcing DOING here skips
    /// the tip phase.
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
            case TUTORIAL_MESSAGE.SHOW_TIP_UP:
                if (m_pState == TUTORIAL_STATE.DOING)
                {
                    ShowUpArrow();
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
        m_TeachTipSwipe.SetActive(true);
        m_TeachTipToJump.SetActive(true);
        m_UpArrow.SetActive(true);
        m_UpArrow.animation.Play("ArrowUpAnim");
        if (!RoleControl.JumpTutorialFinishFlag)
        {
            GameUIController.m_pIns.PauseGame(true);
        }
        else
        {
            // Invoke finds HideTips by name, so renaming that method breaks this call. The delay
            // is the length of the Animation component's default clip, which is not necessarily
            // ArrowUpAnim.
            Invoke("HideTips", m_UpArrow.animation.clip.length);
        }

        JumpTutorialFlag = true;
    }

    void HideTips()
    {
        m_TeachTipSwipe.SetActive(false);
        m_TeachTipToJump.SetActive(false);
        m_TryAgainTip.SetActive(false);
        m_UpArrow.SetActive(false);
    }

    void ShowUpArrow()
    {
        m_UpArrow.animation.Play("ArrowUpAnim");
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
