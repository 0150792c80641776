/*
 * Registers itself as the static instance so other code can show or hide this object's renderer.
 */
using UnityEngine;

/// <summary>
/// 角色脚下的影子
/// </summary>
public class Shadow : MonoBehaviour
{
    public static Shadow m_pIns = null;

    void Awake()
    {
        m_pIns = this;
    }

    public void SetRenderEnable(bool _enable)
    {
        renderer.enabled = _enable;
    }
}
