/*
 * Runs the end-of-run results panel. ShowSpecialEffect starts two frame-driven sequences in
 * Update: three settle effects spawn in turn, and four buff slots are revealed one by one with
 * running percentages. After the last slot, the final score is written and LaterSettlement sets
 * the today's-best and new-record state. Currency is then credited at once or, at maximum role
 * level, after RoleMaxReward doubles gems and gold. Until then CouldExitFinishPanel is false, so
 * the restart, powerup and upgrade handlers only zero the buff interval to hurry the sequence. A
 * successful share grants a gem award while a stored flag is 0.
 */
using UnityEngine;
using System.Collections;
using GameLogicNew.CollectInfo;
using Social;

public class FinishPanelLogic : MonoBehaviour
{
	/// <summary>
	/// Set to the last instance to run Awake; other classes reach the panel through it.
	/// </summary>
	public static FinishPanelLogic m_pIns = null;

	public UILabel CoinNumText;
	public UILabel JewelNumText;
	public UILabel TotalScoreText;
	public UILabel DistanceText;
	public UILabel GhostKillText;
	public bool CouldExitFinishPanel = false;
	public UISprite StarSprite;
	/// <summary>
	/// Degrees added to the star's z angle each frame while the finish panel is current; it is not
	/// scaled by Time.deltaTime, so the spin follows the frame rate.
	/// </summary>
	private float starRotSpeed = 0.8f;
	 
	private float timer = 0.0f;
	 
	/// <summary>
	/// Slot 0 to 3 of the buff arrays that the buff sequence in Update is currently on.
	/// </summary>
	private int index = 0;   
	/// <summary>
	/// Seconds the buff sequence waits before each shown slot. It is set to 2.0 once a sequence
	/// ends, and to 0 by the exit handlers while exit is locked, which makes the remaining slots
	/// show on consecutive frames.
	/// </summary>
	public float nextPlayTimer = 1.0f;
	/// <summary>
	/// Running sums of the buff fractions shown so far; 0.25 then 0.5 display as 25% and then 75%.
	/// </summary>
	private float scoreNumber = 0.0f;
	private float coinNumber = 0.0f;

	public UIAtlas AtlasATutiral;
	public UIAtlas AtlasOther;
	
	public GameObject NewRecord;
	public UILabel text_highRecord;
	public UISprite pic_theResults;
	public Animation theResultAnim;

	/// <summary>
	/// Set by ShowNewRecord when there is no stored high score, so LaterSettlement shows this run's
	/// score instead.
	/// </summary>
	private bool firstPlayGame = false;
	public bool newHisRecord = false;

	private int toDayScore = 0 ;
	public bool toDayBestScore = false;

	/// <summary>
	/// Four buff fractions, filled by SetEachScoreBuffValue and SetEachCoinBuffValue and read in
	/// slot order by Update; a slot where both values are 0 is passed over without a wait.
	/// </summary>
	private float[] scoreBuffPreNumber = new float[4]{0,0,0,0};
	private float[] coinBuffPreNumber = new float[4]{0,0,0,0};

	public GameObject ShareAwardTipObj;
	public GameObject SharaBtnObj;
	public GameObject ShareSuccessAwardPop;
	public GameObject HighScoreSharePanel;
	public GameObject[] SharePanelRoleIcon;
	public GameObject[] TitleShareParObj;
	public UILabel     HighScore_Lel;

	public GameObject CoinBuffObj;
	public GameObject ScoreBuffObj;
	public GameObject RoleMaxBuffObj;

	public Animation ScoreEffectAnim;
	public Animation CoinEffectAnim;
	public Animation CandyEffectAnim;

	public GameObject AnimaObj1;
	public GameObject AnimaObj2;
	
	public Animation anim_1;
	public Animation anim_2;

	public Animation[] BuffAnim = null;
	public UILabel ScoreBuffNumber;
	public UILabel CoinBuffNumber;

	private int totalScore = 0;

	private bool startPlayBuffAnim = false;
	private bool startShowEffect = false;

	/// <summary>
	/// Delay before the next settle effect: 0.4 s before the first, then 0.7 s and 0.3 s.
	/// </summary>
	private float nextPlayTime = 0.4f;
	private float effectTimer = 0.0f; 
	private int playNumber = 0 ;

