/*
 * Drives one run of the game as a scene-wide singleton: starting, the delayed real start, pausing,
 * death, revive, the final result, the share buttons and the flags sent by the server.
 * _invoke_StartGame calls RestartGame, which resets the other managers, builds the first road and
 * leaves the game paused. RealStartGame then unpauses it. On death, EnterDeath schedules either
 * the tutorial revive path or the revive prompt. RealDeath opens the end panel and submits the
 * run's statistics. The pause state lives in m_PauseGame, which also pauses roadside monsters, and
 * PauseGame extends it to SpeedManager.
 */
using UnityEngine;
using MyUIControl;
using GameLogicNew;
using RoleLogicNew = GameLogicNew.RoleLogicNew;
using ItemLogic = GameLogicNew.ItemLogic;
using Tidy.Vector;
using GoogleMobileAds.Api;
using GameAnalyticsSDK;
public class GameUIController : MonoBehaviour
{
    private bool _PauseGame = false;
    /// <summary>
    /// The setter is private, so outside code must go through PauseGame, which also pauses
    /// SpeedManager. The monster manager is only told when its instance exists, so pausing works
    /// even when that manager is absent.
    /// </summary>
    public bool m_PauseGame
    {
        get { return _PauseGame; }
        private set
        {
            if (RoadSideMonsterManager.m_pIns != null)
            {
                RoadSideMonsterManager.m_pIns.Pause(value);
            }
            _PauseGame = value;
        }
    }
    public Transform DoorEffectRoot;

    public static GameUIController m_pIns = null;
    /// <summary>
    /// Each Awake overwrites the static instance, so the last object to wake is the one every
    /// m_pIns caller reaches.
    /// </summary>
    private void Awake()
    {
        m_pIns = this;

        Screen.sleepTimeout = 0;

        // With multi-touch off, only one touch is reported, so the touch input code sees a single
        // finger.
        Input.multiTouchEnabled = false;
    }

	/// <summary>
	/// Shows the distance display for the current statistics before any run has started.
	/// </summary>
	void Start()
	{
        UpdateGameNumberDisplay();
	}

	void Update()
    {
        if (m_PauseGame == false)
        {
            computeScore(false);
        }
    }

    /// <summary>
    /// Both the monsters (through the property setter) and the speed manager must receive the same
    /// flag, or one of them keeps moving while the other is frozen.
    /// </summary>
    public void PauseGame(bool bPause)
    {
        //是否设置暂停
        m_PauseGame = bPause;
        //速度管理器开关
        SpeedManager.m_pIns.Pause(m_PauseGame);
    }

    /// <summary>
    /// Puts the scene back into its waiting-to-start state. Unlike RestartGame, it creates no first
    /// road, does not call RoleRunLogic.GameStart, and resets touch input instead of starting it.
    /// It still ends paused.
    /// </summary>
    public void ResetGame()
    {
        MainPanelLogic.m_pIns.SuperReviveFlag = false;
        RoleRunLogic.m_pIns.SetEnableSorbCoin(false);
        SceneStartObj.m_pIns.DestoryStartCoins();

        FlyControl.m_pIns.Init();
        RoleControl.m_pIns.Reset();
        SpeedManager.m_pIns.Reset(true);
        
        InitTips();
        PauseGame(true);
        SceneBuilder.m_pIns.ClearAllRoads();

        //add for tutorial
        if (TutorialManager.m_pIns.m_Enable == true)
        {
            TutorialManager.m_pIns.ResetAllTutorial();
        }

        DeathControl.m_pIns.Reset();
        TouchScreenInput.m_pIns.Reset();
        SceneStartObj.m_pIns.SetActive(true);
        SceneStartObj.m_pIns.SetAvataActive(true);

        //音乐归位
        AudioManager.m_pIns.SetPause(false);

        CameraFocus.m_pIns.ResetToInit();
        SwitchRoleTextureLogic.m_pIns.Reset();
        BossViewLogic.m_pIns.HideHP();
    }

