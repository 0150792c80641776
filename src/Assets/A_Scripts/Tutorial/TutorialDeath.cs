/*
 * Teaches catching the death enemy. Once the hero has spent more than 10 s on the ground in total
 * since the step started, it enables the death's appearance, calls SetTutorialDistance on the
 * current boss logic, pauses the game and opens dialog 18, once per start. Separately, PREPARE
 * shows the tip and arrow at 2 s and hides them at 5.5 s before entering DOING. The step ends,
 * rather than retrying, when either the hero or the death dies, and ending switches the death's
 * appearance off again.
 */
using UnityEngine;

public class TutorialDeath : TutorialBase
{
    public GameObject m_TeachTipCatchDeath;
    public GameObject m_ArrowPointToDeath;
    public GameObject m_TryAgainTip;
    public GameObject m_NiceJobTip;

    private float m_lastTime = 0;

    private float timer = 0f;

    private readonly float delayTime = 10f;
    private bool tutorialFlag = false;

    public override void ResetTutorial()
    {
        base.ResetTutorial();
        m_TeachTipCatchDeath.SetActive(false);
        m_ArrowPointToDeath.SetActive(false);
        m_TryAgainTip.SetActive(false);
        m_NiceJobTip.SetActive(false);
    }


    void startDeathTutorial()
    {
        TutorialManager.m_pIns.SetEnableDeathAppear(true);
        BossLogicManager.m_pIns.CurBossLogic.SetTutorialDistance();
    }

    public override void StartTutorial()
    {
        base.StartTutorial();
        timer = 0f;
        tutorialFlag = false;
    }

    public override void ProcessLogic()
    {
        base.ProcessLogic();

        // timer only grows on grounded frames, so time in the air is not counted; the check uses
        // >, so it fires on the first grounded frame after the total passes 10 s, in any tutorial
        // state.
        if (!tutorialFlag && !FlyControl.m_pIns.BeInAir)
        {
            if (timer > delayTime)
            {
                startDeathTutorial();
                Debug.Log("TutorialDeath StartTutorial");
                tutorialFlag = true;
                GameUIController.m_pIns.PauseGame(true);
                TutorialDialogManager.m_pIns.TutorialDialogLogic(18);
            }
            else
            {
                timer += Time.deltaTime;
            }
        }

        if (m_pState == TUTORIAL_STATE.PREPARE)
        {
            // Fires once, on the frame m_Timer crosses 2 s: with m_lastTime 1.98 and m_Timer 2.01
            // it shows the tips, and on the next frame m_lastTime is 2.01, so the check does not
            // fire again.
            if (m_lastTime < 2f && m_Timer >= 2f)
            {
                ShowTips();
            }

            if (m_lastTime < 5.5f && m_Timer >= 5.5f)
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
        TutorialManager.m_pIns.SetEnableDeathAppear(false);
        ShowNiceJob();
    }

    public override void RetryTutorial()
    {
        base.RetryTutorial();
        startDeathTutorial();
        m_pState = TUTORIAL_STATE.PREPARE;
    }

    public override void ProcessMessage(TUTORIAL_MESSAGE msg)
    {
        base.ProcessMessage(msg);
        switch (msg)
        {
            case TUTORIAL_MESSAGE.HERO_DIE:
                if (m_pState != TUTORIAL_STATE.NONE)
                {
                    EndTutorial();
                }
                break;
            case TUTORIAL_MESSAGE.DEATH_DIE:
                if (m_pState != TUTORIAL_STATE.NONE)
                {
                    EndTutorial();
                }
                break;
            default:
                break;
        }
    }

    void ShowTips()
    {
        m_TeachTipCatchDeath.SetActive(true);
        m_ArrowPointToDeath.SetActive(true);
    }

    void HideTips()
    {
        m_TeachTipCatchDeath.SetActive(false);
        m_ArrowPointToDeath.SetActive(false);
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
