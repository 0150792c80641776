/*
 * Drives the character selection panel. It keeps one previewed role type and steps it forward and
 * back along a fixed seven-role chain. After each step it asks GameRunningData to activate that
 * role, CharacterManager to show its model, and ShowUnlockPanel to choose between the upgrade
 * button, the unlock panel with chip and cost details, or the special buy overlay. Coin and gem
 * labels follow currency change events bound from outside, and other buttons open the powerups,
 * upgrade, question or item-begin panels by calling BringIn on the target and PushPanel with this
 * panel. Unlock results arrive through BuyIconFaceSuccess or AutoLockRoleSuccess, and Awake must
 * run before other scripts use m_pIns.
 */
using System.Collections.Generic;
using GameLogicNew;
using GameLogicNew.ItemLogic;
using SceneManage;
using UnityEngine;
using HeroType = GameLogicNew.RoleLogicNew.HeroType;

public class CharacterPanelLogic : MonoBehaviour
{
    /// <summary>
    /// Set to the live component in Awake; other scripts reach this panel through it, and the
    /// static constructor starts it as null.
    /// </summary>
    public static CharacterPanelLogic m_pIns = null;
    /// <summary>
    /// Becomes 1 once BuyIconFaceSuccess stores the IconFaceHasBuy local key; it is reread in Start
    /// and ShowUnlockPanel.
    /// </summary>
    private int IconFaceBuy;
    public UIAtlas ItemAboutPanelAtlas;
    public UIAtlas OtherPanel;
    public UISprite SpecialPakagePrice_Sprite;
    public UILabel TotalCoinsTxt;
    public UILabel TotalGemsTxt;
    /// <summary>
    /// Forward links of the role chain. The previous role is found by reverse lookup on a value,
    /// and IronFaceMan, the last value, is never a key.
    /// </summary>
    private static readonly Dictionary<int, int> preNextRoleMap;
    /// <summary>
    /// Role currently shown on the panel. Role types index HeroNameString, HeroTypeNameArr and
    /// UnlockSucRoleIcon as the type minus one.
    /// </summary>
    public int PreSeeRoleType;
    public GameObject LastRoleBtn;
    public GameObject NextRoleBtn;
    public GameObject unlockPanel;
    public GameObject unlock_IconFace;
    public UISprite curRoleIcon;
    public UILabel text_CurRoleChipNum;
    public UILabel text_CurRoleNeedChipNum;
    public UILabel text_PanelNeedRoleNum;
    public GameObject button_Upgrade;
    public GameObject button_Unlock;
    public GameObject UnlockPanel_gemIcon;
    public GameObject UnlockPanel_goldIcon;
    public UILabel text_PanelUnlockCost;
    /// <summary>
    /// Currency and amount taken from the last pair returned by ComputeUnlockNeed in
    /// ShowUnlockPanel.
    /// </summary>
    public CURRENCY_TYPE Panel_cType;
    public int Panel_NeedNum;
    /// <summary>
    /// Both maps hold only the same five chip types. Any role that reaches ShowUnlockPanel's chip
    /// branch must need one of these chips, or the dictionary lookup throws.
    /// </summary>
    public IDictionary<StudyItemType, string> ChipTypeMap;
    public IDictionary<StudyItemType, string> RoleUnlockWhereMap;
    private int CurRoleChipNum;
    private int NeedChipNum;
    public GameObject pop_HandUnlockRoleTip;
    public GameObject pop_UnlockSuccess;
    public GameObject pop_NotEnough;
    public UISprite handPopRoleIcon;
    public GameObject button_Confirm;
    public GameObject button_After;
    public GameObject IAPDecObj;
    public UILabel text_ConfirmDes;
    public UILabel text_ConfirmCost;
    private string curBuyRoleName;
    private int curBuyIndex;
    public CURRENCY_TYPE cType;
    private string costType;
    private int costNum;
    private float costPrice;
    public int NeedNum;
    public GameObject[] UnlockSucRoleIcon;
    public UILabel text_UnlockSucRoleName;
    /// <summary>
    /// Seven names in chain order, indexed by role type minus one.
    /// </summary>
    private static readonly string[] HeroNameString;
    public UILabel couldUpdateNum;
    /// <summary>
    /// Sound name prefixes in the same order and with the same indexing as HeroNameString.
    /// </summary>
    public static readonly string[] HeroTypeNameArr;
    public GameObject Effect;
    public GameObject ComingSoon;
    public TweenScale ComingSoonTween;