    /// <summary>
    /// Resets every subsystem for a new run and finishes paused. Pausing comes before the roads are
    /// cleared and rebuilt, and the hero's GameStart receives _useBeginItem last, after the scene
    /// and tutorial are in place. RealStartGame is what unpauses the run.
    /// </summary>
    void RestartGame(bool _useBeginItem = true)
    {
        SceneStartObj.m_pIns.DestoryStartCoins();

        //结算界面道具展示隐藏
        FinishPanelLogic.m_pIns.HidBuffObj();

        FlyControl.m_pIns.Init();
        RoleControl.m_pIns.Reset();
        SpeedManager.m_pIns.Reset(true);

        InitTips();
        MainPanelLogic.m_pIns.SumDeltaScore = 0;
        MainPanelLogic.m_pIns.InitItemBtn();
        FinishPanelLogic.m_pIns.Reset();
       
        //游戏状态归位
        PauseGame(true);
        
        //剔除所有没用的地面
        SceneBuilder.m_pIns.ClearAllRoads();
        TutorialManager.m_pIns.ShowFreePackageState = true;

        //教程归位
        if (TutorialManager.m_pIns.m_Enable)
        {
            TutorialManager.m_pIns.ResetAllTutorial();
        }
        //生成初始场景
        SceneBuilder.m_pIns.CreateFirstRoad();

        //死亡控制归位
        DeathControl.m_pIns.Reset();
        TouchScreenInput.m_pIns.m_bStart = true;

        SceneStartObj.m_pIns.SetActive(true);
        SceneStartObj.m_pIns.SetAvataActive(true);

        //音乐归位
        AudioManager.m_pIns.SetPause(false);

        //角色状态归位
        RoleRunLogic.m_pIns.GameStart(_useBeginItem);

        RoadSideMonsterManager.m_pIns.Reset();
    }

    /// <summary>
    /// 开始游戏界面
    /// </summary>
    void CameraSet(bool _useBeginItem)
    {
        if (_useBeginItem)
            RoleRunLogic.m_pIns.GameRealStart(true);
        if (!RoleRunLogic.m_pIns.IBPaperPlane)
        {
            CameraFocus.m_pIns.StartAnim_Begin();
        }
    }

    /// <summary>
    /// 开始游戏
    /// </summary>
    public void _invoke_StartGame()
    {
        SceneStartObj.m_pIns.SetAvataActive(false);

        //角色出现
        if (TutorialManager.m_pIns.m_Enable == false)//教程里面的不播放出现语音
        {
            // Random.Range with integers excludes its upper bound. BHSon therefore gets 1 to 3,
            // and every other hero gets 1 or 2, giving clip names such as "Appear2".
            int index = 0;
            if (GameRunningData.m_pIns.CurHeroType == RoleLogicNew.HeroType.BHSon)
                index = Random.Range(1, 4);
            else
                index = Random.Range(1, 3);//BHSon是小魔王，有3个出场语音，其他人物只有2个出场语音，数最大数为3

            RoleRunLogic.m_pIns.PlayHeroSound("Appear" + index);
        }

        RestartGame();
        // The camera starts in fly state only if at least one plane item is left, for example a
        // count of 1 gives true and 0 gives false.
        CameraFocus.m_pIns.SetFlyState(ItemClassManager.m_pIns.GetItemSurplusNumber(ItemLogic.ItemType.IBPlane) > 0);

        //音乐播放
        MusicController.m_pIns.PlayMusicByIndex(2);

        //怪物初始化
        if (TutorialManager.m_pIns.m_Enable && TutorialDialogManager.m_pIns.FinishKeyNode())
        {
            BossLogicManager.m_pIns.Init();
        }
        else if (TutorialManager.m_pIns.m_Enable == false)
        {
            BossLogicManager.m_pIns.Init();
        }
        else
        {
            BossViewLogic.m_pIns.HideAllBossIcon();
        }

        // These two calls run whether or not the tutorial is enabled.
        TutorialDialogManager.m_pIns.LoadTutorialInfo();
        TutorialManager.m_pIns.StartTutorial();
    }

