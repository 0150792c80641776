// Stand-in for the Unity engine's player loop: Awake/OnEnable when a component comes alive, Main() then
// Start() before the first Update, FixedUpdate/physics, Update, Invoke, coroutines, animation, LateUpdate,
// Destroy at the end of the frame, and level loading. The host drives it one frame (1/30 s) at a time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineLoop
    {
        public const float FrameTime = 1f / 30f;

        static List<GameObject> s_Objects = new List<GameObject>();
        static List<Coroutine> s_Coroutines = new List<Coroutine>();
        static List<InvokeEntry> s_Invokes = new List<InvokeEntry>();
        static List<KeyValuePair<Object, float>> s_Destroys = new List<KeyValuePair<Object, float>>();
        static string s_PendingLevel;
        internal static int s_BuildingAsset;

        /// <summary>Builds the scene of a level by name (the host's scenes). Set by the host.</summary>
        public static Action<string> SceneLoader;
        /// <summary>Where Debug.Log and the speaker write. Console by default.</summary>
        public static Action<string> Output = Console.WriteLine;
        /// <summary>Called for every frame phase callback that throws (Unity logs and goes on).</summary>
        public static Action<Exception> ExceptionHandler;
        /// <summary>Runs each frame after the physics step (the stand-in's own systems hook in here).</summary>
        internal static event Action PhysicsStep;
        internal static event Action AnimationStep;
        internal static event Action ResetHooks;

        static EngineLoop()
        {
            PhysicsWorld.Init();
            Animation.Init();
            Renderer.Init();
        }

        class InvokeEntry
        {
            public MonoBehaviour Target; public string Method; public float Time; public float Repeat;
        }

        /// <summary>Forgets every object, clock and setting: a fresh engine. Live scripts get OnDisable first, as when the
        /// app quits, so that no static event keeps a handler of a gone script.</summary>
        public static void Reset()
        {
            foreach (MonoBehaviour mb in LiveBehaviours()) CallMessage(mb, "OnDisable");
            foreach (GameObject g in s_Objects.ToArray()) g.m_Destroyed = true;
            s_Objects = new List<GameObject>();
            s_Coroutines = new List<Coroutine>();
            s_Invokes = new List<InvokeEntry>();
            s_Destroys = new List<KeyValuePair<Object, float>>();
            s_PendingLevel = null;
            s_BuildingAsset = 0;
            Time.ResetClock();
            Input.ResetState();
            Application.ResetState();
            PlayerPrefs.Reload();
            if (ResetHooks != null) ResetHooks();
        }

        /// <summary>Objects created inside this scope are assets (prefabs), not in the scene.</summary>
        public static IDisposable AssetScope() { s_BuildingAsset++; return new Scope(); }
        sealed class Scope : IDisposable { public void Dispose() { s_BuildingAsset--; } }

        /// <summary>Puts an object tree built as an asset into the scene and wakes it, as a scene load does.</summary>
        public static void AddToScene(GameObject root)
        {
            List<GameObject> tree = new List<GameObject>();
            root.transform.CollectTree(tree);
            foreach (GameObject g in tree) SetAsset(g, false);
            foreach (GameObject g in tree)
                if (g.activeInHierarchy) ActivationChanged(g, true);
        }

        internal static IEnumerable<GameObject> SceneObjects() { return s_Objects.ToArray(); }
        public static IList<GameObject> AllSceneObjects { get { return s_Objects.ToArray(); } }

        internal static void Register(GameObject go) { s_Objects.Add(go); }

        internal static void SetAsset(GameObject go, bool asset)
        {
            if (go.m_IsAsset == asset) return;
            go.m_IsAsset = asset;
            if (asset) s_Objects.Remove(go); else s_Objects.Add(go);
        }


        // ---- life cycle -------------------------------------------------------------------------

        internal static void ComponentAdded(Component c)
        {
            RequireComponents(c);
            if (c.gameObject.activeInHierarchy) Awaken(c);
        }

        static void RequireComponents(Component c)
        {
            foreach (RequireComponent rc in c.GetType().GetCustomAttributes(typeof(RequireComponent), true))
                if (c.gameObject.GetComponent(rc.m_Type0) == null) c.gameObject.AddComponent(rc.m_Type0);
        }

        static void Awaken(Component c)
        {
            if (c.m_Awoken || c.m_Destroyed) return;
            c.m_Awoken = true;
            if (c is MonoBehaviour) CallMessage(c, "Awake");
            if (c is Behaviour && ((Behaviour)c).m_Enabled && c.gameObject.activeInHierarchy && !c.m_Destroyed) Enabled(c);
        }

        static void Enabled(Component c)
        {
            if (c is MonoBehaviour) CallMessage(c, "OnEnable");
            if (c is IEngineHooks) ((IEngineHooks)c).OnEngineEnable();
        }

        static void Disabled(Component c)
        {
            if (c is MonoBehaviour) CallMessage(c, "OnDisable");
            if (c is IEngineHooks) ((IEngineHooks)c).OnEngineDisable();
        }

        internal static void ActivationChanged(GameObject go, bool active)
        {
            foreach (Component c in go.m_Components.ToArray())
            {
                if (c.m_Destroyed) continue;
                if (active)
                {
                    if (!c.m_Awoken) Awaken(c);
                    else if (!(c is Behaviour) || ((Behaviour)c).m_Enabled) Enabled(c);
                }
                else
                {
                    if (c.m_Awoken && (!(c is Behaviour) || ((Behaviour)c).m_Enabled)) Disabled(c);
                    if (c is MonoBehaviour) StopCoroutines((MonoBehaviour)c, null, null, null);
                }
            }
        }

        internal static void EnabledChanged(Behaviour b, bool enabled)
        {
            if (enabled) Enabled(b); else Disabled(b);
        }

        /// <summary>Calls a Unity message (Awake, Start, OnEnable...) on one script; an IEnumerator result runs as a coroutine.</summary>
        internal static void CallMessage(Component c, string name)
        {
            MethodInfo m = Messages.FindMethod(c.GetType(), name, null);
            if (m == null || m.GetParameters().Length != 0) return;
            object r;
            try { r = m.Invoke(c, null); }
            catch (TargetInvocationException e) { ReportException(e.InnerException); return; }
            if (r is IEnumerator && c is MonoBehaviour) StartCoroutine((MonoBehaviour)c, (IEnumerator)r, name);
        }

        public static void ReportException(Exception e)
        {
            if (ExceptionHandler != null) ExceptionHandler(e);
            else Debug.LogException(e);
        }

        // ---- the frame ----------------------------------------------------------------------------

        /// <summary>Runs one frame of the player loop.</summary>
        public static void Frame()
        {
            Time.BeginFrame();
            Input.BeginFrame();
            RunStarts();
            if (Time.timeScale > 0f)
            {
                ForEachBehaviour("FixedUpdate");
                if (PhysicsStep != null) PhysicsStep();
            }
            ForEachBehaviour("Update");
            RunInvokes();
            RunCoroutines(false);
            if (AnimationStep != null) AnimationStep();
            ForEachBehaviour("LateUpdate");
            RunCoroutines(true);
            RunDestroys();
            Input.EndFrame();
            if (s_PendingLevel != null) LoadPendingLevel();
        }

        public static void Frames(int n) { for (int i = 0; i < n; i++) Frame(); }

        static List<MonoBehaviour> LiveBehaviours()
        {
            List<MonoBehaviour> r = new List<MonoBehaviour>();
            foreach (GameObject g in s_Objects.ToArray())
            {
                if (!g.activeInHierarchy) continue;
                foreach (Component c in g.m_Components.ToArray())
                {
                    MonoBehaviour mb = c as MonoBehaviour;
                    if (mb != null && mb.m_Enabled && !mb.m_Destroyed && mb.m_Awoken) r.Add(mb);
                }
            }
            return r;
        }

        static void RunStarts()
        {
            foreach (MonoBehaviour mb in LiveBehaviours()) EnsureStarted(mb);
        }

        internal static void EnsureStarted(MonoBehaviour mb)
        {
            if (mb.m_Started || mb.m_Starting) return;
            mb.m_Starting = true;
            CallMessage(mb, "Main");
            CallMessage(mb, "Start");
            mb.m_Started = true;
        }

        static void ForEachBehaviour(string message)
        {
            foreach (MonoBehaviour mb in LiveBehaviours())
            {
                if (mb.m_Destroyed || !mb.m_Enabled || !mb.gameObject.activeInHierarchy) continue;
                if (!mb.m_Started) EnsureStarted(mb);
                MethodInfo m = Messages.FindMethod(mb.GetType(), message, null);
                if (m == null || m.GetParameters().Length != 0) continue;
                try { m.Invoke(mb, null); }
                catch (TargetInvocationException e) { ReportException(e.InnerException); }
            }
        }

        // ---- coroutines -----------------------------------------------------------------------------

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string name)
        {
            Coroutine co = new Coroutine { m_Routine = routine, m_Owner = owner, m_Name = name };
            if (routine == null) { co.m_Done = true; return co; }
            s_Coroutines.Add(co);
            Step(co);
            return co;
        }

        static void Step(Coroutine co)
        {
            bool more;
            try { more = co.m_Routine.MoveNext(); }
            catch (Exception e) { ReportException(e); more = false; }
            if (!more) { co.m_Done = true; s_Coroutines.Remove(co); return; }
            object y = co.m_Routine.Current;
            co.m_Waiting = y;
            co.m_YieldFrame = Time.frameCount;
            co.m_EndOfFrame = y is WaitForEndOfFrame;
            if (y is WaitForSeconds) co.m_ResumeTime = Time.time + ((WaitForSeconds)y).m_Seconds;
            else if (y is IEnumerator) co.m_Waiting = StartCoroutine(co.m_Owner, (IEnumerator)y, null);
        }

        static bool Ready(Coroutine co)
        {
            object y = co.m_Waiting;
            if (y == null) return true;
            if (y is WaitForSeconds) return Time.time >= co.m_ResumeTime - 1e-5f;
            if (y is Coroutine) return ((Coroutine)y).m_Done;
            if (y is WWW) return ((WWW)y).isDone;
            if (y is AsyncOperation) return ((AsyncOperation)y).isDone;
            return true;
        }

        static void RunCoroutines(bool endOfFrame)
        {
            foreach (Coroutine co in s_Coroutines.ToArray())
            {
                if (co.m_Done || co.m_EndOfFrame != endOfFrame || !s_Coroutines.Contains(co)) continue;
                if (co.m_Owner == null || co.m_Owner.m_Destroyed) { co.m_Done = true; s_Coroutines.Remove(co); continue; }
                if ((endOfFrame || co.m_YieldFrame < Time.frameCount) && Ready(co)) Step(co);
            }
        }

        internal static void StopCoroutines(MonoBehaviour owner, IEnumerator routine, string name, Coroutine which)
        {
            foreach (Coroutine co in s_Coroutines.ToArray())
            {
                if (co.m_Owner != owner) continue;
                if (routine != null && co.m_Routine != routine) continue;
                if (name != null && co.m_Name != name) continue;
                if (which != null && co != which) continue;
                co.m_Done = true;
                s_Coroutines.Remove(co);
            }
        }

        // ---- Invoke -----------------------------------------------------------------------------------

        internal static void AddInvoke(MonoBehaviour target, string method, float delay, float repeat)
        {
            s_Invokes.Add(new InvokeEntry { Target = target, Method = method, Time = Time.time + delay, Repeat = repeat });
        }

        internal static void CancelInvoke(MonoBehaviour target, string method)
        {
            s_Invokes.RemoveAll(e => e.Target == (object)target && (method == null || e.Method == method));
        }


        static void RunInvokes()
        {
            foreach (InvokeEntry e in s_Invokes.ToArray())
            {
                if (!s_Invokes.Contains(e) || Time.time < e.Time - 1e-5f) continue;
                if (e.Target == null || e.Target.m_Destroyed) { s_Invokes.Remove(e); continue; }
                if (e.Repeat > 0f) e.Time += e.Repeat; else s_Invokes.Remove(e);
                MethodInfo m = Messages.FindMethod(e.Target.GetType(), e.Method, null);
                if (m == null) { Debug.LogError("Trying to Invoke method: " + e.Target.GetType().Name + "." + e.Method + " couldn't be called."); continue; }
                object r = Messages.Call(e.Target, m, null);
                if (r is IEnumerator) e.Target.StartCoroutine((IEnumerator)r);
            }
        }

        // ---- Destroy ----------------------------------------------------------------------------------

        internal static void QueueDestroy(Object obj, float delay)
        {
            if (obj.m_DestroyQueued && delay <= 0f) return;
            if (delay <= 0f) obj.m_DestroyQueued = true;
            s_Destroys.Add(new KeyValuePair<Object, float>(obj, Time.time + delay));
        }

        static void RunDestroys()
        {
            foreach (KeyValuePair<Object, float> d in s_Destroys.ToArray())
            {
                if (Time.time + 1e-5f < d.Value && d.Key.m_DestroyQueued == false) continue;
                s_Destroys.Remove(d);
                if (!d.Key.m_Destroyed) DestroyNow(d.Key);
            }
        }

        internal static void DestroyNow(Object obj)
        {
            GameObject go = obj as GameObject;
            if (go != null)
            {
                foreach (Transform c in go.m_Transform.m_Children.ToArray()) DestroyNow(c.gameObject);
                bool wasActive = go.activeInHierarchy;
                foreach (Component c in go.m_Components.ToArray()) DestroyComponent(c, wasActive);
                if (go.m_Transform.m_Parent != null) go.m_Transform.m_Parent.m_Children.Remove(go.m_Transform);
                go.m_Transform.m_Parent = null;
                go.m_Destroyed = true;
                s_Objects.Remove(go);
                return;
            }
            Component comp = obj as Component;
            if (comp != null)
            {
                if (comp is Transform) { DestroyNow(comp.gameObject); return; }
                DestroyComponent(comp, comp.gameObject.activeInHierarchy);
                comp.gameObject.m_Components.Remove(comp);
                return;
            }
            obj.m_Destroyed = true;
        }

        static void DestroyComponent(Component c, bool active)
        {
            if (c.m_Destroyed) return;
            if (active && c.m_Awoken && (!(c is Behaviour) || ((Behaviour)c).m_Enabled)) Disabled(c);
            if (c.m_Awoken && c is MonoBehaviour) CallMessage(c, "OnDestroy");
            if (c is MonoBehaviour)
            {
                StopCoroutines((MonoBehaviour)c, null, null, null);
                CancelInvoke((MonoBehaviour)c, null);
            }
            c.m_Destroyed = true;
        }

        // ---- levels ------------------------------------------------------------------------------------

        internal static void RequestLevel(string name) { s_PendingLevel = name; }

        static void LoadPendingLevel()
        {
            string name = s_PendingLevel;
            s_PendingLevel = null;
            foreach (GameObject g in s_Objects.ToArray())
                if (g.m_Transform.m_Parent == null && !g.m_DontDestroy && !g.m_Destroyed) DestroyNow(g);
            Application.s_LoadedLevelName = name;
            Time.s_LevelLoadTime = Time.time;
            if (SceneLoader != null) SceneLoader(name);
        }

        // ---- finding -----------------------------------------------------------------------------------

        internal static GameObject Find(string path)
        {
            if (string.IsNullOrEmpty(path)) return null;
            bool rooted = path.StartsWith("/");
            string[] parts = path.TrimStart('/').Split('/');
            foreach (GameObject g in s_Objects.ToArray())
            {
                if (g.name != parts[0] || !g.activeInHierarchy) continue;
                if (rooted && g.m_Transform.m_Parent != null) continue;
                Transform t = g.m_Transform;
                for (int i = 1; i < parts.Length && t != null; i++) t = t.Find(parts[i]);
                if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
            }
            return null;
        }
    }

    /// <summary>Stand-in components that do engine work when enabled/disabled (colliders, sources...).</summary>
    internal interface IEngineHooks
    {
        void OnEngineEnable();
        void OnEngineDisable();
    }

    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get { return true; } }
    }
}
