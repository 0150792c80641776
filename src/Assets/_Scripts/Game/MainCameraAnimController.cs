/*
 * Plays the one-shot camera root clips and handles their callbacks, which either start the game or
 * pause for a tutorial dialog. Starting sets CameraFocus.GameStartTruly, which releases the
 * camera's LateUpdate.
 */
using UnityEngine;

public class MainCameraAnimController : MonoBehaviour
{
    public static MainCameraAnimController m_pIns = null;

    void Awake()
    {
        m_pIns = this;
    }
   
  
    void restoreCommmon()
    {

    }
    void restoreFly()
    {
    }

    public void PlayFlyAnim()
    {
        animation["CameraRootFlyAnim"].wrapMode = WrapMode.Once;
        animation.Play("CameraRootFlyAnim");
    }
    public void PlayNormalAnim()
    {
        animation["CameraRootAnim"].wrapMode = WrapMode.Once;
        animation.Play("CameraRootAnim");
    }
    public void AnimCallBack_GameTrulyStart()
    {
        restoreCommmon();
        commonLogic();
    }
    public void AnimCallBack_GameTrulyStartAfterFly()
    {
        restoreFly();
        commonLogic();
    }
    public void AnimCallBack_PlayPaperPlaneTakeOffEffect()
    {
        GameObject _newSeqEffect = EffectFactory.m_pInstance.CreateEffect(EFFECT_TYPE.EFFECT_PAPERPLANE_TAKEOFF);
        _newSeqEffect.transform.parent = RoleLogic.m_pIns.m_CurrentAnimEvent.transform;
        _newSeqEffect.transform.localPosition = new Vector3(0.27f, 0f, 0.95f);
        // Parenting first places the effect at an offset in the role's animation-event space;
        // unparenting then leaves it there in world space instead of following.
        _newSeqEffect.transform.parent=null;

	}

    void commonLogic()
    {
        // Until the tutorial's key node is finished, a shown dialog 3 pauses the game instead of
        // starting it; in every case the clip is stopped.
        if (!TutorialDialogManager.m_pIns.FinishKeyNode())
        {
            if (TutorialDialogManager.m_pIns.TutorialDialogLogic(3))
            {
                GameUIController.m_pIns.PauseGame(true);
            }
            else
            {
                StartGameTruly();
            }
        }
        else
        {
            StartGameTruly();
        }
       
        animation.Stop();
    }
   

    public void StartGameTruly()
    {
        //玩家正式开始游戏
        GameUIController.m_pIns.RealStartGame();
        CameraFocus.GameStartTruly = true;
      
    }



}