    /// <summary>
    /// 真正开始
    /// </summary>

    public void RealStartGame()
    {
        // Always passes true, so the starting item is applied here, then the countdown is
        // initialised and the game unpaused.
        CameraSet(true);
        CountDownLogic.m_pIns.Init();
        PauseGame(false);
    }
    /// <summary>
    /// 重开一局
    /// </summary>
    public void _invoke_ReplayGame()
    {
        _invoke_StartGame();
    }

    /// <summary>
    /// 运算游戏分数
    /// </summary>
    /// <param name="SubmitToRecord"></param>
    void computeScore(bool SubmitToRecord)
    {
        // With false the method does nothing. With true it refreshes the run statistics, saves the
        // collection locally, and then walks every StudyItemType by name. For each role-chip type,
        // it unlocks every hero that the chip config maps to that chip.
        if (SubmitToRecord == true)
        {
            RoleRunLogic.m_pIns.UpdateCurStatisticsInfo();
            GameRunningData.m_pIns.CollectionManager.SumbitAndSave2Local();

            string[] studyItemNames = System.Enum.GetNames(typeof(StudyItemType));
            foreach (var studyItemName in studyItemNames)
            {
                StudyItemType studyItemType = ExMethod.Convert2EnumType<StudyItemType>(studyItemName);
                if (studyItemType.IsRoleChip())
                {
                    foreach (int heroType in ChipManager.m_pIns.ConfigInfo.GetHeroTypeByChipType(studyItemType))
                    {
                        DailyLogPanel.m_pIns.UnlockHeroByChips(studyItemType, heroType);
                    }
                }
            }
        }
    }

    public void TutorialRevive()
    {
        // The tutorial death handler has four branches. In the boss tutorial, if DialogIndex is
        // past TutorialBossNode + 1 (node 5, index 7), the game pauses and dialog 21 ends the
        // tutorial. At index 6 or lower, with the key node finished, the hero revives. Once the
        // key node is finished, a stored counter decides: the first death shows dialog 10, and
        // later deaths show the no-return revive screen and dialog 12. Otherwise the hero revives
        // and HERO_DIE is reported.
        if (TutorialManager.m_pIns.IsBossTutorial() && TutorialDialogManager.m_pIns.DialogIndex > TutorialDialogManager.m_pIns.TutorialBossNode + 1)
        {
            PauseGame(true);
            TutorialDialogManager.m_pIns.TutorialDialogLogicNew(21);//结束
        }
        else if (TutorialManager.m_pIns.IsBossTutorial() && TutorialDialogManager.m_pIns.FinishKeyNode() && TutorialDialogManager.m_pIns.DialogIndex <= TutorialDialogManager.m_pIns.TutorialBossNode + 1)
        {
            Revive();
        }
        else if (TutorialDialogManager.m_pIns.FinishKeyNode())
        {
            // The counter is stored locally and is written only on the first pass, so it stays at
            // 1. Every later death gives 1 + 1 = 2 and takes the else branch.
            int reviveCount = LocalInfoLogic.m_pIns.GetInt("ReviveCount4Tutorial", 0);
            reviveCount++;
            if (reviveCount == 1)
            {
                TutorialDialogManager.m_pIns.TutorialDialogLogic(10);//购买复活界面
                LocalInfoLogic.m_pIns.SetInt("ReviveCount4Tutorial", reviveCount);
            }
            else
            {
                MainPanelLogic.m_pIns.Invoke_ResurrectNoReturn();//购买复活界面
                TutorialDialogManager.m_pIns.TutorialDialogLogic(12);//结束
            }
        }
        else
        {
            Revive();
            //指引失败
            TutorialManager.m_pIns.ProcessMessage(TUTORIAL_MESSAGE.HERO_DIE);//指引失败
        }
    }

