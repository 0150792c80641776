/*
 * Drives the HUD and the death screen during a run. It mirrors currency, score, HP, fever and
 * multiplier values onto labels and bars by subscribing to change events, and it runs the revive
 * dialog, the in-run item shop and pooled buff pop-ups. Other scripts reach it through the static
 * m_pIns set in Awake. Each frame, Update checks for a new high score, shows or hides the item
 * buttons as the run starts, and ticks the three shop items. Revive choices lead either back into
 * the run through GameUIController.Revive or on to the lottery or finish panel. A tutorial flag,
 * IsForceRevive, blocks the super revive, give-up, Return and unlock handlers, so only the plain
 * continue goes through.
 */
using UnityEngine;
using System.Collections;
using System;
using GameLogicNew.RoleLogicNew;
using GameLogicNew;
using GameLogicNew.ProbabilityLogic;
using GameLogicNew.ItemLogic;
using GameLogicNew.HPLogic;
using System.Collections.Generic;
using System.Linq;
using GameLogicNew.BossLogic;
using MyProject;

public class MainPanelLogic : MonoBehaviour
{
    public UILabel GoldTxt;
    public UILabel GemTxt;

	public UILabel Coin_Txt;
	public UILabel Gem_Txt;
	public UILabel Score_Txt;
	public UILabel Length_Txt;
	public UILabel MonsterKill_Txt;
	public UILabel ReviveCount_Txt;

    //Resurrect
    public bool SuperReviveFlag = false;
    public GameObject ResurrectTip;
    public GameObject LotteryPanel;
    /// <summary>
    /// Set by ForceRevive during the tutorial. While it is true, the super revive, give-up, Return
    /// and unlock handlers exit at once; only Invoke_ResurrectYesGoOn proceeds, and it clears the
    /// flag.
    /// </summary>
    bool IsForceRevive = false;
    /// <summary>
    /// Set by ForceUseShield. Invoke_UseIPDash checks it to let the one forced tutorial use
    /// through, then clears it.
    /// </summary>
    bool IsForceShield = false;
    #region Distance
    public Animation ShowTips;
    public UILabel TipDistance;
    public GameObject[] GoodTxt;
    #endregion
    #region LoveEncourage
    public GameObject LoveEncourage;
    public UISprite ExHPObj;
    public UISprite NormalHPObj;
    float exHP = 0;
    /// <summary>
    /// Extra HP fraction from love encouragement, drawn as a second bar segment. The setter redraws
    /// by passing MaxHP as the current HP, so after a set CurHP is 1 and the bar is shown full.
    /// </summary>
    public float ExHP//(0--1)
    {
        get { return exHP; }
        private set
        {
            exHP = value;
            UpdateHPDisplay(((CurStatistics)RoleRunLogic.m_pIns.CurStatisticsInfo).MaxHP);
        }
    }
    /// <summary>
    /// Recomputed only in UpdateHPDisplay, as current HP divided by MaxHP; e.g. 150 of 200 gives
    /// 0.75.
    /// </summary>
    public float CurHP;//(0--1)
    #endregion
    //HP
	public UILabel HPTxt;
	public UILabel HPMaxTxt; 
	public NGUIProgressBar FeverProgressBar;
    //Resurrect
    public GameObject Unlock_Button;
    public GameObject[] FreeReadVideo_TitleObj;
    public GameObject FreeVideo_Pic;
    public GameObject fuhuo_Title;
    /// <summary>
    /// Maps a hero type to true when that hero's state is anything other than UNLOCK; filled by
    /// CurEveryRoleState.
    /// </summary>
    public Dictionary<int, bool> everyRoleStateMap = new Dictionary<int, bool>();
    public GameObject[] ResurrectRolePanel;
    /// <summary>
    /// Hero type offered on the revive screen. ResurrectRolePanel is indexed by this value minus 2;
    /// RoleAllLock picks it from 2 to 7, which matches panels 0 to 5.
    /// </summary>
    public int showRoleIndex;
    public GameObject GameNewRecord;
    /// <summary>
    /// Score seen on the previous NewRecord call, so the record animation fires only when the score
    /// first passes the stored best.
    /// </summary>
    int lastScore;

    public GameObject RewardCoinTipObj;
    public UILabel TotalCoinsTxt;
    public UILabel TotalGemsTxt;

    //ItemInMainPanelShop
    public ItemInMainPanelShop IPDashInShop;
    public ItemInMainPanelShop IPHealHPInShop;
    public ItemInMainPanelShop IPShieldInShop;
    public UILabel[] MainSurplusNumber;
    public GameObject[] buyIAPTips;
    public bool buyItem = false;
    /// <summary>
    /// Cast to PayType by Invoke_MoreCandyYes; nothing in this class changes it.
    /// </summary>
    int curBuyIndex = 9;
    public TweenPosition ShopTween;
    public GameObject Mask;
    public GameObject[] IPItemBtnObj;
    public GameObject IPDashBuyDialog;
    public GameObject IPHealHPBuyDialog;
    public GameObject IPShieldBuyDialog;
    /// <summary>
    /// Tracks whether the item buttons are shown, so Update toggles them only on a change of state
    /// rather than every frame.
    /// </summary>
    bool haveShowItemBtn = true;
    public GameObject[] ItemBtnParObj;
    public Animation HPFull;
    /// <summary>
    /// Last item button pressed: 1 dash, 2 shield, 3 heal; -1 before any press.
    /// </summary>
    public int buyItemIndex = -1;
    public GameObject LimitDash;
    // 获取两个Buff所需要的参数
    public GameObject CoinBuffAnimPrefab;
    public GameObject ScoreBuffAnimPrefab;
    public Transform CoinBuffAnimRoot;
    public Transform ScoreBuffAnimRoot;
    /// <summary>
    /// Pools of inactive buff pop-ups. The Anim methods take index 0 or create a new one, and
    /// collectBuff puts them back after their animation.
    /// </summary>
    protected IList<BuffTipAnim> CoinBuffLst = new List<BuffTipAnim>();
    protected IList<BuffTipAnim> ScoreBuffLst = new List<BuffTipAnim>();

    /// <summary>
    /// Displayed (multiplied) score minus the raw Score, set in setScoreTxt.
    /// </summary>
    public int SumDeltaScore;

