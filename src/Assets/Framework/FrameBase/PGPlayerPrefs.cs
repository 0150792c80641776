/*
 * Static pass-through to Unity's PlayerPrefs for int, string and float values, key checks and
 * deletion; each getter returns the given default when the key is absent, and no method here calls
 * PlayerPrefs.Save.
 */
using UnityEngine;

/// <summary>
/// 本地存档读写, 存在 PlayerPrefs 中
/// </summary>
public static class PGPlayerPrefs
{
    public static void SetInt(string _key, int _value)
    {
        PlayerPrefs.SetInt(_key, _value);
    }

    public static int GetInt(string _key, int _defaultValue)
    {
        return PlayerPrefs.GetInt(_key, _defaultValue);
    }

    public static void SetString(string _key, string _value)
    {
        PlayerPrefs.SetString(_key, _value);
    }

    public static string GetString(string _key, string _defaultValue)
    {
        return PlayerPrefs.GetString(_key, _defaultValue);
    }

    public static void SetFloat(string _key, float _value)
    {
        PlayerPrefs.SetFloat(_key, _value);
    }

    public static float GetFloat(string _key, float _defaultValue)
    {
        return PlayerPrefs.GetFloat(_key, _defaultValue);
    }

    public static bool HasKey(string _key)
    {
        return PlayerPrefs.HasKey(_key);
    }

    public static void DeleteKey(string _key)
    {
        PlayerPrefs.DeleteKey(_key);
    }

    /// <summary>
    /// Wipes every PlayerPrefs key of the application, not only keys written through this class.
    /// </summary>
    public static void DeleteAll()
    {
        PlayerPrefs.DeleteAll();
    }
}
