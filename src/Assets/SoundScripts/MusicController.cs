/*
 * Plays one looping background clip at a time on this object's AudioSource. The clip is chosen by
 * index into MusicClips and starts at AudioManager's current music volume.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class MusicController : MonoBehaviour {

    // 单例
    public static MusicController m_pIns = null;

    // 背景音乐: 0 开始界面, 2 跑酷, 3 Boss, 4 结算, 6 选人界面
    public AudioClip[] MusicClips;

    void Awake () {
        m_pIns = this;
    }

    public void PlayOriginalMusic()
    {
        PlayMusicByIndex(0);
    }

    public void PlayMusicByIndex(int _index)
    {
        audio.clip = MusicClips[_index];
        audio.loop = true;
        audio.volume = AudioManager.m_pIns.m_MusicVolume;
        audio.Play();
    }
}
