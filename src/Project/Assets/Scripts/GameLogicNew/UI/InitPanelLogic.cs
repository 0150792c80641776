/*
 * Handles the start screen's buttons. Entering the game reports a login, then either starts the
 * tutorial dialog or opens the daily log or character panel. The options, record and daily-log
 * buttons each bring a panel in front with another pushed behind it. The exit button hands over to
 * the active payment channel's own exit where one is used, and otherwise shows the panel's exit
 * tip.
 */
using UnityEngine;
using GameLogicNew.CollectInfo;
using Social;
public class InitPanelLogic : MonoBehaviour
{
	public static InitPanelLogic m_pIns = null;
	public GameObject ExitTip;
	
	public UIPlayTween[] ForceColseTween;
	public GameObject UnlockhandnewPanelObj;
	
	void Awake()
	{
		m_pIns = this;
	}
	
	public void OpenTween()
	{
		// Turns back on the tweens that Invoke_CharacterPanel disables when the tutorial dialog
		// starts.
		for(int i=0;i<ForceColseTween.Length;i++)
		{
			ForceColseTween[i].enabled = true;
		}
	}
	public void Invoke_CharacterPanel()
	{
		CollectInfoManager.GameLogin ();
		// In the tutorial before its key node, the first dialog opens instead and the close tweens
		// are disabled.
		if(TutorialManager.m_pIns.m_Enable && !TutorialDialogManager.m_pIns.FinishKeyNode())
		{
			TutorialDialogManager.m_pIns.TutorialDialogLogic(0);
			SoundController.m_pIns.PlaySoundByName("BigHead_Tutorial");
			for(int i=0;i<ForceColseTween.Length;i++)
			{
				ForceColseTween[i].enabled = false;
			}
			return;
		}
		// The daily log takes priority over the character panel when it should be shown; either
		// way the init panel is pushed so going back returns to it.
		if(DailyLogPanel.m_pIns.whetherShowDailyLog()){
			UILogic.m_pIns.BringIn (PANEL_NAME.DAILYLOG_PANEL);
			UILogic.m_pIns.PushPanel (PANEL_NAME.INIT_PANEL);
		}else{
			UILogic.m_pIns.BringIn(PANEL_NAME.CHARACTER_PANEL);
			UILogic.m_pIns.PushPanel(PANEL_NAME.INIT_PANEL);
		}
		UnlockhandnewPanelObj.SetActive(false);
		SoundController.m_pIns.PlaySoundByName("Button");
	}

	public void Invoke_HelpPanel()
	{

	}
    public void Invoke_CreditPanel()
    {
        UILogic.m_pIns.BringIn(PANEL_NAME.DAILYLOG_PANEL);
        UILogic.m_pIns.PushPanel(PANEL_NAME.OPTIONS_PANEL);
		SoundController.m_pIns.PlaySoundByName("Button");
    }

    public void Invoke_OptionsPanel()
    {
        UILogic.m_pIns.BringIn(PANEL_NAME.OPTIONS_PANEL);
        UILogic.m_pIns.PushPanel(PANEL_NAME.INIT_PANEL);
		SoundController.m_pIns.PlaySoundByName("Button");
	
    }

    public void Invoke_RecordPanel()
    {
		UILogic.m_pIns.BringIn(PANEL_NAME.RECORD_PANEL);
		UILogic.m_pIns.PushPanel(PANEL_NAME.INIT_PANEL);
	}

	public Animation startAnim;
	public GameObject[] InitPanelIcon;
	public void PlayIconAnim()
	{
		startAnim.Play();
	}
	
	public void HideInitPanelIcon()
	{
		for(int i=0;i<InitPanelIcon.Length;i++)
		{
			InitPanelIcon[i].SetActive(false);
		}
	}

	public void ShowInitPanelIcon()
	{
		for(int i=0;i<InitPanelIcon.Length;i++)
		{
			InitPanelIcon[i].SetActive(true);
		}
	}
	public void Invoke_ShowExitGameTip()
	{
		// The game base and eGame channels use their own exit, the three-net channel does so only
		// for MobileType 1 or 3, and every other case shows the in-game tip.
		if(PGIAPManager.sharedInstance.payChannel == PAY_CHANNEL.PC_GAME_BASE)
		{
			PayGameBase pGameBase = PGIAPManager.sharedInstance.payInfo as PayGameBase;
			pGameBase.ExitWithUI();
		}else if(PGIAPManager.sharedInstance.payChannel == PAY_CHANNEL.PC_EGAME_OFFLINE)
		{
			PayEGAME payEGAME = PGIAPManager.sharedInstance.payInfo as PayEGAME;
			payEGAME.Exit();
		}else if(PGIAPManager.sharedInstance.payChannel == PAY_CHANNEL.PC_THREENET)
		{
			if(PGIAPManager.sharedInstance.MobileType == 1 || PGIAPManager.sharedInstance.MobileType == 3)
			{
				PayThreeNet pThreeNet = PGIAPManager.sharedInstance.payInfo as PayThreeNet;
				pThreeNet.Exit();
			}else{
				ExitTip.SetActive(true);
			}
		}else{
			ExitTip.SetActive(true);
		}
	}
	public void Invoke_ExitGameTipYes()
	{
		SoundController.m_pIns.PlaySoundByName("Button");
		Application.Quit();
		
	}
	public void Invoke_ExitGameTipNo()
	{
		SoundController.m_pIns.PlaySoundByName("Button");
		ExitTip.SetActive(false);
	}
	public GameObject RedeemBtn;
	public void InitRedeemBtn()
	{
		// The redeem button is hidden while the tutorial is enabled.
		RedeemBtn.SetActive(!TutorialManager.m_pIns.m_Enable);
	}
}
