// Stand-in for the Tidy share SDK: a direct share to WeChat, WeChat Moments or Sina Weibo goes out and
// reports its result back (status 200: shared).
using System;

namespace Tidy.Social
{
    public enum Platform { SINA = 0, WEIXIN = 1, WEIXIN_CIRCLE = 2 }

    public static class SocialSDK
    {
        public static void DirectShare(Platform platform, string text, Action<Platform, int, string> onResult)
        {
            UnityEngine.Debug.Log("share to " + platform + ": " + text);
            onResult(platform, 200, string.Empty);
        }
    }
}
