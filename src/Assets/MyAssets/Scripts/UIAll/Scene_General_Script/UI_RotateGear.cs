/*
 * Turns two gears in opposite directions by 120 degrees for each StartRotate call, at 360 degrees
 * per second, so each turn takes one third of a second.
 */
using UnityEngine;

public class UI_RotateGear : MonoBehaviour
{
    public static UI_RotateGear m_pIns = null;
    private void Awake()
    {
        m_pIns = this;
    }

    public GameObject m_GearSmall;  // 小齿轮
    public GameObject m_GearLarge;  // 大齿轮

    private float m_angle = 0.0f;

    private bool m_bStart = false;
    private float m_angleTarget;

    public void StartRotate()
    {
        // The target is relative to the current angle, so calling again during a turn extends it
        // to 120 degrees past the present angle.
        m_angleTarget = m_angle + 120f;
        m_bStart = true;
    }

    void Update()
    {
        if (!m_bStart)
            return;

        m_angle += Time.deltaTime * 360f;
        // Clamping to the target stops the gears exactly on it instead of overshooting by one
        // frame's step.
        if (m_angle > m_angleTarget)
        {
            m_angle = m_angleTarget;
            m_bStart = false;
        }

        m_GearLarge.transform.localRotation = Quaternion.AngleAxis(-m_angle, Vector3.forward);
        m_GearSmall.transform.localRotation = Quaternion.AngleAxis(m_angle, Vector3.forward);
    }
}
