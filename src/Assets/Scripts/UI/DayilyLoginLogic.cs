/*
 * Turns the server date into the weekday and weekly sign-in state that DailyLogPanel reads. While
 * enabled it listens to ServerTime. Each success parses the date, clears the week's records once
 * the stored week end has passed, sets whether today's reward is claimed, and resets daily
 * counters on a new day. Records live in LocalInfoLogic, and DailyLogPanel.m_pIns must exist
 * before the event fires.
 */
using System;
using UnityEngine;

public class DayilyLoginLogic : MonoBehaviour
{
    public static DayilyLoginLogic m_pInstance = null;

    /// <summary>
    /// 当前签到登陆对应的Date
    /// </summary>
    string currentDayStr;
    System.DateTime thisLoginDate;
    System.DayOfWeek thisDayOfWeek;

    //委托，刷新提示
    public delegate void Delegate_Refresh_Notice();
    public event Delegate_Refresh_Notice event_refreshNotice;

    void Awake()
    {
        m_pInstance = this;
    }

    /// <summary>
    /// 获取当前是本周的第几天
    /// </summary>
    /// <returns></returns>
    public int GetDayOfWeek()
    {
        return (int)thisDayOfWeek;
    }

    public void CheckNewWeek()
    {
        System.DateTime dateTime = new System.DateTime();
        string isNewWeek = LocalInfoLogic.m_pIns.GetString("ThisWeekLastDay", string.Empty);
        // Empty or unparsable stored text leaves dateTime at DateTime.MinValue, so the reset runs.
        System.DateTime.TryParse(isNewWeek, out dateTime);
        //如果上周最后一天23:59:59已经过去
        if (isNewWeek == string.Empty || thisLoginDate >= dateTime)
        {
            //清空这周的所有纪录签到
            for (int i = 0; i < 7; i++)
            {
                string dayOfWeek = "LoginDayOfWeek" + i.ToString();
                LocalInfoLogic.m_pIns.SetInt(dayOfWeek, 0);
            }
            //清空这周签到纪录的天数
            LocalInfoLogic.m_pIns.SetInt("ThisWeekSignNumber", 0);
            //记录本周结束的日期，距今(7-本周DayOfWeek)天

            
            dateTime = thisLoginDate.Date.AddDays(6 - (int)thisDayOfWeek + 1);
            // The week end is midnight 7 minus the weekday days ahead: Wednesday (3) gives the
            // next Sunday 00:00, and Sunday (0) gives the Sunday after. Later logins before that
            // moment keep the records.
            string thisWeekLastDay = dateTime.ToString();
            LocalInfoLogic.m_pIns.SetString("ThisWeekLastDay", thisWeekLastDay);
        }
    }

    public void RecordThisDayLog()
    {
        //签到这天的位置置1（已签到）
        string dayOfWeek = "LoginDayOfWeek" + (int)thisDayOfWeek;
        LocalInfoLogic.m_pIns.SetInt(dayOfWeek, 1);

        Debug.Log("今天签到" + dayOfWeek);

        //签到天数+1
        int thisWeekSignNumber = LocalInfoLogic.m_pIns.GetInt("ThisWeekSignNumber",0);
        thisWeekSignNumber += 1;
        LocalInfoLogic.m_pIns.SetInt("ThisWeekSignNumber", thisWeekSignNumber);

        DailyLogPanel.m_pIns.m_bIsGot = true;
    }


    private void whetherThisWeek()
    {
        string thisDayStr = "LoginDayOfWeek" + (int)thisDayOfWeek;

        // While today's flag is 0 the reward counts as unclaimed, and the month package flag and
        // answer chances (10) are reset on each check.
        if (LocalInfoLogic.m_pIns.GetInt(thisDayStr, 0) == 0)
        {
            Debug.Log("First Login");

            DailyLogPanel.m_pIns.m_bIsGot = false;
            LocalInfoLogic.m_pIns.SetInt("haveGetTodayMonthPackage", 0);
            LocalInfoLogic.m_pIns.SetInt("TodayAnswerChance", 10);
        
        }
        else
            DailyLogPanel.m_pIns.m_bIsGot = true;
    }
    public void HandleOnGetServerTimeSuccess(string[] strs)
    {
        currentDayStr = strs[0];
        thisLoginDate = new System.DateTime();
        System.DateTime.TryParse(strs[0], out thisLoginDate);
        // The weekday must be set before CheckNewWeek and whetherThisWeek, and the reset runs
        // first so the claim check reads cleared flags.
        thisDayOfWeek = thisLoginDate.DayOfWeek;
        DailyLogPanel.m_pIns.m_bSuccessGetDate = true;
        CheckNewWeek();
        whetherThisWeek();

        var isNewDay = IsNewDay();
        if (isNewDay)
        {
            LocalInfoLogic.m_pIns.SetInt("TodayGameScore", 0);
            LocalInfoLogic.m_pIns.SetInt("TodayShareAwardGet", 0);
        }
    }

    public bool IsNewDay()
    {
        // Compares only the day of month, and the default -1 makes the first run count as new; the
        // same date number in a later month reads as not new.
        var _day = thisLoginDate.Day;
        var day = LocalInfoLogic.m_pIns.GetInt("loginDays", -1);
        if (day != _day)
        {
            LocalInfoLogic.m_pIns.SetInt("loginDays", _day);
            return true;
        }
        return false;
    }

    private void OnEnable()
    {
        ServerTime.OnGetServerTimeSuccess += HandleOnGetServerTimeSuccess;
    }

    private void OnDisable()
    {
        ServerTime.OnGetServerTimeSuccess -= HandleOnGetServerTimeSuccess;
    }
}