	/// <summary>
	/// Offsets from the panel position for the second and third settle effects.
	/// </summary>
	private Vector3 firstPos = new Vector3(-0.2f, 0.7f, -0.5f);
	private Vector3 secondPos = new Vector3(0.2f, 0.7f,-0.5f);

	/// <summary>
	/// Tutorial locks set by ForceIntoUpgrade and ForceRestart; while one is set, the other buttons
	/// return early.
	/// </summary>
	public bool IsForceIntoUpgrade = false;
	public bool IsForceRestart = false;

	void Awake()
	{
		m_pIns = this;
		// Labels start at 0 before any statistics are bound.
		InitFinishPanel();
	}

	void Update()
	{
		if (UILogic.m_pIns.CurPanelName == PANEL_NAME.FINISH_PANEL)
		{
			Vector3 rotation = new Vector3(0,0,1.0f);
			Vector3 myAngle = StarSprite.transform.localEulerAngles;
			StarSprite.transform.localEulerAngles = myAngle + starRotSpeed * rotation;
		}

		// The effect sequence runs only while playNumber is 0, 1 or 2, which is also what makes
		// playSpecialEffect always assign its effect object.
		if(startShowEffect && playNumber<=2)
		{
			playSpecialEffect();
			SoundController.m_pIns.PlaySoundByName ("Settlement of accounts");
		}

		if(startPlayBuffAnim)
		{
			timer = timer + Time.deltaTime;
			// timer is only reset when a slot is shown, so after a shown slot any following empty
			// slots advance one per frame without waiting.
			if(timer>nextPlayTimer)
			{

				if(scoreBuffPreNumber[index]>0 || coinBuffPreNumber[index]>0)
				{
					if(scoreBuffPreNumber[index] >0)
					{
						ScoreBuffObj.SetActive(true);
					}
					if(coinBuffPreNumber[index] > 0)
					{
						CoinBuffObj.SetActive(true);
					}
					BuffAnim [index].Play ();
					scoreNumber = scoreNumber+scoreBuffPreNumber[index];
					coinNumber = coinNumber + coinBuffPreNumber[index];
					
					// Labels show the cumulative fraction as a percentage, e.g. 0.25 + 0.5 shows
					// 75%.
					ScoreBuffNumber.SetText(scoreNumber*100+"%");
					CoinBuffNumber.SetText(coinNumber*100+"%");
					timer =0.0f;
				}
				index++;
				// All four slots passed: the run is finalised and the interval is set for the next
				// sequence.
				if(index >= 4)
				{
					startPlayBuffAnim = false;
					index = 0;
					
					nextPlayTimer = 2.0f; 
					//最终完成播放全部动画所需要的时间
					
					//更新分数的表现 采用动画
					
					//播放总的动画
					ScoreEffectAnim.Play();
					TotalScoreText.SetText(totalScore);
					//统计最后结算的信息
					RoleRunLogic.m_pIns.CurStatisticsInfo.Score = totalScore;
					// The final score is written into the run statistics before LaterSettlement
					// reads it.
					GameRunningData.m_pIns.UpdateTotalStatisticsInfo(RoleRunLogic.m_pIns.CurStatisticsInfo);

					//new record
					LaterSettlement();

					//清楚掉原始的分数
					scoreNumber = 0;
					coinNumber = 0;

					////尊享滿等級
					if(GameRunningData.m_pIns.RoleLevelMax(GameRunningData.m_pIns.CurHeroType))
					{
						// At maximum role level the currency credit is deferred to RoleMaxReward,
						// which doubles gems and gold first; otherwise it is credited here and
						// exit is unlocked at once.
						StartCoroutine("RoleMaxReward");
					}
					else
					{
						CouldExitFinishPanel=true;
						GameRunningData.m_pIns.UpdateCurrencyInfo(RoleRunLogic.m_pIns.CurStatisticsInfo);
						if(TutorialManager.m_pIns.ShowFreePackageState)
						{
							// The free package pops after half a second; showPopPackage drops it
							// if the player has moved on.
							Invoke("showPopPackage",0.5f);
						}
					}
					
				}
			}
		}
	}
	
