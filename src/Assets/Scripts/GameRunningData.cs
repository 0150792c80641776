/*
 * Singleton holding the player's loaded save state: hero info per hero type, currency amounts,
 * total and single-run statistics, game config, player info, props and chip collections, plus the
 * operations that spend currency on hero skills, items and unlocks. InitArchiveLogic must run once
 * before any of this is used; it loads each part from LocalInfoLogic.m_pIns and binds it to UI
 * panel singletons, which must already exist. Purchases share one pattern: build a cost array,
 * check it with ExMethod.IsCurrencyEnough against CurrencyInfoMap, change the game state, then
 * deduct with ExMethod.UseCurrency.
 */
using GameLogicNew.RoleLogicNew;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public class GameRunningData : MonoBehaviour
{
    public static GameRunningData m_pIns = null;
    public event System.Action<int> OnChangeCurHeroEvent;

    void Awake()
    {
        m_pIns = this;
    }

    void Start()
    {
        MyDebug.m_bStartTest = false;
    }

    /// <summary>
    /// Returns -1 when the hero is locked, -2 when the property is already at the role's max level,
    /// otherwise the levels left, e.g. max 10 and current 7 gives 3. The hero type must be a key of
    /// LoadedHeroInfoMap or the lookup throws.
    /// </summary>
    public int GetCanUpgradeHeroSkillNum(int _selectedRoleType, int _curRoleProperty)
    {
        HeroInfoBase curHeroInfoBase = LoadedHeroInfoMap[_selectedRoleType];
        if (curHeroInfoBase.RoleRunningInfoObj.HeroState == HERO_STATE.LOCK)
        {
            MyDebug.LogError("Need Unlock First!!");
            return -1;
        }

        int maxLevel = curHeroInfoBase.RoleConfigInfoObj.GetMaxLevel();
        int curLevel = curHeroInfoBase.RoleRunningInfoObj.GetPropertyCurLevel(_curRoleProperty);
        if (maxLevel <= curLevel)
        {
            return -2;
        }

        return maxLevel - curLevel;
    }

    /// <summary>
    /// Raises one property straight to the max level and charges the summed cost of every skipped
    /// level.
    /// </summary>
    public bool UpgradeHeroSkillToFull(int _selectedRoleType, int _curRoleProperty)
    {
        HeroInfoBase curHeroInfoBase = LoadedHeroInfoMap[_selectedRoleType];
        if (curHeroInfoBase.RoleRunningInfoObj.HeroState == HERO_STATE.LOCK)
        {
            MyDebug.LogError("Need Unlock First!!");
            return false;
        }

        int maxLevel = curHeroInfoBase.RoleConfigInfoObj.GetMaxLevel();
        int curLevel = curHeroInfoBase.RoleRunningInfoObj.GetPropertyCurLevel(_curRoleProperty);
        if (maxLevel <= curLevel)
        {
            MyDebug.LogError("Have Been Max Level !!");
            return false;
        }

        CurrencyTypeValuePair[] tempUpgradeArr = new CurrencyTypeValuePair[]
            {
                new CurrencyTypeValuePair(CURRENCY_TYPE.GEM, 0),
                new CurrencyTypeValuePair(CURRENCY_TYPE.GOLD, 0)
            };
        // Sums costs for levels curLevel through maxLevel - 1, e.g. from 3 with max 5 the costs of
        // levels 3 and 4. Only GEM and GOLD entries are matched; any other currency type in a
        // level's cost array is not charged.
        for (int i = curLevel; i < maxLevel; ++i)
        {
            CurrencyTypeValuePair[] upgradeArr = curHeroInfoBase.RoleConfigInfoObj.GetUpgradeNeedCurrency(i, _curRoleProperty);
            for (int j = 0; j < tempUpgradeArr.Length; ++j)
            {
                CurrencyTypeValuePair curType = tempUpgradeArr[j];
                foreach (var temp in upgradeArr)
                {
                    if (curType.CurrencyType.Equals(temp.CurrencyType))
                    {
                        curType.AddCurrency((int)temp.CurrencyValue);
                    }
                }
            }
        }

        // The property is saved at max before ExMethod.UseCurrency deducts the summed cost.
        curHeroInfoBase.RoleRunningInfoObj.UpdateAndSavePropertyToFull(_curRoleProperty, maxLevel);

        ExMethod.UseCurrency(CurrencyInfoMap, tempUpgradeArr);

        return true;
    }

    /// <summary>
    /// Raises one property by a single level, charging the cost returned for the current level;
    /// nothing changes if the hero is locked, maxed or the player cannot pay.
    /// </summary>
    public bool UpgradeHeroSkill(int _selectedRoleType, int _curRoleProperty)
    {
        HeroInfoBase curHeroInfoBase = LoadedHeroInfoMap[_selectedRoleType];
        if (curHeroInfoBase.RoleRunningInfoObj.HeroState == HERO_STATE.LOCK)
        {
            MyDebug.LogError("Need Unlock First!!");
            return false;
        }

        int maxLevel = curHeroInfoBase.RoleConfigInfoObj.GetMaxLevel();
        int curLevel = curHeroInfoBase.RoleRunningInfoObj.GetPropertyCurLevel(_curRoleProperty);
        if (maxLevel <= curLevel)
        {
            MyDebug.LogError("Have Been Max Level !!");
            return false;
        }
        CurrencyTypeValuePair[] upgradeArr = curHeroInfoBase.RoleConfigInfoObj.GetUpgradeNeedCurrency(curLevel, _curRoleProperty);

        if (!ExMethod.IsCurrencyEnough(CurrencyInfoMap, upgradeArr))
        {
            MyDebug.LogError("Currency Not Enough To Upgrade Skill!!");
            return false;
        }

        curHeroInfoBase.RoleRunningInfoObj.UpdateAndSaveProperty(_curRoleProperty);

        ExMethod.UseCurrency(CurrencyInfoMap, upgradeArr);
        return true;
    }

    /// <summary>
    /// Treats the HP property's level as the role's level: true only for an unlocked hero whose HP
    /// level has reached the configured max. The cast requires the running info to be a
    /// RoleRunningInfo.
    /// </summary>
    public bool RoleLevelMax(int _rType)
    {

        HeroInfoBase curRoleInfoBase = LoadedHeroInfoMap[_rType];
        RoleRunningInfo curRoleRunInfo = (RoleRunningInfo)curRoleInfoBase.RoleRunningInfoObj;
        if (curRoleRunInfo.HeroState == HERO_STATE.LOCK)
        {
            return false;
        }

        int roleMaxLevel = curRoleInfoBase.RoleConfigInfoObj.GetMaxLevel();
        int curRoleLevel = curRoleRunInfo.GetPropertyCurLevel(RolePropertyType.HP);
        if (roleMaxLevel <= curRoleLevel)
        {
            return true;
        }

        return false;
    }

    public IDictionary<PROP_TYPE, PropBase> PropMap
    {
        get;
        private set;
    }

    public IDictionary<CURRENCY_TYPE, CurrencyTypeValuePair> CurrencyInfoMap
    {
        get;
        private set;
    }

    public TotalStatistics TotalStatisticsInfo
    {
        get;
        private set;
    }

    public SingleStatistics SingleStatisticsInfo
    {
        get;
        private set;
    }

    public SimpleGameConfigBase GameConfigInfo
    {
        get;
        private set;
    }

    public PlayerInfo PlayerInfoObj;

    public ItemCollectionManager CollectionManager
    {
        get;
        private set;
    }

    /// <summary>
    /// Working music and sound flags used while the game config is built; loadGameConfigInfo and
    /// the Android coroutine overwrite them.
    /// </summary>
    bool enableMusic = true;
    bool enableSound = true;



    /// <summary>
    /// Order matters: loadArchive fills every map, RoleRunLogic starts next, and CollectionManager
    /// is created last, so CanUnlockHero and ComputeUnlockNeed, which read it, only work after this
    /// returns.
    /// </summary>
    public void InitArchiveLogic()
    {
        loadArchive();
        RoleRunLogic.m_pIns.GameStart(false);

        RoleRunLogic.m_pIns.GameRealStart(false);

        CollectionManager = new ItemCollectionManager();

    }

    /// <summary>
    /// Returns 1 when enough chips are collected, 0 when the hero is IronFaceMan or affordable with
    /// currency, and -1 otherwise. The chip check comes first, so a hero both collected and
    /// affordable gives 1.
    /// </summary>
    public int CanUnlockHero(int _heroType)
    {
        if (_heroType == HeroType.IronFaceMan)
        {
            return 0;
        }

        if (CollectionManager.IsEnough(ChipManager.m_pIns.ConfigInfo.ConfigInfoMap[_heroType].ChipNeedInfo))
        {
            return 1;
        }


        if (IsEnough4Unlock(_heroType))
        {
            return 0;

        }
        else
        {
            return -1;
        }

    }

    public bool IsEnough4Unlock(int _heroType)
    {
        CurrencyTypeValuePair[] tempArr = LoadedHeroInfoMap[_heroType].RoleConfigInfoObj.GetUnlockNeedCurrency();
        if (!ExMethod.IsCurrencyEnough(CurrencyInfoMap, tempArr))
        {

            MyDebug.LogError("Currency Not Enoug To Unlockh!!");
            return false;
        }

        return true;
    }

    public int GetItemLevel(int _itemType)
    {
        return (int)ItemClassManager.m_pIns.ItemRunningObj.ItemTypeLevelMap[_itemType];
    }

    public HeroInfoBase CurHeroInfo
    {
        get;
        private set;
    }

    /// <summary>
    /// Keyed by each int value declared in HeroType; filled once by loadLoadedHeroInfoMap, and
    /// every hero lookup here indexes it directly.
    /// </summary>
    public IDictionary<int, HeroInfoBase> LoadedHeroInfoMap = new Dictionary<int, HeroInfoBase>();
    int curHeroType;
    public int CurHeroType
    {
        get
        {
            return curHeroType;
        }
        // On a real change the type is saved under "CurActiveHeroType", CurHeroInfo is refreshed
        // and RoleRunLogic is told. The second check covers the first load: if the saved type
        // equals the field's initial 0, nothing is saved or notified, but CurHeroInfo is still
        // filled.
        set
        {
            if (curHeroType != value)
            {
                curHeroType = value;
                LocalInfoLogic.m_pIns.SetInt("CurActiveHeroType", curHeroType);
                CurHeroInfo = LoadedHeroInfoMap[curHeroType];
                RoleRunLogic.m_pIns.NotifeHeroChange(curHeroType);
            }

            if (CurHeroInfo == null)
            {
                CurHeroInfo = LoadedHeroInfoMap[curHeroType];
            }
        }
    }

    /// <summary>
    /// Affordability is checked before the max-level check, so a maxed item the player cannot pay
    /// for reports the currency message; currency is deducted before the upgrade is applied.
    /// </summary>
    public void UpgradeHeroItem(int _curItemType)
    {
        CurrencyTypeValuePair[] tempArr = ItemClassManager.m_pIns.GetCurrencyNeed4Upgrade(_curItemType);
        if (!ExMethod.IsCurrencyEnough(CurrencyInfoMap, tempArr))
        {
            MyDebug.LogError("Currency Not Enough To Upgrade Item!!");
            return;
        }

        if (ItemClassManager.m_pIns.IsMaxLevel(_curItemType))
        {
            MyDebug.LogError("Item Be Max Level!!");
            return;
        }

        ExMethod.UseCurrency(CurrencyInfoMap, tempArr);

        ItemClassManager.m_pIns.UpgradeItem(_curItemType);
    }



    /// <summary>
    /// GetItem both checks the item cap and adds the items, so currency is deducted only after it
    /// succeeds. The price depends on the item type alone; _itemCount does not change it.
    /// </summary>
    public void PurchaseHeroItem(int _curItemType, int _itemCount = 1, bool _forceFlag = false)
    {
        CurrencyTypeValuePair[] tempArr = ItemClassManager.m_pIns.GetCurrencyNeed4Purchase(_curItemType);
        if (!ExMethod.IsCurrencyEnough(CurrencyInfoMap, tempArr))
        {
            MyDebug.LogError("Currency Not Enough To Purchase Item!!");
            return;
        }

        if (!ItemClassManager.m_pIns.GetItem(_curItemType, _itemCount, _forceFlag))
        {
            MyDebug.LogError("!!!!!!!!!Item Count Has Been Max!!!!!!!!!");
            return;
        }

        ExMethod.UseCurrency(CurrencyInfoMap, tempArr);
    }

    public int GetPropertyAndSkillLevel(int _selectedRoleType)
    {
        HeroInfoBase curHeroInfoBase = LoadedHeroInfoMap[_selectedRoleType];
        return curHeroInfoBase.RoleRunningInfoObj.GetPropertyCurLevel(RolePropertyType.HP);
    }

    /// <summary>
    /// IronFaceMan gets a null cost and returns at once. After paying, the hero is set ACTIVE
    /// before ActiveHero runs, because ActiveHero ignores heroes still in LOCK; it then equips the
    /// hero and makes it current.
    /// </summary>
    public void UnlockHero(int _curRoleType)
    {
        CurrencyTypeValuePair[] tempArr = ComputeUnlockNeed(_curRoleType);
        if (tempArr == null)
        {
            return;
        }


        if (!ExMethod.IsCurrencyEnough(CurrencyInfoMap, tempArr))
        {
            MyDebug.LogError("Currency Not Enoug To Unlockh!!");
            return;
        }

        ExMethod.UseCurrency(CurrencyInfoMap, tempArr);

        LoadedHeroInfoMap[_curRoleType].RoleRunningInfoObj.ChangeState(HERO_STATE.ACTIVE);
        ActiveHero(_curRoleType);

        SoundController.m_pIns.PlaySoundByName("UnlockHero");
    }

    /// <summary>
    /// Prices only the missing chips: the required count minus the count held in CollectionManager
    /// for that chip type, e.g. 30 required and 12 held gives 18 chips priced through the role's
    /// purchase price array.
    /// </summary>
    public CurrencyTypeValuePair[] ComputeUnlockNeed(int _curRoleType)
    {
        if (_curRoleType == HeroType.IronFaceMan)
        {
            return null;
        }

        RoleChipInfo info = ChipManager.m_pIns.ConfigInfo.ConfigInfoMap[_curRoleType];
        UnlockChipInfo chipNeedInfo = info.ChipNeedInfo;
        int curCCPCount = (int)(chipNeedInfo.CCount - CollectionManager.PersistantCollectionMap[chipNeedInfo.CType].ItemCount);
        return CurrencyTypeValuePair.GetCurrencyNeed4Purchase(info.PurchasePriceArr, curCCPCount);

    }


    /// <summary>
    /// Equips the hero and moves the first other EQUIP hero found back to ACTIVE; the break demotes
    /// at most one, so this relies on a single equipped hero at a time. Locked heroes are ignored
    /// silently.
    /// </summary>
    public void ActiveHero(int _curRoleType)
    {
        if (LoadedHeroInfoMap[_curRoleType].RoleRunningInfoObj.HeroState != HERO_STATE.LOCK)
        {
            LoadedHeroInfoMap[_curRoleType].RoleRunningInfoObj.ChangeState(HERO_STATE.EQUIP);

            foreach (var hero in LoadedHeroInfoMap)
            {
                if (hero.Key != _curRoleType && hero.Value.RoleRunningInfoObj.HeroState == HERO_STATE.EQUIP)
                {
                    hero.Value.RoleRunningInfoObj.ChangeState(HERO_STATE.ACTIVE);
                    break;
                }
            }

            CurHeroType = _curRoleType;
        }
    }
    /// <summary>
    /// Reflects over the public fields of HeroType and uses each field's value as a hero key; each
    /// must hold an int or the unboxing cast throws, and a repeated value or a second call makes
    /// Add throw on a duplicate key.
    /// </summary>
    void loadLoadedHeroInfoMap()
    {
        Type curClassType = typeof(HeroType);
        FieldInfo[] heroClassInfoArr = curClassType.GetFields();

        HeroType hType = new HeroType();
        foreach (var item in heroClassInfoArr)
        {
            int curRoleRType = (int)item.GetValue(hType);
            LoadedHeroInfoMap.Add(curRoleRType, RolePropertyManager.m_pIns.GetHeloInfoBase(curRoleRType));
        }


        // BHSon is put in EQUIP on every load, before loadArchive restores the saved current hero.
        LoadedHeroInfoMap[HeroType.BHSon].RoleRunningInfoObj.ChangeState(HERO_STATE.EQUIP);
    }


    /// <summary>
    /// Each call counts one played game, then adds that run's statistics into the totals.
    /// </summary>
    public void UpdateTotalStatisticsInfo(StatisticsInfoBase _curStatisticsInfo)
    {
        TotalStatisticsInfo.GamePlayCount++;
        TotalStatisticsInfo.Add(_curStatisticsInfo);
    }

    public void UpdateSingleStatisticsInfo(StatisticsInfoBase _curStatisticsInfo)
    {
        SingleStatisticsInfo.Update(_curStatisticsInfo);
    }

    /// <summary>
    /// The GOLD and GEM keys exist because loadCurrencyInfoMap adds an entry for every currency
    /// enum name.
    /// </summary>
    public void UpdateCurrencyInfo(StatisticsInfoBase _curStatisticsInfo)
    {
        CurrencyInfoMap[CURRENCY_TYPE.GOLD].AddCurrency(_curStatisticsInfo.Gold);
        CurrencyInfoMap[CURRENCY_TYPE.GEM].AddCurrency(_curStatisticsInfo.Gem);
    }

    public void UpdateCurrencyInfo(CurrencyTypeValuePair _currencyInfo)
    {
        CurrencyInfoMap[_currencyInfo.CurrencyType].AddCurrency((int)_currencyInfo.CurrencyValue);
    }

    public void UpdateGold(int _gold)
    {
        CurrencyInfoMap[CURRENCY_TYPE.GOLD].AddCurrency(_gold);
    }

    public void UpdateGem(int _gem)
    {
        CurrencyInfoMap[CURRENCY_TYPE.GEM].AddCurrency(_gem);
    }

    public void UpdateLotteryCoinCount(int _count)
    {
        LotteryManager.m_pIns.Get(_count, true);
    }

    public void UpdateLotteryCoinCount(CurStatistics _curStatistics)
    {
        LotteryManager.m_pIns.Get(_curStatistics.LotteryCoinCount, true);

    }

    /// <summary>
    /// The hero map loads first because the final CurHeroType assignment indexes it; each other
    /// loader builds its own object and binds it to its panel.
    /// </summary>
    void loadArchive()
    {
        loadLoadedHeroInfoMap();

        loadCurrencyInfoMap();
        loadTotalStatisticsInfo();
        loadSingleStatisticsInfo();
        loadGameConfigInfo();
        loadPlayerInfo();

        CurHeroType = LocalInfoLogic.m_pIns.GetInt("CurActiveHeroType", HeroType.BHSon);
    }

    void loadCurrencyInfoMap()
    {
        // A fresh map replaces any earlier one, each amount read from a key equal to the
        // currency's enum name, defaulting to 0. The else branch overwrites an entry if two names
        // convert to the same value, so the later name's amount wins.
        CurrencyInfoMap = new Dictionary<CURRENCY_TYPE, CurrencyTypeValuePair>();
        var curCurrencyNamesArr = Enum.GetNames(typeof(CURRENCY_TYPE));
        for (int i = 0; i < curCurrencyNamesArr.Length; ++i)
        {
            CURRENCY_TYPE temp = ExMethod.Convert2EnumType<CURRENCY_TYPE>(curCurrencyNamesArr[i]);
            if (!CurrencyInfoMap.ContainsKey(temp))
            {
                CurrencyInfoMap.Add(temp, new CurrencyTypeValuePair(temp, LocalInfoLogic.m_pIns.GetInt(curCurrencyNamesArr[i], 0)));
            }
            else
            {
                CurrencyInfoMap[temp] = new CurrencyTypeValuePair(temp, LocalInfoLogic.m_pIns.GetInt(curCurrencyNamesArr[i], 0));
            }
        }

        // The same map instance goes to every panel, so later AddCurrency or UseCurrency calls on
        // its entries act on the objects each panel holds.
        MainPanelLogic.m_pIns.BindCurrencyValueShow(CurrencyInfoMap);
        CharacterPanelLogic.m_pIns.BindCurStatisticsInfoShow(CurrencyInfoMap);
        QuestionPanelLogic.m_pIns.BindCurStatisticsInfoShow(CurrencyInfoMap);
        ItemBeginPanelLogic.m_pIns.BindCurStatisticsInfoShow(CurrencyInfoMap);
        MainPanelLogic.m_pIns.BindCurStatisticsInfoShow(CurrencyInfoMap);
        PowerupsPanelLogic.m_pIns.BindCurStatisticsInfoShow(CurrencyInfoMap);
        UpgradePanelLogic.m_pIns.BindCurStatisticsInfoShow(CurrencyInfoMap);
    }

    void loadTotalStatisticsInfo()
    {
        // These zeros are overwritten: every public property is reloaded from "Total_" plus its
        // name, e.g. GamePlayCount from "Total_GamePlayCount", and Convert.ChangeType turns the
        // stored int into the property's type, so each must be writable and convertible from int.
        TotalStatisticsInfo = new TotalStatistics(0, 0, 0, 0, 0, 0, 0);
        PropertyInfo[] tempArr = typeof(TotalStatistics).GetProperties();
        foreach (PropertyInfo item in tempArr)
        {
            item.SetValue(TotalStatisticsInfo, Convert.ChangeType(LocalInfoLogic.m_pIns.GetInt("Total_" + item.Name, 0), item.PropertyType), null);
        }

        RecordPanelLogic.m_pIns.BindTotalStatisticsInfoShow(TotalStatisticsInfo);
    }

    void loadSingleStatisticsInfo()
    {
        SingleStatisticsInfo = new SingleStatistics(0, 0, 0, 0, 0, 0);
        PropertyInfo[] tempArr = typeof(SingleStatistics).GetProperties();
        foreach (PropertyInfo item in tempArr)
        {
            item.SetValue(SingleStatisticsInfo, Convert.ChangeType(LocalInfoLogic.m_pIns.GetInt("Single_" + item.Name, 0), item.PropertyType), null);
        }

        RecordPanelLogic.m_pIns.BindSingleStatisticsInfoShow(SingleStatisticsInfo);
    }

    /// <summary>
    /// Android only: waits until PGIAPManager and its payInfo exist, then takes the music setting
    /// from the pay channel and makes sound follow music. Other platforms go straight to the final
    /// checks.
    /// </summary>
    IEnumerator controlMusicForGameBase()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            while (PGIAPManager.sharedInstance == null || PGIAPManager.sharedInstance.payInfo == null)
            {
                yield return new WaitForSeconds(Time.deltaTime);
            }
                
            if (PGIAPManager.sharedInstance.payChannel == PAY_CHANNEL.PC_GAME_BASE)
            {
                PayGameBase payBaseinfo = (PayGameBase)PGIAPManager.sharedInstance.payInfo;
                enableMusic = payBaseinfo.IsMusicEnabled();
                enableSound = enableMusic;

                GameConfigInfo.SetSoundState(enableSound);
                GameConfigInfo.SetMusicState(enableMusic);
            }
            else if (PGIAPManager.sharedInstance.payChannel == PAY_CHANNEL.PC_THREENET)
            {
                PayThreeNet payThreeNet = (PayThreeNet)PGIAPManager.sharedInstance.payInfo;
                // -1 means the channel gives no setting, so the saved config is loaded instead; 1
                // means enabled, any other value disabled.
                if (payThreeNet.isMusicEnabled() != -1)
                {
                    enableMusic = (payThreeNet.isMusicEnabled() == 1);
                    enableSound = enableMusic;

                    GameConfigInfo.SetSoundState(enableSound);
                    GameConfigInfo.SetMusicState(enableMusic);
                }
                else
                {
                    loadGameConfig();
                }

            }
            else
            {
                enableSound = enableMusic;

                GameConfigInfo.SetSoundState(enableSound);
                GameConfigInfo.SetMusicState(enableMusic);
            }
        }

        if (!enableMusic || !enableSound)
        {
            OptionPanelLogic.m_pIns.Invoke_SetColorFalse();
        }

        if (DisableTutorial)
        {
            GameConfigInfo.SetTutorialState(false);
        }
    }

    /// <summary>
    /// When true, the tutorial flag is forced off in both config paths and again at the end of the
    /// Android coroutine.
    /// </summary>
    public bool DisableTutorial        = false;

    /// <summary>
    /// Two pay channels start with music and sound off and leave the channel's setting to the
    /// coroutine; every other channel reads the saved config. In both paths "FirstStartGame" is 0
    /// only on the first run, when the config is built with the tutorial on and the key is set to
    /// 1.
    /// </summary>
    void loadGameConfigInfo()
    {
        MusicController.m_pIns.PlayOriginalMusic();
        if (PGIAPManager.sharedInstance.payChannel == PAY_CHANNEL.PC_GAME_BASE
            || PGIAPManager.sharedInstance.payChannel == PAY_CHANNEL.PC_THREENET)
        {
            enableMusic = false;
            enableSound = false;
            if (LocalInfoLogic.m_pIns.GetInt("FirstStartGame", 0) == 0)
            {

                GameConfigInfo = new SimpleGameConfigBase(enableMusic, enableSound, true);
                LocalInfoLogic.m_pIns.SetInt("FirstStartGame", 1);
            }
            else
            {
                GameConfigInfo = new SimpleGameConfigBase(enableMusic, enableSound, false);
            }
            // On Android the coroutine may wait for PGIAPManager, so its changes can land after
            // the option panel is bound below; they go through this same GameConfigInfo instance.
            StartCoroutine(controlMusicForGameBase());

            if (DisableTutorial)
            {
                GameConfigInfo.SetTutorialState(false);
            }
            else
            {
                // This replaces the tutorial flag given to the constructor above, with a saved
                // "TutorialState" of 1 meaning on.
                GameConfigInfo.SetTutorialState(LocalInfoLogic.m_pIns.GetInt("TutorialState", 0) == 1);
            }
        }
        else
        {

            if (LocalInfoLogic.m_pIns.GetInt("FirstStartGame", 0) == 0)
            {
                enableMusic = true;
                enableSound = true;
                GameConfigInfo = new SimpleGameConfigBase(enableMusic, enableSound, true);
                LocalInfoLogic.m_pIns.SetInt("FirstStartGame", 1);
            }
            else
            {
                enableMusic = false;
                enableSound = false;
                GameConfigInfo = new SimpleGameConfigBase(enableMusic, enableSound, false);
            }

            // Every language, float and bool property is then overwritten from storage, reading 0
            // (off) for bool keys never saved, and the working flags are copied back from the
            // result.
            loadGameConfig();

            enableMusic = GameConfigInfo.MusicState;
            enableSound = GameConfigInfo.SoundState;
            if (DisableTutorial)
            {
                // The new instance carries over only the music and sound flags, with the tutorial
                // off.
                GameConfigInfo = new SimpleGameConfigBase(enableMusic, enableSound, false);
            }
        }
        OptionPanelLogic.m_pIns.BindGameConfigSetting(GameConfigInfo);
    }

    /// <summary>
    /// Sets properties of the config's runtime type by reflection, each from a key equal to its
    /// name: LANGUAGE_TYPE from a stored name defaulting to CHINESE, float from text defaulting to
    /// "1.0", bool from an int where only 1 is true. Other property types are left untouched.
    /// </summary>
    void loadGameConfig()
    {
        var props = GameConfigInfo.GetType().GetProperties();
        foreach (var item in props)
        {
            if (item.PropertyType == typeof(LANGUAGE_TYPE))
            {
                item.SetValue(GameConfigInfo
                    , ExMethod.Convert2EnumType<LANGUAGE_TYPE>(LocalInfoLogic.m_pIns.GetString(item.Name, LANGUAGE_TYPE.CHINESE + string.Empty))
                    , null);
            }
            else if (item.PropertyType == typeof(float))
            {
                item.SetValue(GameConfigInfo, float.Parse(LocalInfoLogic.m_pIns.GetString(item.Name, "1.0")), null);
            }
            else if (item.PropertyType == typeof(bool))
            {
                item.SetValue(GameConfigInfo, LocalInfoLogic.m_pIns.GetInt(item.Name, 0) == 1, null);
            }
        }
    }

    void loadPlayerInfo()
    {
        // The constructor values are reloaded below, where every public property is set from
        // "Own_" plus its name as an int, so each must be a writable int property.
        PlayerInfoObj = new PlayerInfo(LocalInfoLogic.m_pIns.GetInt("Own_ReviveCount", 0), LocalInfoLogic.m_pIns.GetInt("Own_SlotCount", 0));
        PropertyInfo[] tempArr = typeof(PlayerInfo).GetProperties();
        foreach (PropertyInfo item in tempArr)
        {
            item.SetValue(PlayerInfoObj, LocalInfoLogic.m_pIns.GetInt("Own_" + item.Name, 0), null);
        }
        bindPlayerInfo(PlayerInfoObj);
        // One prop per PROP_TYPE value, its amount read from the key equal to the enum name; the
        // finished map is handed to PropLogicManager.
        PropMap = new Dictionary<PROP_TYPE, PropBase>();
        foreach (PROP_TYPE _type in Enum.GetValues(typeof(PROP_TYPE)))
        {
            PropMap.Add(_type, new PropBase(_type, LocalInfoLogic.m_pIns.GetInt(_type.ToString(), 0)));
        }
        PropLogicManager.m_pIns.SetPropMap(PropMap);
    }

    /// <summary>
    /// Replaces any existing revive-count handler with an empty one.
    /// </summary>
    void bindPlayerInfo(PlayerInfo _playerInfo)
    {
        _playerInfo.OnReviveCountChange = new Action<int>((int _reviveCount) =>
        {
        });
    }

    public bool curBuyRoel;

    public int ReadVideoRevive;
}