    public void EnterDeath(DEATH_TYPE inDeathType)
    {
        if (TutorialManager.m_pIns.m_Enable == true)
        {
            // Invoke finds its target by method-name string, so renaming TutorialRevive or
            // ShowResurrectTip breaks this without a compile error. The delay runs on scaled game
            // time.
            Invoke("TutorialRevive", 0.7f);//延迟是为了跟表现统一
        }
        else
        {
            Invoke("ShowResurrectTip", 0.8f);//延迟是为了跟表现统一
        }
    }


    public void ShowResurrectTip()
    {
        // Pausing first freezes speed and monsters while the revive prompt is open.
        // Random.Range(1, 3) picks "Failure1" or "Failure2".
        PauseGame(true);
        MainPanelLogic.m_pIns.ShowResurrectTipReal();
        int index = Random.Range(1, 3);
        RoleRunLogic.m_pIns.PlayHeroSound("Failure" + index);
        //死亡音效
        SoundController.m_pIns.PlaySoundByName("Failure");
    }
    //真的死亡
    public void RealDeath()
    {
        // The end panel opens first, then computeScore(true) submits and saves the run.
        UILogic.m_pIns.EndGameOpenPanel();
        computeScore(true);
    }
    /// <summary>
    /// 复活
    /// </summary>
    /// <param name="_rate">速度的比例(缩放值)</param>
    public void Revive(float _rate = 1.0f)
    {
        // The run resumes paused. The hero is revived with _rate, the camera, music and effect are
        // reset, and then PauseGame(true) is followed by CountDownStart. This method does not
        // unpause the game.
        MainPanelLogic.m_pIns.SuperReviveFlag = false;
        RoleRunLogic.m_pIns.SetEnableSorbCoin(false);

        //复活音效
        SoundController.m_pIns.PlaySoundByName("Revive");
        RoleControl.m_pIns.Revive(_rate);
        SpeedManager.m_pIns.SetEnable(true);

        //镜头归位
        CameraFocus.m_pIns.Reset();

        //音乐归位
        AudioManager.m_pIns.SetPause(false);
        MusicController.m_pIns.PlayMusicByIndex(2);

        //复活特效
        EffectFactory.m_pInstance.CreateEffect(EFFECT_TYPE.EFFECT_REVIVE, RoleControl.m_pIns.transform.position, RoleControl.m_pIns.transform.rotation);

        //游戏状态归位
        PauseGame(true);
        CountDownLogic.m_pIns.CountDownStart();

        //复活后速度减半
        if (SpeedManager.m_pIns.speed > SpeedManager.REVIVE_TEST_SPEED)
            SpeedManager.m_pIns.ChangeSpeed(-SpeedManager.REVIVE_REDUCE_SPEED);

        //重置惊喜结块
        ScoreMultipleLogic.m_pIns.ResetMultiply();

        //记录复活次数
        RoleRunLogic.m_pIns.CurStatisticsInfo.ReviveCount++;
    }

    //初始化顶部道具栏
    void InitTips()
    {
        MainPanelLogic.m_pIns.GameStart();
    }

    /// <summary>
    /// 更新里程数显示，并检查是否生成奖励
    /// </summary>
    public void UpdateGameNumberDisplay()
    {
        // The distance is truncated to whole units. ProcDistanceTip returns -1 when no reward
        // applies, and otherwise an award index that selects the tip to show.
        int RoleRunLength = (int)RoleRunLogic.m_pIns.CurStatisticsInfo.Length;

        int awardTypeIndex = RoleRunLogic.m_pIns.ProcDistanceTip(RoleRunLength);
        if (awardTypeIndex != -1)
        {
            MainPanelLogic.m_pIns.ShowDistanceTips(awardTypeIndex);
            SoundController.m_pIns.PlaySoundByName("GetProp");//砸开矿石声音
        }
    }

    /// <summary>
    /// 分享战绩
    /// </summary>
    public void _invoke_Share()
    {
        // Sharing is blocked while the tutorial is running.
        if (TutorialManager.m_pIns.m_Enable)
        {
            return;
        }

        FinishPanelLogic.m_pIns.ShareHighScorePanelShow();
    }