	/// <summary>
	/// Waits 1 s, shows the max-level buff, waits 0.5 s, plays the reward animations and doubles
	/// gems and gold with a left shift (35 becomes 70) before totals and currency are updated. Exit
	/// stays locked for the summed length of the anim_2 and candy clips.
	/// </summary>
	IEnumerator RoleMaxReward()
	{
		yield return new WaitForSeconds(1.0f);
		RoleMaxBuffObj.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		CandyEffectAnim.Play ();
		CoinEffectAnim.Play();

		AnimaObj1.SetActive(true);
		AnimaObj2.SetActive(true);
		anim_1.Play();
		anim_2.Play();
			
		RoleRunLogic.m_pIns.CurStatisticsInfo.Gem <<=1;
		RoleRunLogic.m_pIns.CurStatisticsInfo.Gold <<=1;
		GameRunningData.m_pIns.UpdateTotalStatisticsInfo(RoleRunLogic.m_pIns.CurStatisticsInfo);
		GameRunningData.m_pIns.UpdateCurrencyInfo(RoleRunLogic.m_pIns.CurStatisticsInfo);
		yield return new WaitForSeconds(anim_2.clip.length+CandyEffectAnim.clip.length);
		CouldExitFinishPanel=true;
		if(TutorialManager.m_pIns.ShowFreePackageState)
		{
			Invoke("showPopPackage",0.5f);
		}
	}
	
	void showPopPackage()
	{
		// Skipped when the share panel is open or the player has already gone on to the character
		// panel.
		if(HighScoreSharePanel.activeSelf || UILogic.m_pIns.CurPanelName == PANEL_NAME.CHARACTER_PANEL)
		{
			return;
		}
		PopPackageLogic.m_pIns.FinishPanelPopPackage ();
	}

	public void Invoke_RestartGame()
	{
		// While the results are still animating, a press only zeroes the buff interval so the
		// sequence finishes quickly; a second press is needed to leave.
		if(!CouldExitFinishPanel)
		{
			nextPlayTimer = 0 ;
			return;
		}
		// During the tutorial, a pending forced upgrade or powerup step blocks restarting.
		if(TutorialManager.m_pIns.m_Enable)
		{
			if(IsForceIntoUpgrade || PowerupsPanelLogic.m_pIns.IsForcePowerup)
			{
				return;
			}
		}
		if(TutorialManager.m_pIns.m_Enable && TutorialDialogManager.m_pIns.FinishKeyNode())
		{
			// A restart in the tutorial past its key node grants one IBPlane item.
			ItemClassManager.m_pIns.GetItem(GameLogicNew.ItemLogic.ItemType.IBPlane, 1, false);
		}
		if(IsForceRestart)
		{
			// Completing the forced restart step clears the finger prompt and the lock.
			TutorialDialogManager.m_pIns.ResetForceClick();
			IsForceRestart = false;
		}
		StopSpecialEffect();
		RoleControl.m_pIns.Reset();
	
		GameUIController.m_pIns._invoke_StartGame ();
		MainPanelLogic.m_pIns.surplusNumberInit ();
		// The main panel goes in front, with the character and pause panels pushed behind it.
		UILogic.m_pIns.BringIn(PANEL_NAME.MAIN_PANEL);
		UILogic.m_pIns.PushPanel(PANEL_NAME.CHARACTER_PANEL);
		UILogic.m_pIns.PushPanel(PANEL_NAME.PAUSE_PANEL);
		SoundController.m_pIns.PlaySoundByName("Button");

		// Hides the buff and reward objects so the next run's results start hidden.
		DisableSomeObj();
	}
	
	private void DisableSomeObj()
	{
		ScoreBuffObj.SetActive(false);
		CoinBuffObj.SetActive(false);
		RoleMaxBuffObj.SetActive(false);
		AnimaObj1.SetActive(false);
		AnimaObj2.SetActive(false);
	}

	//获得原始的数据
	public void Reset()
	{
		scoreNumber = 0 ;
		coinNumber = 0 ;
		// The record flags cleared here are set again by LaterSettlement.
		newHisRecord = false ;
		toDayBestScore = false ;
	}

