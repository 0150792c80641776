/*
 * Moves the chasing body each frame along m_moveDirection at m_runSpeed times SpeedManager's
 * speed, slides its x toward the hero's x and sets y to the hero's height. It stays still until
 * SpawnAtPosition, and MoveToFarAway or Reset park it far below with its controller off. Animation
 * calls need m_animation, which InitAnim or RefreshAnimation fetch from the children; Hurt returns
 * to Escape through a delayed call, and Dead stops both the movement and any return to running.
 */
using UnityEngine;

/// <summary>
/// 追逐怪物的身体（与 RoleControl 对应）：沿道路奔跑、跟随角色转弯与换道、出现、远离、受伤、死亡
/// </summary>
public class DeathControl : MonoBehaviour
{
    public static DeathControl m_pIns = null;

    private static readonly Vector3 FAR_AWAY_POS = new Vector3(0f, -1000f, 0f);
    /// <summary>
    /// x below -1 is LEFT, above 1 RIGHT, else MIDDLE: x = -1.5 gives LEFT, x = 0.8 gives MIDDLE.
    /// </summary>
    private static readonly float HALF_LANE_DISTANCE = 1f;

    public CharacterState m_characterState = CharacterState.Running;
    public float m_runSpeed = 14f;
    public float m_horizontalSpeed = 5f;
    public bool m_HeroSyncDeathTurning = false;

    private Animation m_animation;
    private CharacterController m_controller;
    private Vector3 m_moveDirection = Vector3.forward;
    private bool m_bRunning = false;

    void Awake()
    {
        m_pIns = this;
        m_controller = GetComponent<CharacterController>();
    }

    /// <summary>
    /// 当前所在的道
    /// </summary>
    public ROW_TYPE CurRunWay
    {
        get
        {
            if (transform.position.x < -HALF_LANE_DISTANCE)
            {
                return ROW_TYPE.LEFT;
            }
            return transform.position.x > HALF_LANE_DISTANCE ? ROW_TYPE.RIGHT : ROW_TYPE.MIDDLE;
        }
    }

    void Update()
    {
        if (!m_bRunning || GameUIController.m_pIns.m_PauseGame || m_characterState == CharacterState.Dead)
        {
            return;
        }
        if (m_HeroSyncDeathTurning)
        {
            // The hero's forward is copied once per request and the flag is cleared, so a later
            // hero turn needs a new request.
            m_moveDirection = RoleControl.m_pIns.transform.forward;
            m_HeroSyncDeathTurning = false;
        }
        // At m_runSpeed 14, speed 1 and a 0.02 s frame it advances 0.28 units.
        Vector3 pos = transform.position + m_moveDirection * m_runSpeed * SpeedManager.m_pIns.speed * Time.deltaTime;
        // x closes on the hero's x by at most m_horizontalSpeed per second: 0.1 per 0.02 s frame.
        pos.x = Mathf.MoveTowards(pos.x, RoleControl.m_pIns.transform.position.x, m_horizontalSpeed * Time.deltaTime);
        pos.y = RoleControl.m_pIns.GetRoleHeight();
        transform.position = pos;
    }

    public void Reset()
    {
        m_HeroSyncDeathTurning = false;
        m_moveDirection = Vector3.forward;
        m_characterState = CharacterState.Running;
        MoveToFarAway();
    }

    public void ActiveController()
    {
        m_controller.enabled = true;
    }

    /// <summary>
    /// 在道路起点出现
    /// </summary>
    public void SpawnAtPosition(Transform _trans)
    {
        // Takes x and z from _trans but y from the hero, and faces the hero's current forward.
        transform.position = new Vector3(_trans.position.x, RoleControl.m_pIns.GetRoleHeight(), _trans.position.z);
        m_moveDirection = RoleControl.m_pIns.transform.forward;
        ActiveController();
        m_bRunning = true;
        InitAnim();
    }

    public void MoveToFarAway()
    {
        m_bRunning = false;
        m_controller.enabled = false;
        transform.position = FAR_AWAY_POS;
    }

    public void RefreshAnimation()
    {
        m_animation = GetComponentInChildren<Animation>();
    }

    public void InitAnim()
    {
        RefreshAnimation();
        PlayRunAnim();
    }

    public void PlayRunAnim()
    {
        m_characterState = CharacterState.Running;
        playAnim("Escape", WrapMode.Loop);
    }

    public void PlayHurtAnim()
    {
        m_characterState = CharacterState.Injuring;
        playAnim("Hurt", WrapMode.Once);
        // Returns to running after the Hurt clip's length; PlayDeadAnim cancels this pending call.
        Invoke("PlayRunAnim", m_animation["Hurt"].length);
    }

    public void PlayInjureAnim()
    {
        m_characterState = CharacterState.Injuring;
        playAnim("Fall", WrapMode.Once);
    }

    public void PlayDeadAnim()
    {
        m_characterState = CharacterState.Dead;
        CancelInvoke("PlayRunAnim");
        playAnim("Die", WrapMode.ClampForever);
    }

    public void _event_Animation_End()
    {
        // The end of a clip never brings a dead body back to running.
        if (m_characterState == CharacterState.Dead)
        {
            return;
        }
        PlayRunAnim();
    }

    private void playAnim(string _animName, WrapMode _wrapMode)
    {
        m_animation[_animName].wrapMode = _wrapMode;
        m_animation.CrossFade(_animName);
    }
}
