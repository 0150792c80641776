/*
 * Tilt-driven mover: each frame Update smooths the device's Y acceleration into a rate-limited,
 * dead-zoned value, maps it to a target X in [-1, 1] and slides this object toward that target at
 * one unit per second. OnGUI shows the raw X and Y readings, the change in absolute Y since its
 * previous call and the largest such change seen. Start fills a small string-to-int dictionary,
 * removes one key and logs the remaining keys as warnings.
 */
using UnityEngine;
using System.Collections.Generic;

public class AccelerationScript : MonoBehaviour
{
    public GameObject m_box;

    private float Horizontal;
    private float Vertical;
    private float AccelerationBaseX;
    private float AccelerationBaseY;
    private float Accelerationadjust = 1f;
    private float AccLast;
    private float AccMaxDelta;

    private Dictionary<string, int> m_inMap;

    public static float LENGTH = 50f;

    // Use this for initialization
    private float m_horizontalAccLast = 0;
    private float m_horizontalAccLastFrame = 0;
    void Start()
    {
        m_inMap = new Dictionary<string, int>();
        m_inMap.Add("1", 1);
        m_inMap.Add("2", 2);
        m_inMap.Add("3", 3);
        m_inMap.Add("4", 4);
        m_inMap.Add("5", 5);
        m_inMap.Remove("4");

        foreach (KeyValuePair<string, int> kv in m_inMap)
        {
            Debug.LogWarning(kv.Key);
        }

    }

    // Update is called once per frame
    void Update()
    {
        float _horizontalAcc = Mathf.Clamp(Input.acceleration.y, -0.5f, 0.5f);

        float _deltaAcc = _horizontalAcc - m_horizontalAccLast;
        // Per-frame change is capped at 0.1 and changes under 0.05 are dropped, so the smoothed
        // value moves 0.05 to 0.1 per frame or not at all; e.g. last 0 and reading 0.3 give delta
        // 0.3, capped to 0.1, so last becomes 0.1.
        _deltaAcc = Mathf.Clamp(_deltaAcc, -0.1f, 0.1f);

        if (Mathf.Abs(_deltaAcc) < 0.05f)
        {
            _deltaAcc = 0;
        }

        m_horizontalAccLast += _deltaAcc;

        // Sign is flipped and scaled by 6, so the target reaches ±1 once the smoothed value passes
        // 1/6; e.g. 0.1 gives -0.6.
        float _truncHorizonalAcc = -m_horizontalAccLast * 6;

        _truncHorizonalAcc = Mathf.Clamp(_truncHorizonalAcc,-1,1);
        Vector3 m_followVec = new Vector3(_truncHorizonalAcc- transform.position.x, 0, 0);
        Vector3 m_followDir = m_followVec;
        // When the object already sits on the target the vector is zero and Normalize leaves it
        // zero, so nothing moves.
        m_followDir.Normalize();

        // 计算目标点
        Vector3 m_followMoveVec = m_followDir*Time.deltaTime;

        // 目标点是否溢出
        if (m_followMoveVec.magnitude>m_followVec.magnitude)
        {
            // The step is cut to the remaining distance so the object lands on the target instead
            // of passing it.
            m_followMoveVec = m_followVec;
        }

        transform.position += m_followMoveVec;
    }

    void OnGUI()
    {
        if (GUI.Button(new Rect(100, 0, 200, 50), "acc x " + Input.acceleration.x))
        {
        }

        if (GUI.Button(new Rect(100, 100, 200, 50), "acc y " + Input.acceleration.y))
        {
        }

        // AccLast is set at the end of every OnGUI call, which Unity can make several times per
        // frame, so this is the change since the previous GUI event, not since the previous frame.
        float _deltaAcc = Mathf.Abs(Input.acceleration.y) - Mathf.Abs(AccLast);
        if (GUI.Button(new Rect(100, 200, 200, 50), "acc delta " + _deltaAcc))
        {
        }

        if (Mathf.Abs(_deltaAcc) > Mathf.Abs(AccMaxDelta))
        {
            AccMaxDelta = Mathf.Abs(_deltaAcc);
        }

        if (GUI.Button(new Rect(100, 300, 200, 50), "max delta " + AccMaxDelta))
        {
        }

        AccLast = Input.acceleration.y;
    }

}
