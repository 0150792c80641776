/*
 * Wraps Unity's error logging and holds a global test-mode flag, which starts on.
 */
using UnityEngine;

/// <summary>
/// 调试输出
/// </summary>
public static class MyDebug
{
    // 测试模式
    public static bool m_bStartTest = true;

    public static void LogError(string _msg)
    {
        Debug.LogError(_msg);
    }
}
