/*
 * Produces the multiplier that scales the role's run speed. While enabled and not paused, the base
 * value rises each frame toward its cap. A lock replaces it with a fixed value, and a dash flagged
 * on RoleControl overrides both. A dash ends by time, or after HeadBoost when RoleRunLogic's run
 * length reaches a target. The last second of a timed dash makes the registered renderers blink.
 * Reset returns to the minimum speed, drops the lock and ends any dash.
 */
using UnityEngine;

/// <summary>
/// 速度管理：随时间加速、锁定速度、冲刺（RoleControl.m_bDash）
/// 角色实际速度 = RoleControl.m_runSpeed * speed
/// </summary>
public class SpeedManager : MonoBehaviour
{
    public static SpeedManager m_pIns = null;

    /// 复活时高于此速度则减速
    public static readonly float REVIVE_TEST_SPEED = 1.5f;
    public static readonly float REVIVE_REDUCE_SPEED = 0.5f;

    private static readonly float MIN_SPEED = 1f;
    private static readonly float MAX_SPEED = 2f;
    /// 每秒增加的速度
    private static readonly float ACCELERATION = 0.01f;
    /// 冲刺速度（按冲刺等级）
    private static readonly float[] DASH_SPEED = { 2.5f, 3f };
    /// 冲刺结束前闪烁的时间
    private static readonly float DASH_BLINK_TIME = 1f;

    private float m_Speed = 1f;
    private bool m_bEnable;
    private bool m_bPause;
    private bool m_bLock;
    private float m_LockSpeed;
    private float m_DashSpeed;
    private float m_DashTime;
    private float m_DashEndLength = -1f;
    private Renderer[] m_Renderers = new Renderer[0];

    void Awake()
    {
        m_pIns = this;
    }

    public float speed
    {
        get
        {
            if (RoleControl.m_pIns.m_bDash)
            {
                return m_DashSpeed;
            }
            return m_bLock ? m_LockSpeed : m_Speed;
        }
    }

    void Update()
    {
        if (m_bPause || !m_bEnable)
        {
            return;
        }
        // At 0.01 per second the base climbs from 1 to the cap of 2 in about 100 seconds of
        // unpaused play. ChangeSpeed can jump it anywhere within the same range.
        m_Speed = Mathf.Min(m_Speed + ACCELERATION * Time.deltaTime, MAX_SPEED);

        if (!RoleControl.m_pIns.m_bDash)
        {
            return;
        }
        m_DashTime -= Time.deltaTime;
        // A non-negative m_DashEndLength marks a distance dash from HeadBoost, which ignores the
        // timer. A value of -1 marks a timed dash.
        bool end = m_DashEndLength >= 0f ? RoleRunLogic.m_pIns.CurStatisticsInfo.Length >= m_DashEndLength : m_DashTime <= 0f;
        if (end)
        {
            EndDash();
        }
        else
        {
            // Renderers stay visible except in the last second of a timed dash, where they toggle
            // every tenth of a second. With 0.95 s left, (int)9.5 is 9, which is odd, so they are
            // hidden; with 0.85 s left it is 8, so they are shown.
            showRenderer(m_DashEndLength >= 0f || m_DashTime > DASH_BLINK_TIME || (int)(m_DashTime * 10f) % 2 == 0);
        }
    }

    public void Pause(bool _pause)
    {
        m_bPause = _pause;
    }

    public void SetEnable(bool _enable)
    {
        m_bEnable = _enable;
    }

    public void Reset(bool _enable)
    {
        m_Speed = MIN_SPEED;
        m_bLock = false;
        EndDash();
        m_bEnable = _enable;
    }

    public void ChangeSpeed(float _deltaSpeed)
    {
        m_Speed = Mathf.Clamp(m_Speed + _deltaSpeed, MIN_SPEED, MAX_SPEED);
    }

    public void LockSpeed(float _speed)
    {
        m_bLock = true;
        m_LockSpeed = _speed;
    }

    public void UnLockSpeed()
    {
        m_bLock = false;
    }

    public void StartDash(float _time, int _dashLevel = 0)
    {
        SwitchRoleTextureLogic.m_pIns.BeforeDash();
        // _dashLevel indexes the two-entry DASH_SPEED table, so only 0 and 1 are valid.
        m_DashSpeed = DASH_SPEED[_dashLevel];
        m_DashTime = _time;
        m_DashEndLength = -1f;
        RoleControl.m_pIns.m_bDash = true;
    }

    public void AddDashTime(float _time)
    {
        m_DashTime += _time;
    }

    /// <summary>
    /// 向前冲刺一段距离
    /// </summary>
    public void HeadBoost(float _distance)
    {
        // This starts as a timed dash with zero time. Setting the target length right after
        // switches Update to ending the dash by distance.
        StartDash(0f);
        m_DashEndLength = RoleRunLogic.m_pIns.CurStatisticsInfo.Length + _distance;
    }

    public void SetRenderer(Renderer[] _renderers)
    {
        m_Renderers = _renderers;
    }

    private void EndDash()
    {
        RoleControl.m_pIns.m_bDash = false;
        m_DashEndLength = -1f;
        showRenderer(true);
    }

    private void showRenderer(bool _show)
    {
        foreach (Renderer r in m_Renderers)
        {
            r.enabled = _show;
        }
    }
}
