/*
 * Shows a video ad through the SDK's VideoAd.Show and turns its finish callback into one of two
 * static events. OnPlayVideoComplete is raised when the callback reports completion,
 * OnPlayVideoFail otherwise, and each only if it has subscribers.
 */
using UnityEngine;

namespace Assets.UMNA
{
    //有米视频广告：播放完成或失败时通知
    public class YouMiManager : MonoBehaviour
    {
        public static YouMiManager m_pIns = null;
        public static event EventResultNoParam OnPlayVideoComplete;
        public static event EventResultNoParam OnPlayVideoFail;

        void Awake()
        {
            m_pIns = this;
        }

        public void ShowVideo()
        {
            YouMi.VideoAd.Show(onVideoFinished);
        }

        void onVideoFinished(bool _complete)
        {
            if (_complete && OnPlayVideoComplete != null)
            {
                OnPlayVideoComplete();
            }
            else if (!_complete && OnPlayVideoFail != null)
            {
                OnPlayVideoFail();
            }
        }
    }
}