    public void _invoke_ShareFriend()
    {
        // Each share button shares to its platform and then records the click.
        SocialManager.instance.DirectShareUse(Tidy.Social.Platform.WEIXIN);
        CollectInfoManager.instance.ClickShareBtn();
    }
    public void _invoke_ShareFriendQuan()
    {
        SocialManager.instance.DirectShareUse(Tidy.Social.Platform.WEIXIN_CIRCLE);
        CollectInfoManager.instance.ClickShareBtn();
    }
    public void _invoke_ShareWeibo()
    {
        SocialManager.instance.DirectShareUse(Tidy.Social.Platform.SINA);
        CollectInfoManager.instance.ClickShareBtn();
    }
    /// <summary>
    /// GO到下载的地址
    /// </summary>
    string url = string.Empty;
    public void Invoke_GotoDownLoadUrl()
    {
        Application.OpenURL(url);
    }
    void OnConnectionSuccess(string[] strs)
    {
    }
    void OnConnectionFailed(string[] strs)
    {
        // The failure panel appears only in IAP debug mode, and only when the control channel is
        // none of the three listed channels.
        if (PGIAPManager.sharedInstance.debugMode)
        {
            if (ServerControl.m_pIns.m_ControlChannel != CONTROL_CHANNEL.CC_WOSTORE
                && ServerControl.m_pIns.m_ControlChannel != CONTROL_CHANNEL.CC_GAME_BASE
                && ServerControl.m_pIns.m_ControlChannel != CONTROL_CHANNEL.CC_EGAME)
            {
                PopPackageLogic.m_pIns.ShowConnectionFailedPanel();
            }
        }
    }
    /// <summary>
    /// The flags arrive as strings. enableShare and enableVideo turn off only on exactly "0", so
    /// any other value, including an empty string, turns them on. The update panel and
    /// enable_IAP_tip react only to exactly "1".
    /// </summary>
    void OnGetServerControlSuccess(ServerInfo info)
    {
        url = info.downloadURL;
        if (info.enableUpdate == "1")
        {
            PopPackageLogic.m_pIns.ShowHaveNewVersionTipPanel();

        }
        if (info.enableShare == "0")
        {
            enableShare = false;
        }
        else
        {
            enableShare = true;
        }

        if (info.enableAD == "0")
        {
            enableVideo = false;
        }
        else
        {
            enableVideo = true;

        }
        if (info.enable_IAP_TIP == "1")
        {
            enable_IAP_tip = true;
        }
        else
        {
            enable_IAP_tip = false;
        }
    }
    void OnGetServerControlFailed()
    {
    }
    /// <summary>
    /// These handlers are static events, so each += here needs the matching -= in OnDisable.
    /// Without it, a disabled or destroyed controller would still be called.
    /// </summary>
    void OnEnable()
    {
        ServerControl.OnConnectionSuccess += OnConnectionSuccess;
        ServerControl.OnConnectionFailed += OnConnectionFailed;
        ServerControl.OnGetServerControlInfoSuccess += OnGetServerControlSuccess;
        ServerControl.OnGetServerControlInfoFailed += OnGetServerControlFailed;
    }
    void OnDisable()
    {
        ServerControl.OnConnectionSuccess -= OnConnectionSuccess;
        ServerControl.OnConnectionFailed -= OnConnectionFailed;
        ServerControl.OnGetServerControlInfoSuccess -= OnGetServerControlSuccess;
        ServerControl.OnGetServerControlInfoFailed -= OnGetServerControlFailed;
    }

    /// <summary>
    /// Turned on or off by the server reply. It stays true until a reply arrives.
    /// </summary>
    [HideInInspector]
    public bool enableShare = true;
    [HideInInspector]
    public bool haveShowResurrect = false;
    /// <summary>
    /// Stays false until the server reply enables ads.
    /// </summary>
    public bool enableVideo = false;
    public bool enable_IAP_tip = false;
}