    public CharacterPanelLogic()
    {
        // Starts on the first role of the chain; Init replaces it with the current hero.
        this.PreSeeRoleType = HeroType.BHSon;
        Dictionary<StudyItemType, string> dictionary = new Dictionary<StudyItemType, string>();
        dictionary.Add(StudyItemType.SugarChip, "Fragment_Mianhuatang");
        dictionary.Add(StudyItemType.MeiXianChip, "Fragment_Meixian");
        dictionary.Add(StudyItemType.FatherChip, "Fragment_Dad");
        dictionary.Add(StudyItemType.MotherChip, "Fragment_Mum");
        dictionary.Add(StudyItemType.XiaoMingChip, "Fragment_Xiaoming");
        this.ChipTypeMap = dictionary;
        dictionary = new Dictionary<StudyItemType, string>();
        dictionary.Add(StudyItemType.SugarChip, "答题获得角色碎片");
        dictionary.Add(StudyItemType.MeiXianChip, "答题获得角色碎片");
        dictionary.Add(StudyItemType.FatherChip, "每日登陆获得角色碎片");
        dictionary.Add(StudyItemType.MotherChip, "游戏中获得角色碎片");
        dictionary.Add(StudyItemType.XiaoMingChip, "游戏中获得角色碎片");
        this.RoleUnlockWhereMap = dictionary;
    }

    static CharacterPanelLogic()
    {
        m_pIns = null;
        // The chain runs from BHSon to IronFaceMan in six links over seven roles. This matches the
        // seven entries in each name array.
        Dictionary<int, int> dictionary = new Dictionary<int, int>();
        dictionary.Add(HeroType.BHSon, HeroType.BHFather);
        dictionary.Add(HeroType.BHFather, HeroType.BHMother);
        dictionary.Add(HeroType.BHMother, HeroType.Sugar);
        dictionary.Add(HeroType.Sugar, HeroType.XiaoMing);
        dictionary.Add(HeroType.XiaoMing, HeroType.MeiXian);
        dictionary.Add(HeroType.MeiXian, HeroType.IronFaceMan);
        preNextRoleMap = dictionary;
        HeroNameString = new string[] { "大头儿子", "小头爸爸", "围裙妈妈", "棉花糖", "小明", "美仙老师", "铁面侠" };
        HeroTypeNameArr = new string[] { "BigHead_", "Dad_", "Mum_", "CottonCandy_", "XiaoMing_", "MeiXian_", "IronFaceMan_" };
    }

    private void Awake()
    {
        m_pIns = this;
    }

    private void Start()
    {
        // Reads the purchase flag, which defaults to 0 when the key is absent, before the price
        // sprite is chosen.
        this.IconFaceBuy = LocalInfoLogic.m_pIns.GetInt("IconFaceHasBuy", 0);
        this.InitSpecialPakageBtn();
    }

    /// <summary>
    /// Chooses the special package price sprite from the payment channel. The offline channel, and
    /// the three-network channel with MobileType 3, get Text_1 from OtherPanel; every other case
    /// gets Text_0.01 from ItemAboutPanelAtlas.
    /// </summary>
    private void InitSpecialPakageBtn()
    {
        if (PGIAPManager.sharedInstance.payChannel == PAY_CHANNEL.PC_EGAME_OFFLINE)
        {
            this.SpecialPakagePrice_Sprite.atlas = this.OtherPanel;
            this.SpecialPakagePrice_Sprite.spriteName = "Text_1";
        }
        else if (PGIAPManager.sharedInstance.payChannel == PAY_CHANNEL.PC_THREENET)
        {
            if (PGIAPManager.sharedInstance.MobileType == 3)
            {
                this.SpecialPakagePrice_Sprite.atlas = this.OtherPanel;
                this.SpecialPakagePrice_Sprite.spriteName = "Text_1";
            }
            else
            {
                this.SpecialPakagePrice_Sprite.atlas = this.ItemAboutPanelAtlas;
                this.SpecialPakagePrice_Sprite.spriteName = "Text_0.01";
            }
        }
        else
        {
            this.SpecialPakagePrice_Sprite.atlas = this.ItemAboutPanelAtlas;
            this.SpecialPakagePrice_Sprite.spriteName = "Text_0.01";
        }
    }