    /// <summary>
    /// Assigned in Awake; if several instances exist, the last one to wake is kept.
    /// </summary>
    public static MainPanelLogic m_pIns = null;
    /// <summary>
    /// Maps a boss data index to the heroes ShowResurrectRolePanel offers first during a boss
    /// fight. Indices above the largest key are clamped to it before lookup.
    /// </summary>
    public IDictionary<int, IList<int>> MapInfo = new Dictionary<int, IList<int>>()
    {
        {1, new List<int>(){HeroType.XiaoMing, HeroType.BHMother}},
        {2, new List<int>(){HeroType.MeiXian, HeroType.IronFaceMan}},
        {3, new List<int>(){HeroType.IronFaceMan}}
    };
	// Use this for initialization

    private void Awake()
    {
        m_pIns = this;
    }
    void Start()
    {

	}

    /// <summary>
    /// Assigns with = rather than +=, so it sets the handler instead of adding one, unlike the
    /// dictionary overload of BindCurStatisticsInfoShow.
    /// </summary>
    public void BindCurrencyValueShow( IDictionary<CURRENCY_TYPE,CurrencyTypeValuePair> _currencyInfoMap) {
        _currencyInfoMap[CURRENCY_TYPE.GOLD].OnCurrencyNumChange = (_currencyValue) =>
        {
            GoldTxt.SetText(_currencyValue); 
        };
        _currencyInfoMap[CURRENCY_TYPE.GEM].OnCurrencyNumChange = (_currencyValue) =>
        {
            GemTxt.SetText(_currencyValue); 
        };
    }



    /// <summary>
    /// Subscribes HUD updates to each per-run statistics event with +=, so every call adds another
    /// set of handlers to the same object. Score is shown through setScoreTxt so the label includes
    /// the multiplier. Gold, length and kill changes call RoleRunLogic.UpdateScore to recompute it.
    /// </summary>
    public void BindCurStatisticsInfoShow(CurStatistics _curStatisticsInfo) 
	{
		_curStatisticsInfo.OnGoldChangeEvent += (obj) => 
		{
			Coin_Txt.SetText(obj);
            // Gold changes recompute the score only while the main panel is current.
            if (UILogic.m_pIns.CurPanelName == PANEL_NAME.MAIN_PANEL)
            {
                RoleRunLogic.m_pIns.UpdateScore();
            }
		};
		_curStatisticsInfo.OnGemChangeEvent += (obj) => 
		{
			Gem_Txt.SetText(obj);
		};
		_curStatisticsInfo.OnScoreChangeEvent += (obj) => 
		{
            
			setScoreTxt( obj);
		};
		_curStatisticsInfo.OnLengthChangeEvent += (obj) => 
		{
			RoleRunLogic.m_pIns.UpdateScore();
            // When HealHP is the active skill, distance travelled also drives it, by handing it
            // the new length.
            if (RoleRunLogic.m_pIns.CurSkill.CurSkillType.Equals(SkillType.HealHP))
            {
                ((SkillHealHP)RoleRunLogic.m_pIns.CurSkill).UseHealHPSkill(obj);
            }
		};
		_curStatisticsInfo.OnMonsterKillChangeEvent += (obj) =>
		{
			RoleRunLogic.m_pIns.UpdateScore();
		};
		_curStatisticsInfo.OnReviveCountChangeEvent += (obj) =>
		{
			ReviveCount_Txt.SetText(obj);
		};
		_curStatisticsInfo.OnHPChangeEvent += (obj) =>
		{
			UpdateHPDisplay(obj);
		};
		_curStatisticsInfo.OnFeverChangeEvent += (obj) =>
		{
			// Cast to float so the ratio is fractional; a fever of half MAX_FEVER fills the bar to
			// 0.5.
			UpdateFeverRatio((float)obj/(float)CurStatistics.MAX_FEVER);
		};
		_curStatisticsInfo.OnProgressChangeEvent += (obj) =>
		{
            ScoreMultipleLogic.m_pIns.UpdateMultipleProBar(obj / CurStatistics.MAX_PROGRESS);
		};
        _curStatisticsInfo.OnMultipleChangeEvent += (obj) =>
        {
            ScoreMultipleLogic.m_pIns.UpdateMultileNumber((int)obj);
        };
		_curStatisticsInfo.OnMaxHPChangeEvent += (obj) =>
		{
			UpdateMaxHPDisplay(obj);
		};
	}

    #region resurrect
    /// <summary>
    /// Super revive. haveShowResurrect is cleared before the tutorial guard, so it is reset even
    /// when the tap is ignored. On success it revives, sets SuperReviveFlag and re-enables coin
    /// absorbing.
    /// </summary>
    public void Invoke_ResurrectYesSuper() 
    {
        GameUIController.m_pIns.haveShowResurrect = false;
        if (IsForceRevive)
        {
            return;
        }
        CameraController.m_pIns.CharacterPanelRoleResetCamera();

        GameUIController.m_pIns.Revive();
        SuperReviveFlag = true;
        RoleRunLogic.m_pIns.SetEnableSorbCoin(true);
        ResurrectTip.SetActive(false);
        Mask.SetActive(false);
    }

    /// <summary>
    /// Plain continue. This is the only revive choice that works while IsForceRevive is set; in
    /// that case it also ends the tutorial's forced click and clears the flag.
    /// </summary>
    public void Invoke_ResurrectYesGoOn() 
    {
        GameUIController.m_pIns.haveShowResurrect = false;
        CameraController.m_pIns.CharacterPanelRoleResetCamera();
        GameUIController.m_pIns.Revive();
        ResurrectTip.SetActive(false);
        Mask.SetActive(false);
        if (IsForceRevive)
        {
            TutorialDialogManager.m_pIns.ResetForceClick();
            IsForceRevive = false;
        }
    }

