/*
 * Loads slot-machine lottery settings from an XML resource, keeps the player's spin count, machine
 * level and earned buffs in local storage through LocalInfoLogic, and drives the slot view.
 * LotteryManager.Init builds LotteryConfig, LotteryRunningData and LotteryBuff. The view's spin
 * loop then uses a spin in BeginSpin and asks the manager for a weighted random item at the
 * current level. It stops the reels on that item, and EndSpin passes it to AcceptSlotReward, which
 * looks up the item's value for that level and runs the matching grant action. Coin and score
 * bonuses are only stored in LotteryBuff, and they take effect once ResetBuffFlag copies them into
 * its Running properties.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using GameLogicNew.ItemLogic;
using System.Xml;

/// <summary>
/// Lottery config.
/// XML Config File Loader.
/// </summary>
public class LotteryConfig
{
    /// <summary>
    /// Parsing runs in the constructor, so each new LotteryConfig reads the resource again. If the
    /// resource is missing, ta is null and loading throws; a malformed number attribute also throws
    /// here.
    /// </summary>
    public LotteryConfig()
    {
        loadXmlInfo();
    }

    /// <summary>
    /// Gets the max count.
    /// </summary>
    public int MaxCount { get; private set; }

    /// <summary>
    /// Gets the level info map.
    /// </summary>
    public IDictionary<int, CurrencyNeed4Lottery> LevelInfoMap { get; private set; }

    /// <summary>
    /// Gets the LI config map.
    /// </summary>
    public IDictionary<LotteryItemType, LotteryItem> LIConfigMap { get; private set; }

    /// <summary>
    /// Gets the lottery level pro map.
    /// </summary>
    public IDictionary<int, IDictionary<LotteryItemType, float>> LotteryLevelProMap { get; private set; }

    /// <summary>
    /// Gets the max level.
    /// </summary>
    public int MaxLevel { get; private set; }

    private void loadXmlInfo()
    {
        //1 获取配置文件
        TextAsset ta = (TextAsset)Resources.Load("XML/LotteryConfig");

        //2 创建XML节点
        XmlDocument doc = new XmlDocument();
        // With no resolver, the document does not fetch external resources such as a DTD while
        // loading.
        doc.XmlResolver = null;
        doc.LoadXml(ta.text);

        XmlElement lotteryEle = (XmlElement)doc.SelectSingleNode("Lottery");
        // MaxCount caps the stored spin count in LotteryManager.IsMaxCount. It is 99 when the
        // attribute is absent.
        MaxCount = int.Parse(lotteryEle.GetAttributeValue("MaxCount", "99"));

        #region 转盘升级

        IDictionary<int, CurrencyNeed4Lottery> _cn4LLevelMap = new Dictionary<int, CurrencyNeed4Lottery>();

        XmlNode curLotteryLevel = doc.SelectSingleNode("Lottery/CurrencyInfo");
        XmlNodeList _upgradeMoneyList = curLotteryLevel.SelectNodes("IU");
        // Each IU child describes one machine level. LV is its number, UC is the upgrade cost read
        // by LotteryManager.Upgrade, and PP and SP are two more cost arrays with a fallback
        // string. CD is parsed with the invariant culture, so "1.5" reads the same on every device
        // locale.
        foreach (XmlNode xmlNodeNow in _upgradeMoneyList)
        {
            XmlElement upgradeMoneyEle = (XmlElement)xmlNodeNow;
            CurrencyNeed4Lottery _cn4l = new CurrencyNeed4Lottery(
                 int.Parse(upgradeMoneyEle.GetAttributeValue("LV", string.Empty))
                 , upgradeMoneyEle.GetAttributeValue("UC", string.Empty).Conver2CurrencyTypeValuePairArr()
                 , upgradeMoneyEle.GetAttributeValue("PP", "GOLD:1000;GEM:20;").Conver2CurrencyTypeValuePairArr()
                 , upgradeMoneyEle.GetAttributeValue("SP", "GOLD:1000;GEM:20;").Conver2CurrencyTypeValuePairArr()
                 , float.Parse(upgradeMoneyEle.GetAttributeValue("CD", "0"), CultureInfo.InvariantCulture)
            );

            // A duplicate LV makes Add throw.
            _cn4LLevelMap.Add(_cn4l.Level, _cn4l);
        }
        // MaxLevel is the number of IU entries, not the largest LV. A table with LV 1, 2 and 3
        // gives MaxLevel 3, while LV 1, 2 and 5 also gives 3, and then lookups for level 3 fail.
        MaxLevel = _cn4LLevelMap.Count;

        #endregion

        #region 抽奖项

        IDictionary<LotteryItemType, LotteryItem> _liConfigMap = new Dictionary<LotteryItemType, LotteryItem>();

        // Each Item links a LotteryItemType (IT) to display text and, through its IU children, to
        // one value (EV) per level. AcceptSlotReward and GetDetailDesc read these values.
        XmlNodeList LotteryItems = doc.SelectNodes("Lottery/LotteryItems/Item");
        foreach (XmlNode xmlNodeNow in LotteryItems)
        {
            XmlElement ItemEle = (XmlElement)xmlNodeNow;
            LotteryItem _li = new LotteryItem(
                ItemEle.GetAttributeValue("IT", string.Empty)
                , ItemEle.GetAttributeValue("Name", string.Empty)
                , ItemEle.GetAttributeValue("Desc", string.Empty));

            //1.2 组装价格Map
            IDictionary<int, float> _upGradeMap = new Dictionary<int, float>();
            XmlNodeList _itemList = xmlNodeNow.SelectNodes("IU");
            foreach (XmlNode xmlNodeNow2 in _itemList)
            {
                XmlElement itemUpgradeEle = (XmlElement)xmlNodeNow2;
                _upGradeMap.Add(int.Parse(itemUpgradeEle.GetAttributeValue("LV", string.Empty))
                    , float.Parse(itemUpgradeEle.GetAttributeValue("EV", string.Empty), CultureInfo.InvariantCulture));
            }
            _li.SetMap(_upGradeMap);

            // A duplicate IT across items, or a duplicate LV within one item, makes Add throw.
            _liConfigMap.Add(_li.LIType, _li);
        }

        #endregion

        #region 抽奖概率

        IDictionary<int, IDictionary<LotteryItemType, float>> _lotteryLevelProMap = new Dictionary<int, IDictionary<LotteryItemType, float>>();

        XmlNodeList LotteryPro = doc.SelectNodes("Lottery/LotteryPro/ItemPro");
        foreach (XmlNode xmlNodeNow in LotteryPro)
        {
            XmlElement LevelProEle = (XmlElement)xmlNodeNow;
            IDictionary<LotteryItemType, float> _unitMap = new Dictionary<LotteryItemType, float>();

            XmlNodeList _itemProList = xmlNodeNow.SelectNodes("Item");
            // Pro values are summed as they are read, so each entry stores the upper bound of its
            // item's band. Pro 30, 50 and 20 are stored as 30, 80 and 100.
            float _nowPro = 0f;
            foreach (XmlNode xmlNodeNow2 in _itemProList)
            {
                XmlElement ItemProEle = (XmlElement)xmlNodeNow2;
                _nowPro += float.Parse(ItemProEle.GetAttributeValue("Pro", string.Empty), CultureInfo.InvariantCulture);
                _unitMap.Add(ItemProEle.GetAttributeValue("IT", string.Empty).Convert2EnumType<LotteryItemType>()
                    , _nowPro);
            }

            // LV may list several levels separated by '|'. "1|2" stores the same _unitMap instance
            // under both levels 1 and 2.
            string[] levelArr = LevelProEle.GetAttributeValue("LV", string.Empty).Split('|');
            foreach (var item in levelArr)
            {
                _lotteryLevelProMap.Add(int.Parse(item), _unitMap);
            }
        }

        #endregion

        // The properties are assigned only after all three maps parse, so a throw above leaves
        // them unset instead of partly filled.
        LevelInfoMap = _cn4LLevelMap;
        LIConfigMap = _liConfigMap;
        LotteryLevelProMap = _lotteryLevelProMap;

        // The text asset is no longer needed once the maps are built, so it is released.
        Resources.UnloadAsset(ta);
    }

    /// <summary>
    /// Dos the lottery.
    /// </summary>
    /// <returns>The lottery.</returns>
    /// <param name='_curLevel'>_cur level.</param>
    /// <param name='_pro'>_pro.</param>
    public LotteryItemType DoLottery(int _curLevel, float _pro)
    {
        // This throws KeyNotFoundException when no ItemPro lists _curLevel.
        IDictionary<LotteryItemType, float> proMap = LotteryLevelProMap[_curLevel];

        // The loop walks the cumulative bounds in the dictionary's enumeration order and returns
        // the first item whose bound is at least _pro. With bounds 30, 80 and 100, a roll of 45.3
        // picks the second item. If the bounds stop below a roll, such as a last bound of 90
        // against 95.0, the result is None.
        foreach (var item in proMap)
        {
            if (_pro <= item.Value)
            {
                return item.Key;
            }
        }
        return LotteryItemType.None;
    }
}

/// <summary>
/// Currency need.
/// 
/// Extend From CurrencyNeed.
/// 
/// Add CD Attr.
/// </summary>
public class CurrencyNeed4Lottery : CurrencyNeed
{
    public float CD;

    public CurrencyNeed4Lottery(int _level, CurrencyTypeValuePair[] _ucArr
        , CurrencyTypeValuePair[] _ppArr, CurrencyTypeValuePair[] _spArr
        , float _cd)
        : base(_level, _ucArr, _ppArr, _spArr)
    {
        // CD holds the level's CD attribute, which defaults to 0.
        CD = _cd;
    }

    public CurrencyNeed4Lottery(CurrencyNeed _cn, float _cd)
        : base(_cn)
    {
        CD = _cd;
    }
}

public class LotteryItem
{
    public LotteryItemType LIType { get; private set; }
    public string Name { get; private set; }
    public string Desc { get; private set; }

    /// <summary>
    /// LevelEVMap maps a machine level to this item's value. It is null until SetMap is called.
    /// </summary>
    public IDictionary<int, float> LevelEVMap;

    public LotteryItem(LotteryItemType _liType, string _name, string _desc)
    {
        LIType = _liType;
        Name = _name;
        Desc = _desc;
    }

    public LotteryItem(string _liTypeName, string _name, string _desc)
    {
        // The enum value is resolved from the IT text through Convert2EnumType.
        LIType = _liTypeName.Convert2EnumType<LotteryItemType>();
        Name = _name;
        Desc = _desc;
    }

    public void SetMap(IDictionary<int, float> _map)
    {
        LevelEVMap = _map;
    }

    public string GetDetailDesc(int _level)
    {
        // Every "X" in Desc is replaced by this level's value, or by 1 when the level has none.
        // For example, "Gain X gems" with value 20 becomes "Gain 20 gems".
        return Desc.Replace("X", LevelEVMap.GetValueByKey(_level, 1f).ToString());
    }
}

/// <summary>
/// Holds the player's machine level and stored spin count, each saved to local storage when Use,
/// Get or Upgrade changes it.
/// </summary>
public class LotteryRunningData
{
    private Int _lotteryLevel;
    private Int _lotteryCount;

    public event Action<int> OnLotteryLevelChangeEvent;
    public event Action<int> OnLotteryCountChangeEvent;

    public LotteryRunningData()
    {
        // This reads the saved values, with defaults of level 1 and count 0. LocalInfoLogic.m_pIns
        // must already be set. No handler can be attached yet, so these assignments raise no
        // events.
        LotteryLevel = (Int)LocalInfoLogic.m_pIns.GetInt("CurLotteryLevel", 1);
        LotteryCount = (Int)LocalInfoLogic.m_pIns.GetInt("CurLotteryCount", 0);
    }

    public LotteryRunningData(int _level, int _count)
    {
        // This constructor neither reads nor writes local storage.
        LotteryLevel = (Int)_level;
        LotteryCount = (Int)_count;
    }

    public Int LotteryLevel
    {
        get { return _lotteryLevel; }
        private set
        {
            // The event fires only on a real change, so assigning the current level raises
            // nothing.
            if (_lotteryLevel != value)
            {
                _lotteryLevel = value;
                if (OnLotteryLevelChangeEvent != null)
                {
                    OnLotteryLevelChangeEvent((int)value);
                }
            }
        }
    }

    public Int LotteryCount
    {
        get { return _lotteryCount; }
        private set
        {
            if (_lotteryCount != value)
            {
                _lotteryCount = value;
                if (OnLotteryCountChangeEvent != null)
                {
                    OnLotteryCountChangeEvent((int)value);
                }
            }
        }
    }

    /// <summary>
    /// Use the lottery.
    /// </summary>
    /// <param name='_count'>_count.</param>
    public bool Use(int _count = 1)
    {
        // When fewer than _count spins remain, nothing changes and false is returned. Use(1) with
        // 0 left fails.
        if ((int)LotteryCount < _count)
        {
            MyDebug.LogError("Lottery Count Not Enough!!");
            return false;
        }
        LotteryCount -= _count;
        // The count is saved after every change so it survives a restart.
        saveCount2Local();
        return true;
    }

    /// <summary>
    /// Get the specified _count.
    /// </summary>
    /// <param name='_count'>_count.</param>
    public void Get(int _count = 1)
    {
        // There is no upper bound here; LotteryManager.Get applies the MaxCount rule.
        LotteryCount += _count;
        saveCount2Local();
    }

    public void Upgrade()
    {
        // The level rises by one with no bound check; LotteryManager.Upgrade checks MaxLevel and
        // cost first.
        LotteryLevel++;
        LocalInfoLogic.m_pIns.SetInt("CurLotteryLevel", (int)LotteryLevel);
    }

    private void saveCount2Local()
    {
        LocalInfoLogic.m_pIns.SetInt("CurLotteryCount", (int)LotteryCount);
    }
}

/// <summary>
/// Lottery manager.
/// </summary>
public class LotteryManager : MonoBehaviour
{
    #region Singleton
    /// <summary>
    /// This stays null until Awake runs. If several instances exist, the last Awake wins.
    /// </summary>
    public static LotteryManager m_pIns = null;

    void Awake()
    {
        m_pIns = this;
    }

    #endregion

    /// <summary>
    /// Gets the lconfig.
    /// </summary>
    /// <value>The lconfig.</value>
    public LotteryConfig LConfig { get; private set; }

    /// <summary>
    /// Gets the lunning data.
    /// </summary>
    /// <value>The lunning data.</value>
    public LotteryRunningData LRunningData { get; private set; }

    /// <summary>
    /// Gets the lbuff.
    /// </summary>
    /// <value>The lbuff.</value>
    public LotteryBuff LBuff { get; private set; }

    /// <summary>
    /// Init this instance.
    /// </summary>
    public void Init()
    {
        // LotteryConfig parses the XML, while LotteryRunningData and LotteryBuff read
        // LocalInfoLogic. This must therefore run after that component's Awake, which
        // LocalInfoLogic's init coroutine ensures. Each call replaces all three objects, and
        // handlers attached to the old LRunningData stay on that old object.
        LConfig = new LotteryConfig();
        LRunningData = new LotteryRunningData();
        LBuff = new LotteryBuff();
    }

    /// <summary>
    /// Determines whether this instance is max count the specified _deltaCount.
    /// </summary>
    /// <returns><c>true</c> if this instance is max count the specified _deltaCount; otherwise, <c>false</c>.</returns>
    /// <param name="_deltaCount">_delta count.</param>
    public bool IsMaxCount(int _deltaCount = 1)
    {
        // Returns true when adding _deltaCount would pass MaxCount. With MaxCount 99 and 98
        // stored, IsMaxCount(1) is false and IsMaxCount(2) is true.
        return (int)(LRunningData.LotteryCount + _deltaCount) > LConfig.MaxCount;
    }

    /// <summary>
    /// Determines whether this instance is max level the specified _deltaLevel.
    /// </summary>
    /// <returns><c>true</c> if this instance is max level the specified _deltaLevel; otherwise, <c>false</c>.</returns>
    /// <param name="_deltaLevel">_delta level.</param>
    public bool IsMaxLevel(int _deltaLevel = 1)
    {
        // The same test applies to levels. With MaxLevel 5 at level 5, 5 + 1 = 6 > 5, so no
        // further upgrade is allowed.
        return (int)(LRunningData.LotteryLevel + _deltaLevel) > LConfig.MaxLevel;
    }

    /// <summary>
    /// Determines whether this instance is currency enough the specified _cnArr.
    /// </summary>
    /// <returns><c>true</c> if this instance is currency enough the specified _cnArr; otherwise, <c>false</c>.</returns>
    /// <param name="_cnArr">_cn arr.</param>
    public bool IsCurrencyEnough(CurrencyTypeValuePair[] _cnArr)
    {
        return GameRunningData.m_pIns.CurrencyInfoMap.IsCurrencyEnough(_cnArr);
    }

    public void UseCurrency(CurrencyTypeValuePair[] _cnArr)
    {
        GameRunningData.m_pIns.CurrencyInfoMap.UseCurrency(_cnArr);
    }

    /// <summary>
    /// Upgrades up to the next level.
    /// </summary>
    public bool Upgrade()
    {
        if (IsMaxLevel())
        {
            MyDebug.LogError("Has Been Max Level!!");
            return false;
        }
        // The cost charged is the current level's UC, which is the price of moving from this level
        // to the next. A level missing from LevelInfoMap throws here.
        CurrencyTypeValuePair[] needValue = LConfig.LevelInfoMap[(int)LRunningData.LotteryLevel].UCArr;
        if (!IsCurrencyEnough(needValue))
        {
            MyDebug.LogError("Currency Not Enough To Upgrade!!");
            return false;
        }
        // Currency is taken, then the level rises, and both happen only after both checks pass.
        UseCurrency(needValue);
        LRunningData.Upgrade();
        return true;
    }

    public bool Get(int _count = 1, bool _forceFlag = true)
    {
        // With _forceFlag true, the default, spins are still added past MaxCount after the error
        // is logged. Only _forceFlag false refuses them.
        if (IsMaxCount(_count))
        {
            MyDebug.LogError("Has Been Max Count!!");
            if (_forceFlag)
            {
                LRunningData.Get(_count);
                return true;
            }
            return false;
        }
        LRunningData.Get(_count);
        return true;
    }

    public bool Use(int _count = 1)
    {
        // The count is checked here before LRunningData.Use, so a shortfall returns false from
        // this method.
        if ((int)LRunningData.LotteryCount < _count)
        {
            MyDebug.LogError("Lottery Count Not Enough!!");
            return false;
        }
        LRunningData.Use(_count);
        return true;
    }

    /// <summary>
    /// Lotteries the 1 item.
    /// </summary>
    /// <returns>The 1 item.</returns>
    public LotteryItemType Lottery1Item()
    {
        // Random.Range with int arguments excludes the upper bound, so the roll is one of 0.0,
        // 0.1, … 99.9. It is compared against the current level's cumulative Pro bounds.
        float _pro = UnityEngine.Random.Range(0, 1000) * 0.1f;
        return LConfig.DoLottery((int)LRunningData.LotteryLevel, _pro);
    }

    /// <summary>
    /// Gets the lottery item.
    /// </summary>
    /// <returns>The lottery item.</returns>
    /// <param name="_liType">_li type.</param>
    public LotteryItem GetLotteryItem(LotteryItemType _liType)
    {
        // Returns null for a type that has no Item entry.
        return LConfig.LIConfigMap.GetValueByKey(_liType, null);
    }

    #region LotteryItem

    /// <summary>
    /// Maps each prize type to the action that grants it. The float argument is that item's EV for
    /// the current level. The map is built on the first AcceptSlotReward.
    /// </summary>
    private IDictionary<LotteryItemType, Action<float>> slotAwardMap;

    private void init()
    {
        slotAwardMap = new Dictionary<LotteryItemType, Action<float>>
        {
            // 再转一次
            {
                LotteryItemType.Again
                ,(count) =>
                {
                    // Again adds EV spins straight through LRunningData, so the MaxCount check in
                    // LotteryManager.Get is not applied.
                    LRunningData.Get((int)count);
                }
            },
            // 获得大量金币
            {
                LotteryItemType.BigCoin
                ,(gold) =>
                {
                    GameRunningData.m_pIns.UpdateGold((int)gold);
                }
            },
            // 金币加倍
            {
                LotteryItemType.CoinAdd
                ,(rate) =>
                {
                    // EV is read as a percentage. EV 50 stores a 0.5 coin multiplier, which
                    // GetCoinAddValue uses once ResetBuffFlag has moved it into RunningCoinBuff.
                    LBuff.ActiveCoinBuffFlag(rate / 100f);
                }
            },
            // 宝石
            {
                LotteryItemType.Gem
                ,(gem) =>
                {
                    GameRunningData.m_pIns.UpdateGem((int)gem);
                }
            },
            // IBDash道具
            {
                LotteryItemType.IBDash
                ,(rate) =>
                {
                    // Item prizes cast EV to int as a quantity, so EV 2.9 grants 2.
                    ItemClassManager.m_pIns.GetItem(ItemType.IBDash, (int)rate, true);
                }
            },
            // IBMoreHP道具
            {
                LotteryItemType.IBMoreHP
                ,(rate) =>
                {
                    ItemClassManager.m_pIns.GetItem(ItemType.IBMoreHP, (int)rate, true);
                }
            },
            // IBPlane道具
            {
                LotteryItemType.IBPlane
                ,(rate) =>
                {
                    ItemClassManager.m_pIns.GetItem(ItemType.IBPlane, (int)rate, true);
                }
            },
            // IPDash
            {
                LotteryItemType.IPDash
                ,(count) =>
                {
                    ItemClassManager.m_pIns.GetItem(ItemType.IPDash, (int)count, true);
                }
            },
            // IPHealHP
            {
                LotteryItemType.IPHealHP
                ,(rate) =>
                {
                    ItemClassManager.m_pIns.GetItem(ItemType.IPHealHP, (int)rate, true);
                }
            },
            // IPShield
            {
                LotteryItemType.IPShield
                ,(rate) =>
                {
                    ItemClassManager.m_pIns.GetItem(ItemType.IPShield, (int)rate, true);
                }
            },
            // 复活
            {
                LotteryItemType.Revive
                ,(rate) =>
                {
                    // The coroutine runs on this component, so it needs this object active through
                    // its wait.
                    StartCoroutine(revive(rate / 100f));
                }
            },
            // 获得大量分数加成
            {
                LotteryItemType.ScoreAdd
                ,(rate) =>
                {
                    LBuff.ActiveScoreBuffFlag(rate / 100f);
                }
            },
            // 获得少量金币
            {
                LotteryItemType.SmallCoin
                ,(gold) =>
                {
                    GameRunningData.m_pIns.UpdateGold((int)gold);
                }
            },
        };
    }

    /// <summary>
    /// Revives after the slot animation.
    /// </summary>
    /// <returns>The revive.</returns>
    /// <param name="_rate">_rate.</param>
    private IEnumerator revive(float _rate = 1f)
    {
        // The wait gives the reels time to finish before the panel closes and the revive starts
        // with the EV/100 rate.
        yield return new WaitForSeconds(2.3f);//wait for slot anim 2.3s;
        UILogic.m_pIns.ExPanel();
        MainPanelLogic.m_pIns.HidLotteryPanel();
        GameUIController.m_pIns.Revive(_rate);
    }

    #endregion

    /// <summary>
    /// Accepts the slot reward.
    /// </summary>
    /// <param name="_lotteryItem">_lottery item.</param>
    public void AcceptSlotReward(LotteryItemType _lotteryItem)
    {
        // This throws when the item has no config entry or no IU for the current level. Every
        // prize that can come up at a level therefore needs a value for that level.
        float _rate = LConfig.LIConfigMap[_lotteryItem].LevelEVMap[(int)LRunningData.LotteryLevel];
        if (slotAwardMap == null)
        {
            init();
        }
        // The empty lambda is passed as the default for types that have no grant action.
        slotAwardMap.GetValueByKey(_lotteryItem, obj=>{}).Invoke(_rate);
    }

    /// <summary>
    /// Gets the score add value.
    /// </summary>
    /// <returns>The score add value.</returns>
    /// <param name="_score">_score.</param>
    public int GetScoreAddValue(int _score)
    {
        // Default Extra rate: 0%
        if (LBuff.RunningScoreBuffFlag) return (int)(_score * LBuff.RunningScoreBuff);
        // This is reached when no score buff is active for the run. Otherwise the bonus is the
        // truncated product, so score 250 with buff 0.3 adds 75.
        return 0;
    }

    /// <summary>
    /// Gets the coin add value.
    /// </summary>
    /// <returns>The coin add value.</returns>
    /// <param name="_coin">_coin.</param>
    public int GetCoinAddValue(int _coin)
    {
        // Default Extra rate: 0%
        if (LBuff.RunningCoinBuffFlag) return (int)(_coin * LBuff.RunningCoinBuff);
        // This is reached when no coin buff is active for the run. Otherwise coin 200 with buff
        // 0.5 adds 100.
        return 0;
    }

    /// <summary>
    /// The reward list tween.
    /// </summary>
    public TweenPosition RewardListTween;
    public GameObject ArrowUp;
    public GameObject ArrowDown;
    public GameObject FingerAndBtn;

    /// <summary>
    /// isShow records whether the reward list is expanded. Each toggle plays the tween the other
    /// way and swaps the arrows.
    /// </summary>
    private bool isShow = false;

    /// <summary>
    /// Shows the or hide reward list.
    /// </summary>
    public void ShowOrHideRewardList()
    {
        if (isShow)
        {
            RewardListTween.PlayReverse();
            ArrowUp.SetActive(true);
            ArrowDown.SetActive(false);
            isShow = false;
            FingerAndBtn.SetActive(true);
            // Collapsing the list also hides the view's hand hint objects.
            LotteryView.m_pIns.HandObj1.SetActive(false);
            LotteryView.m_pIns.HandObj2.SetActive(false);
            LotteryView.m_pIns.Circle.SetActive(false);
        }
        else
        {
            RewardListTween.PlayForward();
            ArrowUp.SetActive(false);
            ArrowDown.SetActive(true);
            isShow = true;
            FingerAndBtn.SetActive(false);
        }
    }
}

/// <summary>
/// Lottery buff.
/// </summary>
public class LotteryBuff
{
    public LotteryBuff()
    {
        // The saved flags and rates are reloaded, so a buff won before a restart is still pending.
        loadBuffFlag();
    }

    #region 分数与金币加成信息

    private bool scoreBuffFlag = false;
    /// <summary>
    /// 分数加成标志
    /// </summary>
    public bool ScoreBuffFlag
    {
        get { return scoreBuffFlag; }
        private set
        {
            if (scoreBuffFlag != value)
            {
                scoreBuffFlag = value;
                // The flag is saved as 1 or 0, and only when it changes.
                LocalInfoLogic.m_pIns.SetInt("ScoreBuffFlag", value ? 1 : 0);
            }
        }
    }

    private bool coinBuffFlag = false;
    /// <summary>
    /// 金币加成标志
    /// </summary>
    public bool CoinBuffFlag
    {
        get { return coinBuffFlag; }
        private set
        {
            if (coinBuffFlag != value)
            {
                coinBuffFlag = value;
                LocalInfoLogic.m_pIns.SetInt("CoinBuffFlag", value ? 1 : 0);
            }
        }
    }

    private void loadBuffFlag()
    {
        // The flags go into the backing fields directly, so loading them writes nothing back.
        scoreBuffFlag = LocalInfoLogic.m_pIns.GetInt("ScoreBuffFlag", 0) == 0 ? false : true;
        coinBuffFlag = LocalInfoLogic.m_pIns.GetInt("CoinBuffFlag", 0) == 0 ? false : true;
        ScoreBuff = LocalInfoLogic.m_pIns.GetFloat("ScoreBuff", 0f);
        CoinBuff = LocalInfoLogic.m_pIns.GetFloat("CoinBuff", 0f);
    }

    /// <summary>
    /// 挂掉后，重置加成信息
    /// </summary>
    public void ResetBuffFlag()
    {
        // The saved buffs are copied into the Running properties and then cleared. A buff won at
        // the lottery therefore applies until the next ResetBuffFlag call. For example, CoinBuff
        // 0.5 becomes RunningCoinBuff 0.5, and CoinBuff returns to 0.
        RunningScoreBuffFlag = ScoreBuffFlag;
        RunningCoinBuffFlag = CoinBuffFlag;
        RunningScoreBuff = ScoreBuff;
        RunningCoinBuff = CoinBuff;

        ScoreBuffFlag = false;
        CoinBuffFlag = false;
        ScoreBuff = 0f;
        CoinBuff = 0f;
    }

    /// <summary>
    /// 激活分数加成
    /// </summary>
    public void ActiveScoreBuffFlag(float _rate = 1f)
    {
        // A second activation before the reset replaces the rate instead of adding to it.
        ScoreBuffFlag = true;
        ScoreBuff = _rate;
    }

    /// <summary>
    /// 激活金币加成
    /// </summary>
    public void ActiveCoinBuffFlag(float _rate = 1f)
    {
        CoinBuffFlag = true;
        CoinBuff = _rate;
    }

    /// <summary>
    /// 场内的分数加成标志
    /// </summary>
    public bool RunningScoreBuffFlag { get; private set; }

    /// <summary>
    /// 场内的金币加成标志
    /// </summary>
    public bool RunningCoinBuffFlag { get; private set; }

    private float scoreBuff = 0f;
    /// <summary>
    /// Score buff. [Buff, Save]
    /// compute in map with LocalInfoLogic.
    /// </summary>
    public float ScoreBuff
    {
        get { return scoreBuff; }
        private set
        {
            // Floats are compared exactly, and the value is saved only when it changes.
            if (scoreBuff != value)
            {
                scoreBuff = value;
                LocalInfoLogic.m_pIns.SetFloat("ScoreBuff", value);
            }
        }
    }

    private float coinBuff = 0f;
    /// <summary>
    /// Coin buff. [Buff, Save]
    /// compute in map with LocalInfoLogic.
    /// </summary>
    public float CoinBuff
    {
        get { return coinBuff; }
        private set
        {
            if (coinBuff != value)
            {
                coinBuff = value;
                LocalInfoLogic.m_pIns.SetFloat("CoinBuff", value);
            }
        }
    }

    /// <summary>
    /// 场内的分数加成
    /// </summary>
    public float RunningScoreBuff { get; private set; }

    /// <summary>
    /// 场内的金币加成
    /// </summary>
    public float RunningCoinBuff { get; private set; }

    #endregion
}

/// <summary>
/// Lottery view.
/// </summary>
[RequireComponent(typeof(AudioSource))]
public class LotteryView : MonoBehaviour
{
    #region Singleton

    public static LotteryView m_pIns = null;

    void Awake()
    {
        m_pIns = this;
        // RequireComponent guarantees the AudioSource. This one source plays both the greeting
        // clip and the looping spin sound, each replacing the other.
        slotAS = this.gameObject.GetComponent<AudioSource>();
    }

    #endregion

    private AudioSource slotAS;

    /// <summary>
    /// Slot state.
    /// </summary>
    public MACHINE_STATE m_State;

    /// <summary>
    /// Slot item array.
    /// </summary>
    public SlotItem[] m_SlotArray;
    /// <summary>
    /// Spin result.
    /// </summary>
    public LotteryItemType m_SpinResult;
    /// <summary>
    /// Result description.
    /// </summary>
    public UILabel LotteryResultDesc;
    /// <summary>
    /// Lottery count left.
    /// </summary>
    public UILabel LotteryCountLeft;
    /// <summary>
    /// The rocker animation.
    /// </summary>
    public Animation RockerAnim;
    /// <summary>
    /// The hand animation.
    /// </summary>
    public Animation HandAnim;
    public GameObject HandObj1;
    public GameObject HandObj2;
    public GameObject Circle;

    /// <summary>
    /// Flash timer.
    /// </summary>
    private float m_fFlashTimer;
    /// <summary>
    /// The auto flag.
    /// </summary>
    public bool AutoFlag;
    private bool showHand;

    /// <summary>
    /// Sets the result text.
    /// </summary>
    /// <param name="_str">_str.</param>
    private void setResultTxt(string _str)
    {
        LotteryResultDesc.SetText(_str);
        // The flash timer restarts, so new text stays visible for a full 0.5 s before it starts
        // blinking.
        this.m_fFlashTimer = 0.5f;
        this.LotteryResultDesc.gameObject.SetActive(true);
    }

    /// <summary>
    /// Flashes the result text.
    /// </summary>
    private void Update()
    {
        // Empty text stops the blinking and leaves the label in whatever state it was.
        if (this.LotteryResultDesc.text.Equals(string.Empty))
        {
            return;
        }
        this.m_fFlashTimer -= Time.deltaTime;
        if (this.m_fFlashTimer <= 0f)
        {
            // Toggling every 0.5 s makes the label blink in one-second on/off cycles.
            this.LotteryResultDesc.gameObject.SetActive(!this.LotteryResultDesc.gameObject.activeSelf);
            this.m_fFlashTimer = 0.5f;
        }
    }

    public UISprite AwardMask;
    public GameObject LottoryEffectRoot;

    public void Init()
    {
        ProgressManager.m_pIns.Reset();
        // Init Flag
        AutoFlag = false;
        // With AutoFlag false, the first spin waits for Invoke_End_Lottery_Anim instead of
        // stopping by itself. showHand keeps the hand hint visible until that first stop.
        showHand = true;
        setResultTxt("幸运转不停，惊喜送给你！");
        LotteryCountLeft.SetText("X" + LotteryManager.m_pIns.LRunningData.LotteryCount.ToString());
        // Invoke finds the method by its name string, so renaming Invoke_Start_Lottery_Anim breaks
        // this without a compile error.
        Invoke("Invoke_Start_Lottery_Anim", 2f);
        // UI sound 
        slotAS.Stop();
        slotAS.clip = SoundController.m_pIns.GetSoundClipByName("BGM");
        slotAS.loop = false;
        slotAS.volume = AudioManager.m_pIns.m_SoundVolume;
        slotAS.Play();
    }

    void OnEnable()
    {
        Init();
        // The handler is added after Init and removed in OnDisable, so the count label follows
        // changes such as Again rewards only while the view is enabled.
        LotteryManager.m_pIns.LRunningData.OnLotteryCountChangeEvent += showLotteryCount;
    }

    void OnDisable()
    {
        LotteryManager.m_pIns.LRunningData.OnLotteryCountChangeEvent -= showLotteryCount;
    }

    private void showLotteryCount(int _count)
    {
        LotteryCountLeft.SetText("X" + _count.ToString());
    }

    private void BeginSpin()
    {
        if (showHand)
        {
            HandObj1.SetActive(true);
            HandObj2.SetActive(true);
            Circle.SetActive(true);
            HandAnim.Play();
        }

        // Each spin uses one count. With none left, the session ends instead of spinning.
        if (!LotteryManager.m_pIns.LRunningData.Use())
        {
            gameOver();
            return;
        }
        setResultTxt("正在抽奖，祝你好运！");
        // UI sound 
        slotAS.Stop();
        slotAS.clip = SoundController.m_pIns.GetSoundClipByName("Rotation");
        slotAS.loop = true;
        slotAS.volume = AudioManager.m_pIns.m_SoundVolume;
        slotAS.Play();

        // The reels spin fast until Invoke_End_Lottery_Anim picks where they stop.
        for (int i = 0; i < m_SlotArray.Length; i++)
        {
            m_SlotArray[i].SpinFast();
        }

        m_State = MACHINE_STATE.SLOT_SPIN;
        // After the first stop sets AutoFlag, every later spin stops itself 2.3 s after starting.
        if (AutoFlag)
        {
            Invoke("Invoke_End_Lottery_Anim", 2.3f);
        }
    }

    private void gameOver()
    {
        setResultTxt("乐跑结束");
        SoundController.m_pIns.PlaySoundByName("Over");
        // Two seconds later, lotteryEnd returns to the main panel and leaves the panel.
        Invoke("lotteryEnd", 2f);
    }

    private void lotteryEnd()
    {
        MainPanelLogic.m_pIns.Return();
        UILogic.m_pIns.ExPanel();
    }

    /// <summary>
    /// End this spin.
    /// </summary>
    public void EndSpin()
    {
        // On a miss with spins left, the machine retries after 1.5 s. With none left, it waits 2
        // s, and that BeginSpin finds no count and ends the session.
        if (m_SpinResult == LotteryItemType.None)
        {
            if ((int)LotteryManager.m_pIns.LRunningData.LotteryCount > 0)
            {
                setResultTxt("好可惜，再玩一次吧！");
                SoundController.m_pIns.PlaySoundByName("Sui");
                Invoke("BeginSpin", 1.5f);
            }
            else
            {
                setResultTxt("非常遗憾，欢迎您下次再来");
                Invoke("BeginSpin", 2f);
            }
        }
        else if (m_SpinResult == LotteryItemType.Revive)
        {
            // Revive schedules no further spin, because its coroutine closes the panel and revives
            // the player.
            slotReward(m_SpinResult);
        }
        else
        {
            slotReward(m_SpinResult);
            // Other prizes are granted, and the next spin starts after 2.8 s.
            Invoke("BeginSpin", 2.8f);
        }
        m_State = MACHINE_STATE.SLOT_DISPLAY;
    }

    /// <summary>
    /// Slots the random result.
    /// </summary>
    /// <returns>The random result.</returns>
    private LotteryItemType SlotRandomResult()
    {
        return LotteryManager.m_pIns.Lottery1Item();
    }

    /// <summary>
    /// Invokes the start lottery animation.
    /// </summary>
    public void Invoke_Start_Lottery_Anim()
    {
        BeginSpin();
    }

    /// <summary>
    /// Invokes the end lottery animation.
    /// </summary>
    public void Invoke_End_Lottery_Anim()
    {
        AutoFlag = true;
        if (showHand)
        {
            HandAnim.Stop();
            HandObj1.SetActive(false);
            HandObj2.SetActive(false);
            Circle.SetActive(false);
            showHand = false;
        }
        // Only a spinning machine is stopped. A call at any other time with no spins left just
        // plays the refusal sound.
        if (m_State == MACHINE_STATE.SLOT_SPIN)
        {
            SoundController.m_pIns.PlaySoundByName("PullRocker");
            RockerAnim.Play();
            // UI sound
            slotAS.Stop();
            // The result is chosen only at stop time, so the reels show no outcome while spinning.
            m_SpinResult = SlotRandomResult();
            if (m_SpinResult == LotteryItemType.None)
            {
                // On a miss, reel targets are chosen so the reels cannot line up. The first comes
                // from [1, total/2) and the second from [total/2, total), so they never match;
                // with 14 names, the first is 1–6 and the second 7–13. Each int is cast straight
                // to LotteryItemType.
                int _total = Enum.GetNames(typeof(LotteryItemType)).Length;
                int[] _resultContainer = new int[3] { UnityEngine.Random.Range(1, _total / 2), UnityEngine.Random.Range(_total / 2, _total), UnityEngine.Random.Range(1, _total) };
                for (int i = 0; i < m_SlotArray.Length; i++)
                {
                    if (i > 2)
                    {
                        // Reels past index 2 all stop on the third value.
                        m_SlotArray[i].StopAtItem((LotteryItemType)_resultContainer[2]);
                    }
                    else
                    {
                        m_SlotArray[i].StopAtItem((LotteryItemType)_resultContainer[i]);
                    }
                }
            }
            else
            {
                for (int i = 0; i < m_SlotArray.Length; i++)
                {
                    // On a win, every reel stops on the same item.
                    m_SlotArray[i].StopAtItem(m_SpinResult);
                }
            }
            m_State = MACHINE_STATE.SLOT_SLOW;
        }
        else if ((int)LotteryManager.m_pIns.LRunningData.LotteryCount <= 0)
        {
            SoundController.m_pIns.PlaySoundByName("NO");
        }
    }

    /// <summary>
    /// Plays the reward effects and grants the reward.
    /// </summary>
    /// <param name="_lotteryItemType">_lottery item type.</param>
    private void slotReward(LotteryItemType _lotteryItemType)
    {
        SoundController.m_pIns.PlaySoundByName("Pumping");
        // The award mask appears now, and resetAwardMask clears its alpha 0.5 s later.
        AwardMask.color = new Color(AwardMask.color.r, AwardMask.color.g, AwardMask.color.b, 255f);
        Invoke("resetAwardMask", 0.5f);
        GameObject The_Effect = EffectFactory.m_pInstance.CreateEffect(EFFECT_TYPE.EFFECT_LOTTORY);
        The_Effect.transform.parent = this.LottoryEffectRoot.transform;
        The_Effect.transform.localPosition = Vector3.zero;
        // The reward effect is parented under LottoryEffectRoot and destroyed after one second.
        Destroy(The_Effect, 1.0f);
        // The reward is granted before the text is shown. The description uses the level at this
        // moment, and _li is null if the type has no Item entry.
        LotteryManager.m_pIns.AcceptSlotReward(_lotteryItemType);
        LotteryItem _li = LotteryManager.m_pIns.GetLotteryItem(_lotteryItemType);
        setResultTxt(_li.GetDetailDesc((int)LotteryManager.m_pIns.LRunningData.LotteryLevel));
    }

    private void resetAwardMask()
    {
        AwardMask.color = new Color(AwardMask.color.r, AwardMask.color.g, AwardMask.color.b, 0);
    }

    public void Reset()
    {
        // Unity also calls a MonoBehaviour's Reset in the editor when the component is added or
        // reset.
        m_SpinResult = LotteryItemType.None;
        m_State = MACHINE_STATE.SLOT_BEGINNING;
    }
}

/// <summary>
/// Holds layout and speed constants for the slot reels. They are public static fields, not const,
/// so any code can change them at runtime.
/// </summary>
public class LotteryViewData
{
    /// <summary>
    /// 奖励高度
    /// </summary>
    public static float HEIGHT_ONE = 106f;
    public static float HEIGHT_COLUME = 1378f;

    /// <summary>
    /// 抽奖条最高高度
    /// </summary>
    public static float MAX_HEIGHT = 1548.4f;

    /// <summary>
    /// 抽奖条最低高度
    /// </summary>
    public static float MIN_HEIGHT = 276.4f;
    public static float TURN_HEIGHT = 1654.4f;

    /// <summary>
    /// OnScroll速度
    /// </summary>
    public static float MAX_SPEED = -1500f;

    public static float MIN_SPEED = 100f;
    public static float OFFSET = -42f;
    /// <summary>
    /// The 13 entries are written as 2 plus an offset: 6 to 15 in order, then 3 to 5.
    /// </summary>
    public static float[] ITEM_POS_RATE = 
    { 
        2+4, 2+5, 2+6,
        2+7, 2+8, 2+9,
        2+10, 2+11, 2+12,
        2+13, 2+1, 2+2, 2+3
    };
}