	public void Invoke_PowerupItem()
	{
		// Same exit lock as restart: a press during the animation only speeds it up.
		if(!CouldExitFinishPanel)
		{
			nextPlayTimer = 0 ;
			return;
		}
		// Blocked while the tutorial forces the upgrade or restart button.
		if(IsForceIntoUpgrade || IsForceRestart)
		{
			return;
		}
		StopSpecialEffect();
		
        PowerupsPanelLogic.m_pIns.InitShow();
        PowerupsPanelLogic.m_pIns.ShowOneOptionItem(OptionItem.Prop);
		UILogic.m_pIns.BringIn(PANEL_NAME.POWERUPS_PANEL);
		// The finish panel is pushed so leaving the powerups panel returns here.
		UILogic.m_pIns.PushPanel(PANEL_NAME.FINISH_PANEL);
		
		if(PowerupsPanelLogic.m_pIns.IsForcePowerup)
		{
			// In the forced tutorial step, the finger is placed at a fixed screen point and the
			// scroll bar is banned.
			TutorialDialogManager.m_pIns.ForceClick(new Vector3(160,493,0),"FingerAnim");
			PowerupsPanelLogic.m_pIns.IsFirst = true;
			PowerupsPanelLogic.m_pIns.BanScrollBar();
		}
		
		SoundController.m_pIns.PlaySoundByName("Button");
	}

	public void Invoke_UpgradeRole()
	{
		if(!CouldExitFinishPanel)
		{
			nextPlayTimer = 0 ;
			return;
		}
		if(PowerupsPanelLogic.m_pIns.IsForcePowerup || IsForceRestart)
		{
			return;
		}
		CharacterPanelLogic.m_pIns.Init();
		UpgradePanelLogic.m_pIns.InitShow();
		UILogic.m_pIns.BringIn(PANEL_NAME.UPGRADE_PANEL);
		UILogic.m_pIns.PushPanel(PANEL_NAME.FINISH_PANEL);
        // Finishing the forced upgrade step clears the lock and shows the new-player package.
        if(IsForceIntoUpgrade)
		{
        	TutorialDialogManager.m_pIns.ResetForceClick();
			m_pIns.IsForceIntoUpgrade = false;
			PopPackageLogic.m_pIns.ShowNewPlayerPackage();
			
		}
		SoundController.m_pIns.PlaySoundByName("Button");
	}

	
	public void BindCurStatisticsInfoShow(CurStatistics _curStatisticsInfo)
	{
		
		// Each call adds a further set of handlers that write new values to the labels; none are
		// removed here.
		_curStatisticsInfo.OnGoldChangeEvent += (obj) =>
		{
			CoinNumText.SetText(obj);
		};
		_curStatisticsInfo.OnGemChangeEvent += (obj) =>
		{
			JewelNumText.SetText(obj);
		};
		_curStatisticsInfo.OnScoreChangeEvent += (obj) =>
		{
			TotalScoreText.SetText(obj);
		};
		_curStatisticsInfo.OnLengthChangeEvent += (obj) =>
		{
			DistanceText.SetText(obj);
		};
		_curStatisticsInfo.OnMonsterKillChangeEvent += (obj) =>
		{
			GhostKillText.SetText(obj);
		};
		
	}
	
	
	
	//CoinNumber,JewelNumber,TotalScore,Distance,GhostKill  set 0
	private void InitFinishPanel()
	{
		CoinNumText.SetText("0");
		JewelNumText.SetText("0");
		TotalScoreText.SetText("0");
		DistanceText.SetText("0");
		GhostKillText.SetText("0");
	}
	public void ShowNewRecord(){
		// Resets the record flags and sets firstPlayGame, which LaterSettlement reads, so this
		// needs to run before the buff sequence ends.
		firstPlayGame = false ;
		newHisRecord = false;
		NewRecord.SetActive (false);
		theResultAnim.Play ();
		int historyHighScore = GameRunningData.m_pIns.SingleStatisticsInfo.Score;
		text_highRecord.SetText( 
		                        "历史最高分" + historyHighScore);
		// The default title sprite is the results text at 196x56.
		pic_theResults.atlas = AtlasOther;
		pic_theResults.width = 196;
		pic_theResults.height = 56;
		pic_theResults.spriteName = "Text_Results";

		// No stored high score yet: switch to the highest-score sprite at 196x88 and flag the
		// first game.
		if( historyHighScore == 0) {
			text_highRecord.SetText( 
			                        "历史最高分"  + 0);
			pic_theResults.atlas = AtlasATutiral;
			pic_theResults.width = 196;
			pic_theResults.height = 88;
			pic_theResults.spriteName = "Text_The highest";
			firstPlayGame = true ;
		}
        CollectInfoManager.instance.RunningDistance((int)RoleRunLogic.m_pIns.CurStatisticsInfo.Length);
	}