    /// <summary>
    /// Give-up path. The lottery coin count is updated from the run's statistics before choosing
    /// where to go. It goes straight to Return when the tutorial is on or no lottery plays remain
    /// (LotteryCount 0 or less); otherwise the lottery panel is shown and pushed.
    /// </summary>
    public void Invoke_ResurrectNoReturn() 
    {
        if (IsForceRevive)
        {
            return;
        }
        GameRunningData.m_pIns.UpdateLotteryCoinCount((CurStatistics)RoleRunLogic.m_pIns.CurStatisticsInfo);
        BossViewLogic.m_pIns.HideHP();
        ResurrectTip.SetActive(false);
        GameUIController.m_pIns.haveShowResurrect = false;
        Mask.SetActive(false);
        if (TutorialManager.m_pIns.m_Enable || LotteryManager.m_pIns.LRunningData.LotteryCount <= 0)
        {
            Return();
        }
        else
        {
            showLotteryPanel();
            UILogic.m_pIns.PushPanel(PANEL_NAME.LOTTERY_PANEL);
        }
    }

    /// <summary>
    /// Ends the run. It hides the lottery, brings in the finish panel and resets ReadVideoRevive to
    /// 0, which ShowResurrectTipReal reads to offer the free video revive. It then calls RealDeath.
    /// </summary>
    public void Return() 
    {
        if (IsForceRevive)
        {
            return;
        }
        HidLotteryPanel();
        UILogic.m_pIns.BringIn(PANEL_NAME.FINISH_PANEL);
        GameRunningData.m_pIns.ReadVideoRevive = 0;
        MusicController.m_pIns.PlayMusicByIndex(4);

        GameUIController.m_pIns.RealDeath();

    }

    #endregion
    public void Invoke_RoleUpgrade() 
    {
        CharacterPanelLogic.m_pIns.Init();
        UILogic.m_pIns.BringIn(PANEL_NAME.UPGRADE_PANEL);
        UILogic.m_pIns.PushPanel(PANEL_NAME.MAIN_PANEL);
    }

    /// <summary>
    /// Tutorial step: sets IsForceRevive and points the finger animation at a fixed UI position.
    /// After this, only the continue button responds.
    /// </summary>
    public void ForceRevive() 
    {
        IsForceRevive = true;
        TutorialDialogManager.m_pIns.ForceClick(new UnityEngine.Vector3(130f,404,0),"FingerAnim");
    }

    /// <summary>
    /// Tutorial step: shows the first item button and points the second finger animation at it.
    /// Invoke_UseIPDash is the use method that reacts to IsForceShield.
    /// </summary>
    public void ForceUseShield() 
    {
        IsForceShield = true;
        IPItemBtnObj[0].SetActive(true);
        TutorialDialogManager.m_pIns.ForceClick(new UnityEngine.Vector3(159f,555,0),"FingerAnim_2");
    }

    void showLotteryPanel()
    {
        LotteryPanel.SetActive(true);
    }

    public void HidLotteryPanel()
    {
        LotteryPanel.SetActive(false);
    }

    #region Distance
    /// <summary>
    /// Milestone pop-up for a distance reached, which also triggers weapon collection and the
    /// look-back call.
    /// </summary>
    public void ShowDistanceTips(int _inMeter) 
    {
        TipDistance.SetText(_inMeter);
        for (int i = 0; i < GoodTxt.Length; i++)
        {
            GoodTxt[i].SetActive(false);
        }
        // Random.Range with ints excludes the upper bound, so this picks 0, 1 or 2, and GoodTxt
        // must hold at least three entries.
        int num = UnityEngine.Random.Range(0,3);
        GoodTxt[num].SetActive(true);
        ShowTips.Play();
        // 更新武器
        RoleControl.m_pIns.ImmeCollectWeapon();
        // 如果有BOSS出现，把BOSS归位
        RoleLookBack.m_pIns.LookBack();
        int soundIndex = 0;
        // The three BH heroes pick Cheer1 or Cheer2 at random, since Range(1,3) yields 1 or 2.
        // Every other hero always plays Cheer1.
        if( GameRunningData.m_pIns.CurHeroType == HeroType.BHSon ||
            GameRunningData.m_pIns.CurHeroType == HeroType.BHFather ||
            GameRunningData.m_pIns.CurHeroType == HeroType.BHMother)
        {
            soundIndex = UnityEngine.Random.Range(1,3);
        }
        else
        {
            soundIndex = 1;
        }
        RoleRunLogic.m_pIns.PlayHeroSound("Cheer"+soundIndex);
    }
    #endregion 

    #region LoveEncouragement
    /// <summary>
    /// Sets the extra HP fraction (0 to 1) and shows the encouragement object; the ExHP setter
    /// redraws the bar.
    /// </summary>
    public void ShowLoveEncourage(float _moreHP) 
    {
        ExHP = _moreHP;
        LoveEncourage.SetActive(true);
    }

    /// <summary>
    /// Clears the extra HP and hides the encouragement object; the setter also redraws the HP bar.
    /// </summary>
    public void Init() 
    {
        ExHP = 0;
        LoveEncourage.SetActive(false);
    }
    #endregion

	#region HP
    /// <summary>
    /// Draws HP as two overlapping sprites. When the current fraction exceeds ExHP, the extra
    /// sprite stops at ExHP and the normal sprite shows the current fraction; otherwise both show
    /// the current fraction. Example: MaxHP 200, HP 150 and ExHP 0.3 give extra 0.3 and normal
    /// 0.75. Negative HP is shown as 0 on both sprites and the label.
    /// </summary>
    public void UpdateHPDisplay(int _curHP) 
	{
        if (_curHP >= 0)
        {
            CurHP = _curHP *1f/ ((CurStatistics)RoleRunLogic.m_pIns.CurStatisticsInfo).MaxHP;
            if (CurHP > ExHP)
            {
                ExHPObj.SetValue(ExHP);
                NormalHPObj.SetValue(CurHP);
            }
            else
            {
                ExHPObj.SetValue(CurHP);
                NormalHPObj.SetValue(CurHP);
            }
    		HPTxt.SetText(_curHP);
        }
        else
        {
            ExHPObj.SetValue(0);
            NormalHPObj.SetValue(0);
            HPTxt.SetText(0);
        }
	}

	/// <summary>
	/// Passes the new maximum as the current HP, so the bar is drawn full after a max change.
	/// </summary>
	public void UpdateMaxHPDisplay(int _maxHP)
	{
		HPMaxTxt.SetText(_maxHP);
		UpdateHPDisplay(_maxHP);
	}
	#endregion

	public void UpdateFeverRatio(float _value) 
	{
		FeverProgressBar.SetValue(_value);
	}

