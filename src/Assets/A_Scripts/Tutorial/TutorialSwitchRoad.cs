/*
 * Teaches switching lanes with left and right arrows. ProcessLogic moves PREPARE to DOING on its
 * first tick, then every frame hides any arrow whose static flag is still false. A SHOW_TIP_LEFT
 * or SHOW_TIP_RIGHT message in DOING shows that arrow and sets its flag. It then either pauses the
 * game, while RoleControl reports that direction unlearned, or hides both arrows after the clip
 * length. A hero death only shows the try-again tip.
 */
using UnityEngine;

public class TutorialSwitchRoad : TutorialBase
{
    public GameObject m_LeftArrow;
    public GameObject m_RightArrow;
    public GameObject m_TryAgainTip;
    public GameObject m_NiceJobTip;
    private float m_lastTime = 0;


    /// <summary>
    /// Static flags shared by all instances and cleared on reset; while a flag is false,
    /// ProcessLogic keeps the matching arrow hidden every frame.
    /// </summary>
    public static bool LeftTutorialFlag = false;

    public static bool RightTutorialFlag = false;

    public override void ResetTutorial()
    {
        base.ResetTutorial();
        m_LeftArrow.SetActive(false);
        m_RightArrow.SetActive(false);

        m_TryAgainTip.SetActive(false);

        m_NiceJobTip.SetActive(false);
        LeftTutorialFlag = false;

        RightTutorialFlag = false;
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

            if (m_lastTime < 3f && m_Timer >= 3f)
            {
                HideTips();
                m_Timer = 0;
            }
            // Runs on every PREPARE tick whatever the timer, so the 2 s and 3 s checks are
            // evaluated only on that one tick; with a 0.016 s first frame, neither fires.
            m_pState = TUTORIAL_STATE.DOING;
        }

        m_lastTime = m_Timer;
        if (!LeftTutorialFlag)
        {
            m_LeftArrow.SetActive(false);
        }
        if (!RightTutorialFlag)
        {
            m_RightArrow.SetActive(false);
        }

    }
    public override void EndTutorial()
    {
        base.EndTutorial();

        ShowNiceJob();
        Debug.LogError("SwitchRoad Tutorial !!!!!!!!!!!!!!!!!!!");
    }

    /// <summary>
    /// Forcing DOING after the base restart skips PREPARE.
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
    }

    void HideTips()
    {
        m_LeftArrow.SetActive(false);
        m_RightArrow.SetActive(false);
    }

    void ShowLeftArrow()
    {
        m_LeftArrow.SetActive(true);
        m_LeftArrow.animation.Play("ArrowLeftAnim");
        if (!RoleControl.MoveLeftTutorialFinishFlag)
        {
            GameUIController.m_pIns.PauseGame(true);
        }
        else
        {
            // Invoke looks HideTips up by name, and that method hides both arrows while both flags
            // stay true. The delay is the default clip's length, not necessarily ArrowLeftAnim's.
            Invoke("HideTips", m_LeftArrow.animation.clip.length);
        }
        LeftTutorialFlag = true;
    }

    void ShowRightArrow()
    {
        m_RightArrow.SetActive(true);
        m_RightArrow.animation.Play("ArrowRightAnim");
        if (!RoleControl.MoveRightTutorialFinishFlag)
        {
            GameUIController.m_pIns.PauseGame(true);
        }
        else
        {
            Invoke("HideTips", m_RightArrow.animation.clip.length);
        }
        RightTutorialFlag = true;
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
