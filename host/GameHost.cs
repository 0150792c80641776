// The host's part of what Unity does for the game on a phone: start the first scene, run the player loop,
// and pass a person's input in (button presses, keys, swipes, native plug-in messages). The commands of
// Program.cs and the tests both go through this class.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using UnityEngine;

namespace Host
{
    public static class GameHost
    {
        /// <summary>
        /// Null until the first Start. After that it holds every writable static field of the
        /// game's assembly, each with a copy of its value at that first start, and later starts
        /// restore those fields only.
        /// </summary>
        static Dictionary<FieldInfo, object> s_StartStatics;

        /// <summary>Starts the game as a phone does: a fresh engine, the game's static fields as a new process
        /// has them, the host's assets, the first scene.</summary>
        public static void Start()
        {
            // The engine is reset before the statics are restored. The scene loader and assets are
            // in place before the first scene is built and its first frame runs.
            EngineLoop.Reset();
            RestoreStatics();
            EngineLoop.SceneLoader = Scenes.Load;
            HostAssets.Register();
            Scenes.BuildMainMenu();
            EngineLoop.Frame();
        }

        // The game's static fields (flags, counters, event handlers) at the first start; later starts in the
        // same process set them back, as an app that is started again has them.
        static void RestoreStatics()
        {
            if (s_StartStatics == null)
            {
                s_StartStatics = new Dictionary<FieldInfo, object>();
                foreach (Type t in typeof(UILogic).Assembly.GetTypes())
                {
                    // Open generic types have no static storage, and GetValue on their fields
                    // throws.
                    if (t.IsGenericTypeDefinition) continue;
                    // Constants hold no storage, and readonly statics are set once by the static
                    // constructor, so both are left out.
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (!f.IsLiteral && !f.IsInitOnly) s_StartStatics[f] = Copy(f.GetValue(null));
                }
                // The first call only records, because the fields already hold their start values.
                return;
            }
            // Values are copied again on each restore, so a run that changes a restored array or
            // list leaves the recorded start value as it was.
            foreach (KeyValuePair<FieldInfo, object> p in s_StartStatics) p.Key.SetValue(null, Copy(p.Value));
        }

        /// <summary>
        /// Arrays, List&lt;&gt; and Dictionary&lt;,&gt; get a shallow copy that shares the
        /// elements. Every other value, including other collections and delegates, is returned as
        /// it is.
        /// </summary>
        static object Copy(object v)
        {
            Array a = v as Array;
            if (a != null) return a.Clone();
            if (v != null && v.GetType().IsGenericType)
            {
                Type g = v.GetType().GetGenericTypeDefinition();
                if (g == typeof(List<>) || g == typeof(Dictionary<,>)) return Activator.CreateInstance(v.GetType(), v);
            }
            return v;
        }

        public static void Frames(int n) { EngineLoop.Frames(n); }

        public static void Wait(float seconds)
        {
            // The 1e-4 keeps a float ratio just over a whole number from adding a frame. With a
            // FrameTime of 0.02, 0.1 s gives ceil(5 - 0.0001) = 5 frames and 0.11 s gives 6.
            int n = (int)Math.Ceiling(seconds / EngineLoop.FrameTime - 1e-4);
            EngineLoop.Frames(n);
        }

        /// <summary>Presses a button, as NGUI does: a button of the scene (on <paramref name="on"/>, when named) that calls
        /// this handler, while its object is active in the hierarchy. Refused when no such button is on screen.</summary>
        public static bool Click(string typeDotMethod, int? arg = null, string on = null)
        {
            // LastIndexOf lets a namespaced type keep its dots: "A.B.Handler" is type A.B and
            // method Handler. A string with no dot, or one starting with a dot, is refused.
            int dot = typeDotMethod.LastIndexOf('.');
            if (dot <= 0) { Say("click: give Type.Method"); return false; }
            string typeName = typeDotMethod.Substring(0, dot), method = typeDotMethod.Substring(dot + 1);
            Type type = FindGameType(typeName);
            if (type == null) { Say("click: no type " + typeName); return false; }
            SceneButton pressed = null, any = null;
            foreach (GameObject g in EngineLoop.AllSceneObjects)
                foreach (SceneButton b in g.GetComponents<SceneButton>())
                {
                    // The named type's subclasses match too. When on is given, only objects with
                    // that exact name count.
                    if (b.Handler != method || !type.IsInstanceOfType(b.Target) || (on != null && g.name != on)) continue;
                    // any only records that some button calls this handler, so the refusal can
                    // tell "no button" from "not on screen". The first active match with an
                    // enabled target is the one pressed.
                    if (any == null) any = b;
                    if (pressed == null && g.activeInHierarchy && b.Target.enabled) pressed = b;
                }
            if (pressed == null)
            {
                Say(any == null ? "click refused: no button calls " + typeDotMethod : "click refused: " + typeDotMethod + " is not on screen");
                return false;
            }
            // The lookup uses the target's own type, which may be a subclass of the named one. arg
            // picks the handler with one parameter or with none.
            MethodInfo m = FindHandler(pressed.Target.GetType(), method, arg.HasValue);
            if (m == null) { Say("click: " + typeName + " has no " + method); return false; }
            try
            {
                object r = m.Invoke(pressed.Target, arg.HasValue ? new object[] { arg.Value } : null);
                // A handler that returns IEnumerator is started as a coroutine on its target, so
                // its steps run over the following frames.
                if (r is System.Collections.IEnumerator) pressed.Target.StartCoroutine((System.Collections.IEnumerator)r);
            }
            catch (TargetInvocationException e) { EngineLoop.ReportException(e.InnerException); }
            EngineLoop.Frame();
            return true;
        }