    /// <summary>
    /// Hides the revive dialog and mask and sets haveShowItemBtn, so the next Update hides the item
    /// buttons if the run has not truly started.
    /// </summary>
    public void GameStart() 
    {
        ResurrectTip.SetActive(false);
        Mask.SetActive(false);
        haveShowItemBtn = true;
    }

    //resurrect
    public void Invoke_ResurrectLockCurRole() 
    {
        // Unlock button on the revive dialog. It is ignored during a forced revive; otherwise it
        // logs the click and opens the unlock window for the hero in showRoleIndex.
        if (IsForceRevive)
        {
            return;
        }
        CollectInfoManager.instance.ClickUnlickRoleInGameOver();
        UnLockCharacterWin.m_pInstance.OnEnter(showRoleIndex);
        SoundController.m_pIns.PlaySoundByName("Button");
    }

    //resurrect
    public void ShowResurrectTipReal() 
    {
        // Opens the revive dialog. All video titles are hidden first, then one of three layouts is
        // chosen. The tutorial shows no video picture and no title object. A first revive
        // (ReadVideoRevive 0) with video enabled shows the picture, shifts the title 14 units
        // right and shows title 0. Any other case shows title 1 without the picture.
        SoundController.m_pIns.PlaySoundByName("Failure");
        HideAllBuyDialog();
        ResurrectTip.SetActive(true);
        for (int i = 0; i < FreeReadVideo_TitleObj.Length; ++i)
        {
            FreeReadVideo_TitleObj[i].SetActive(false);
        }

        GameUIController.m_pIns.haveShowResurrect = true;
        if (TutorialManager.m_pIns.m_Enable)
        {
            FreeVideo_Pic.SetActive(false);
            fuhuo_Title.transform.localPosition = Vector3.zero;
        }
        else if (GameRunningData.m_pIns.ReadVideoRevive == 0 && GameUIController.m_pIns.enableVideo)
        {
            FreeVideo_Pic.SetActive(true);
            fuhuo_Title.transform.localPosition = new Vector3(14f,0,0);
            FreeReadVideo_TitleObj[0].SetActive(true);
            FreeReadVideo_TitleObj[1].SetActive(false);
        }
        else
        {
            FreeVideo_Pic.SetActive(false);
            fuhuo_Title.transform.localPosition = Vector3.zero;
            FreeReadVideo_TitleObj[0].SetActive(false);
            FreeReadVideo_TitleObj[1].SetActive(true);
        }
        // The unlock button is reset to visible before the hero is chosen; RoleAllLock may hide it
        // again.
        ButtonInit();
        ShowResurrectRolePanel();

        Mask.SetActive(true);
    }

    public void ButtonInit()
    {        
        Unlock_Button.SetActive(true);
    }

    public void RefreshLockBtn()
    {
        Unlock_Button.SetActive(false);
    }

    /// <summary>
    /// Fallback when no hero qualifies. It hides the unlock button and shows a random panel;
    /// Range(2,8) gives 2 to 7, which indexes panels 0 to 5.
    /// </summary>
    public void RoleAllLock()
    {
        Unlock_Button.SetActive(false);
        showRoleIndex = UnityEngine.Random.Range(2,8);
        ResurrectRoleShow();
    }

    /// <summary>
    /// Chooses which hero to show on the revive screen, and is skipped in the tutorial. During a
    /// boss fight the hero comes from MapInfo for the boss data index; otherwise it depends on kill
    /// count or the score-to-gold ratio.
    /// </summary>
    public void ShowResurrectRolePanel()
    {
        if (TutorialManager.m_pIns.m_Enable){ return; }
        bool _isBoss = BossLogicManager.m_pIns.CurBossLogic.BStatus != BossLogic.BossStatus.Dismiss;
        int mapinfoMaxKey = MapInfo.GetMaxKey();

        // Caps DataIndex at the largest key of MapInfo, e.g. 5 becomes 3. RandomOneHero needs the
        // result to be a key of MapInfo.
        int index = BossLogicManager.m_pIns.DataIndex > mapinfoMaxKey ? mapinfoMaxKey : BossLogicManager.m_pIns.DataIndex;

        if (_isBoss)
        {
            showRoleIndex = RandomOneHero(index);
            if (showRoleIndex == -1)
            {
                // RoleAllLock replaces -1 with a value from 2 to 7 before the panel lookup below.
                RoleAllLock();
            }
            for (int i = 0; i < ResurrectRolePanel.Length; ++i)
            {
                ResurrectRolePanel[i].SetActive(false);
            }
            ResurrectRolePanel[showRoleIndex - 2].SetActive(true);
        }
        else
        {
            int curKillMonsterCount = RoleRunLogic.m_pIns.CurStatisticsInfo.MonsterKill;
            // More than 25 kills: even counts show IronFaceMan and odd counts show MeiXian, e.g.
            // 26 gives IronFaceMan and 27 gives MeiXian.
            if (curKillMonsterCount > 25)//杀怪较多的玩家有活力
            {
                if (curKillMonsterCount % 2 == 0)
                {
                    RoleCheckAndShow(HeroType.IronFaceMan);
                }
                else
                {
                    RoleCheckAndShow(HeroType.MeiXian);
                }
            }
            else
            {
                int curScore = RoleRunLogic.m_pIns.CurStatisticsInfo.Score;
                int curGold = RoleRunLogic.m_pIns.CurStatisticsInfo.Gold;
                // Checking curGold == 0 first avoids dividing by zero. The division is integer:
                // score 320 with gold 20 gives 16 and shows Sugar, while 300 with 20 gives 15 and
                // shows BHFather.
                if (curGold == 0 || curScore / curGold > 15)//积分拾金比高的好胜心强，需要巧克力加倍分数
                {
                    RoleCheckAndShow(HeroType.Sugar);
                }
                else
                {
                    RoleCheckAndShow(HeroType.BHFather);
                }
            }
        }
    }

    /// <summary>
    /// Shows _type directly when its state is HERO_STATE.UNLOCK. Otherwise it shows a random hero
    /// in the LOCK state, or falls back to RoleAllLock when there is none. LoadedHeroInfoMap must
    /// contain _type.
    /// </summary>
    public void RoleCheckAndShow(int _type)
    {
        bool isLock = GameRunningData.m_pIns.LoadedHeroInfoMap[_type].RoleRunningInfoObj.HeroState == HERO_STATE.UNLOCK;
        if (isLock)
        {
            showRoleIndex = _type;
            ResurrectRoleShow();
            return;
        }
        showRoleIndex = otherRandomOneHero();
        if (showRoleIndex == -1)
        {
            RoleAllLock();
            return;
        }
        ResurrectRoleShow();
    }

