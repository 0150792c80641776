/*
 * Drives the paper-plane flight as a small state machine shared with RoleControl and CameraFocus.
 * FlyUpToPos or SetBeginItemConf puts the role in the air. Update then raises the role linearly
 * while BeFlying is set, and once it is level, sets the landing flags when the time or distance
 * condition set beforehand is met. While BeLanding is set, Update does nothing until LandFinish
 * clears the flags and restores speed and animation.
 */
using UnityEngine;

/// <summary>
/// 纸飞机飞行：起飞、空中飞行（按时间或距离）、降落
/// 同步 RoleControl 与 CameraFocus 的 BeInAir / BeFlying / BeLanding
/// </summary>
public class FlyControl : MonoBehaviour
{
    public static FlyControl m_pIns = null;

    public bool BeInAir { get; private set; }

    /// <summary>
    /// -1 means no condition; only whichever of time or distance was set last is active.
    /// </summary>
    private float m_ConditionTime = -1f;
    private float m_ConditionDistance = -1f;

    private float m_FlyFromY;
    private float m_FlyToY;
    private float m_FlyUpTime;
    private float m_FlyUpTimer;

    void Awake()
    {
        m_pIns = this;
    }

    public void Init()
    {
        BeInAir = false;
        // Init clears both conditions, so each new flight needs SetConditionFlyTime or
        // SetConditionFlyDistance again, or Update never starts the landing.
        m_ConditionTime = -1f;
        m_ConditionDistance = -1f;
        CameraFocus.m_pIns.BeFlying = false;
        CameraFocus.m_pIns.BeLanding = false;
    }

    /// <summary>
    /// 空中飞行的时间
    /// </summary>
    public void SetConditionFlyTime(float _time)
    {
        m_ConditionTime = _time;
        m_ConditionDistance = -1f;
    }

    /// <summary>
    /// 空中飞行的距离
    /// </summary>
    public void SetConditionFlyDistance(float _distance)
    {
        m_ConditionDistance = _distance;
        m_ConditionTime = -1f;
    }

    /// <summary>
    /// 开场道具：角色从空中道路开始飞行
    /// </summary>
    public void SetBeginItemConf()
    {
        // Jumps straight to sky height without a climb, so BeFlying stays unset and Update goes
        // directly to the landing check.
        RoleControl.m_pIns.transform.position = RoleControl.m_pIns.transform.position.SetY(SceneBuilder4Plane.SkyHeight);
        enterAir();
    }

    /// <summary>
    /// 起飞：_time 秒内升到 _pos 的高度
    /// </summary>
    public void FlyUpToPos(Vector3 _pos, float _time)
    {
        RoleControl.m_pIns.ModifyFlySpeed();
        RoleControl.m_pIns.PlaneAnim(true);
        enterAir();
        m_FlyFromY = RoleControl.m_pIns.transform.position.y;
        m_FlyToY = _pos.y;
        m_FlyUpTime = _time;
        m_FlyUpTimer = 0f;
        RoleControl.m_pIns.BeFlying = true;
        CameraFocus.m_pIns.BeFlying = true;
    }

    private void enterAir()
    {
        BeInAir = true;
        RoleControl.m_pIns.BeInAir = true;
        RoleControl.m_pIns.ResetDataInAir();
    }

    void Update()
    {
        // Nothing moves while the game is paused or once landing has started.
        if (!BeInAir || GameUIController.m_pIns.m_PauseGame || RoleControl.m_pIns.BeLanding)
        {
            return;
        }
        if (RoleControl.m_pIns.BeFlying)
        {
            m_FlyUpTimer += Time.deltaTime;
            // Linear climb: from y 0 to 20 over 2 s, y is 5 at 0.5 s; on the last frame the ratio
            // passes 1 and Lerp clamps it to the target.
            float y = Mathf.Lerp(m_FlyFromY, m_FlyToY, m_FlyUpTimer / m_FlyUpTime);
            RoleControl.m_pIns.transform.position = RoleControl.m_pIns.transform.position.SetY(y);
            if (m_FlyUpTimer >= m_FlyUpTime)
            {
                RoleControl.m_pIns.BeFlying = false;
                CameraFocus.m_pIns.BeFlying = false;
            }
            // Returning here keeps the landing check off until the climb is over.
            return;
        }
        // Compares the active condition with RoleControl's time and distance in the air; with
        // neither condition set, landing is never triggered here.
        if ((m_ConditionTime >= 0f && RoleControl.m_pIns.TimeCounterInAir >= m_ConditionTime)
            || (m_ConditionDistance >= 0f && RoleControl.m_pIns.DistanceInAir >= m_ConditionDistance))
        {
            RoleControl.m_pIns.BeLanding = true;
            CameraFocus.m_pIns.BeLanding = true;
        }
    }

    /// <summary>
    /// 降落完成
    /// </summary>
    public void LandFinish()
    {
        // Init runs first, so this class's flags and the camera flags drop before the role's
        // flags, speed and animation are restored.
        Init();
        RoleControl.m_pIns.BeInAir = false;
        RoleControl.m_pIns.BeLanding = false;
        RoleControl.m_pIns.RestoreSpeed();
        RoleControl.m_pIns.PlaneAnim(false);
    }
}