    /// <summary>
    /// Writes the current gold and gem values, then subscribes so later changes update the labels.
    /// Handlers are never removed, so each call adds another pair, and the map must contain both
    /// GOLD and GEM or the indexer throws.
    /// </summary>
    public void BindCurStatisticsInfoShow(IDictionary<CURRENCY_TYPE, CurrencyTypeValuePair> _currencyInfoMap)
    {
        this.TotalCoinsTxt.SetText(_currencyInfoMap[CURRENCY_TYPE.GOLD].CurrencyValue);
        this.TotalGemsTxt.SetText(_currencyInfoMap[CURRENCY_TYPE.GEM].CurrencyValue);
        _currencyInfoMap[CURRENCY_TYPE.GOLD].OnCurrencyNumChange += delegate(int _currencyValue) {
            this.TotalCoinsTxt.SetText(_currencyValue);
        };
        _currencyInfoMap[CURRENCY_TYPE.GEM].OnCurrencyNumChange += delegate(int _currencyValue) {
            this.TotalGemsTxt.SetText(_currencyValue);
        };
    }

    public void Init()
    {
        // A role bought from the unlock window becomes the current hero once. The flag is then
        // cleared, so later Init calls keep whatever hero is current.
        if (UnLockCharacterWin.m_pInstance.gameBuyRole)
        {
            GameRunningData.m_pIns.CurHeroType = UnLockCharacterWin.m_pInstance.gameBuyRoleIndex;
            UnLockCharacterWin.m_pInstance.gameBuyRole = false;
        }
        this.PreSeeRoleType = GameRunningData.m_pIns.CurHeroType;
        // Sets the upgrade-only layout directly rather than through ShowUnlockPanel, whichever
        // role is current.
        this.unlockPanel.SetActive(false);
        this.button_Unlock.SetActive(false);
        this.button_Upgrade.SetActive(true);
        if (this.PreSeeRoleType == HeroType.BHSon)
        {
            this.unlockPanel.SetActive(false);
            this.unlock_IconFace.SetActive(false);
            this.button_Upgrade.SetActive(true);
            this.button_Unlock.SetActive(false);
        }
        this.showCurHeroModel();
        // Arrow buttons: Next is hidden at the end of the chain and Last at its start.
        if (this.PreSeeRoleType == HeroType.IronFaceMan)
        {
            this.NextRoleBtn.SetActive(false);
            this.LastRoleBtn.SetActive(true);
        }
        else if (this.PreSeeRoleType == HeroType.BHSon)
        {
            this.LastRoleBtn.SetActive(false);
            this.NextRoleBtn.SetActive(true);
        }
        else
        {
            this.NextRoleBtn.SetActive(true);
            this.LastRoleBtn.SetActive(true);
        }
        // Upgrade is hidden once the role is at maximum level.
        if (GameRunningData.m_pIns.RoleLevelMax(this.PreSeeRoleType))
        {
            this.button_Upgrade.SetActive(false);
        }
        QuestionPanelLogic.m_pIns.BoxAnimPlaying = false;
        this.ShowCouldUpdateNumber();
    }

    private void showCurHeroModel()
    {
        CharacterManager.m_pIns.ShowCurHeroModel(this.PreSeeRoleType);
    }

    /// <summary>
    /// Opens powerups on the prop tab. As in the other panel-opening handlers here, BringIn on the
    /// target comes before PushPanel with this panel, and the effect object is hidden.
    /// </summary>
    public void Invoke_Powerups()
    {
        PowerupsPanelLogic.m_pIns.InitShow();
        PowerupsPanelLogic.m_pIns.ShowOneOptionItem(OptionItem.Prop);
        UILogic.m_pIns.BringIn(PANEL_NAME.POWERUPS_PANEL);
        UILogic.m_pIns.PushPanel(PANEL_NAME.CHARACTER_PANEL);
        this.HideEffect();
        SoundController.m_pIns.PlaySoundByName("Button");
    }

