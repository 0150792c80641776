/*
 * Runs the attack lesson as one step of the tutorial sequence. On a first start it has
 * TutorialLogic pause the game, open the attack dialog and show the tip. A per-frame timer then
 * shows the tip and finger at 0.5 s and hides them at 3 s, moving from PREPARE to DOING. A hero
 * death shows the try-again tip and restarts the step straight into DOING, with retryFlag skipping
 * the dialog. Ending plays the nice-job tip after the base class has told the manager.
 */
using UnityEngine;

public class TutorialAttack : TutorialBase
{
    public GameObject m_TeachTipAttack;
    public GameObject m_Finger;
    public GameObject m_TryAgainTip;
    public GameObject m_NiceJobTip;
    private float m_lastTime = 0;
    private bool retryFlag = false;

    /// <summary>
    /// Set in Awake so that TutorialLogic.AttackTutorial can reach this component; it holds the
    /// last instance to wake.
    /// </summary>
    public static TutorialAttack m_pIns = null;
    void Awake()
    {
        m_pIns = this;
    }

    public override void ResetTutorial()
    {
        base.ResetTutorial();
        m_TeachTipAttack.SetActive(false);
        m_Finger.SetActive(false);


        m_TryAgainTip.SetActive(false);

        m_NiceJobTip.SetActive(false);
        m_Finger.animation.Stop();

    }

    public override void StartTutorial()
    {
        base.StartTutorial();

        if (!retryFlag)
        {
            TutorialLogic.m_pIns.AttackTutorial();
        }
        retryFlag = false;

    }

    public override void ProcessLogic()
    {
        base.ProcessLogic();
        if (m_pState == TUTORIAL_STATE.PREPARE)
        {
            if (m_lastTime < 0.5f && m_Timer >= 0.5f)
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
        Debug.LogError("Attack Tutorial !!!!!!!!!!!!!!!!!!!");
    }

    public override void RetryTutorial()
    {
        // Must be set before base.RetryTutorial, whose StartTutorial call reads it to skip the
        // dialog and then clears it.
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
                    RetryTutorial();
                }
                break;
            default:
                break;
        }
    }

    public void ShowTips()
    {
        m_TeachTipAttack.SetActive(true);
        m_Finger.SetActive(true);
        m_Finger.animation.Play();
    }

    public void HideTips()
    {
        m_Finger.animation.Stop();
        m_TeachTipAttack.SetActive(false);
        m_Finger.SetActive(false);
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
