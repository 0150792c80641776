// Stand-in for the YouMi video-ad SDK: a video shown plays to its end and reports that it played.
using System;

namespace YouMi
{
    public static class VideoAd
    {
        public static void Show(Action<bool> onFinished)
        {
            UnityEngine.Debug.Log("video ad: played");
            onFinished(true);
        }
    }
}
