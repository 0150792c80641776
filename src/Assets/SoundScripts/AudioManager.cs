/*
 * Stores the music and sound volumes and applies them: music to MusicController's source, sounds
 * to every source on SoundController. Both controllers read these fields when they start a clip,
 * so new clips use the last volume set.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour {

    // 单例
    public static AudioManager m_pIns = null;

    // 读入设置之前不出声
    public float m_MusicVolume = 0f;
    public float m_SoundVolume = 0f;

    void Awake () {
        m_pIns = this;
    }

    public void SetPause(bool _pause)
    {
        if (_pause)
        {
            MusicController.m_pIns.audio.Pause();
        }
        else
        {
            MusicController.m_pIns.audio.UnPause();
        }
    }

    public void UpdateMusicVolume(float _volume)
    {
        AudioSource music = MusicController.m_pIns.audio;
        // This is read before the field is overwritten, so it reflects the old volume. A change
        // from 0 to 0.8 therefore counts as leaving silence.
        bool wasSilent = m_MusicVolume <= 0f;
        m_MusicVolume = _volume;
        music.volume = _volume;
        // 从静音打开时重新播放当前的音乐
        if (wasSilent && _volume > 0f && music.isPlaying)
        {
            music.Play();
        }
    }

    public void UpdateSoundVolume(float _volume)
    {
        m_SoundVolume = _volume;
        foreach (AudioSource s in SoundController.m_pIns.GetComponents<AudioSource>())
        {
            s.volume = _volume;
        }
    }
}
