/*
 * Fills one row of the hero property panel for a single property type. It looks up the current,
 * next and maximum values in the hero's per-level config, sets the progress bar to current over
 * maximum, and picks the icon, label, number format and background for that type. The second Init
 * only fetches the hero's config and running info from GameRunningData and forwards them to the
 * first.
 */
using UnityEngine;
using GameLogicNew.RoleLogicNew;

public class PropertyViewItem :MonoBehaviour
{
    public UISprite Icon;
    public NGUISlider ProgressSlider;
    public UILabel NameTxt;
    public UILabel CurValueTxt;
    public UILabel NextValueTxt;
    public UISprite SliderBG;
    public GameObject Arrow;
    /// <summary>
    /// Records which property type this row shows; it is set on every call to Init.
    /// </summary>
    public int CurPropertyType { get; private set; }
    public void Init(HeroConfigInfo _configInfo,RoleRunningInfoBase _runningInfo,int _propertyType)
    {
        int _curLevel = _runningInfo.GetPropertyCurLevel(_propertyType);
        // Max level is the number of entries in the hero's upgrade cost table, so
        // PropertyConfigInfoMap needs an entry under that same level number or the lookups below
        // throw.
        int _maxLevel = _configInfo.GetMaxLevel();
        // Next level is capped at the max, e.g. current 3 of max 10 gives 4, but current 10 stays
        // 10, which makes the next value equal the current one and hides the arrow.
        int _nextLevel = _curLevel < _maxLevel ? _curLevel + 1 : _maxLevel;
        float _curValue = _configInfo.PropertyConfigMap[_propertyType].PropertyConfigInfoMap[_curLevel].Value;
        float _nextValue = _configInfo.PropertyConfigMap[_propertyType].PropertyConfigInfoMap[_nextLevel].Value;
        float _maxValue = _configInfo.PropertyConfigMap[_propertyType].PropertyConfigInfoMap[_maxLevel].Value;
        // Bar fill is the value ratio, not the level ratio, e.g. a current value of 50 against a
        // top value of 200 fills a quarter.
        ProgressSlider.SetValue(_curValue / _maxValue);
        CurPropertyType = _propertyType;
        // Only the five types below are handled; any other type still moves the slider but leaves
        // the text and sprites as they were.
        if (_propertyType == RolePropertyType.HP)
        {
            Icon.spriteName = "ICON_Blood";
            NameTxt.SetText("血量");
            // HP shows current over maximum, such as 120/300; the buff rows below append a percent
            // sign, and Attack and ScoreRatingTimes show the bare number.
            CurValueTxt.SetText(_curValue + "/" + _maxValue);
            // The arrow and next value are hidden whenever there is no gain, which can also happen
            // below max level if two levels share a value.
            if (_nextValue == _curValue)
            {
                this.Arrow.SetActive(false);
                NextValueTxt.gameObject.SetActive(false);
            }
            else
            {
                this.Arrow.SetActive(true);
                NextValueTxt.gameObject.SetActive(true);
                NextValueTxt.SetText(_nextValue + "/" + _maxValue);
            }
            SliderBG.spriteName = "BG1";
        }
        if (_propertyType == RolePropertyType.Attack)
        {
            Icon.spriteName = "ICON_Attack";
            NameTxt.SetText("攻击");
            CurValueTxt.SetText(_curValue);
            if (_nextValue == _curValue)
            {
                this.Arrow.SetActive(false);
                NextValueTxt.gameObject.SetActive(false);
            }
            else
            {
                this.Arrow.SetActive(true);
                NextValueTxt.gameObject.SetActive(true);
                NextValueTxt.SetText(_nextValue);
            }
            SliderBG.spriteName = "BG2";
        }
        if (_propertyType == RolePropertyType.ScoreBuff)
        {
            Icon.spriteName = "ICON_FractionUP";
            NameTxt.SetText("分数加成");
            CurValueTxt.SetText(_curValue + "%");
            if (_nextValue == _curValue)
            {
                this.Arrow.SetActive(false);
                NextValueTxt.gameObject.SetActive(false);
            }
            else
            {
                this.Arrow.SetActive(true);
                NextValueTxt.gameObject.SetActive(true);
                NextValueTxt.SetText(_nextValue + "%");
            }
            SliderBG.spriteName = "BG2";
        }
        if (_propertyType == RolePropertyType.CoinBuff)
        {
            Icon.spriteName = "ICON_GoldUP";
            NameTxt.SetText("金币加成");
            CurValueTxt.SetText(_curValue + "%");
            if (_nextValue == _curValue)
            {
                this.Arrow.SetActive(false);
                NextValueTxt.gameObject.SetActive(false);
            }
            else
            {
                this.Arrow.SetActive(true);
                NextValueTxt.gameObject.SetActive(true);
                NextValueTxt.SetText(_nextValue + "%");
            }
            SliderBG.spriteName = "BG2";
        }
        if (_propertyType == RolePropertyType.ScoreRatingTimes)
        {
            Icon.spriteName = "ICON_Speed";
            NameTxt.SetText("分数等级");
            CurValueTxt.SetText(_curValue);
            if (_nextValue == _curValue)
            {
                this.Arrow.SetActive(false);
                NextValueTxt.gameObject.SetActive(false);
            }
            else
            {
                this.Arrow.SetActive(true);
                NextValueTxt.gameObject.SetActive(true);
                NextValueTxt.SetText(_nextValue);
            }
            SliderBG.spriteName = "BG2";
        }
    }
    public void Init(int _heroType, int _propertyType)
    {
        HeroConfigInfo configInfo = GameRunningData.m_pIns.LoadedHeroInfoMap[_heroType].RoleConfigInfoObj;
        RoleRunningInfoBase runningInfo = GameRunningData.m_pIns.LoadedHeroInfoMap[_heroType].RoleRunningInfoObj;
        Init(configInfo,runningInfo,_propertyType);
    }
}
