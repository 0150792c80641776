// Stand-in for Unity's runtime services: the simulated clock (Time), Debug output, Random, Input fed by the
// host, Application (levels, quit, reachability), Screen and SystemInfo.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        static float s_Time, s_Unscaled, s_Delta;
        static int s_Frame;
        internal static float s_LevelLoadTime;
        public static float timeScale = 1f;
        public static float fixedDeltaTime = EngineLoop.FrameTime;

        internal static void ResetClock()
        {
            s_Time = s_Unscaled = s_Delta = 0f; s_Frame = 0; s_LevelLoadTime = 0f; timeScale = 1f;
        }
        internal static void BeginFrame()
        {
            s_Frame++;
            s_Delta = EngineLoop.FrameTime * timeScale;
            s_Time += s_Delta;
            s_Unscaled += EngineLoop.FrameTime;
        }
        public static float time { get { return s_Time; } }
        public static float deltaTime { get { return s_Delta; } }
        /// <summary>
        /// unscaledDeltaTime is always the fixed frame step in this stub, while Unity reports the
        /// measured real time of each frame.
        /// </summary>
        public static float unscaledDeltaTime { get { return EngineLoop.FrameTime; } }
        public static float timeSinceLevelLoad { get { return s_Time - s_LevelLoadTime; } }
        public static int frameCount { get { return s_Frame; } }
    }

    public static class Debug
    {
        /// <summary>
        /// Messages go to EngineLoop.Output and are dropped when it is null, whereas Unity always
        /// writes them to its log.
        /// </summary>
        static void Write(string s) { if (EngineLoop.Output != null) EngineLoop.Output(s); }
        public static void Log(object message) { Write(message == null ? "Null" : message.ToString()); }
        public static void LogWarning(object message) { Write("Warning: " + message); }
        public static void LogError(object message) { Write("Error: " + message); }
        public static void LogException(Exception e) { Write("Exception: " + e); }
    }

    public static class Random
    {
        static System.Random s_Rng = new System.Random();
        static int s_Seed;
        public static int seed { get { return s_Seed; } set { s_Seed = value; s_Rng = new System.Random(value); } }
        // Max is exclusive for ints, inclusive for floats, as in Unity.
        public static int Range(int min, int max) { return max <= min ? min : s_Rng.Next(min, max); }
        public static float Range(float min, float max) { return min + (float)s_Rng.NextDouble() * (max - min); }
    }

    public enum KeyCode { Escape = 27, A = 97, D = 100 }

    public enum TouchPhase { Began, Moved, Ended }

    public struct Touch
    {
        public Vector2 position;
        public Vector2 deltaPosition;
        public TouchPhase phase;
    }

    /// <summary>Holds what the host passes in: keys, touches, tilt.</summary>
    public static class Input
    {
        static readonly HashSet<KeyCode> s_Held = new HashSet<KeyCode>(), s_Down = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> s_PendingDown = new HashSet<KeyCode>(), s_PendingUp = new HashSet<KeyCode>();
        static readonly Queue<Touch[]> s_TouchFrames = new Queue<Touch[]>();
        static Touch[] s_Touches = new Touch[0];
        /// <summary>
        /// A plain settable field that keeps its value until the host changes it, whereas Unity
        /// reads the device accelerometer each frame.
        /// </summary>
        public static Vector3 acceleration = new Vector3(0f, 0f, -1f);
        public static bool multiTouchEnabled = true;

        internal static void ResetState()
        {
            s_Held.Clear(); s_Down.Clear(); s_PendingDown.Clear(); s_PendingUp.Clear();
            s_TouchFrames.Clear(); s_Touches = new Touch[0];
            acceleration = new Vector3(0f, 0f, -1f);
        }

        // ---- the host's side ----
        public static void PressKey(KeyCode k) { s_PendingDown.Add(k); }
        /// <summary>Queues touches, one array per coming frame.</summary>
        public static void QueueTouchFrames(IEnumerable<Touch[]> frames) { foreach (Touch[] f in frames) s_TouchFrames.Enqueue(f); }

        internal static void BeginFrame()
        {
            s_Down.Clear();
            foreach (KeyCode k in s_PendingDown) { s_Down.Add(k); s_Held.Add(k); }
            foreach (KeyCode k in s_PendingUp) s_Held.Remove(k);
            s_PendingDown.Clear(); s_PendingUp.Clear();
            s_Touches = s_TouchFrames.Count > 0 ? s_TouchFrames.Dequeue() : new Touch[0];
        }
        internal static void EndFrame()
        {
            // A key pressed for one frame is released for the next.
            foreach (KeyCode k in s_Down) s_PendingUp.Add(k);
        }

        // ---- the game's side ----
        public static bool GetKey(KeyCode k) { return s_Held.Contains(k) || s_Down.Contains(k); }
        public static bool GetKeyDown(KeyCode k) { return s_Down.Contains(k); }
        public static int touchCount { get { return s_Touches.Length; } }
        public static Touch GetTouch(int i) { return s_Touches[i]; }
    }

    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }
    public enum RuntimePlatform { Android = 11 }

    public static class Application
    {
        internal static string s_LoadedLevelName = "";
        /// <summary>Set when the game asks to quit.</summary>
        public static bool HasQuit { get; private set; }
        public static string LastOpenedURL { get; private set; }
        internal static void ResetState() { HasQuit = false; LastOpenedURL = null; s_LoadedLevelName = ""; }

        public static void LoadLevel(string name) { EngineLoop.RequestLevel(name); }
        /// <summary>
        /// Only sets HasQuit and logs a line, whereas Unity closes the player.
        /// </summary>
        public static void Quit() { HasQuit = true; Debug.Log("Application.Quit"); }
        public static void OpenURL(string url) { LastOpenedURL = url; Debug.Log("OpenURL " + url); }
        /// <summary>
        /// Both values are fixed: reachability is always local network and platform is always
        /// Android, unlike Unity, which reports the real device and connection.
        /// </summary>
        public static NetworkReachability internetReachability { get { return NetworkReachability.ReachableViaLocalAreaNetwork; } }
        public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
        public static string persistentDataPath
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable("GAME_DATA_DIR");
                if (string.IsNullOrEmpty(dir))
                    dir = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "RunnerGame");
                System.IO.Directory.CreateDirectory(dir);
                return dir;
            }
        }
    }

    public static class SleepTimeout { public const int SystemSetting = -2; }

    public static class Screen
    {
        /// <summary>
        /// Settable fields with fixed defaults, while Unity's width and height are read-only and
        /// report the actual display.
        /// </summary>
        public static int width = 480;
        public static int height = 800;
        public static int sleepTimeout = SleepTimeout.SystemSetting;
    }

    public static class SystemInfo
    {
        public static string deviceUniqueIdentifier
        {
            get
            {
                byte[] h = System.Security.Cryptography.SHA1.HashData(System.Text.Encoding.UTF8.GetBytes(Environment.MachineName + "|" + Environment.UserName));
                return BitConverter.ToString(h).Replace("-", "").ToLowerInvariant();
            }
        }
    }
}
