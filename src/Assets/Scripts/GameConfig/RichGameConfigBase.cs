/*
 * Extends the simple config, built with music and sound on and tutorial off, with music and sound
 * volumes. Each volume setter invokes its change event and saves the value as text under a key
 * equal to the property name, but only when the value differs; both start at 0.
 */
using System;
using UnityEngine;

public class RichGameConfigBase : SimpleGameConfigBase
{
    public RichGameConfigBase() : base(true, true, false)
    {
    }

    float musicVolume;
    public float MusicVolume
    {
        get
        {
            return musicVolume;
        }
        private set
        {
            if (musicVolume != value)
            {
                musicVolume = value;
                OnMusicVolumeChange.Invoke(value);
                // Stored as a string rather than a float; a reflective loader such as
                // GameRunningData.loadGameConfig reads float properties back by name with
                // float.Parse, defaulting to "1.0".
                LocalInfoLogic.m_pIns.SetString("MusicVolume", value.ToString());
            }
        }
    }
    public System.Action<float> OnMusicVolumeChange = new Action<float>((float _musicVolume) => { });
    float soundVolume;
    public float SoundVolume
    {
        get
        {
            return soundVolume;
        }
        private set
        {
            if (soundVolume != value)
            {
                soundVolume = value;
                OnSoundVolumeChange.Invoke(value);
                LocalInfoLogic.m_pIns.SetString("SoundVolume", value.ToString());
            }
        }
    }
    public System.Action<float> OnSoundVolumeChange = new Action<float>((float _soundVolume) =>
    {
    });

    public void SetSoundVolume(float _soundVolume)
    {
        SoundVolume = _soundVolume;
    }
    public void SetMusicVolume(float _musicVolume)
    {
        MusicVolume = _musicVolume;
    }
}
