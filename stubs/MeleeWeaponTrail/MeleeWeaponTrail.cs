// Stand-in for the "Melee Weapon Trail" asset: a trail behind a swung weapon. It keeps the points the
// weapon passes while it emits; the game's additions Init, SetRoot and ClearAllPoint act on them.
using System.Collections.Generic;
using UnityEngine;

public class MeleeWeaponTrail : MonoBehaviour
{
    public bool Emit;
    public float lifeTime = 0.5f;
    Transform m_Root;
    readonly List<Vector3> m_Points = new List<Vector3>();

    public void Init() { m_Points.Clear(); }
    public void SetRoot(Transform root) { m_Root = root; }
    public void ClearAllPoint() { m_Points.Clear(); }

    void Update()
    {
        if (!Emit) return;
        m_Points.Add((m_Root != null ? m_Root : transform).position);
        int max = Mathf.Max(2, (int)(lifeTime / EngineLoop.FrameTime));
        if (m_Points.Count > max) m_Points.RemoveAt(0);
    }
}