	public void LaterSettlement()
	{
		// Today's best is kept in local storage. With >=, tying it still counts: stored 1200 and a
		// run of 1200 sets the flag and rewrites 1200.
		toDayScore = LocalInfoLogic.m_pIns.GetInt ("TodayGameScore", 0);
		int lastScore = RoleRunLogic.m_pIns.CurStatisticsInfo.Score;
		// Read before UpdateSingleStatisticsInfo, so the comparison below is against the previous
		// best.
		int historyHighScore = GameRunningData.m_pIns.SingleStatisticsInfo.Score;
		if ( lastScore >= toDayScore ){
			toDayBestScore = true ;
			LocalInfoLogic.m_pIns.SetInt ("TodayGameScore", lastScore);
		}
		else{
			toDayBestScore = false ;
		}
		// Tutorial runs do not update the single-run statistics.
		if(!TutorialManager.m_pIns.m_Enable)
		{
			GameRunningData.m_pIns.UpdateSingleStatisticsInfo(RoleRunLogic.m_pIns.CurStatisticsInfo);
		}
		// Only a strictly greater score is a new record; equalling the previous best is not.
		if(lastScore>historyHighScore){
			newHisRecord = true ;

			text_highRecord.SetText( 
			                        "历史最高分" + lastScore );
			pic_theResults.atlas = AtlasATutiral;
			pic_theResults.width = 196;
			pic_theResults.height = 88;
			pic_theResults.spriteName = "Text_The highest";
		}
		// On a first game the label shows this run's score, since the stored best was 0.
		if( firstPlayGame) {
			text_highRecord.SetText( 
			                        "历史最高分" + lastScore);
		}
	}

	public void InitShareState(bool state)
	{
		if(state)
		{
			SharaBtnObj.SetActive(true);
		}
		else
		{
			SharaBtnObj.SetActive(false);
			// Hiding the button also hides the award tip.
			ShareAwardTipObj.SetActive(false);
		}
	}

	public void ShareHighScorePanelShow()
	{
		HighScoreSharePanel.SetActive(true);
		for(int i=0;i<SharePanelRoleIcon.Length;i++)
		{
			SharePanelRoleIcon[i].SetActive(false);
		}
		// Hero types start at 1, so type 2 lights icon 1.
		SharePanelRoleIcon[GameRunningData.m_pIns.CurHeroType - 1].SetActive(true);

		//该标题上色
		for(int j=0;j<TitleShareParObj.Length;j++)
		{
			TitleShareParObj[j].SetActive(false);
		}

		// Title priority: new record (2), then today's best (1), otherwise the plain title (0).
		if(newHisRecord)
		{
			TitleShareParObj[2].SetActive(true);
		}
		else if(toDayBestScore)
		{
			TitleShareParObj[1].SetActive(true);
		}
		else
		{
			TitleShareParObj[0].SetActive(true);
		}

		HighScore_Lel.SetText(RoleRunLogic.m_pIns.CurStatisticsInfo.Score);
	}

	public void ShareAwardTipsInit()
	{
		ShareSuccessAwardPop.SetActive(false);
		int ShareAwardTipsNum = LocalInfoLogic.m_pIns.GetInt("TodayShareAwardGet",0);
		// The tip shows only while today's share award flag is still 0.
		if(ShareAwardTipsNum == 0)
		{
			ShareAwardTipObj.SetActive(true);
		}
		else
		{
			ShareAwardTipObj.SetActive(false);
		}

	}

	public void Invoke_CloseShareAwardPanel()
	{
		ShareSuccessAwardPop.SetActive(false);
		SoundController.m_pIns.PlaySoundByName("Button");
	}
	public void Invoke_CloseSharePanel()
	{
		HighScoreSharePanel.SetActive(false);
		SoundController.m_pIns.PlaySoundByName("Button");
	}
	
	public void HidBuffObj()
	{
		CoinBuffObj.SetActive(false);
		ScoreBuffObj.SetActive(false);
		RoleMaxBuffObj.SetActive(false);
		AnimaObj1.SetActive(false);
		AnimaObj2.SetActive(false);
	}
										   
	/// <summary>
	/// Total that Update writes to the score label and the statistics when the buff sequence ends.
	/// </summary>
	public void SetTotalScore(int _total)
	{
		totalScore = _total;
	}
	