    public void Invoke_Upgrade()
    {
        UpgradePanelLogic.m_pIns.InitShow();
        UILogic.m_pIns.BringIn(PANEL_NAME.UPGRADE_PANEL);
        UILogic.m_pIns.PushPanel(PANEL_NAME.CHARACTER_PANEL);
        this.HideEffect();
        SoundController.m_pIns.PlaySoundByName("Button");
    }

    public void RefreshUpdateAndUnlockState()
    {
        this.button_Upgrade.SetActive(true);
        this.button_Unlock.SetActive(false);
        this.unlockPanel.SetActive(false);
    }

    /// <summary>
    /// Steps to the next role in the chain. Inside the guard every role is a key, so the BHSon
    /// fallback argument is not what supplies the result.
    /// </summary>
    public void Invoke_NextPresentShowRole()
    {
        if (this.PreSeeRoleType != HeroType.IronFaceMan)
        {
            this.PreSeeRoleType = preNextRoleMap.GetValueByKey<int, int>(this.PreSeeRoleType, HeroType.BHSon);
            GameRunningData.m_pIns.ActiveHero(this.PreSeeRoleType);
            CharacterManager.m_pIns.ShowCurHeroModel(this.PreSeeRoleType);
            this.ShowUnlockPanel(this.PreSeeRoleType);
            this.ShowCouldUpdateNumber();
        }
        // Runs whether or not a step happened, so pressing Next at IronFaceMan reapplies its
        // buttons. It shows upgrade when the role is unlocked and below max level, and unlock when
        // it is still locked.
        if (this.PreSeeRoleType == HeroType.IronFaceMan)
        {
            this.NextRoleBtn.SetActive(false);
            if (GameRunningData.m_pIns.LoadedHeroInfoMap[this.PreSeeRoleType].RoleRunningInfoObj.HeroState != HERO_STATE.LOCKED)
            {
                this.button_Upgrade.SetActive(true);
                this.button_Unlock.SetActive(false);
                if (GameRunningData.m_pIns.RoleLevelMax(this.PreSeeRoleType))
                {
                    this.button_Upgrade.SetActive(false);
                }
            }
            else
            {
                this.button_Upgrade.SetActive(false);
                this.button_Unlock.SetActive(true);
            }
        }
        // After a forward step, or when already at IronFaceMan, a previous role always exists, so
        // Last is shown.
        this.LastRoleBtn.SetActive(true);
        SoundController.m_pIns.PlaySoundByName("ChangeRoles");
    }

