/*
 * Plays sound effects, by clip or by name, on this object's AudioSources. It reuses any idle
 * source and adds a new one when all are busy, so overlapping sounds each get their own source and
 * StopSound can stop one clip. Sources are added here but never removed.
 */
using UnityEngine;

public class SoundController : MonoBehaviour {

    // 单例
    public static SoundController m_pIns = null;

    // 所有音效, 按名字查找
    public AudioClip[] SoundClips;

    void Awake () {
        m_pIns = this;
    }

    /// <summary>
    /// This is a linear search by clip name, and the first match wins. An unknown name returns
    /// null, which PlaySoundByName passes on to PlaySound.
    /// </summary>
    public AudioClip GetSoundClipByName(string _soundName)
    {
        foreach (AudioClip clip in SoundClips)
        {
            if (clip.name == _soundName)
            {
                return clip;
            }
        }
        return null;
    }

    public void PlaySoundByName(string _soundName)
    {
        PlaySound(GetSoundClipByName(_soundName));
    }

    /// <summary>
    /// 用一个空闲的音源播放, 没有空闲的就加一个, 以便能单独停止
    /// </summary>
    public void PlaySound(AudioClip _clip)
    {
        AudioSource source = null;
        foreach (AudioSource s in GetComponents<AudioSource>())
        {
            if (!s.isPlaying)
            {
                source = s;
                break;
            }
        }
        if (source == null)
        {
            source = gameObject.AddComponent<AudioSource>();
        }
        source.clip = _clip;
        source.volume = AudioManager.m_pIns.m_SoundVolume;
        source.Play();
    }

    public void StopSound(AudioClip _clip)
    {
        foreach (AudioSource s in GetComponents<AudioSource>())
        {
            if (s.clip == _clip)
            {
                s.Stop();
            }
        }
    }
}
