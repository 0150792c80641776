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
        public static float maximumDeltaTime = 0.3333333f;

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
        public static float smoothDeltaTime { get { return s_Delta; } }
        public static float unscaledDeltaTime { get { return EngineLoop.FrameTime; } }
        public static float unscaledTime { get { return s_Unscaled; } }
        public static float realtimeSinceStartup { get { return s_Unscaled; } }
        public static float fixedTime { get { return s_Time; } }
        public static float timeSinceLevelLoad { get { return s_Time - s_LevelLoadTime; } }
        public static int frameCount { get { return s_Frame; } }
    }

    public static class Debug
    {
        public static bool isDebugBuild { get { return true; } }
        static void Write(string s) { if (EngineLoop.Output != null) EngineLoop.Output(s); }
        public static void Log(object message) { Write(message == null ? "Null" : message.ToString()); }
        public static void Log(object message, Object context) { Log(message); }
        public static void LogWarning(object message) { Write("Warning: " + message); }
        public static void LogWarning(object message, Object context) { LogWarning(message); }
        public static void LogError(object message) { Write("Error: " + message); }
        public static void LogError(object message, Object context) { LogError(message); }
        public static void LogException(Exception e) { Write("Exception: " + e); }
        public static void DrawLine(Vector3 a, Vector3 b) { }
        public static void DrawLine(Vector3 a, Vector3 b, Color c) { }
        public static void DrawRay(Vector3 a, Vector3 d) { }
        public static void DrawRay(Vector3 a, Vector3 d, Color c) { }
        public static void Break() { }
    }

    public static class Random
    {
        static System.Random s_Rng = new System.Random();
        static int s_Seed;
        public static int seed { get { return s_Seed; } set { s_Seed = value; s_Rng = new System.Random(value); } }
        public static void InitState(int s) { seed = s; }
        public static float value { get { return (float)s_Rng.NextDouble(); } }
        // Max is exclusive for ints, inclusive for floats, as in Unity.
        public static int Range(int min, int max) { return max <= min ? min : s_Rng.Next(min, max); }
        public static float Range(float min, float max) { return min + (float)s_Rng.NextDouble() * (max - min); }
        public static Vector3 insideUnitSphere
        {
            get { Vector3 v; do v = new Vector3(Range(-1f, 1f), Range(-1f, 1f), Range(-1f, 1f)); while (v.sqrMagnitude > 1f); return v; }
        }
        public static Vector2 insideUnitCircle
        {
            get { Vector2 v; do v = new Vector2(Range(-1f, 1f), Range(-1f, 1f)); while (v.sqrMagnitude > 1f); return v; }
        }
        public static Vector3 onUnitSphere { get { return insideUnitSphere.normalized; } }
        public static Quaternion rotation { get { return Quaternion.Euler(Range(0f, 360f), Range(0f, 360f), Range(0f, 360f)); } }
    }

    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        UpArrow = 273, DownArrow, RightArrow, LeftArrow,
        Menu = 319, Mouse0 = 323, Mouse1, Mouse2
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public int fingerId;
        public Vector2 position;
        public Vector2 deltaPosition;
        public float deltaTime;
        public int tapCount;
        public TouchPhase phase;
    }

    /// <summary>Holds what the host passes in: keys, mouse, touches, tilt.</summary>
    public static class Input
    {
        static readonly HashSet<KeyCode> s_Held = new HashSet<KeyCode>(), s_Down = new HashSet<KeyCode>(), s_Up = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> s_PendingDown = new HashSet<KeyCode>(), s_PendingUp = new HashSet<KeyCode>();
        static readonly Queue<Touch[]> s_TouchFrames = new Queue<Touch[]>();
        static Touch[] s_Touches = new Touch[0];
        static bool[] s_Mouse = new bool[3], s_MouseDown = new bool[3], s_MouseUp = new bool[3];
        static bool[] s_PendingMouse = new bool[3], s_PendingMouseDown = new bool[3], s_PendingMouseUp = new bool[3];
        public static Vector3 acceleration = new Vector3(0f, 0f, -1f);
        public static Vector3 mousePosition;
        public static bool multiTouchEnabled = true;

        internal static void ResetState()
        {
            s_Held.Clear(); s_Down.Clear(); s_Up.Clear(); s_PendingDown.Clear(); s_PendingUp.Clear();
            s_TouchFrames.Clear(); s_Touches = new Touch[0];
            s_Mouse = new bool[3]; s_MouseDown = new bool[3]; s_MouseUp = new bool[3];
            s_PendingMouse = new bool[3]; s_PendingMouseDown = new bool[3]; s_PendingMouseUp = new bool[3];
            acceleration = new Vector3(0f, 0f, -1f); mousePosition = Vector3.zero;
        }

        // ---- the host's side ----
        public static void PressKey(KeyCode k) { s_PendingDown.Add(k); }
        public static void ReleaseKey(KeyCode k) { s_PendingUp.Add(k); }
        public static void SetMouseButton(int button, bool down)
        {
            if (down) s_PendingMouseDown[button] = true; else s_PendingMouseUp[button] = true;
        }
        /// <summary>Queues touches, one array per coming frame.</summary>
        public static void QueueTouchFrames(IEnumerable<Touch[]> frames) { foreach (Touch[] f in frames) s_TouchFrames.Enqueue(f); }

        internal static void BeginFrame()
        {
            s_Down.Clear(); s_Up.Clear();
            foreach (KeyCode k in s_PendingDown) { s_Down.Add(k); s_Held.Add(k); }
            foreach (KeyCode k in s_PendingUp) { s_Up.Add(k); s_Held.Remove(k); }
            s_PendingDown.Clear(); s_PendingUp.Clear();
            for (int i = 0; i < 3; i++)
            {
                s_MouseDown[i] = s_PendingMouseDown[i]; s_MouseUp[i] = s_PendingMouseUp[i];
                if (s_MouseDown[i]) s_Mouse[i] = true;
                if (s_MouseUp[i]) s_Mouse[i] = false;
                s_PendingMouseDown[i] = s_PendingMouseUp[i] = false;
            }
            s_Touches = s_TouchFrames.Count > 0 ? s_TouchFrames.Dequeue() : new Touch[0];
        }
        internal static void EndFrame()
        {
            // A key pressed for one frame is released for the next.
            foreach (KeyCode k in s_Down) if (!s_PendingUp.Contains(k)) s_PendingUp.Add(k);
        }
        public static bool HasQueuedTouches { get { return s_TouchFrames.Count > 0; } }

        // ---- the game's side ----
        public static bool GetKey(KeyCode k) { return s_Held.Contains(k) || s_Down.Contains(k); }
        public static bool GetKeyDown(KeyCode k) { return s_Down.Contains(k); }
        public static bool GetKeyUp(KeyCode k) { return s_Up.Contains(k); }
        public static bool GetMouseButton(int b) { return s_Mouse[b] || s_MouseDown[b]; }
        public static bool GetMouseButtonDown(int b) { return s_MouseDown[b]; }
        public static bool GetMouseButtonUp(int b) { return s_MouseUp[b]; }
        public static int touchCount { get { return s_Touches.Length; } }
        public static Touch[] touches { get { return (Touch[])s_Touches.Clone(); } }
        public static Touch GetTouch(int i) { return s_Touches[i]; }
        public static float GetAxis(string axis) { return 0f; }
        public static bool anyKeyDown { get { return s_Down.Count > 0; } }
    }

    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }
    public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13 }

    public static class Application
    {
        internal static string s_LoadedLevelName = "";
        /// <summary>Set when the game asks to quit.</summary>
        public static bool HasQuit { get; private set; }
        public static string LastOpenedURL { get; private set; }
        internal static void ResetState() { HasQuit = false; LastOpenedURL = null; s_LoadedLevelName = ""; }

        public static void LoadLevel(string name) { EngineLoop.RequestLevel(name); }
        public static string loadedLevelName { get { return s_LoadedLevelName; } }
        public static void Quit() { HasQuit = true; Debug.Log("Application.Quit"); }
        public static void OpenURL(string url) { LastOpenedURL = url; Debug.Log("OpenURL " + url); }
        public static NetworkReachability internetReachability { get { return NetworkReachability.ReachableViaLocalAreaNetwork; } }
        public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
        public static bool isEditor { get { return false; } }
        public static bool isPlaying { get { return true; } }
        public static int targetFrameRate = 30;
        public static bool runInBackground;
        public static string version { get { return "1.0"; } }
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
        public static string dataPath { get { return AppContext.BaseDirectory; } }
    }

    public static class SleepTimeout { public const int NeverSleep = -1; public const int SystemSetting = -2; }

    public static class Screen
    {
        public static int width = 480;
        public static int height = 800;
        public static int sleepTimeout = SleepTimeout.SystemSetting;
        public static float dpi = 240f;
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
        public static string deviceModel { get { return "StandIn"; } }
        public static string operatingSystem { get { return Environment.OSVersion.ToString(); } }
    }
}
