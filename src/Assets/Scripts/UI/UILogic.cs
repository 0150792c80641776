/*
 * Runs UI panel navigation. Init finds each panel under "/UI Root/", hides it and opens the init
 * panel. After that, BringIn shows one panel, hides the rest and applies per-panel camera, model
 * and game-reset steps. PanelHistoryLst keeps visited panels as a stack of unique names:
 * BringPanelIn pushes then shows, and PushPanel only records. On Escape, Update runs a chain of
 * overlay and tutorial checks before BringLastPanelIn pops the history and shows that panel.
 * CurPanelName is set only after bringInPanel returns, so during a transition it still names the
 * previous panel.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;
using GameLogicNew;



public partial class UILogic : MonoBehaviour {
	public static UILogic m_pIns = null;
	/// <summary>
	/// The values are GameObject names looked up as children of "/UI Root".
	/// </summary>
	private Dictionary<PANEL_NAME,string> panelNameMap = new Dictionary<PANEL_NAME, string>{
		{PANEL_NAME.INIT_PANEL, "InitPanel"},
		{PANEL_NAME.MAIN_PANEL, "MainPanel"},
		{PANEL_NAME.PAUSE_PANEL, "PausePanel"},
		{PANEL_NAME.OPTIONS_PANEL, "OptionsPanel"},
		{PANEL_NAME.DAILYLOG_PANEL, "DailyLogPanel"},
		{PANEL_NAME.FINISH_PANEL, "FinishPanel"},
		{PANEL_NAME.RECORD_PANEL, "RecordPanel"},
		{PANEL_NAME.CHARACTER_PANEL, "CharacterPanel"},
		{PANEL_NAME.POWERUPS_PANEL, "PowerupsPanel"},
		{PANEL_NAME.UPGRADE_PANEL, "UpgradePanel"},
		{PANEL_NAME.ITEMBEGIN_PANEL, "ItemBeginPanel"},
		{PANEL_NAME.LOTTERY_PANEL, "LotteryPanel"},
		{PANEL_NAME.QUESTION_PANEL, "QuestionPanel"}
	};
	private Dictionary<PANEL_NAME,GameObject> panelMap = new Dictionary<PANEL_NAME, GameObject>();
	private Dictionary<PANEL_NAME,ALWAYS_ICON> panelIconMap = new Dictionary<PANEL_NAME, ALWAYS_ICON>();
	/// <summary>
	/// This is set when the lottery panel is pushed and cleared when PanelHistoryLst pops it. While
	/// set, it stops Back from leaving the main panel.
	/// </summary>
	public bool inLottorPanel = false;
	public GameObject BackGround;
	private PanelHistoryLst panelHistoryLst = new PanelHistoryLst();
	private bool havePackageShow;

	private void Awake () {
		m_pIns = this;
	}

	private void initPanelMap () {
		foreach (KeyValuePair<PANEL_NAME, string> pair in panelNameMap) {
			// GameObject.Find returns only active objects, so each panel must be active when Init
			// runs. A missing panel is logged and left out of panelMap, so later loops skip it.
			GameObject go = GameObject.Find ("/UI Root/" + pair.Value);
			if (go != null) {
				go.SetActive (false);
				panelMap.Add (pair.Key, go);
			} else {
				MyDebug.LogError ("Some Panel Can Not Be Found!!!" + pair.Value);
			}
		}
	}

	private void bringInPanel (PANEL_NAME _panelName) {
		// The backdrop is turned on unless the previous panel was MAIN_PANEL.
		if (CurPanelName != PANEL_NAME.MAIN_PANEL) {
			BackGround.SetActive (true);
		}
		foreach (KeyValuePair<PANEL_NAME, GameObject> pair in panelMap) {
			if(pair.Key == _panelName) {
				pair.Value.SetActive (true);

				//恢复弹窗的初始状态
				pair.Value.GetComponent<TweenScale> ().ResetToBeginning ();
				//动画播放
				pair.Value.GetComponent<TweenScale> ().PlayForward ();
				pair.Value.GetComponent<TweenPosition> ().PlayForward ();

				if (CurPanelName == PANEL_NAME.INIT_PANEL) {
					InitPanelLogic.m_pIns.HideInitPanelIcon ();
					OptionPanelLogic.m_pIns.SomeInit ();
					InitPanelLogic.m_pIns.InitRedeemBtn ();
				}

				if (_panelName == PANEL_NAME.PAUSE_PANEL) {//进入暂停弹窗
					GameUIController.m_pIns.PauseGame (true);
				} else if (_panelName == PANEL_NAME.FINISH_PANEL) {
					//display character

					CharacterManager.m_pIns.HideAll ();
					CameraController.m_pIns.CharacterPanelRoleResetCamera ();

					// Coming from gameplay, the top history entry is dropped and the run is reset.
					// From any other panel, only the role and camera focus are reset.
					if (CurPanelName == PANEL_NAME.MAIN_PANEL) {
						panelHistoryLst.ExQueue ();
						FinishPanelLogic.m_pIns.ShareAwardTipsInit ();
						FinishPanelLogic.m_pIns.InitShareState (GameUIController.m_pIns.enableShare);
						FinishPanelLogic.m_pIns.ShowNewRecord ();
						FinishPanelLogic.m_pIns.ShowSpecialEffect ();
						resetGame ();
					} else {
						//reset roller position
						RoleControl.m_pIns.Reset ();
						CameraFocus.m_pIns.ResetToInit ();
					}
				} else if (_panelName == PANEL_NAME.MAIN_PANEL) { //进入游戏界面
					CameraController.m_pIns.MainPanelRoleSetCamera ();
					m_pIns.StartGameCloseOtherPanel ();

					//display character
					CharacterManager.m_pIns.HideAll ();
				} else if (_panelName == PANEL_NAME.CHARACTER_PANEL) { //进入角色选择界面
					CharacterPanelLogic.m_pIns.Init ();
					PopPackageLogic.m_pIns.CharacterPanelPopPackage ();
					CharacterPanelLogic.m_pIns.ShowEffect ();

					CameraController.m_pIns.MainPanelRoleResetCamera ();
					CameraController.m_pIns.CharacterPanelRoleSetCamera ();

					ProgressManager.m_pIns.Reset ();
					BossViewLogic.m_pIns.HideHP ();
					// The game is reset only on arrival from the pause or finish panel.
					if (CurPanelName != _panelName) {
						if (CurPanelName == PANEL_NAME.PAUSE_PANEL || CurPanelName == PANEL_NAME.FINISH_PANEL) {
							resetGame ();
						}
					}
				} else if (_panelName == PANEL_NAME.INIT_PANEL) { 
					InitPanelLogic.m_pIns.ShowInitPanelIcon ();
					InitPanelLogic.m_pIns.PlayIconAnim ();

					CameraController.m_pIns.MainPanelRoleResetCamera ();
					CameraController.m_pIns.CharacterPanelRoleResetCamera ();
				} else if (_panelName == PANEL_NAME.UPGRADE_PANEL) {
					//role pic display
					CameraController.m_pIns.MainPanelRoleResetCamera ();
					CameraController.m_pIns.CharacterPanelRoleSetCamera ();
					// Coming back from the powerups panel keeps the current model instead of
					// changing it.
					if (CurPanelName != PANEL_NAME.POWERUPS_PANEL)
						CharacterManager.m_pIns.ChangeModel ();
					PopPackageLogic.m_pIns.UpgradePanelPopPackage ();
				} else if (_panelName == PANEL_NAME.POWERUPS_PANEL) {
					CameraController.m_pIns.MainPanelRoleSetCamera ();
					CameraController.m_pIns.CharacterPanelRoleResetCamera ();
					PopPackageLogic.m_pIns.PowerupPanelPopPackage ();
				} else {

					CameraController.m_pIns.MainPanelRoleSetCamera ();
					CameraController.m_pIns.CharacterPanelRoleResetCamera ();
				}

			} else if (_panelName != pair.Key && pair.Value.activeSelf) {
				if (CurPanelName == PANEL_NAME.MAIN_PANEL && _panelName == PANEL_NAME.PAUSE_PANEL) {
					continue;
				} else {
					TweenPosition tweenPostion = pair.Value.GetComponent<TweenPosition> ();
					tweenPostion.PlayReverse ();
					pair.Value.SetActive (false);
				}
			} 
		}
	}


	private void resetGame () {
		GameUIController.m_pIns.ResetGame ();
		MusicController.m_pIns.PlayMusicByIndex (6);
	}

	private void initPanelIconMap () {
		panelIconMap.Add (PANEL_NAME.INIT_PANEL, ALWAYS_ICON.MAINMENU);
		panelIconMap.Add (PANEL_NAME.MAIN_PANEL, ALWAYS_ICON.PAUSE);
		panelIconMap.Add (PANEL_NAME.PAUSE_PANEL, ALWAYS_ICON.BACKARROW);
	}
	
	public PANEL_NAME CurPanelName{ private set; get;}

	/// <summary>
	/// The name is pushed before showing, so it is at the top of history while the panel is shown.
	/// </summary>
	public void BringPanelIn(PANEL_NAME _panelName) {
		panelHistoryLst.EnQueue(_panelName);
		BringIn(_panelName);
	}

	/// <summary>
	/// Records the panel without showing it. Choosing the lottery panel also sets inLottorPanel.
	/// </summary>
	public void PushPanel(PANEL_NAME _panelName) {
		if(_panelName == PANEL_NAME.LOTTERY_PANEL)
			inLottorPanel = true;

		panelHistoryLst.EnQueue(_panelName);
	}

	/// <summary>
	/// Drops the top history entry without showing anything.
	/// </summary>
	public void ExPanel() {
		panelHistoryLst.ExQueue();
	}

	//按下返回键
	public void BringLastPanelIn() {
		if (CurPanelName == PANEL_NAME.MAIN_PANEL) {
			// Back is ignored during gameplay until the game has truly started, and while the boss
			// animation, lottery or tutorial is active.
			if (!CameraFocus.GameStartTruly || CameraFocus.BossAnimStart || inLottorPanel || TutorialManager.m_pIns.m_Enable) {
				return;
			}

            // The pause panel object is activated directly, and the popped history entry then
            // decides what BringIn shows.
            panelMap.GetValueByKey(PANEL_NAME.PAUSE_PANEL).SetActive(true);
		}
		else if (CurPanelName == PANEL_NAME.INIT_PANEL) {
			// The init panel shows the exit prompt and returns before popping, so the history is
			// untouched.
			InitPanelLogic.m_pIns.Invoke_ShowExitGameTip();
			return;
		} else if (CurPanelName == PANEL_NAME.CHARACTER_PANEL) {
			CharacterManager.m_pIns.HideAll ();
		} else if (CurPanelName == PANEL_NAME.PAUSE_PANEL) {
			ProgressManager.m_pIns.Reset ();
			BossViewLogic.m_pIns.HideHP ();
			CameraController.m_pIns.MainPanelRoleResetCamera ();

			EndGameOpenPanel ();
		} else if (CurPanelName == PANEL_NAME.FINISH_PANEL) {
			// When exit is blocked, the finish panel's nextPlayTimer restarts from 0 and the panel
			// stays.
			if (!FinishPanelLogic.m_pIns.CouldExitFinishPanel) {
				FinishPanelLogic.m_pIns.nextPlayTimer = 0f;
				return;
			}
			if (FinishPanelLogic.m_pIns.IsForceIntoUpgrade || PowerupsPanelLogic.m_pIns.IsForcePowerup || FinishPanelLogic.m_pIns.IsForceRestart) {
				return;
			}
			FinishPanelLogic.m_pIns.StopSpecialEffect ();
		} else if (CurPanelName == PANEL_NAME.UPGRADE_PANEL) {
			if (UpgradePanelLogic.m_pIns.IsForceUpgradeRole) {
				return;
			}
			if (PowerupsPanelLogic.m_pIns.IsForcePowerup) {
				TutorialDialogManager.m_pIns.ForceClick (new Vector3 (145f, 376f, 0f), "FingerAnim");
			}
			CharacterManager.m_pIns.ResetModel ();
		} else if (CurPanelName == PANEL_NAME.POWERUPS_PANEL) {
			if (PowerupsPanelLogic.m_pIns.IsForcePowerup) {
				return;
			}
			if (FinishPanelLogic.m_pIns.IsForceRestart) {
				PowerupsPanelLogic.m_pIns.ResetScrollBar ();
				TutorialDialogManager.m_pIns.ForceClick (new Vector3 (139f, 276f, 0f), "FingerAnim");
			}
		}
		// An empty history pops INIT_PANEL.
		PANEL_NAME lastPanel = panelHistoryLst.ExQueue();
		BringIn(lastPanel);
		SoundController.m_pIns.PlaySoundByName("Button");
	}

	public void BringIn (PANEL_NAME _panelName) {
		bringInPanel(_panelName);
		CurPanelName = _panelName;
	}

	private void initPanel () {
		BringPanelIn(PANEL_NAME.INIT_PANEL);
	}

	/// <summary>
	/// Hides every panel except MAIN_PANEL, and the backdrop too, without tweens.
	/// </summary>
	public void StartGameCloseOtherPanel () {
		foreach (KeyValuePair<PANEL_NAME, GameObject> pair in panelMap) {
			if(pair.Key != PANEL_NAME.MAIN_PANEL)
				pair.Value.SetActive(false);
		}
		BackGround.SetActive (false);
	}

	/// <summary>
	/// Must run before any navigation, and the order matters because initPanel needs panelMap
	/// filled.
	/// </summary>
	public void Init () {
		initPanelMap ();
		initPanelIconMap ();
		initPanel ();
	}

	// Update is called once per frame
	void Update () {
		// The guards run in order and the first handled case ends the keypress. The question-panel
		// answer case falls through to the later checks.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			if (TutorialManager.m_pIns.m_Enable || QuestionPanelLogic.m_pIns.BoxAnimPlaying)
				return;
			if(PayManager.m_pIns.purchaseSuccess)
				return;
			if(CurPanelName == PANEL_NAME.PAUSE_PANEL)
			{
				PausePanelLogic.m_pIns.Invoke_BackToGame();
				return;
			}
			if(QuestionPanelLogic.m_pIns.CurQuestionState==QuestionState.ANSWER)
			{
				QuestionPanelLogic.m_pIns.Invoke_ReturnYesForUILogic();
			}
			if(MainPanelLogic.m_pIns.buyItem)
			{
				MainPanelLogic.m_pIns.Invoke_ReturnFromShop();
				return;
			}
			if(FinishPanelLogic.m_pIns.HighScoreSharePanel.activeSelf)
			{
				FinishPanelLogic.m_pIns.Invoke_CloseSharePanel();
				return;
			}



			// havePackageShow is set only here and cleared in CloseAllPackage, so a single open
			// package closes them all.
			foreach (GameObject packageGameObj in PopPackageLogic.m_pIns.AllPackageParObj) {
				if (packageGameObj.gameObject.activeSelf) {
					havePackageShow = true;
					break;
				}
			}
			if (havePackageShow) {
				CloseAllPackage ();
				return;
			}

			if(GameUIController.m_pIns.haveShowResurrect)
			{
				MainPanelLogic.m_pIns.Invoke_ResurrectNoReturn();
				return;
			}

			BringLastPanelIn ();
		}
	}

	void CloseAllPackage () {
		foreach (GameObject packageGameObj in PopPackageLogic.m_pIns.AllPackageParObj) {
			packageGameObj.SetActive (false);
		}

		UnLockCharacterWin.m_pInstance.buyRoleIAP = false;
		havePackageShow = false;
	}
}

/// <summary>
/// A list used as a stack of unique panel names, with the newest last.
/// </summary>
public class PanelHistoryLst {

	private List<PANEL_NAME> panelHistory;

	public PanelHistoryLst() {
		panelHistory = new List<PANEL_NAME> ();
	}

	public void EnQueue(PANEL_NAME _panelName) {
		// Re-entering a panel moves it to the top: [INIT, CHARACTER, UPGRADE] plus CHARACTER gives
		// [INIT, UPGRADE, CHARACTER].
		if (panelHistory.Contains (_panelName))
			panelHistory.Remove (_panelName);
		panelHistory.Add (_panelName);
	}

	public PANEL_NAME ExQueue() {
		if (panelHistory.Count > 0) {
			PANEL_NAME ret = panelHistory [panelHistory.Count - 1];
			if (ret == PANEL_NAME.LOTTERY_PANEL)
				UILogic.m_pIns.inLottorPanel = false;
			// The entries are unique, so Remove deletes exactly the last one.
			panelHistory.Remove (ret);
			return ret;
		} else {
			// An empty history falls back to INIT_PANEL here and in GetLastPanel.
			return PANEL_NAME.INIT_PANEL;
		}
	}

	public PANEL_NAME GetLastPanel() {
		if (panelHistory.Count > 0) {
			PANEL_NAME ret = panelHistory [panelHistory.Count - 1];
			return ret;
		} else {
			return PANEL_NAME.INIT_PANEL;
		}
	}

}
