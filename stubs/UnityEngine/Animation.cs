// Stand-in for Unity's legacy Animation: clips have a length and events (the host's assets); Play and
// CrossFade follow the simulated clock, IsPlaying tells, and a clip's events are sent by name to the
// scripts on the animated object, as Unity's animation events are. A clip the assets don't name is a
// blank placeholder of one second.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum WrapMode { Default = 0, Once = 1, Loop = 2, PingPong = 4, ClampForever = 8 }
    public enum PlayMode { StopSameLayer = 0, StopAll = 4 }

    public sealed class AnimationEvent
    {
        public float time;
        public string functionName;
        public string stringParameter;
        public float floatParameter;
        public int intParameter;
        public Object objectReferenceParameter;
        public SendMessageOptions messageOptions = SendMessageOptions.DontRequireReceiver;
        public AnimationState animationState;
    }

    public class AnimationClip : Object
    {
        static readonly Dictionary<string, AnimationClip> s_Library = new Dictionary<string, AnimationClip>();
        internal readonly List<AnimationEvent> m_Events = new List<AnimationEvent>();
        public float length = 1f;
        public WrapMode wrapMode = WrapMode.Default;

        public AnimationClip(string name, float length) { this.name = name; this.length = length; }

        public void AddEvent(AnimationEvent e) { m_Events.Add(e); m_Events.Sort((a, b) => a.time.CompareTo(b.time)); }

        /// <summary>The host's clips by name, used by any Animation that is asked for a clip it doesn't hold.</summary>
        public static void Register(AnimationClip clip) { s_Library[clip.name] = clip; }
        public static AnimationClip Named(string name)
        {
            AnimationClip c;
            if (!s_Library.TryGetValue(name, out c)) { c = new AnimationClip(name, 1f); s_Library[name] = c; }
            return c;
        }
    }

    public class AnimationState
    {
        internal Animation m_Owner;
        internal bool m_Playing;
        internal float m_Fired = -1f;
        public string name;
        public AnimationClip clip;
        public float speed = 1f;
        public float time;
        public int layer;
        public bool enabled;
        public WrapMode wrapMode;
        public float length { get { return clip.length; } }
        internal WrapMode Wrap { get { WrapMode w = wrapMode != WrapMode.Default ? wrapMode : m_Owner.wrapMode != WrapMode.Default ? m_Owner.wrapMode : clip.wrapMode; return w == WrapMode.Default ? WrapMode.Once : w; } }
    }

    public class Animation : Behaviour, IEnumerable
    {
        readonly List<AnimationState> m_States = new List<AnimationState>();
        public AnimationClip clip;
        public WrapMode wrapMode = WrapMode.Default;

        static Animation() { EngineLoop.AnimationStep += StepAll; }
        internal static void Init() { }

        internal override void CopyFrom(Component original)
        {
            m_States.Clear();
            foreach (AnimationState s in ((Animation)original).m_States)
                m_States.Add(new AnimationState { m_Owner = this, name = s.name, clip = s.clip, speed = s.speed, wrapMode = s.wrapMode, layer = s.layer });
        }

        public void AddClip(AnimationClip c, string name)
        {
            AnimationState s = Find(name);
            if (s == null) { s = new AnimationState { m_Owner = this, name = name }; m_States.Add(s); }
            s.clip = c;
            if (clip == null) clip = c;
        }
        public int GetClipCount() { return m_States.Count; }

        AnimationState Find(string name) { foreach (AnimationState s in m_States) if (s.name == name) return s; return null; }

        // A clip asked for by name: this animation's own, else the host's by that name, else a blank placeholder.
        AnimationState State(string name)
        {
            AnimationState s = Find(name);
            if (s == null) { s = new AnimationState { m_Owner = this, name = name, clip = AnimationClip.Named(name) }; m_States.Add(s); }
            return s;
        }

        public AnimationState this[string name] { get { return State(name); } }
        public IEnumerator GetEnumerator() { return m_States.ToArray().GetEnumerator(); }

        public bool isPlaying { get { foreach (AnimationState s in m_States) if (s.m_Playing) return true; return false; } }
        public bool IsPlaying(string name) { AnimationState s = Find(name); return s != null && s.m_Playing; }

        public bool Play() { return clip != null && Play(clip.name); }
        public bool Play(string name) { return Play(name, PlayMode.StopSameLayer); }
        public bool Play(string name, PlayMode mode)
        {
            AnimationState s = State(name);
            foreach (AnimationState o in m_States)
                if (o != s && (mode == PlayMode.StopAll || o.layer == s.layer)) Halt(o);
            if (!s.m_Playing) { s.time = 0f; s.m_Fired = -1f; }
            s.m_Playing = s.enabled = true;
            return true;
        }
        public void CrossFade(string name) { Play(name); }
        public void Stop() { foreach (AnimationState s in m_States) { Halt(s); s.time = 0f; } }
        static void Halt(AnimationState s) { s.m_Playing = s.enabled = false; }

        static void StepAll()
        {
            foreach (GameObject g in EngineLoop.SceneObjects())
            {
                if (!g.activeInHierarchy) continue;
                foreach (Component c in g.m_Components.ToArray())
                {
                    Animation a = c as Animation;
                    if (a != null && a.m_Enabled && !a.m_Destroyed) a.Step(Time.deltaTime);
                }
            }
        }

        void Step(float dt)
        {
            foreach (AnimationState s in m_States.ToArray())
            {
                if (!s.m_Playing || m_Destroyed) continue;
                float len = Mathf.Max(s.clip.length, 0f);
                float from = s.time;
                s.time += dt * s.speed;
                WrapMode w = s.Wrap;
                if (w == WrapMode.Loop || w == WrapMode.PingPong)
                {
                    FireEvents(s, s.m_Fired, Mathf.Min(s.time, len));
                    while (len > 0f && s.time >= len)
                    {
                        s.time -= len; s.m_Fired = -1f;
                        FireEvents(s, -1f, Mathf.Min(s.time, len));
                    }
                }
                else
                {
                    FireEvents(s, s.m_Fired, Mathf.Min(s.time, len));
                    if (s.time >= len)
                    {
                        if (w == WrapMode.ClampForever) s.time = len;
                        else { Halt(s); s.time = 0f; }
                    }
                }
                if (!gameObject.activeInHierarchy) return;
            }
        }

        void FireEvents(AnimationState s, float after, float upTo)
        {
            foreach (AnimationEvent e in s.clip.m_Events)
            {
                if (e.time <= after || e.time > upTo + 1e-5f) continue;
                s.m_Fired = e.time;
                e.animationState = s;
                if (!gameObject.activeInHierarchy) return;
                object arg = e.stringParameter != null ? (object)e.stringParameter
                    : e.objectReferenceParameter != null ? (object)e.objectReferenceParameter : null;
                if (!Messages.SendEvent(gameObject, e, arg) && e.messageOptions == SendMessageOptions.RequireReceiver)
                    Debug.LogError("AnimationEvent '" + e.functionName + "' has no receiver!");
            }
            if (upTo > s.m_Fired) s.m_Fired = upTo;
        }
    }

}
