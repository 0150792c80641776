/*
 * Turns the first touch into role commands once a run has started. A drag longer than the minimum
 * distance is recognised only once per touch, and its dominant axis picks a horizontal or a
 * vertical command. A command stored by SetLastCommand is dispatched at the start of the next
 * started frame, before any swipe.
 */
using UnityEngine;

/// <summary>
/// 触屏输入：滑动转为角色指令（左右换道/转弯、上跳、下攻击），并执行角色落地后排队的指令
/// </summary>
public class TouchScreenInput : MonoBehaviour
{
    public static TouchScreenInput m_pIns = null;

    /// 本局已开始，接受输入
    public bool m_bStart = false;

    /// 识别为滑动的最短距离（像素）
    public float m_MinSwipeDistance = 50f;

    private Vector2 m_TouchStartPos;
    private bool m_bSwiped = true;
    private ROLE_ACTION m_LastCommand = ROLE_ACTION.ACTION_NONE;

    void Awake()
    {
        m_pIns = this;
    }

    public void Reset()
    {
        m_bStart = false;
        m_bSwiped = true;
        m_LastCommand = ROLE_ACTION.ACTION_NONE;
    }

    public void SetLastCommand(ROLE_ACTION _action)
    {
        m_LastCommand = _action;
    }

    void Update()
    {
        if (!m_bStart)
        {
            return;
        }
        if (m_LastCommand != ROLE_ACTION.ACTION_NONE)
        {
            ROLE_ACTION action = m_LastCommand;
            m_LastCommand = ROLE_ACTION.ACTION_NONE;
            RoleControl.m_pIns.DispatchCommand(action);
        }
        if (Input.touchCount == 0)
        {
            return;
        }
        Touch touch = Input.GetTouch(0);
        if (touch.phase == TouchPhase.Began)
        {
            m_TouchStartPos = touch.position;
            m_bSwiped = false;
            return;
        }
        Vector2 delta = touch.position - m_TouchStartPos;
        // m_bSwiped starts true and is cleared only when a touch begins. Movement without a Began
        // phase, and further movement after a swipe is recognised, are both ignored.
        if (m_bSwiped || delta.magnitude < m_MinSwipeDistance)
        {
            return;
        }
        m_bSwiped = true;
        if (Mathf.Abs(delta.x) > Mathf.Abs(delta.y))
        {
            // Example: a delta of (-80, 30) is mostly horizontal and leftward, so TURN_LEFT and
            // then MOVE_LEFT are both dispatched.
            RoleControl.m_pIns.DispatchCommand(delta.x < 0f ? ROLE_ACTION.ACTION_TURN_LEFT : ROLE_ACTION.ACTION_TURN_RIGHT);
            RoleControl.m_pIns.DispatchCommand(delta.x < 0f ? ROLE_ACTION.ACTION_MOVE_LEFT : ROLE_ACTION.ACTION_MOVE_RIGHT);
        }
        else
        {
            RoleControl.m_pIns.DispatchCommand(delta.y > 0f ? ROLE_ACTION.ACTION_JUMP : ROLE_ACTION.ACTION_ATTACK);
        }
    }
}
