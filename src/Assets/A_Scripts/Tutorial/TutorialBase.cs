/*
 * Shared lifecycle for tutorial steps: StartTutorial resets the timer and enters PREPARE,
 * ProcessLogic adds the frame time to m_Timer whenever the state is not NONE, and EndTutorial
 * reports to TutorialManager before marking the step FINISH.
 */
using UnityEngine;

public class TutorialBase : MonoBehaviour
{
    protected float m_Timer;
    public TUTORIAL_STATE m_pState = TUTORIAL_STATE.NONE;

    public virtual void ResetTutorial()
    {
        m_Timer = 0;
    }

    public virtual void StartTutorial()
    {
        ResetTutorial();
        m_pState = TUTORIAL_STATE.PREPARE;
    }

    public virtual void ProcessLogic()
    {
        if (m_pState != TUTORIAL_STATE.NONE)
        {
            m_Timer += Time.deltaTime;
        }
    }

    public virtual void EndTutorial()
    {
        // The manager may activate and start the next step inside this call, before this one is
        // set to FINISH.
        TutorialManager.m_pIns.TutorialEndCallback(this);
        m_pState = TUTORIAL_STATE.FINISH;
        SoundController.m_pIns.PlaySoundByName("TutorialStepFinish");
    }

    public virtual void RetryTutorial()
    {
        ResetTutorial();
        StartTutorial();
    }

    public virtual void ProcessMessage(TUTORIAL_MESSAGE msg)
    {
    }
}
