/*
 * Holds the music, sound and tutorial switches. Each private setter acts only when the value
 * changes: it updates the field, raises its change event, then stores 1 or 0, so setting the same
 * value again does nothing.
 */
using System;

/// <summary>
/// 游戏设置: 音乐、音效、新手指引开关, 改变时存到本地(键为属性名, 1 开 0 关)
/// </summary>
public class SimpleGameConfigBase
{
    /// <summary>
    /// The constructor goes through the setters while the fields are still false, so a true
    /// argument fires the default no-op event and writes storage, while false does neither;
    /// subscribers added later never see this initial value.
    /// </summary>
    public SimpleGameConfigBase(bool _musicState, bool _soundState, bool _tutorialState)
    {
        MusicState = _musicState;
        SoundState = _soundState;
        TutorialState = _tutorialState;
    }

    bool musicState;
    public bool MusicState
    {
        get
        {
            return musicState;
        }
        private set
        {
            if (musicState != value)
            {
                musicState = value;
                // The event is raised before the value is stored, so a handler that throws leaves
                // the stored value unchanged.
                OnMusicStateChange.Invoke(value);
                LocalInfoLogic.m_pIns.SetInt("MusicState", value ? 1 : 0);
            }
        }
    }
    /// <summary>
    /// The no-op default lets Invoke run without a null check; subscribers should use += so the
    /// default handler stays in place.
    /// </summary>
    public System.Action<bool> OnMusicStateChange = new Action<bool>((bool _musicState) => { });

    bool soundState;
    public bool SoundState
    {
        get
        {
            return soundState;
        }
        private set
        {
            if (soundState != value)
            {
                soundState = value;
                OnSoundStateChange.Invoke(value);
                LocalInfoLogic.m_pIns.SetInt("SoundState", value ? 1 : 0);
            }
        }
    }
    public System.Action<bool> OnSoundStateChange = new Action<bool>((bool _soundState) => { });

    bool tutorialState;
    public bool TutorialState
    {
        get
        {
            return tutorialState;
        }
        private set
        {
            if (tutorialState != value)
            {
                tutorialState = value;
                OnTutorialStateChange.Invoke(value);
                LocalInfoLogic.m_pIns.SetInt("TutorialState", value ? 1 : 0);
            }
        }
    }
    public System.Action<bool> OnTutorialStateChange = new Action<bool>((bool _tutorialState) => { });

    /// <summary>
    /// Public entry point for outside code, since the property setter is private.
    /// </summary>
    public void SetMusicState(bool _musicState)
    {
        MusicState = _musicState;
    }

    public void SetSoundState(bool _soundState)
    {
        SoundState = _soundState;
    }

    public void SetTutorialState(bool _tutorialState)
    {
        TutorialState = _tutorialState;
    }
}