	public void SetEachScoreBuffValue(float _tSScore, float _tProScoreBuff, float _tLScore,float _tMBScore)
	{
		// Slot order here is the order in which Update reveals them.
		scoreBuffPreNumber[0] = _tSScore;
		scoreBuffPreNumber[1] = _tProScoreBuff;
		scoreBuffPreNumber[2] = _tLScore;
		scoreBuffPreNumber[3] = _tMBScore;
	}
	
	public void SetEachCoinBuffValue(float _tSCoin, float _tProCoinBuff,float _tLCoin,float _tMBCoin)
	{
		coinBuffPreNumber[0] = _tSCoin;
		coinBuffPreNumber[1] = _tProCoinBuff;
		coinBuffPreNumber[2] = _tLCoin;
		coinBuffPreNumber[3] = _tMBCoin;
	}
	
	public void ShowSpecialEffect()
	{
		// Starts both sequences and locks exit until the buff sequence, and RoleMaxReward if it
		// runs, completes.
		startShowEffect = true;
		startPlayBuffAnim = true;
		CouldExitFinishPanel=false;
	}
	
	private void playSpecialEffect()
	{
		// Accumulates time; each time it passes nextPlayTime, one effect spawns and the timer
		// restarts.
		effectTimer += Time.deltaTime;
		GameObject go = null;
		if(effectTimer > nextPlayTime)
		{
			// First a large settle effect above the panel, then two small ones at firstPos and
			// secondPos.
			if(playNumber == 0)
			{
				go = EffectFactory.m_pInstance.CreateEffect(EFFECT_TYPE.EFFECT_SETTLE);
                go.transform.position = transform.position + new Vector3(0.0f, 0.53f, -3);
				nextPlayTime = 0.7f;
			}
			else if(playNumber == 1)
			{
				go = EffectFactory.m_pInstance.CreateEffect(EFFECT_TYPE.EFFECT_SETTLE_SMALL);
                go.transform.position = transform.position + firstPos;
				nextPlayTime = 0.3f;
			}
			else if(playNumber == 2)
			{
				go = EffectFactory.m_pInstance.CreateEffect(EFFECT_TYPE.EFFECT_SETTLE_SMALL);
                go.transform.position = transform.position + secondPos;
			}
			// Effects are tilted -90 degrees on x and destroyed one second after spawning.
			go.transform.eulerAngles = new Vector3(-90,0,0);
			playNumber++;
			Destroy(go, 1.0f);
			
			
			effectTimer = 0.0f;
		}
	}
	
	public void StopSpecialEffect()
	{
		startShowEffect = false;
		// Resetting the count lets a later ShowSpecialEffect play all three effects again.
		playNumber = 0;
	}

	//Guide set
	public void ForceIntoUpgrade()
	{
		// Sets the lock that blocks the powerup and restart buttons and points the tutorial finger
		// at a fixed screen position.
		IsForceIntoUpgrade = true;
		TutorialDialogManager.m_pIns.ForceClick(new Vector3(-93, 381, 0),"FingerAnim");
	}
	
	public void ForceRestart()
	{
		IsForceRestart = true;
		TutorialDialogManager.m_pIns.ForceClick(new Vector3(-170, 968, 0),"FingerAnim");
	}
	
	#region 分享结果通知
	public void OnSharedCallback(Platform platform, int stCode, string errorMsg)
    {
        // Status 200 is success. Only a success while the daily flag is 0 grants 2 gems and sets
        // the flag, so later shares just close the panel.
        if (stCode == 200)
        {
            CollectInfoManager.instance.ShareSuccess();
            Debug.Log("OnSharedCallback:直接分享成功");
			if(LocalInfoLogic.m_pIns.GetInt("TodayShareAwardGet", 0) == 0)
			{
				ShareSuccessAwardPop.SetActive(true);
				HighScoreSharePanel.SetActive(false);
				GameRunningData.m_pIns.UpdateGem(2);
				ShareAwardTipObj.SetActive(false);
				LocalInfoLogic.m_pIns.SetInt("TodayShareAwardGet",1);
			}
			else
			{
				HighScoreSharePanel.SetActive(false);
			}
        }
        else
        {
            Debug.Log("OnSharedCallback:直接分享失败：" + errorMsg);
        }
    }
    #endregion
	void OnEnable () {
        // Subscribed only while enabled, so a disabled panel receives no share results.
        SocialManager.OnSharedCallback += OnSharedCallback;
    }

    void OnDisable () {
        SocialManager.OnSharedCallback -= OnSharedCallback;
    }

}