        static MethodInfo FindHandler(Type type, string name, bool withArg)
        {
            // The walk stops at MonoBehaviour, so inherited handlers, private ones included, are
            // found. The most derived match with the right parameter count wins.
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (m.Name == name && m.GetParameters().Length == (withArg ? 1 : 0)) return m;
            return null;
        }

        internal static Type FindGameType(string name)
        {
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                // Only the game's assembly is searched. The full name is tried first, then the
                // first type with that short name, so a short name shared by two namespaces gives
                // whichever GetTypes lists first.
                if (a.GetName().Name != "Assembly-CSharp") continue;
                Type t = a.GetType(name);
                if (t != null) return t;
                foreach (Type x in a.GetTypes()) if (x.Name == name) return x;
            }
            return null;
        }

        /// <summary>A key pressed for one frame.</summary>
        public static void Key(string keyName)
        {
            KeyCode k;
            // The match ignores case, so "space" and "Space" give the same key. Numeric strings
            // parse as well.
            if (!Enum.TryParse(keyName, true, out k)) { Say("key: no key " + keyName); return; }
            Input.PressKey(k);
            EngineLoop.Frame();
        }

        /// <summary>A finger swipe across the screen, over a few frames.</summary>
        public static void Swipe(string direction)
        {
            Vector2 d;
            switch (direction.ToLowerInvariant())
            {
                case "left": d = new Vector2(-1, 0); break;
                case "right": d = new Vector2(1, 0); break;
                case "up": d = new Vector2(0, 1); break;
                case "down": d = new Vector2(0, -1); break;
                default: Say("swipe: left, right, up or down"); return;
            }
            Vector2 start = new Vector2(Screen.width / 2f, Screen.height / 2f);
            const float length = 200f;
            const int steps = 3;
            List<Touch[]> frames = new List<Touch[]>();
            Vector2 last = start;
            // Five touch frames: Began at the centre, Moved at 1/3, 2/3 and all of 200 px, then
            // Ended where it stopped with zero delta. A right swipe on an 800-wide screen gives x
            // = 400, 466.7, 533.3, 600, 600.
            for (int i = 0; i <= steps + 1; i++)
            {
                Vector2 p = start + d * (length * Mathf.Min(i, steps) / steps);
                TouchPhase ph = i == 0 ? TouchPhase.Began : i == steps + 1 ? TouchPhase.Ended : TouchPhase.Moved;
                frames.Add(new[] { new Touch { position = p, deltaPosition = p - last, phase = ph } });
                last = p;
            }
            Input.QueueTouchFrames(frames);
            // One frame runs per queued touch frame.
            EngineLoop.Frames(frames.Count);
        }

        /// <summary>A native plug-in's message to a scene object, as UnitySendMessage delivers it. Purchase results
        /// come from the billing plug-in alone.</summary>
        public static bool Send(string objectName, string method, string text)
        {
            // Purchase results cannot be sent by hand.
            if (objectName == AndroidJavaObject.BillingReceiver) { Say("send refused: only the billing plug-in answers " + objectName); return false; }
            // Only the first object with that name gets the message. DontRequireReceiver turns a
            // missing method into no error.
            foreach (GameObject g in EngineLoop.AllSceneObjects)
            {
                if (g.name != objectName) continue;
                g.SendMessage(method, text, SendMessageOptions.DontRequireReceiver);
                EngineLoop.Frame();
                return true;
            }
            Say("send: no object " + objectName);
            return false;
        }

        /// <summary>What is on screen: the current panel, then every active label with text and every partly filled bar.</summary>
        public static string Show()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("panel: ").Append(UILogic.m_pIns != null ? UILogic.m_pIns.CurPanelName.ToString() : "none").Append('\n');
            foreach (GameObject g in EngineLoop.AllSceneObjects)
            {
                // Only roots are walked from here, and AppendLabels goes down from each one.
                if (g.transform.parent != null) continue;
                AppendLabels(g.transform, sb);
            }
            return sb.ToString();
        }

        static void AppendLabels(Transform t, StringBuilder sb)
        {
            // An inactive object stops the walk, so nothing under it is listed.
            if (!t.gameObject.activeInHierarchy) return;
            UILabel l = t.GetComponent<UILabel>();
            if (l != null && l.enabled && !string.IsNullOrEmpty(l.text)) sb.Append("label ").Append(PathOf(t)).Append(": ").Append(l.text).Append('\n');
            UISprite bar = t.GetComponent<UISprite>();
            // Full bars (fillAmount 1) are left out, so a plain sprite is never listed as a bar.
            // The invariant culture prints 0.5 as "0.50" whatever the locale.
            if (bar != null && bar.enabled && bar.fillAmount < 1f) sb.Append("bar ").Append(PathOf(t)).Append(": ").Append(bar.fillAmount.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture)).Append('\n');
            SpriteText st = t.GetComponent<SpriteText>();
            if (st != null && st.enabled && !string.IsNullOrEmpty(st.Text)) sb.Append("label ").Append(PathOf(t)).Append(": ").Append(st.Text).Append('\n');
            foreach (Transform c in t) AppendLabels(c, sb);
        }

        /// <summary>
        /// A root "UI" with a child "Panel" gives "/UI/Panel". Names need not be unique, so two
        /// objects can share a path.
        /// </summary>
        public static string PathOf(Transform t)
        {
            string p = t.name;
            for (Transform x = t.parent; x != null; x = x.parent) p = x.name + "/" + p;
            return "/" + p;
        }

        /// <summary>
        /// Messages are dropped when no Output is set.
        /// </summary>
        static void Say(string s) { if (EngineLoop.Output != null) EngineLoop.Output(s); }
    }
}