    /// <summary>
    /// Sets the bottom buttons and the unlock panel for _roleType. Type 1 gets the upgrade layout
    /// with no chip details. Type 7 shows only the buy overlay unless IconFaceHasBuy is 1 and
    /// leaves the buttons as they were. Every other type loads chip progress and unlock cost, then
    /// shows the upgrade layout if unlocked or the unlock panel and button if locked. Level checks
    /// read PreSeeRoleType, which every caller here passes as _roleType.
    /// </summary>
    public void ShowUnlockPanel(int _roleType)
    {
        if (GameRunningData.m_pIns.RoleLevelMax(this.PreSeeRoleType))
        {
            this.button_Upgrade.SetActive(false);
        }
        if (_roleType == 1)
        {
            this.button_Upgrade.SetActive(true);
            if (GameRunningData.m_pIns.RoleLevelMax(this.PreSeeRoleType))
            {
                this.button_Upgrade.SetActive(false);
            }
            this.button_Unlock.SetActive(false);
            this.unlockPanel.SetActive(false);
        }
        else if (_roleType == 7)
        {
            this.unlockPanel.SetActive(false);
            this.unlock_IconFace.SetActive(true);
            this.IconFaceBuy = LocalInfoLogic.m_pIns.GetInt("IconFaceHasBuy", 0);
            if (this.IconFaceBuy == 1)
            {
                this.unlock_IconFace.SetActive(false);
            }
        }
        else
        {
            this.unlockPanel.SetActive(true);
            this.unlock_IconFace.SetActive(false);
            this.UnlockPanel_gemIcon.SetActive(false);
            this.UnlockPanel_goldIcon.SetActive(false);
            // Only the last pair survives the loop. If the list held gold 500 then gem 20, the
            // panel would show 20 with the gem icon, and an empty list keeps the previous role's
            // values.
            foreach (CurrencyTypeValuePair pair in GameRunningData.m_pIns.ComputeUnlockNeed(this.PreSeeRoleType))
            {
                this.Panel_cType = pair.CurrencyType;
                this.Panel_NeedNum = (int)pair.CurrencyValue;
            }
            // The role's configured chip type is the key for the owned count, the needed count and
            // both text maps.
            StudyItemType key = ChipManager.m_pIns.ConfigInfo.ConfigInfoMap[_roleType].ChipNeedInfo.CType;
            this.CurRoleChipNum = (int)GameRunningData.m_pIns.CollectionManager.PersistantCollectionMap[key].ItemCount;
            this.NeedChipNum = ChipManager.m_pIns.ConfigInfo.ConfigInfoMap[_roleType].ChipNeedInfo.CCount;
            if (GameRunningData.m_pIns.LoadedHeroInfoMap[_roleType].RoleRunningInfoObj.HeroState != HERO_STATE.LOCKED)
            {
                this.unlockPanel.SetActive(false);
                this.button_Upgrade.SetActive(true);
                this.button_Unlock.SetActive(false);
                if (GameRunningData.m_pIns.RoleLevelMax(this.PreSeeRoleType))
                {
                    this.button_Upgrade.SetActive(false);
                }
            }
            else
            {
                this.unlockPanel.SetActive(true);
                this.button_Unlock.SetActive(true);
                this.button_Upgrade.SetActive(false);
            }
            this.text_CurRoleChipNum.SetText(this.CurRoleChipNum);
            // Owned and needed counts appear side by side, for example 3 beside /10.
            this.text_CurRoleNeedChipNum.SetText("/" + this.NeedChipNum);
            string str = this.RoleUnlockWhereMap[key];
            this.text_PanelNeedRoleNum.SetText(str);
            this.curRoleIcon.spriteName = this.ChipTypeMap[key];
            this.text_PanelUnlockCost.SetText(this.Panel_NeedNum);
            // Both icons were hidden earlier in this branch, so exactly one ends up visible.
            if (this.Panel_cType.Equals(CURRENCY_TYPE.GEM))
            {
                this.UnlockPanel_gemIcon.SetActive(true);
            }
            else
            {
                this.UnlockPanel_goldIcon.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Steps back by finding the key whose value is the current role. The guard stops at BHSon,
    /// which is no value in the chain.
    /// </summary>
    public void Invoke_LastPresentShowRole()
    {
        if (this.PreSeeRoleType != HeroType.BHSon)
        {
            int keyByValue = preNextRoleMap.GetKeyByValue<int, int>(this.PreSeeRoleType);
            this.PreSeeRoleType = keyByValue;
            GameRunningData.m_pIns.ActiveHero(this.PreSeeRoleType);
            CharacterManager.m_pIns.ShowCurHeroModel(this.PreSeeRoleType);
            this.ShowUnlockPanel(this.PreSeeRoleType);
            this.ShowCouldUpdateNumber();
        }
        if (this.PreSeeRoleType == HeroType.BHSon)
        {
            this.LastRoleBtn.SetActive(false);
        }
        // A backward step always leaves a next role available.
        this.NextRoleBtn.SetActive(true);
        SoundController.m_pIns.PlaySoundByName("ChangeRoles");
    }

    public void Invoke_ActiveCharacter()
    {
        GameRunningData.m_pIns.ActiveHero(this.PreSeeRoleType);
    }

    /// <summary>
    /// UnlockHero runs first so that the model and panel refresh read the new state.
    /// </summary>
    public void Invoke_UnlockCharacter()
    {
        GameRunningData.m_pIns.UnlockHero(this.PreSeeRoleType);
        this.showCurHeroModel();
        this.ShowUnlockPanel(this.PreSeeRoleType);
    }

    public void HandUnlockHero()
    {
        UnLockCharacterWin.m_pInstance.OnEnter(this.PreSeeRoleType);
    }

    /// <summary>
    /// Completes the special package purchase for IronFaceMan. It marks the role active and
    /// selected, hides the package offer, records the unlock and shows the success popup. It also
    /// stores IconFaceHasBuy = 1, so later ShowUnlockPanel calls keep the buy overlay hidden.
    /// </summary>
    public void BuyIconFaceSuccess()
    {
        GameRunningData.m_pIns.LoadedHeroInfoMap[HeroType.IronFaceMan].RoleRunningInfoObj.ChangeState(HERO_STATE.ACTIVE);
        GameRunningData.m_pIns.ActiveHero(HeroType.IronFaceMan);
        PopPackageLogic.m_pIns.IconFaceMainPackage.SetActive(false);
        CollectInfoManager.instance.UnlockRole(HeroType.IronFaceMan);
        for (int i = 0; i < this.UnlockSucRoleIcon.Length; i++)
        {
            this.UnlockSucRoleIcon[i].SetActive(false);
        }
        // Icon and name are picked by the current hero type minus one, read after ActiveHero has
        // run.
        this.UnlockSucRoleIcon[GameRunningData.m_pIns.CurHeroType - 1].SetActive(true);
        this.text_UnlockSucRoleName.SetText(HeroNameString[GameRunningData.m_pIns.CurHeroType - 1]);
        this.pop_UnlockSuccess.SetActive(true);
        SoundController.m_pIns.PlaySoundByName("LevelUp");
        this.RefreshUpdateAndUnlockState();
        LocalInfoLogic.m_pIns.SetInt("IconFaceHasBuy", 1);
        this.unlock_IconFace.SetActive(false);
        // When another panel is showing, the main panel's lock button is refreshed as well.
        if (UILogic.m_pIns.CurPanelName != PANEL_NAME.CHARACTER_PANEL)
        {
            MainPanelLogic.m_pIns.RefreshLockBtn();
        }
    }

    /// <summary>
    /// Shows the same success popup as BuyIconFaceSuccess for any role, indexed by _RoleType minus
    /// one, so type 3 shows the third icon and name. It stores no flag and leaves the buttons
    /// untouched.
    /// </summary>
    public void AutoLockRoleSuccess(int _RoleType)
    {
        GameRunningData.m_pIns.LoadedHeroInfoMap[_RoleType].RoleRunningInfoObj.ChangeState(HERO_STATE.ACTIVE);
        GameRunningData.m_pIns.ActiveHero(_RoleType);
        for (int i = 0; i < this.UnlockSucRoleIcon.Length; i++)
        {
            this.UnlockSucRoleIcon[i].SetActive(false);
        }
        this.UnlockSucRoleIcon[_RoleType - 1].SetActive(true);
        this.text_UnlockSucRoleName.SetText(HeroNameString[_RoleType - 1]);
        this.pop_UnlockSuccess.SetActive(true);
        SoundController.m_pIns.PlaySoundByName("GetProp");
    }

    /// <summary>
    /// Closes both popups together, whichever one is open.
    /// </summary>
    public void Invoke_ClosePOP()
    {
        this.pop_HandUnlockRoleTip.SetActive(false);
        this.pop_UnlockSuccess.SetActive(false);
        SoundController.m_pIns.PlaySoundByName("Button");
    }

    /// <summary>
    /// A locked previewed role opens the unlock window instead of starting a run.
    /// </summary>
    public void Invoke_StartGame()
    {
        if (GameRunningData.m_pIns.LoadedHeroInfoMap[this.PreSeeRoleType].RoleRunningInfoObj.HeroState == HERO_STATE.LOCKED)
        {
            this.HandUnlockHero();
        }
        else
        {
            int num = 0;
            // Random.Range with int arguments excludes the upper bound, so BHSon plays Selected1
            // or Selected2 and every other hero plays Selected1. The check reads CurHeroType, not
            // the previewed role.
            if (GameRunningData.m_pIns.CurHeroType == HeroType.BHSon)
            {
                num = UnityEngine.Random.Range(1, 3);
            }
            else
            {
                num = 1;
            }
            RoleRunLogic.m_pIns.PlayHeroSound("Selected" + num);
            // While the tutorial is enabled and its key node is finished, a player with no IBPlane
            // left receives one before the item panel opens.
            if ((TutorialManager.m_pIns.m_Enable && TutorialDialogManager.m_pIns.FinishKeyNode()) && (ItemClassManager.m_pIns.ItemRunningObj.GetItemSurplusNumber(ItemType.IBPlane) < 1))
            {
                ItemClassManager.m_pIns.GetItem(ItemType.IBPlane, 1, false);
            }
            ItemBeginPanelLogic.m_pIns.InitShow();
            UILogic.m_pIns.BringIn(PANEL_NAME.ITEMBEGIN_PANEL);
            UILogic.m_pIns.PushPanel(PANEL_NAME.CHARACTER_PANEL);
            this.HideEffect();
            SoundController.m_pIns.PlaySoundByName("Button");
        }
    }

    /// <summary>
    /// The badge count comes from GetCanUpgradeHeroSkillNum for the previewed role with the HP
    /// property. Zero or less hides the badge and clears its text.
    /// </summary>
    public void ShowCouldUpdateNumber()
    {
        int canUpgradeHeroSkillNum = GameRunningData.m_pIns.GetCanUpgradeHeroSkillNum(this.PreSeeRoleType, GameLogicNew.RoleLogicNew.RolePropertyType.HP);
        if (canUpgradeHeroSkillNum <= 0)
        {
            this.couldUpdateNum.gameObject.SetActive(false);
            this.couldUpdateNum.SetText(string.Empty);
        }
        else
        {
            this.couldUpdateNum.gameObject.SetActive(true);
            this.couldUpdateNum.SetText(canUpgradeHeroSkillNum);
        }
    }

    /// <summary>
    /// Same flow as Invoke_Powerups but on the gold tab, and without a button sound.
    /// </summary>
    public void Invoke_AddCoin()
    {
        PowerupsPanelLogic.m_pIns.InitShow();
        PowerupsPanelLogic.m_pIns.ShowOneOptionItem(OptionItem.Gold);
        UILogic.m_pIns.BringIn(PANEL_NAME.POWERUPS_PANEL);
        UILogic.m_pIns.PushPanel(PANEL_NAME.CHARACTER_PANEL);
        this.HideEffect();
    }

    public void Invoke_AddCandy()
    {
        PowerupsPanelLogic.m_pIns.InitShow();
        PowerupsPanelLogic.m_pIns.ShowOneOptionItem(OptionItem.Candy);
        UILogic.m_pIns.BringIn(PANEL_NAME.POWERUPS_PANEL);
        UILogic.m_pIns.PushPanel(PANEL_NAME.CHARACTER_PANEL);
        this.HideEffect();
    }

    /// <summary>
    /// Builds the sound from the role's name prefix; for example, PreSeeRoleType 2 selects the
    /// prefix Dad_.
    /// </summary>
    public void PlayNowHeroSound(string _soundName)
    {
        string s = HeroTypeNameArr[this.PreSeeRoleType - 1];
        SoundPlayerController.m_pIns.PlaySoundByName(s, _soundName);
    }

    public void Invoke_QuestionButton()
    {
        QuestionPanelLogic.m_pIns.ChangeQuestionStateShow(QuestionState.REGULATION);
        QuestionPanelLogic.m_pIns.UpdateRemainChance();
        UILogic.m_pIns.BringIn(PANEL_NAME.QUESTION_PANEL);
        UILogic.m_pIns.PushPanel(PANEL_NAME.CHARACTER_PANEL);
        SoundController.m_pIns.PlaySoundByName("Button");
    }

    public void ShowEffect()
    {
        this.Effect.SetActive(true);
    }

    public void HideEffect()
    {
        this.Effect.SetActive(false);
    }

    public void Invoke_ShowComingSoon()
    {
        this.ComingSoon.SetActive(true);
        this.ComingSoonTween.PlayForward();
        SoundController.m_pIns.PlaySoundByName("Button");
    }

    public void Invoke_HideComingSoon()
    {
        this.ComingSoon.SetActive(false);
        SoundController.m_pIns.PlaySoundByName("Button");
    }

    /// <summary>
    /// RoleModel's ActiveState follows this panel: it is true while the panel is enabled and false
    /// once it is disabled.
    /// </summary>
    private void OnEnable()
    {
        RoleModel.m_pIns.ActiveState = true;
    }

    private void OnDisable()
    {
        RoleModel.m_pIns.ActiveState = false;
    }
}
