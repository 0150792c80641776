/*
 * Runs the weekly sign-in panel and grants its rewards. Once the server date has arrived and
 * today's reward is still unclaimed, whetherShowDailyLog reads the weekday from DayilyLoginLogic
 * and resets the week if it is due. It then draws the claimed and missed masks, the cumulative
 * progress bar and the day's effect. Invoke_GetTodayAward records the sign-in, grants the weekday
 * reward and opens a popup; Invoke_LogAwardOK then either opens the cumulative box for sign-in
 * counts 3, 5 or 7 or returns to the character panel. updateProgressBar picks tAddupAward, which
 * getAddUpLogAward later grants, and sign-in records persist through LocalInfoLogic.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class DailyLogPanel : MonoBehaviour
{
    /// <summary>
    /// Manager Instance
    /// </summary>
    public static DailyLogPanel m_pIns = null;

    /// <summary>
    /// 已经领取过今日奖励的mask
    /// </summary>
    public GameObject[] HaveGetThisMask;
    /// <summary>
    /// 未领取过今日奖励的mask
    /// </summary>
    public GameObject[] NotGetThisMask;
    /// <summary>
    /// Weekday number from System.DayOfWeek, where 0 is Sunday and 1 to 6 are Monday to Saturday;
    /// it keys dayAndCoinMapNew in getTodayAward.
    /// </summary>
    int today = 1;
    /// <summary>
    /// 本周领取记录
    /// </summary>
    public int[] thisWeekLoginDay;
    /// <summary>
    /// 当前（本地）日期
    /// </summary>
    public string m_nCurrentDay;
    /// <summary>
    /// 上次登陆日期
    /// </summary>
    public string m_sLastLoginDay;
    /// <summary>
    /// 今天是否领取每日奖励标记
    /// </summary>
    public bool m_bIsGot;
    /// <summary>
    /// 获取服务器时间成功标记
    /// </summary>
    public bool m_bSuccessGetDate;

    //显示每日奖励小图标（7个）
    public UISprite[] pic_DailyIcon;
    //显示每日奖励小图标数量（7个）
    public UILabel[] text_DailyNumber;

    //七每日条特图片Panel
    public GameObject[] EffectRoot;
    //控制是否插入背景特效
    private GameObject EffectObj;

    public GameObject LogAward;
    public TweenScale LogAwardTween;
    /// <summary>
    /// 今日领取的奖励（金币，碎片小明，碎片小头例外）七天
    /// </summary>
    public GameObject[] AwardIcon;


 
    /// <summary>
    /// 领取碎片奖励的（累计签到）7天
    /// </summary>
    public GameObject[] AwardToDay;
    //累计签到领取碎片的开启条件文本
    public UILabel AwardNumber;
	//累计签到的自定义进度条
    public NGUIProgressBar AwardProBar;

    /// <summary>
    /// Cumulative sign-in counts that open the box popup in Invoke_LogAwardOK; they match the keys
    /// of dayAndAddupAwardMapNew.
    /// </summary>
    static readonly int[] speciallyDay = { 3, 5, 7 };
    /// <summary>
    /// Maps this week's sign-in count to the progress bar fill. The steps are uneven, so 3 days
    /// fills 0.2 and 4 days fills 0.42, and any count not listed, such as 0, falls back to 0 in
    /// updateProgressBar.
    /// </summary>
    static readonly Dictionary<int, float> progressValueMap = new Dictionary<int, float>
    {
        {1, 0.06f },
        {2, 0.12f },
        {3, 0.2f },
        {4, 0.42f },
        {5, 0.65f },
        {6, 0.8f },
        {7, 1.0f }
    };

    /// <summary>
    /// 当前累计签到对应的宝箱奖励
    /// </summary>
    public AddupAward tAddupAward;
    /// <summary>
    /// 判断第二天签到四个人物里面是否有小头爸爸
    /// </summary>
    public bool dadHave = false;
    public GameObject AddUpLogAward;
    public TweenScale AddUpLogAwardTween;
    public GameObject[] AddUpLogAwardIcon;

    public GameObject BoxAnimation;
    public GameObject GetItemAnim;
    public UISprite AddRewardItem1;
    public UISprite AddRewardItem2;
    public UISprite AddRewardItem3;
    public UISprite RandomItem;
    public UILabel text_RandtemNumber;
    public UILabel text_RandItemName;
    public UILabel text_addItemNum1;   //3日幸运糖果
    public UILabel text_addItemNum2;   //随机奖励
    public UILabel text_addItemNum3;   //小明
    int addItemNum1, addItemNum2, addItemNum3;

    
    /// <summary>
    /// Sprite name for each reward type shown in the box popup. getAddUpLogAward indexes it
    /// directly, so every type a box can yield needs an entry or the lookup throws.
    /// </summary>
    public IDictionary<ChipType, string> ChipTypeMap = new Dictionary<ChipType, string>()
    {
        { ChipType.Gem, "ICON_A few lollipop" },
        { ChipType.Coin, "ICON_Gold" },
        { ChipType.IBDash, "ICON_Pusher" },
        { ChipType.IBMoreHP, "ICON_Encourage" },
        { ChipType.IBPlane, "ICON_Start running" },
        { ChipType.SugarChip, "Fragment_Mianhuatang" },
        { ChipType.MeiXianChip, "Fragment_Meixian" },
        { ChipType.FatherChip, "Fragment_Dad" },
        { ChipType.IPShield, "ICON_Protection cover" },
        { ChipType.IPHealHP, "ICON_Bottle" },
        { ChipType.IPDash, "ICON_Jet rocket" }
    };

    public IDictionary<StudyItemType, string> ChipTypeNameMap = new Dictionary<StudyItemType, string>()
    {
        { StudyItemType.SugarChip, "棉花糖" },
        { StudyItemType.MeiXianChip, "美仙老师" },
        { StudyItemType.FatherChip, "小头爸爸" },
        { StudyItemType.MotherChip, "围裙妈妈" },
        { StudyItemType.XiaoMingChip, "小明" }
    };

    
    public Transform textItem;

    /// <summary>
    /// Set false when the box opens and true when PlayGetAnim finishes its delays;
    /// Invoke_CloseOpenBox ignores clicks until then.
    /// </summary>
    public bool MaskClick = false;

    /// <summary>
    /// Cumulative rewards for sign-in counts 3, 5 and 7. When the chip counts as a role chip,
    /// updateProgressBar takes the first award while RoleState reports a locked hero, and the
    /// second, a different box with an item, otherwise.
    /// </summary>
    private static readonly IDictionary<int, AddupAwardMap> dayAndAddupAwardMapNew = new Dictionary<int, AddupAwardMap>
    {
        { 3, new AddupAwardMap(3, new AddupAward(10, BoxType.A, new ChipInfo(ChipType.FatherChip, 20)), new AddupAward(10, BoxType.D, new ChipInfo(ChipType.IBPlane, 1))) },
        
        { 5, new AddupAwardMap(5, new AddupAward(20, BoxType.B, new ChipInfo(ChipType.FatherChip, 20)), new AddupAward(20, BoxType.E, new ChipInfo(ChipType.IBMoreHP, 2))) },

        { 7, new AddupAwardMap(7, new AddupAward(50, BoxType.C, new ChipInfo(ChipType.FatherChip, 20)), new AddupAward(50, BoxType.F, new ChipInfo(ChipType.IBDash, 3))) }
    };

    /// <summary>
    /// Daily reward keyed by the System.DayOfWeek number, so key 0 is Sunday. getTodayAward makes
    /// the same first/second choice: if FatherChip counts as a role chip, key 2 gives 10 father
    /// chips while a father hero is locked and 2 IBPlane items otherwise.
    /// </summary>
    private static readonly IDictionary<int, DailyAwardMap> dayAndCoinMapNew = new Dictionary<int, DailyAwardMap>
    {
        { 1, new DailyAwardMap(1, new ChipInfo(ChipType.Coin, 1000), new ChipInfo(ChipType.Coin, 1000)) },
        { 2, new DailyAwardMap(2, new ChipInfo(ChipType.FatherChip, 10), new ChipInfo(ChipType.IBPlane, 2)) },
        { 3, new DailyAwardMap(3, new ChipInfo(ChipType.Coin, 3000), new ChipInfo(ChipType.Coin, 3000)) },
        { 4, new DailyAwardMap(4, new ChipInfo(ChipType.Coin, 5000), new ChipInfo(ChipType.Coin, 5000)) },
        { 5, new DailyAwardMap(5, new ChipInfo(ChipType.FatherChip, 20), new ChipInfo(ChipType.IBDash, 3)) },
        { 6, new DailyAwardMap(6, new ChipInfo(ChipType.Coin, 7000), new ChipInfo(ChipType.Coin, 7000)) },
        { 0, new DailyAwardMap(0, new ChipInfo(ChipType.Coin, 10000), new ChipInfo(ChipType.Coin, 10000)) }
    };


    void Awake()
    {
        // Both flags start false, so whetherShowDailyLog shows nothing until DayilyLoginLogic
        // reports the server date and sets the claim state.
        m_pIns = this;
		m_bIsGot = false;//默认是未领取的
        m_bSuccessGetDate = false;
    }

    //UI刷新
    public bool whetherShowDailyLog()
    {
        //和服务器成功连接后控制是否显示
        if (!m_bIsGot && m_bSuccessGetDate)
        {
            // today is read here, and getTodayAward later relies on this value to pick the reward.
            today = DayilyLoginLogic.m_pInstance.GetDayOfWeek();

            Debug.Log("今天是本周的第几天:" + today);

            //检测是否是新的一周
            DayilyLoginLogic.m_pInstance.CheckNewWeek();


            //根据是否领取过奖励改变图片Mask的状态
            updateHaveGetMask();

            //拿到这周签到天数,更改进度条
            int thisWeekSignNumber = LocalInfoLogic.m_pIns.GetInt("ThisWeekSignNumber", 0);
            // RoleState is true while any hero tied to father chips is still locked, so dadHave is
            // true only when none of them is locked. It must be set before updateProgressBar and
            // RefreshDailyPanel, which both read it.
            dadHave = !RoleState(ChipType.FatherChip);
            updateProgressBar(thisWeekSignNumber);

            RefreshDailyPanel();

            //中间背景特效
            if (today >= 0 && today < 8)
            {
                // today is 0 to 6 here, so an effect is created on every showing. Sunday goes
                // under the seventh root and Monday to Saturday under roots 0 to 5; for example,
                // Wednesday (3) uses EffectRoot[2].
                EffectObj = EffectFactory.m_pInstance.CreateEffect(EFFECT_TYPE.EFFECT_DAILY);
                if (today == 0)
                {
                    EffectObj.transform.parent = EffectRoot[6].transform;
                }
                else
                {
                    EffectObj.transform.parent = EffectRoot[today - 1].transform;
                }
                EffectObj.transform.localPosition = new Vector3(0, 0, 0);
                EffectObj.transform.localScale = new Vector3(1, 1, 1);
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// 刷新每日奖励
    /// </summary>
	private void RefreshDailyPanel()
	{

        // When dadHave is set, the first two icons switch to 2 IBPlane and 3 IBDash, matching the
        // second awards for keys 2 and 5.
        if (dadHave)
        {
            pic_DailyIcon[0].spriteName = "ICON_Start running";
            pic_DailyIcon[1].spriteName = "ICON_Pusher";
            text_DailyNumber[0].SetText("X" + 2);
            text_DailyNumber[1].SetText("X" + 3);
		}
	}


    /// <summary>
    /// 每日签到在详情上打勾
    /// </summary>
    void updateHaveGetMask()
    {
        // Reloads the seven per-weekday flags, where index i is System.DayOfWeek i and 1 means
        // signed; HaveGetThisMask[i] shows the claimed mark for that index.
        thisWeekLoginDay = new int[7];
        for (int i = 0; i < thisWeekLoginDay.Length; i++)
        {
            thisWeekLoginDay[i] = LocalInfoLogic.m_pIns.GetInt("LoginDayOfWeek" + i.ToString(), 0);
        }
        for (int i = 0; i < HaveGetThisMask.Length; i++)
        {
            if (thisWeekLoginDay[i] == 1)
            {
                HaveGetThisMask[i].SetActive(true);
            }
            else
            {
                HaveGetThisMask[i].SetActive(false);
            }
        }

        // Missed masks cover only the days before today, starting from Monday (1). Sunday is
        // treated as the week's last day: on Sunday its own missed mask is hidden, index becomes 7
        // and Monday to Saturday are checked. On Wednesday (3) only indices 1 and 2 are checked.
        int index = DayilyLoginLogic.m_pInstance.GetDayOfWeek();
        if (index == 0)
        {
            NotGetThisMask[0].SetActive(false);
            index = 7;
        }
        for (int i = 1; i < index; i++)
        {
           if (thisWeekLoginDay[i] == 1)
            {
                NotGetThisMask[i].SetActive(false);
            }
            else
            {
                NotGetThisMask[i].SetActive(true);
            }
		}
    }
  
    //关闭签到框，获取每日奖励
    public void Invoke_GetTodayAward()
    {
        // Removes the background effect created in whetherShowDailyLog before the popup opens.
        if (EffectObj != null)
        {
            Destroy(EffectObj);
        }
        // Recording comes first: it sets today's flag and increments ThisWeekSignNumber, so
        // getTodayAward and updateHaveGetMask below see the new count and the new claimed mark.
        DayilyLoginLogic.m_pInstance.RecordThisDayLog();

        //领取今日奖励
        getTodayAward();
        updateHaveGetMask();

        showLogAwardPop();

        SoundController.m_pIns.PlaySoundByName("Button");
    }


  
    /// <summary>
    /// 领取今日对应的每日奖励
    /// </summary>
    void getTodayAward()
    {
        for (int i = 0; i < AwardIcon.Length; i++)
        {
            AwardIcon[i].SetActive(false);
        }

        // Looks up the reward by today. A role chip reward falls back to the second award once no
        // matching hero is locked; other types always use the first, which on coin days equals the
        // second anyway.
        var awardMap = dayAndCoinMapNew.GetValueByKey(today, null);
        var awardType = awardMap.AwardBefore.CType;

        ChipInfo chipInfo;
        if (awardType.IsRoleChip())
        {
            chipInfo = RoleState(awardType) ? awardMap.AwardBefore : awardMap.AwardAfter;
        }
        else
        {
            chipInfo = awardMap.AwardBefore;
        }

        AcceptReward(chipInfo);

        // The popup picks one of four icons by the granted type; any other type only logs an error
        // and shows no icon.
        if (chipInfo.CType == ChipType.IBPlane)
        {
            AwardIcon[1].SetActive(true);
            AwardNumber.SetText("梦想起航X2");
        }
        else if (chipInfo.CType == ChipType.IBDash)
        {
            AwardIcon[2].SetActive(true);
            AwardNumber.SetText("极限冲刺X3");
        }
        else if (chipInfo.CType == ChipType.Coin)
        {
            AwardIcon[0].SetActive(true);
            AwardNumber.SetText("金币X" + chipInfo.CCount);
        }
        else if (chipInfo.CType == ChipType.FatherChip)
        {
            AwardIcon[3].SetActive(true);
            AwardNumber.SetText("小头爸爸碎片X" + chipInfo.CCount);
        }
        else
        {
            Debug.LogError("error with today is:" + today);
        }

        SoundController.m_pIns.PlaySoundByName("LevelUp");

        //领取累计签到奖励，第N天签到该获得物品的碎片
        int thisWeekSignNumber = LocalInfoLogic.m_pIns.GetInt("ThisWeekSignNumber", 0);
        // Refreshing with the incremented count also sets tAddupAward for counts 3, 5 or 7, which
        // Invoke_LogAwardOK then hands to the box popup.
        updateProgressBar(thisWeekSignNumber);

    }


    /// <summary>
    /// 返回该chipType所属人物的状态
    /// 锁定时，状态为LOCK，true
    /// 解锁时，状态是ACTIVE，false
    /// </summary>
    /// <returns></returns>
    public bool RoleState(ChipType _chipType)
    {
        // Casts the chip type to StudyItemType and returns true as soon as any hero it maps to is
        // LOCK; with no mapped heroes it returns false.
        StudyItemType _type = (StudyItemType)_chipType;
        bool havaActiveRole = false;
        foreach (var heroType in ChipManager.m_pIns.ConfigInfo.GetHeroTypeByChipType(_type))
        {
            if (GameRunningData.m_pIns.LoadedHeroInfoMap[heroType].RoleRunningInfoObj.HeroState == HERO_STATE.LOCK)
            {
                havaActiveRole = true;
                break;
            }
        }

        return havaActiveRole;
    }

    void updateProgressBar(int _day)
    {

        // Only counts 3, 5 and 7 have an entry. For other counts, or a non-role chip, tAddupAward
        // keeps its previous value while the bar still moves by progressValueMap.
        var awardMap = dayAndAddupAwardMapNew.GetValueByKey(_day, null);
        if (awardMap != null)
        {
            Debug.LogError(_day);

            var awardType = awardMap.AwardBefore.ChipObj.CType;
            if (awardType.IsRoleChip())
            {
                tAddupAward = RoleState(awardType) ? awardMap.AwardBefore : awardMap.AwardAfter;
            }
        }

        //更新已签到进度条
        AwardProBar.SetValue(progressValueMap.GetValueByKey(_day, 0f));

        //更新文本
        if (dadHave)
        {

            // Shows one of three cumulative hint objects by count: below 3, 3 to 4, or 5 and
            // above. dadHave selects indices 0 to 2 and otherwise 3 to 5, so a count of 4 with
            // dadHave false shows AwardToDay[4].
            for (int i = 0; i < AwardToDay.Length; i++)
            {
                AwardToDay[i].SetActive(false);
            }
            Debug.LogError(_day);
            if (_day < 3)
            {
                AwardToDay[0].SetActive(true);
            }
            else if (_day < 5)
            {
                AwardToDay[1].SetActive(true);
            }
            else
            {
                AwardToDay[2].SetActive(true);
            }

        }
        else
        {
            for (int i = 0; i < AwardToDay.Length; i++)
            {
                AwardToDay[i].SetActive(false);
            }

            if (_day < 3)
            {
                AwardToDay[3].SetActive(true);
            }
            else if (_day < 5)
            {
                AwardToDay[4].SetActive(true);
            }
            else
            {
                AwardToDay[5].SetActive(true);
            }

        }

    }

    //打开GetLogAward页面
    void showLogAwardPop()
    {
        LogAward.SetActive(true);
        LogAwardTween.PlayForward();
    }

    public void Invoke_LogAwardOK()
    {
        LogAward.SetActive(false);

        int thisWeekSignNumber = LocalInfoLogic.m_pIns.GetInt("ThisWeekSignNumber", 0);

        // The count was already incremented by RecordThisDayLog, so the box opens on the sign-in
        // that reaches 3, 5 or 7 this week.
        if (System.Array.IndexOf(speciallyDay, thisWeekSignNumber) != -1)
        {
            //显示累计区块
            showAddUpLogAwardPop(thisWeekSignNumber);
        }
        else
        {
            returnToCharacterPanel();
        }
        SoundController.m_pIns.PlaySoundByName("Button");
    }

    void showAddUpLogAwardPop(int _day)
    {

        getAddUpLogAward(_day);
        AddUpLogAwardTween.PlayForward();
    }

    /// <summary>
    /// 点开宝箱奖励累计签到，_day为累计签到的天数
    /// </summary>
    /// <param name="_day"></param>
    void getAddUpLogAward(int _day)
    {
        text_RandItemName.SetText("糖果");
        // Width is measured with a placeholder name so the item text can later be shifted by how
        // much the real name changes the width.
        float lastWidth = text_RandItemName.localSize.x;

		// BoxAnimPlaying stays true until Invoke_CloseOpenBox, and MaskClick stays false until
		// PlayGetAnim ends.
		QuestionPanelLogic.m_pIns.BoxAnimPlaying = true;
		MaskClick = false;
        // Grants the gems, the fixed chip and one random box item from tAddupAward in one call;
        // the returned pair is the random item used for the icons and counts below.
        var pair = m_pIns.AcceptReward(tAddupAward);
        Debug.LogError(string.Format("{0}\t\t{1}\t\t{2}", tAddupAward.Gem, pair, tAddupAward.ChipObj));

        BoxAnimation.SetActive(true);
        SoundController.m_pIns.PlaySoundByName("OpenBox");

        // Started by name, so the string must match the PlayGetAnim method.
        StartCoroutine("PlayGetAnim");

        AddRewardItem1.spriteName = ChipTypeMap[ChipType.Gem];

        AddRewardItem2.spriteName = ChipTypeMap[pair.Key];

        AddRewardItem3.spriteName = ChipTypeMap[tAddupAward.ChipObj.CType];

        addItemNum1 = tAddupAward.Gem;
        addItemNum2 = pair.Value;
        addItemNum3 = tAddupAward.ChipObj.CCount;

        RandomItem.spriteName = ChipTypeMap[pair.Key];

        // The display name comes from the box configuration for this box type and the rolled item
        // type.
        text_RandItemName.SetText(BoxManager.m_pIns.ConfigInfo.ConfigInfoMap[tAddupAward.BType].BoxInfoMap[pair.Key].Name);
        text_RandtemNumber.SetText("x" + addItemNum2);
        // Moves textItem by half the name's width change plus 11; for example, a name growing from
        // 40 to 80 units puts it at x = 31.
        textItem.localPosition = new Vector3((text_RandItemName.localSize.x - lastWidth) / 2 + 11f, textItem.localPosition.y, textItem.localPosition.z);

        text_addItemNum1.SetText("x" + addItemNum1);
        text_addItemNum2.SetText("x" + addItemNum2);
        text_addItemNum3.SetText("x" + addItemNum3);
    }

    IEnumerator PlayGetAnim()
    {
        // Waits 3.2 s for the box animation, then shows the rolled item. After another 1.2 s, 4.4
        // s in all, it allows the close click and stops the opening sound.
        yield return new WaitForSeconds(3.2f);
        RandomItem.MakePixelPerfect();
        GetItemAnim.SetActive(true);
        yield return new WaitForSeconds(1.2f);
        MaskClick = true;
        SoundController.m_pIns.StopSound(SoundController.m_pIns.GetSoundClipByName("OpenBox"));
    }

    /// <summary>
    /// 点击宝箱的遮罩，领取获得的奖励
    /// </summary>
    public void Invoke_CloseOpenBox()
    {
        // Clicks before PlayGetAnim sets MaskClick are ignored, so the box cannot be closed
        // mid-animation.
        if (!MaskClick)
        {
            return;
        }
        GetItemAnim.SetActive(false);
        BoxAnimation.SetActive(false);
        AddUpLogAward.SetActive(true);
        SoundController.m_pIns.StopSound(SoundController.m_pIns.GetSoundClipByName("OpenBox"));

        // Releases the flag set in getAddUpLogAward.
        QuestionPanelLogic.m_pIns.BoxAnimPlaying = false;
    }

    public void Invoke_AddUpLogAwardOK()
    {
        AddUpLogAward.SetActive(false);
        returnToCharacterPanel();

        SoundController.m_pIns.PlaySoundByName("Button");
    }


    /// <summary>
    /// 返回界面
    /// </summary>
    void returnToCharacterPanel()
    {
        // Called from both popup endings; it also advances today by one.
        UILogic.m_pIns.BringIn(PANEL_NAME.CHARACTER_PANEL);
        UILogic.m_pIns.PushPanel(PANEL_NAME.INIT_PANEL);
        today ++;
    }


    #region 奖励逻辑

    /// <summary>
    /// Takes a rolled box pair and passes it to the ChipType overload below.
    /// </summary>
    public void AcceptReward(KeyValuePair<ChipType, int> _info)
    {
        AcceptReward(_info.Key, _info.Value);
    }

    public void AcceptReward(ChipInfo _info)
    {
        AcceptReward(_info.CType, _info.CCount);
    }

    /// <summary>
    /// Role chips go to the collection and each mapped hero is tested for unlock. Coins and gems
    /// update currency, None grants nothing, and any other type goes to the item inventory keyed by
    /// its enum name.
    /// </summary>
    public void AcceptReward(ChipType _type, int _count)
    {
        if (_type.IsRoleChip())
        {
            GameRunningData.m_pIns.CollectionManager.GetItem((StudyItemType)_type, _count);
            var _chipType = (StudyItemType)_type;
            foreach (var heroType in ChipManager.m_pIns.ConfigInfo.GetHeroTypeByChipType(_chipType))
            {
                UnlockHeroByChips(_chipType, heroType);
            }
        }
        else if (_type == ChipType.Coin)
        {
            GameRunningData.m_pIns.UpdateGold(_count);
        }
        else if (_type == ChipType.Gem)
        {
            GameRunningData.m_pIns.UpdateGem(_count);
        }
        else if (_type == ChipType.None)
        {
        }
        else
        {
            ItemClassManager.m_pIns.ItemRunningObj.GetItem(_type.ToString(), _count, true);
        }
    }

    /// <summary>
    /// Same role-chip path as the ChipType overload, for a value that is already a StudyItemType.
    /// </summary>
    public void AcceptReward(UnlockChipInfo _info)
    {
        GameRunningData.m_pIns.CollectionManager.GetItem(_info.CType, _info.CCount);
        var _chipType = _info.CType;
        foreach (var heroType in ChipManager.m_pIns.ConfigInfo.GetHeroTypeByChipType(_chipType))
        {
            UnlockHeroByChips(_chipType, heroType);
        }
    }

    /// <summary>
    /// 检查是否可解锁人物
    /// 能解锁，返回needCount
    /// 已解锁，返回0
    /// 其他，返回-1
    /// </summary>
    /// <param name="_chipType"></param>
    public int CheckCanUnlockHeroByChips(StudyItemType _chipType, int _heroType)
    {
        //是否已经解锁
        if (GameRunningData.m_pIns.LoadedHeroInfoMap[_heroType].RoleRunningInfoObj.HeroState == HERO_STATE.LOCK)
        {
            // Returns needCount when the hero is locked and enough chips are held, 0 when it is
            // already unlocked, and -1 when it is locked without enough chips.
            int needCount = ChipManager.m_pIns.ConfigInfo.ConfigInfoMap[_heroType].ChipNeedInfo.CCount;
            //碎片足够
            if (GameRunningData.m_pIns.CollectionManager.CanUnLockHeroByChips(_chipType, needCount))
            {
                return needCount;
            }
        }
        else
        {
            return 0;
        }
        return -1;
    }

    public void UnlockHeroByChips(StudyItemType _chipType, int _heroType)
    {
        // Only a positive result spends the chips, sets the hero ACTIVE and tells the character
        // panel of the unlock.
        int result = CheckCanUnlockHeroByChips(_chipType, _heroType);
        //可以解锁
        if (result > 0)
        {
            GameRunningData.m_pIns.CollectionManager.UseItem(_chipType, result);
            GameRunningData.m_pIns.LoadedHeroInfoMap[_heroType].RoleRunningInfoObj.ChangeState(HERO_STATE.ACTIVE);
            CharacterPanelLogic.m_pIns.AutoLockRoleSuccess(_heroType);
        }
    }

    /// <summary>
    /// Grants gems first, then the fixed chip, then a random roll for the box type; the roll is
    /// returned so the popup can show it.
    /// </summary>
    public KeyValuePair<ChipType, int> AcceptReward(AddupAward _info)
	{
        GameRunningData.m_pIns.UpdateGem(_info.Gem);
        AcceptReward(_info.ChipObj);
        var pair = BoxManager.m_pIns.Rnd(_info.BType);
        AcceptReward(pair);
		return pair;
    }

    #endregion
}
