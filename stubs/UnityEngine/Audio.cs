// Stand-in for Unity's audio: clips have a name and a length (the host's assets); an AudioSource is the
// speaker: when an audible source starts a clip it prints `music: <clip>` (a looping source) or
// `sound: <clip>`; at volume 0, muted or disabled it prints nothing. Playing follows the simulated clock.
namespace UnityEngine
{
    public class AudioClip : Object
    {
        float m_Length = 1f;
        public float length { get { return m_Length; } }
        public static AudioClip Create(string name, float length) { return new AudioClip { name = name, m_Length = length }; }
    }

    public static class AudioListener
    {
        public static float volume = 1f;
    }


    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        public float pitch = 1f;
        public bool loop;
        public bool mute;
        public bool ignoreListenerVolume;
        bool m_Playing, m_Paused;
        float m_Start;

        internal override void CopyFrom(Component original) { m_Playing = false; }

        /// <summary>
        /// A source that is disabled still counts as playing here, while Unity warns and does not
        /// play it.
        /// </summary>
        bool Audible { get { return enabled && gameObject.activeInHierarchy && !mute && volume > 0f && (AudioListener.volume > 0f || ignoreListenerVolume); } }
        static void Speak(string what) { if (EngineLoop.Output != null) EngineLoop.Output(what); }

        public bool isPlaying
        {
            get
            {
                if (!m_Playing || m_Paused || clip == null || !gameObject.activeInHierarchy) return false;
                return loop || Time.time - m_Start < clip.length / Mathf.Max(Mathf.Abs(pitch), 0.01f);
            }
        }

        public void Play()
        {
            if (clip == null) return;
            m_Playing = true; m_Paused = false; m_Start = Time.time;
            if (Audible) Speak((loop ? "music: " : "sound: ") + clip.name);
        }
        public void Stop() { m_Playing = false; m_Paused = false; }
        public void Pause() { if (m_Playing) m_Paused = true; }
        public void UnPause() { m_Paused = false; }
    }
}