    /// <summary>
    /// Shows only the panel for showRoleIndex; after subtracting 2, the value must be a valid index
    /// into ResurrectRolePanel.
    /// </summary>
    public void ResurrectRoleShow()
    {
        for (int i = 0; i < ResurrectRolePanel.Length; ++i)
        {
            ResurrectRolePanel[i].SetActive(false);
        }
        ResurrectRolePanel[showRoleIndex - 2].SetActive(true);
    }

    /// <summary>
    /// Dictionary.Add throws on a key already present, so this succeeds only once unless
    /// everyRoleStateMap is emptied. The loop requires the hero types from BHFather to IronFaceMan
    /// to be consecutive ints, all present in LoadedHeroInfoMap.
    /// </summary>
    public void CurEveryRoleState()
    {
        for (int i = HeroType.BHFather; i <= HeroType.IronFaceMan; ++i)
        {
            bool everyIsLock = GameRunningData.m_pIns.LoadedHeroInfoMap[i].RoleRunningInfoObj.HeroState != HERO_STATE.UNLOCK;
            everyRoleStateMap.Add(i,everyIsLock);
        }
    }
    /// <summary>
    /// The mystery-box effect is parented under GameNewRecord and destroyed after one second.
    /// resetNewRecord is invoked by name once the clip ends, so the method name must stay in step
    /// with that string.
    /// </summary>
    void playNewRecordAnim(GameObject _newRecordAnimObj)
    {
        _newRecordAnimObj.SetActive(true);
        _newRecordAnimObj.animation.Play();
        RoleRunLogic.m_pIns.PlayHeroSound("RecordBreak");
        GameObject Newobj = EffectFactory.m_pInstance.CreateEffect(EFFECT_TYPE.EFFECT_MYSTERIOUSBOX);
        Newobj.transform.parent = GameNewRecord.transform;
        Newobj.transform.localPosition = Vector3.zero;
        Destroy(Newobj, 1.0f);
        Invoke("resetNewRecord", _newRecordAnimObj.animation.clip.length);
    }

    void resetNewRecord()
    {
        GameNewRecord.SetActive(false);
    }

    /// <summary>
    /// Fires only when a best score already exists (above 0), the previous call's score had not
    /// passed it, and the current one has. Example: with a best of 1000, a last score of 990 and a
    /// current score of 1010, it plays. On the next frame, last is 1010 and it stays quiet.
    /// </summary>
    public void NewRecord()
    {
        int currentChecknums = RoleRunLogic.m_pIns.CurStatisticsInfo.Score;
        int recordChecknums = GameRunningData.m_pIns.SingleStatisticsInfo.Score;
        if (recordChecknums > 0 && lastScore <= recordChecknums && currentChecknums > recordChecknums)
        {
            SoundController.m_pIns.PlaySoundByName("Highscore");
            playNewRecordAnim(GameNewRecord);    
        }
        lastScore = currentChecknums;  
    }

    //过程中实时buy
    private void Update()
    {
        // Called every frame; the record check runs only while the main panel is current.
        if(UILogic.m_pIns.CurPanelName == PANEL_NAME.MAIN_PANEL)
        {
            NewRecord();
        }
        // Item buttons hide before the run truly starts. They reappear once it has started,
        // CameraFocus.m_HaveChased is set and the tutorial is off. haveShowItemBtn limits each
        // toggle to a single frame.
        if (!CameraFocus.GameStartTruly && haveShowItemBtn)
        {
            HideAllBtn();
        }
        else if(CameraFocus.GameStartTruly && !haveShowItemBtn && CameraFocus.m_pIns.m_HaveChased && !TutorialManager.m_pIns.m_Enable)
        {
            ShowAllBtn();
        }
        // Shop items tick every frame, whatever panel is current.
        IPDashInShop.CallUpdate();
        IPHealHPInShop.CallUpdate();
        IPShieldInShop.CallUpdate();
    }

    /// <summary>
    /// Plays the reward coin tip and hides it through ResetRewardCoinTip, invoked by name after the
    /// clip length.
    /// </summary>
    public void ShowRewardCoinTip(int _coins)
    {
        UILabel coinsLb = (UILabel)RewardCoinTipObj.GetComponent("UILabel");
        coinsLb.SetText(_coins);

        RewardCoinTipObj.SetActive(true);
        RewardCoinTipObj.animation.Play();
        Invoke("ResetRewardCoinTip", RewardCoinTipObj.animation.clip.length);
        SoundController.m_pIns.PlaySoundByName("RewardCoins");
    }

    void ResetRewardCoinTip()
    {
        RewardCoinTipObj.SetActive(false);
    }

    /// <summary>
    /// Overload for the total currency labels. It writes the current totals at once, then adds
    /// handlers with +=, so each call stacks another pair.
    /// </summary>
    public void BindCurStatisticsInfoShow(IDictionary<CURRENCY_TYPE,CurrencyTypeValuePair> _currencyInfoMap) 
    {
        TotalCoinsTxt.SetText(_currencyInfoMap[CURRENCY_TYPE.GOLD].CurrencyValue); 
        TotalGemsTxt.SetText(_currencyInfoMap[CURRENCY_TYPE.GEM].CurrencyValue); 

        _currencyInfoMap[CURRENCY_TYPE.GOLD].OnCurrencyNumChange += (_currencyValue) =>
        {
            TotalCoinsTxt.SetText(_currencyValue); 
        };
        _currencyInfoMap[CURRENCY_TYPE.GEM].OnCurrencyNumChange += (_currencyValue) =>
        {
            TotalGemsTxt.SetText(_currencyValue); 
        };
    }

    /// <summary>
    /// Prepares the in-run shop: initialises the three items, refreshes the remaining counts, hides
    /// the buy dialogs and shows the current HP figure.
    /// </summary>
    public void InitShow()
    {
        IPDashInShop.Init();
        IPHealHPInShop.Init();
        IPShieldInShop.Init();
        surplusNumberInit();
        HideItemThreeBtn();
        HPTxt.SetText(((CurStatistics)RoleRunLogic.m_pIns.CurStatisticsInfo).GetHP());
    }

