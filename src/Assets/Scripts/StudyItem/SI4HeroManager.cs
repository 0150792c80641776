/*
 * Maps each buff type to an action that applies its value to the current run. COIN_NUM adds to the
 * gold count and SCORE_NUM adds to the score, and each plays a panel animation when the value is
 * positive. Init must run before GiveHeroBuff, which applies every buff in an item's list in
 * order.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

public class SI4HeroManager : MonoBehaviour
{
    private IDictionary<BuffType, Action<float>> buffAffectMap;
    public static SI4HeroManager m_pIns = null;

    void Awake()
    {
        m_pIns = this;
    }

    public void Init()
    {
        buffAffectMap = new Dictionary<BuffType, Action<float>>()
        {
            {BuffType.COIN_NUM, delegate(float _param) {
                RoleRunLogic.m_pIns.CurStatisticsInfo.Gold += (int)_param;
                if (_param > 0)
                {
                    MainPanelLogic.m_pIns.CoinBuffAnim((int)_param);
                }
            }},
            {BuffType.SCORE_NUM, delegate(float _param) {
                RoleRunLogic.m_pIns.UpdateScore((int)_param);
                if (_param > 0)
                {
                    MainPanelLogic.m_pIns.ScoreBuffAnim((int)_param);
                }
            }},
        };
    }

    public void GiveHeroBuff(BuffInfoBase4StudyItem _buffInfo)
    {
        foreach(BuffBase buffItem in _buffInfo.BuffLst)
        {
            buffAffectMap.GetValueByKey(buffItem.BuffType4Item).Invoke(buffItem.BuffValue);
        }
    }
}
