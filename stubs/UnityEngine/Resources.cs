// Stand-in for Unity's PlayerPrefs (kept in a file in the data folder), Resources (data files shipped
// under Resources/, the host's prefabs and clips, blank placeholders for missing art), TextAsset and WWW.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static Dictionary<string, JsonElement> s_Values;
        static string s_Path;

        static Dictionary<string, JsonElement> Values
        {
            get
            {
                string path = Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");
                if (s_Values == null || s_Path != path)
                {
                    s_Path = path;
                    s_Values = File.Exists(path)
                        ? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(path))
                        : new Dictionary<string, JsonElement>();
                }
                return s_Values;
            }
        }

        static void Put(string key, object v)
        {
            Values[key] = JsonSerializer.SerializeToElement(v);
            // Each set writes the whole file at once, whereas Unity keeps changes in memory until
            // Save is called or the application quits.
            Save();
        }

        public static void Save() { File.WriteAllText(s_Path ?? Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"), JsonSerializer.Serialize(Values)); }
        /// <summary>Forgets what is in memory; the next read loads the file again (a restart).</summary>
        public static void Reload() { s_Values = null; }

        public static void SetInt(string key, int value) { Put(key, value); }
        public static void SetFloat(string key, float value) { Put(key, value); }
        public static void SetString(string key, string value) { Put(key, value); }
        public static int GetInt(string key, int defaultValue)
        {
            JsonElement e;
            if (!Values.TryGetValue(key, out e) || e.ValueKind != JsonValueKind.Number) return defaultValue;
            int i; return e.TryGetInt32(out i) ? i : (int)e.GetDouble();
        }
        public static float GetFloat(string key, float defaultValue)
        {
            JsonElement e;
            return Values.TryGetValue(key, out e) && e.ValueKind == JsonValueKind.Number ? (float)e.GetDouble() : defaultValue;
        }
        public static string GetString(string key, string defaultValue)
        {
            JsonElement e;
            return Values.TryGetValue(key, out e) && e.ValueKind == JsonValueKind.String ? e.GetString() : defaultValue;
        }
        public static bool HasKey(string key) { return Values.ContainsKey(key); }
        public static void DeleteKey(string key) { Values.Remove(key); Save(); }
        public static void DeleteAll() { Values.Clear(); Save(); }
    }

    public class TextAsset : Object
    {
        string m_Text;
        public TextAsset(string text) { m_Text = text; }
        public string text { get { return m_Text; } }
    }

    public static class Resources
    {
        static readonly Dictionary<string, Object> s_Assets = new Dictionary<string, Object>();
        static readonly string[] s_DataExtensions = { ".xml", ".txt", ".json", ".bytes" };

        /// <summary>The host registers its assets (prefabs, clips) by path.</summary>
        public static void Register(string path, Object asset) { s_Assets[path] = asset; }

        public static Object Load(string path) { return Load(path, null); }
        public static Object Load(string path, Type type)
        {
            Object a;
            if (s_Assets.TryGetValue(path, out a) && (type == null || type.IsInstanceOfType(a))) return a;
            if (type == null || type == typeof(TextAsset) || type == typeof(Object))
            {
                foreach (string ext in s_DataExtensions)
                {
                    string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ext);
                    if (File.Exists(file)) return new TextAsset(File.ReadAllText(file)) { name = Path.GetFileName(path) };
                }
                if (type == null || type == typeof(TextAsset)) return null;
            }
            // Unity's Resources.Load returns null when nothing is at the path. Here that happens
            // only for a null or TextAsset type, and any other type gets a cached placeholder, so
            // a caller's null check after such a load does not fire.
            return Placeholder(path, type);
        }

        // Missing art: a blank placeholder named after the path.
        static Object Placeholder(string path, Type type)
        {
            string name = Path.GetFileName(path);
            Object p;
            if (type == typeof(GameObject) || type == typeof(Object))
                using (EngineLoop.AssetScope()) p = new GameObject(name);
            else if (type == typeof(AudioClip)) p = AudioClip.Create(name, 1f);
            else if (typeof(Component).IsAssignableFrom(type))
                using (EngineLoop.AssetScope()) p = new GameObject(name).AddComponent(type);
            else p = (Object)Activator.CreateInstance(type, true);
            p.name = name;
            s_Assets[path] = p;
            return p;
        }

        /// <summary>
        /// This does nothing, whereas Unity frees the asset's loaded data from memory.
        /// </summary>
        public static void UnloadAsset(Object asset) { }
        public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(); }
    }

    /// <summary>An HTTP GET, done when it is made (the game polls isDone).</summary>
    public class WWW : IDisposable
    {
        static readonly System.Net.Http.HttpClient s_Client = new System.Net.Http.HttpClient { Timeout = TimeSpan.FromSeconds(5) };
        readonly string m_Url;
        string m_Text = "", m_Error;

        public WWW(string url)
        {
            m_Url = url;
            try
            {
                System.Net.Http.HttpResponseMessage r = s_Client.GetAsync(url).GetAwaiter().GetResult();
                m_Text = r.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                if (!r.IsSuccessStatusCode) m_Error = ((int)r.StatusCode) + " " + r.ReasonPhrase;
            }
            catch (Exception e) { m_Error = e.GetBaseException().Message; }
        }
        public bool isDone { get { return true; } }
        public string error { get { return m_Error; } }
        public string text { get { return m_Text; } }
        public void Dispose() { }
    }
}