    void Invoke_ClosebuyIAPTips()
    {
        for (int i = 0; i < buyIAPTips.Length; ++i)
        {
            buyIAPTips[i].SetActive(false);
        }
    }

    void Invoke_OpenbuyIAPTips()
    {
        for (int i = 0; i < buyIAPTips.Length; ++i)
        {
            buyIAPTips[i].SetActive(true);
        }
    }

    /// <summary>
    /// Buy-and-use for dash. A positive result from Invoke_BuyBeginItem is the new count: the shop
    /// closes and the item is used right away. Otherwise a platform purchase of PayType.Item9
    /// starts. The shield and heal versions below follow the same flow with the same PayType.
    /// </summary>
    public void Invoke_BuyIPDash()
    {
        int invokeResult = IPDashInShop.Invoke_BuyBeginItem();
        if (invokeResult > 0)
        {
            CollectInfoManager.instance.FinishBuyItem("IPDash");
            MainSurplusNumber[0].SetText(invokeResult);
            Invoke_ReturnFromShop();
            Invoke_UseIPDash();
            SoundController.m_pIns.PlaySoundByName("GetProp");
        }
        else
        {
            PayManager.m_pIns.callPluginPurchase(PayType.Item9);
        }
    }
    //购买盾牌
    public void Invoke_BuyIPShield()
    {
        int invokeResult = IPShieldInShop.Invoke_BuyBeginItem();
        if (invokeResult > 0)
        {
            CollectInfoManager.instance.FinishBuyItem("IPShield");
            MainSurplusNumber[1].SetText(invokeResult);
            Invoke_ReturnFromShop();
            Invoke_UseIPShield();
            SoundController.m_pIns.PlaySoundByName("GetProp");
        }
        else
        {
            PayManager.m_pIns.callPluginPurchase(PayType.Item9);
        }
    }
    //购买血药
    public void Invoke_BuyIPHealHP()
    {
        int invokeResult = IPHealHPInShop.Invoke_BuyBeginItem();
        if (invokeResult > 0)
        {
            CollectInfoManager.instance.FinishBuyItem("IPHealHP");
            MainSurplusNumber[2].SetText(invokeResult);
            Invoke_ReturnFromShop();
            Invoke_UseIPHealHP();
            SoundController.m_pIns.PlaySoundByName("GetProp");
        }
        else
        {
            PayManager.m_pIns.callPluginPurchase(PayType.Item9);
        }
    }

    void showMoreCandyDialog()
    {
        HideAllBuyDialog();
        SoundController.m_pIns.PlaySoundByName("Button");
    }

    /// <summary>
    /// curBuyIndex is 9 here, so this requests PayType value 9.
    /// </summary>
    public void Invoke_MoreCandyYes()
    {
        PayManager.m_pIns.callPluginPurchase((PayType)curBuyIndex);
    }

    void ShowAllBtn()
    {
        for (int i = 0; i < IPItemBtnObj.Length; ++i)
        {
            IPItemBtnObj[i].SetActive(true);
        }
        haveShowItemBtn = true;
    }

    void HideAllBtn()
    {
        for (int i = 0; i < IPItemBtnObj.Length; ++i)
        {
            IPItemBtnObj[i].SetActive(false);
        }
        haveShowItemBtn = false;
    }

    public void InitItemBtn()
    {
        for (int i = 0; i < IPItemBtnObj.Length; ++i)
        {
            IPItemBtnObj[i].SetActive(false);
        }
    }

    /// <summary>
    /// Moves each dialog to x -3000 as well as deactivating it. The use methods move the chosen
    /// dialog back to (5,23,0) after activating it.
    /// </summary>
    void HideAllBuyDialog()
    {
        IPDashBuyDialog.transform.localPosition = new Vector3(-3000,0,0);
        IPHealHPBuyDialog.transform.localPosition = new Vector3(-3000,0,0);
        IPShieldBuyDialog.transform.localPosition = new Vector3(-3000,0,0);
        IPDashBuyDialog.SetActive(false);
        IPHealHPBuyDialog.SetActive(false);
        IPShieldBuyDialog.SetActive(false);
    }

    /// <summary>
    /// Label order is dash, shield, heal, matching the indices used by the buy and use methods.
    /// </summary>
    public void surplusNumberInit()
    {
        MainSurplusNumber[0].SetText(ItemClassManager.m_pIns.GetItemSurplusNumber(ItemType.IPDash));
        MainSurplusNumber[1].SetText(ItemClassManager.m_pIns.GetItemSurplusNumber(ItemType.IPShield));
        MainSurplusNumber[2].SetText(ItemClassManager.m_pIns.GetItemSurplusNumber(ItemType.IPHealHP));
    }

    /// <summary>
    /// Button parents go to the origin while the gem purchase tips are shown. Invoke_OriginalPos,
    /// which each use method calls first, puts them back at y 95.
    /// </summary>
    void Invoke_IAPPos()
    {
        for (int i = 0; i < ItemBtnParObj.Length; ++i)
        {
            ItemBtnParObj[i].transform.localPosition = Vector3.zero;
        }
    }

    void Invoke_OriginalPos()
    {
        for (int i = 0; i < ItemBtnParObj.Length; ++i)
        {
            ItemBtnParObj[i].transform.localPosition = new Vector3(0,95,0);
        }
    }

