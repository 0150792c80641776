/*
 * Shares a text containing the current run's score to the chosen platform through the social SDK.
 * The SDK's result (platform, status code, error message) is relayed to OnSharedCallback
 * subscribers. The event is static, so subscribers need no instance.
 */
using UnityEngine;
using System;

//分享：把分数直接分享到社交平台，结果通过 OnSharedCallback 通知
public class SocialManager : MonoBehaviour
{
    public static SocialManager instance = null;
    public static event Action<Platform, int, string> OnSharedCallback;

    void Awake()
    {
        instance = this;
    }

    public void DirectShareUse(Tidy.Social.Platform _platform)
    {
        Tidy.Social.SocialSDK.DirectShare(_platform, "我在跑酷中跑出了" + RoleRunLogic.m_pIns.CurStatisticsInfo.Score + "分！", sharedCallback);
    }

    void sharedCallback(Tidy.Social.Platform _platform, int _stCode, string _errorMsg)
    {
        if (OnSharedCallback != null)
        {
            OnSharedCallback((Platform)_platform, _stCode, _errorMsg);
        }
    }
}