    public void HideItemThreeBtn()
    {
        IPDashBuyDialog.SetActive(false);
        IPHealHPBuyDialog.SetActive(false);
        IPShieldBuyDialog.SetActive(false);
    }
    //使用冲刺
    public void Invoke_UseIPDash()
    {
        // The index is recorded and the purchase tips and button positions are reset before any
        // guard, so they apply even on an ignored tap. In the tutorial, only a forced-shield step
        // gets through; it consumes one dash item, clears the forced click and unpauses. A dash
        // already in progress blocks use.
        buyItemIndex = 1;
        Invoke_ClosebuyIAPTips();
        Invoke_OriginalPos();
        if (TutorialManager.m_pIns.m_Enable && !IsForceShield)
        {
            return;
        }
        if (CameraFocus.BossAnimStart)
        {
            return;
        }
        if (TutorialManager.m_pIns.m_Enable && IsForceShield)
        {
            int newCount = IPDashInShop.Invoke_UseBeginItem();
            MainSurplusNumber[0].SetText(newCount);
            TutorialDialogManager.m_pIns.ResetForceClick();
            IsForceShield = false;
            GameUIController.m_pIns.PauseGame(false);
            return;
        }
        if (RoleControl.m_pIns.m_bDash)
        {
            return;
        }
        int invokeResult = IPDashInShop.Invoke_UseBeginItem();
        // -1 means no item is left. The game pauses, the shop slides in with the dash dialog, and
        // the label shows 0. With fewer than 2 gems, the purchase tips appear and the buttons
        // shift.
        if (invokeResult == -1)
        {
            HideAllBuyDialog();
            PauseAndShowShop();
            invokeResult = 0;
            IPDashBuyDialog.SetActive(true);
            IPDashBuyDialog.transform.localPosition = new Vector3(5,23,0);
            buyItem = true;
            int curGemValue = (int)GameRunningData.m_pIns.CurrencyInfoMap[CURRENCY_TYPE.GEM].CurrencyValue;
            if(curGemValue < 2)
            {
                Invoke_OpenbuyIAPTips();
                Invoke_IAPPos();
            }
        }
        MainSurplusNumber[0].SetText(invokeResult); 
    }
    //使用盾牌
    public void Invoke_UseIPShield()
    {
        // Same guards and empty-stock shop flow as dash, but without the tutorial exception, so
        // the shield cannot be used while the tutorial is on.
        buyItemIndex = 2;
        Invoke_ClosebuyIAPTips();
        Invoke_OriginalPos();
        if (TutorialManager.m_pIns.m_Enable)
        {
            return;
        }
        if (CameraFocus.BossAnimStart)
        {
            return;
        }
        int invokeResult = IPShieldInShop.Invoke_UseBeginItem();
        if (invokeResult == -1)
        {
            HideAllBuyDialog();
            PauseAndShowShop();
            invokeResult = 0;
            IPShieldBuyDialog.SetActive(true);
            IPShieldBuyDialog.transform.localPosition = new Vector3(5,23,0);
            buyItem = true;
            int curGemValue = (int)GameRunningData.m_pIns.CurrencyInfoMap[CURRENCY_TYPE.GEM].CurrencyValue;
            if(curGemValue < 2)
            {
                Invoke_OpenbuyIAPTips();
                Invoke_IAPPos();
            }
        }
        MainSurplusNumber[1].SetText(invokeResult); 
    }

    public void ResetShieldProgress()
    {
        IPShieldInShop.ResetEffectProgress();
    }

    /// <summary>
    /// Resets the effect progress of all three items; ResetShieldProgress resets the shield only.
    /// </summary>
    public void Reset()
    {
        IPShieldInShop.ResetEffectProgress();
        IPDashInShop.ResetEffectProgress();
        IPHealHPInShop.ResetEffectProgress();
    }
    //使用血药
    public void Invoke_UseIPHealHP()
    {
        // Besides the dash guards, full HP plays HPFull and returns before any item is consumed. A
        // successful use plays the AddBlood sound.
        Invoke_ClosebuyIAPTips();
        buyItemIndex = 3;
        Invoke_OriginalPos();
        if (TutorialManager.m_pIns.m_Enable)
        {
            return;
        }
        if (CameraFocus.BossAnimStart)
        {
            return;
        }
        if (RoleRunLogic.m_pIns.IsMaxHP())
        {
            HPFull.Play();
            return;
        }
        int invokeResult = IPHealHPInShop.Invoke_UseBeginItem();
        if (invokeResult == -1)
        {
            HideAllBuyDialog();
            PauseAndShowShop();
            invokeResult = 0;
            IPHealHPBuyDialog.SetActive(true);
            IPHealHPBuyDialog.transform.localPosition = new Vector3(5,23,0);
            buyItem = true;
            int curGemValue = (int)GameRunningData.m_pIns.CurrencyInfoMap[CURRENCY_TYPE.GEM].CurrencyValue;
            if(curGemValue < 2)
            {
                Invoke_OpenbuyIAPTips();
                Invoke_IAPPos();
            }
        }
        else
        {
            SoundController.m_pIns.PlaySoundByName("AddBlood");
        }
        MainSurplusNumber[2].SetText(invokeResult); 
    }

    /// <summary>
    /// Paired with Invoke_ReturnFromShop, which reverses the tween, unpauses, hides the mask and
    /// clears buyItem.
    /// </summary>
    void PauseAndShowShop()
    {
        GameUIController.m_pIns.PauseGame(true);
        SoundController.m_pIns.PlaySoundByName("Button");
        ShopTween.PlayForward();
        Mask.SetActive(true);
    }

    public void Invoke_ReturnFromShop()
    {
        ShopTween.PlayReverse();
        GameUIController.m_pIns.PauseGame(false);
        Mask.SetActive(false);
        buyItem = false;
        HideItemThreeBtn();//商店的购买返回键点击
    }

    //buff ext code
    public void ShowLimitDash()
    {
        LimitDash.SetActive(true);
    }
    public void HideLimitDash()
    {
        LimitDash.SetActive(false);
    }
    //ext in game 过程中产生的效果
    public void CoinBuffAnim(int _buffValue)
    {
        // Takes a pooled pop-up, or instantiates one under CoinBuffAnimRoot.
        BuffTipAnim buff;
        if (CoinBuffLst.Count > 0)
        {
            buff = CoinBuffLst[0];
            buff.gameObject.SetActive(true);
            CoinBuffLst.RemoveAt(0);
        }
        else
        {
            GameObject obj = (GameObject)Instantiate(CoinBuffAnimPrefab);
            obj.transform.parent = CoinBuffAnimRoot;
            obj.transform.localPosition = Vector3.zero;
            if (BossLogic.bossDeadth)
            {
                obj.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
            }
            obj.transform.localScale = Vector3.one;
            buff = obj.GetComponent<BuffTipAnim>();

        }
        buff.SetBuff(_buffValue);
        buff.animation.Play();
		// The multiplier effect is placed relative to ScoreBuffAnimRoot, then detached, so it
		// keeps that world position without following the root; it is destroyed after one second.
		// Its scale is 1.5 only when BossLogic.bossDeadth is set, and the flag is cleared at the
		// end of this method.
		GameObject objItem = EffectFactory.m_pInstance.CreateEffect(EFFECT_TYPE.EFFECT_MULTIPLE1);
		objItem.transform.parent = ScoreBuffAnimRoot.transform;
		objItem.transform.localPosition = new Vector3(18,-50,0);
        if (BossLogic.bossDeadth)
        {
            objItem.transform.localScale = new Vector3(1.5f,1.5f,1.5f);
        }
		objItem.transform.parent = null;
		Destroy(objItem, 1.0f);
        // collectBuff is started twice, once here and once on GameUIController. Its Contains check
        // makes the second one to finish do nothing. The copy on GameUIController still returns
        // the pop-up to the pool if this object's coroutines are stopped.
        StartCoroutine(collectBuff(CoinBuffLst, buff));
        GameUIController.m_pIns.StartCoroutine(collectBuff(CoinBuffLst, buff));
        BossLogic.bossDeadth = false;
    }

    /// <summary>
    /// Waits for the pop-up's animation length, then deactivates it and adds it back to the pool
    /// unless it is already there.
    /// </summary>
    IEnumerator collectBuff(IList<BuffTipAnim> _lst, BuffTipAnim _buffTipItem)
    {
        yield return new WaitForSeconds(_buffTipItem.AnimLength);
        if (_lst.Contains(_buffTipItem))
        {
            yield break;
        }
        _buffTipItem.gameObject.SetActive(false);
        _lst.Add(_buffTipItem);
    }

    /// <summary>
    /// Score version of CoinBuffAnim, with the same pooling but without the boss scaling or flag
    /// reset.
    /// </summary>
    public void ScoreBuffAnim(int _buffValue)
    {
        BuffTipAnim buff;
        if (ScoreBuffLst.Count > 0)
        {
            buff = ScoreBuffLst[0];
            buff.gameObject.SetActive(true);
            ScoreBuffLst.RemoveAt(0);
        }
        else
        {

            GameObject obj = (GameObject)Instantiate(ScoreBuffAnimPrefab);
            obj.transform.parent = ScoreBuffAnimRoot;
            obj.transform.localPosition = Vector3.zero;
            obj.transform.localScale = Vector3.one;
            buff = obj.GetComponent<BuffTipAnim>();
        }
        buff.SetBuff(_buffValue);
        buff.animation.Play();
		GameObject objItem = EffectFactory.m_pInstance.CreateEffect(EFFECT_TYPE.EFFECT_MULTIPLE1);
		objItem.transform.parent = ScoreBuffAnimRoot.transform;
		objItem.transform.localPosition = new Vector3(20,-10,0);
		objItem.transform.parent = null;
		Destroy(objItem, 1.0f);
        StartCoroutine(collectBuff(ScoreBuffLst, buff));
        GameUIController.m_pIns.StartCoroutine(collectBuff(ScoreBuffLst, buff));
    }

    /// <summary>
    /// Destroy is deferred to the end of the frame, so childCount and GetChild stay stable while
    /// the loops run.
    /// </summary>
    public void RemoveScoreBuffAnimRootChild()
    {
        for (int i = 0, length = ScoreBuffAnimRoot.childCount; i < length; ++ i)
        {
            Destroy(ScoreBuffAnimRoot.GetChild(i).gameObject);
        }
        for (int i = 0, length = CoinBuffAnimRoot.childCount; i < length; ++ i)
        {
            Destroy(CoinBuffAnimRoot.GetChild(i).gameObject);
        }
    }

    /// <summary>
    /// The label shows the multiplied score, and SumDeltaScore keeps how much the multiplier adds.
    /// Example: if ScoreMultiplyMultiple returns 300 while Score is 100, SumDeltaScore is 200.
    /// </summary>
    void setScoreTxt(int _baseScore)
    {
		int multipliedScore = ScoreMultipleLogic.m_pIns.ScoreMultiplyMultiple( _baseScore );
		Score_Txt.SetText(multipliedScore);
        SumDeltaScore = multipliedScore - RoleRunLogic.m_pIns.CurStatisticsInfo.Score;
    }

    /// <summary>
    /// Works on a copy of the level's list, so removing entries leaves MapInfo intact. It keeps the
    /// heroes still in the LOCK state and picks one at random. If none remain, it picks a random
    /// LOCK hero from outside that list, and returns -1 if there is none at all. Example: for level
    /// 1, if only XiaoMing is LOCK, XiaoMing is returned.
    /// </summary>
    public int RandomOneHero(int _bossLevel)
    {
        IList<int> availableLst = new List<int>(MapInfo[_bossLevel]);
        foreach (int heroType in MapInfo[_bossLevel])
        {
            if (GameRunningData.m_pIns.LoadedHeroInfoMap[heroType].RoleRunningInfoObj.HeroState != HERO_STATE.LOCK)
            {
                availableLst.Remove(heroType);
            }
        }
        if (availableLst.Count > 0)
        {
            return availableLst[UnityEngine.Random.Range(0, availableLst.Count)];
        }
        else
        {
            foreach (KeyValuePair<int, HeroInfoBase> pair in GameRunningData.m_pIns.LoadedHeroInfoMap)
            {
                if (!MapInfo[_bossLevel].Contains(pair.Key) && pair.Value.RoleRunningInfoObj.HeroState == HERO_STATE.LOCK)
                {
                    availableLst.Add(pair.Key);
                }
            }
            if (availableLst.Count > 0)
            {
                return availableLst[UnityEngine.Random.Range(0, availableLst.Count)];
            }
            else
            {
                return -1;
            }
        }
    }

    /// <summary>
    /// Picks a random hero among all loaded heroes in the LOCK state, or returns -1 when there is
    /// none.
    /// </summary>
    public int otherRandomOneHero()
    {
        IList<int> availableLst = new List<int>();
        foreach (KeyValuePair<int, HeroInfoBase> pair in GameRunningData.m_pIns.LoadedHeroInfoMap)
        {
            if (pair.Value.RoleRunningInfoObj.HeroState == HERO_STATE.LOCK)
            {
                availableLst.Add(pair.Key);
            }
        }
        if (availableLst.Count > 0)
        {
            return availableLst[UnityEngine.Random.Range(0, availableLst.Count)];
        }
        else
        {
            return -1;
        }
    }
}
