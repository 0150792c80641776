/*
 * Moves and animates the player character of a three-lane runner, and turns commands, collisions
 * and triggers into jumps, lane changes, turns, attacks, damage and death. CallUpdate, which this
 * class never calls itself, is the per-frame movement step: it applies gravity and jumps, builds
 * the frame's move, steers between lanes, hands the move to the CharacterController and then
 * reacts to turn areas, tutorial cues, lane drift and the boss. Unity's Update only drives the
 * crash fly-off, the pre-start idle clip and the fallback to the run clip. Commands enter through
 * DispatchCommand, which routes them through a map built in Start and mostly set flags that the
 * next CallUpdate consumes. State is shared through many boolean fields and the static singletons
 * of other managers, so the order of calls to Reset, Revive and the flight methods matters.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using GameLogicNew;

public class RoleControl : MonoBehaviour
{
    /// <summary>
    /// Lane centers on the world x axis. UpdateHorizontalMove steps toward them and correct() pulls
    /// the character onto them.
    /// </summary>
    private const float LEFT_POSITION = -2f;

    private const float MIDDLE_POSITION = 0f;

    private const float RIGHT_POSITION = 2f;
    /// <summary>
    /// Assigned in Awake. Other objects reach this component through it, and Reset also uses it to
    /// hide the accelerate effect.
    /// </summary>
    public static RoleControl m_pIns = null;

    /// <summary>
    /// Gates jumping, attacking and the run fallback in Update: Jumping blocks a new jump and
    /// queues commands, and only Running allows an attack.
    /// </summary>
    public CharacterState m_characterState = CharacterState.Running;

    private Animation _animation;

    /// <summary>
    /// Assigning a non-null Animation runs refreshAnimation, which caches the CharacterController
    /// and reapplies clip speeds as soon as a model is attached.
    /// </summary>
    public Animation m_animation
    {
        get { return _animation; }
        set { 
            _animation = value;
            if(_animation != null)
            {
                refreshAnimation();
            }
        }
    }

    /// <summary>
    /// Base playback speed for the run, hurt, slide and plane clips. Reset overwrites it per hero
    /// from heroTypeAnimSpeedMap, passing 1f as the fallback for hero types that are not listed.
    /// </summary>
    public float m_runAnimationSpeed = 1.2f;
    private static readonly Dictionary<int, float> heroTypeAnimSpeedMap = new Dictionary<int, float>()
    {
        {GameLogicNew.RoleLogicNew.HeroType.BHSon, 1.3f},
        {GameLogicNew.RoleLogicNew.HeroType.BHFather, 1.2f},
        {GameLogicNew.RoleLogicNew.HeroType.BHMother, 1.2f},
        {GameLogicNew.RoleLogicNew.HeroType.Sugar, 1.5f},
        {GameLogicNew.RoleLogicNew.HeroType.XiaoMing, 1.5f},
        {GameLogicNew.RoleLogicNew.HeroType.MeiXian, 1.2f},
        {GameLogicNew.RoleLogicNew.HeroType.IronFaceMan, 1.2f},
    };

    private CharacterController m_controller;

    private float m_jumpAnimationSpeed = 1f;
    private float m_attackAnimationSpeed = 1.8f;
    private float m_dieAnimationSpeed = 1f;

    /// <summary>
    /// Flags returned by the last CharacterController.Move. IsGrounded reads them, so the gravity
    /// and jump steps in CallUpdate see the previous frame's contact until Move runs again.
    /// </summary>
    private CollisionFlags m_collisionFlags;
    int curHeroType;

    /// <summary>
    /// Multiplier for the run, jump, slide, hurt, plane and idle clip speeds, set through
    /// SetAnimSpeedRation. The attack clips ignore it.
    /// </summary>
    private float m_animSpeedRatio = 1f;
    private float m_animSliderSpeedRatio = 1f;

    private bool m_bControllable = true;
    private bool m_bCanJump = true;

    public bool m_bHorizontalMove = true;

    /// <summary>
    /// Forward speed before SpeedManager's multiplier. Start copies it into m_iniRunSpeed and
    /// oriSpeed, and the flight methods scale it.
    /// </summary>
    public float m_runSpeed = 14f;
    public float m_FlyInSky = 3f;
    public float m_TakeOff = 10f;

    /// <summary>
    /// Ground speed saved by TakeOffSpeed, so that ModifyFlySpeed and RestoreSpeed scale from it
    /// instead of compounding on an already scaled value.
    /// </summary>
    private float oriSpeed;

    /// <summary>
    /// Lateral lane-change speed. At 25 units per second, the 2-unit gap between lanes takes about
    /// 0.08 s.
    /// </summary>
    private float m_horizontalSpeed = 25f;

    /// <summary>
    /// Upward speed added to each move. ApplyGravity lowers it by m_gravity per second and zeros it
    /// on contact below.
    /// </summary>
    private float m_verticalSpeed = 0f;
    private static readonly float normalJumpHeight = 2.5f;

    /// <summary>
    /// Current jump height. Jump shoes and StartHighJump raise it, and EndHighJump and RestoreJump
    /// set it back to normalJumpHeight.
    /// </summary>
    private float m_jumpHeight = normalJumpHeight;
    /// <summary>
    /// Together with m_fJumpRepeatTime, this makes ApplyJumping do nothing for 0.05 s after a jump,
    /// so ground contact reported in that window neither lands the character nor jumps again.
    /// </summary>
    private float m_fLastJumpTime = -1f;
    private float m_fJumpRepeatTime = 0.05f;
    private float m_gravity = 30f;

    Vector3 m_moveDirection = Vector3.zero;

    /// <summary>
    /// Set by normal and slider jumps. ApplyGravity uses it with m_bIsJumpingReachApex to call
    /// DidJumpReachApex once, when vertical speed stops being positive.
    /// </summary>
    private bool m_bIsJumping;
    private bool m_bIsJumpingReachApex;

    /// <summary>
    /// Requests written by jumpCmd and by the slide animations, and consumed by ApplyJumping on the
    /// next grounded frame outside the repeat window.
    /// </summary>
    private bool m_bCommandJump;
    private bool m_bCommandJumpSlider;
    /// <summary>
    /// Height of the small hop that goes with a lane change when the character is not already
    /// jumping.
    /// </summary>
    private static readonly float m_jumpHeightSlider = 0.8f;

    /// <summary>
    /// m_bDash lets the character pass mapped obstacles and skips hurt and fall death. m_bDead
    /// stops CallUpdate and DispatchCommand.
    /// </summary>
    public bool m_bDash;
    public bool m_bDead;

    /// <summary>
    /// Turn requested by turnCmd. ReachTurnPoint overwrites it with the road's direction and clears
    /// it after turning.
    /// </summary>
    private ROLE_ACTION m_turnAction;
    /// <summary>
    /// A single queued command taken during a jump or an attack. EnableLastCommand hands it to
    /// TouchScreenInput when that action ends.
    /// </summary>
    public ROLE_ACTION m_nextAction;

    private Transform m_MyTransform;
    /// <summary>
    /// Lane change in progress. MoveCmd refuses new moves until UpdateHorizontalMove clears it on
    /// reaching the target lane.
    /// </summary>
    private ROLE_ACTION m_moveAction;
    /// <summary>
    /// m_rowType is the lane the character occupies, and m_TargetRowType is the lane it is heading
    /// for. They differ while a lane change is under way.
    /// </summary>
    private ROW_TYPE m_rowType = ROW_TYPE.MIDDLE;
    private ROW_TYPE m_TargetRowType = ROW_TYPE.MIDDLE;
    /// <summary>
    /// Car-crash sequence driven by Update: the character moves toward the camera while
    /// m_bFlyToScreen is set, then drops out of view while m_bSlideFromScreen is set.
    /// </summary>
    private bool m_bFlyToScreen;
    private bool m_bSlideFromScreen;

    // Flys
    public bool BeInAir;
    public bool beFlying;
    public bool BeLanding ;
    /// <summary>
    /// Keeps the landing effect to one play per descent. It is cleared on touchdown and by reset().
    /// </summary>
    private bool bPlayLandEffect;

    /// <summary>
    /// Seconds between automatic attacks while the boss is in its normal phase. attackCDTimer
    /// counts up to this value in CallUpdate, and attackCmd sets it back to zero.
    /// </summary>
    [SerializeField]
    private readonly float attackCD = 0.9f;
    private float attackCDTimer;

    /// <summary>
    /// Time spent and horizontal distance covered while cruising in the air. CallUpdate adds to
    /// them and ResetDataInAir zeros them.
    /// </summary>
    public float TimeCounterInAir
    {
        get;
        private set;
    }


    public float DistanceInAir
    {
        get;
        private set;
    }

    /// <summary>
    /// Bounce request set by ActiveJump. ApplyJumping launches to bounceHieght on the next grounded
    /// frame, and didBounce clears both fields.
    /// </summary>
    private bool bounceFlag = false;

    private float bounceHieght = 0f;

    /// <summary>
    /// Counts turn-point approaches in the tutorial. Counts 1 and 3 show the left tip, and counts 2
    /// and 4 show the right tip.
    /// </summary>
    private int turnTipCount = 0;
    
    public void ResetDataInAir()
    {
        TimeCounterInAir = 0f;
        DistanceInAir = 0f;
    }

    /// <summary>
    /// Run speed captured in Start. Reset restores it after any flight or boost change.
    /// </summary>
    private float m_iniRunSpeed;
    private IDictionary<ROLE_ACTION, Action<ROLE_ACTION>> actionMap;

    /// <summary>
    /// True while a lane-change slide is under way on the ground. correct() leaves x alone
    /// meanwhile so the slide is not pulled back toward the old lane, and playRunAnim clears it.
    /// </summary>
    public bool InSlider;

    /// <summary>
    /// Distance from a lane center below which correct() sets x exactly instead of easing toward
    /// it.
    /// </summary>
    private float deltaCondition = 1e-5f;

    /// <summary>
    /// Local offset of the paper plane under RoleLogic's transform for each hero. PlaneAnim passes
    /// Vector3.zero as the fallback for heroes that are not listed.
    /// </summary>
    private IDictionary<int, Vector3> roleTypePlanePosMap = new Dictionary<int, Vector3>()
    {
        {GameLogicNew.RoleLogicNew.HeroType.BHSon, new Vector3(-0.03f, 0.04f, 0.59f)},
        {GameLogicNew.RoleLogicNew.HeroType.BHFather, new Vector3(0f, 0.067f, 1.3f)},
        {GameLogicNew.RoleLogicNew.HeroType.BHMother, new Vector3(0f, 0f, 1f)},
        {GameLogicNew.RoleLogicNew.HeroType.Sugar, new Vector3(0.1f, 0f, 1.8f)},
        {GameLogicNew.RoleLogicNew.HeroType.XiaoMing, new Vector3(-0.02f, 0f, 1.1f)}
    };

    /// <summary>
    /// PlaneAnim instantiates PlanePrefab into PaperPlaneObj. EffectObj holds whichever plane
    /// effect, in-air or landing, was created last.
    /// </summary>
    public GameObject PlanePrefab,
                      PaperPlaneObj,
                      EffectObj;

    /// <summary>
    /// While true, the run and slide animation methods return early, so the plane clip keeps
    /// playing.
    /// </summary>
    public bool PlaneAnimFlag;
    /// <summary>
    /// Static tutorial completion flags that Reset leaves untouched. MoveCmd, jumpCmd and attackCmd
    /// check them to hold back commands the tutorial has not reached yet.
    /// </summary>
    public static bool JumpTutorialFinishFlag = false;
    
    public static bool MoveLeftTutorialFinishFlag = false;
    
    public static bool MoveRightTutorialFinishFlag = false;

    /// <summary>
    /// Height recorded at takeoff and while grounded. GetRoleHeight returns it instead of the live
    /// y whenever the character is not running.
    /// </summary>
    float heightWhenJump;

    /// <summary>
    /// Set by an attack. ImmeCollectWeapon calls Hero.immediatelyCollect and clears it before a
    /// jump, a bounce, a lane change or a road-block hit.
    /// </summary>
    public bool HaveWeaponInHand = false;

    /// <summary>
    /// Death latch set by enterDeath once the revive skill has not cancelled the death. It stops
    /// UpdateIsDead from firing again, and Reset and Revive clear it.
    /// </summary>
    bool IBDash = false;

    #region 

    /// <summary>
    /// Crash fly-off rates: flySpeed scales the move toward the camera, rollSpeed scales the pitch
    /// change, and slideSpeed scales the drop afterward.
    /// </summary>
    private float flySpeed = 15,
                  rollSpeed = 10,
                  slideSpeed = 4;
    #endregion

	#region HardTime
	
	public GameObject WriteEffectPic;
	public Animation WriteEffectAnim;

	#endregion 

    public GameObject AccelerateEffect;

    public Animation HardAnim;

    /// <summary>
    /// Base damage for each obstacle tag. The same keys decide which tags a dash passes through,
    /// and computeHitHP adds a distance bonus to these values.
    /// </summary>
    public static readonly Dictionary<string, int> tagHitHpMap = new Dictionary<string, int>()
    {
        /// 红绿灯障碍
        {"FlowerBed",10},
        {"IndicatorBoard",10},
        /// 高速障碍
        {"CarStill",10},
        {"CarMoving",10},
        {"SpilingShort",10},
        {"SpilingLong",10},
        {"SpilingShortStatic",10},
        {"SpilingLongStatic",10},
        //海面障碍
        {"SeaObstacle1",10},
        {"SeaObstacle2",10},
        {"SeaObstacle3",10},
        {"SeaObstacle4",10},
        {"SeaObstacle5",10},
        {"SeaObstacle6",10},
        {"SeaObstacle7",10},
    };

    /// <summary>
    /// Last length value reported by the statistics event. It drives the HardAnim cue and the
    /// growth of collision damage.
    /// </summary>
    private int distance;

    /// <summary>
    /// Guards StartHighJump, so a second call cannot replace the height until EndHighJump runs.
    /// </summary>
    private bool m_bEnableJump = false;

    /// <summary>
    /// shoeEffect is shown only during shoe-powered jumps. shoeEffect2 stays visible for as long as
    /// the shoe item lasts.
    /// </summary>
    private GameObject shoeEffect;
    private GameObject shoeEffect2;

    public bool IsJumpShoeTime = false;

    /// <summary>
    /// Stuck-check state: every checkTime seconds, the local z progress since lastPosZ is measured.
    /// </summary>
    private float lastPosZ = 0f;
    private float checkTime = 0.1f;
    private float currentTime = 0f;

    private float m_jokeAnimationSpeed = 1f;

    /// <summary>
    /// Set again by Reset, so the first main-panel frame after the real start switches from the
    /// idle clip to run and spawns the start coins exactly once.
    /// </summary>
    private bool beforeGameStart = true;
    
    public bool BInBounceState = false;
    
    public bool BInAccelerateState = false;

    /// <summary>
    /// Caches the transform and the initial forward direction, and registers the singleton.
    /// </summary>
    void Awake()
    {
        m_pIns = this;
        m_MyTransform = transform;
        m_moveDirection = m_MyTransform.TransformDirection(Vector3.forward);
    }

    /// <summary>
    /// Sequence TakeOffSpeed, then ModifyFlySpeed, then RestoreSpeed. With m_runSpeed at 14,
    /// takeoff gives 140 (×10), cruising gives 42 (×3) and restore returns 14. ModifyFlySpeed on
    /// its own scales whatever oriSpeed last held.
    /// </summary>
    public void TakeOffSpeed()
    {
        oriSpeed = m_runSpeed;
        m_runSpeed = oriSpeed * m_TakeOff;
    }

    public void ModifyFlySpeed()
    {
        m_runSpeed = oriSpeed * m_FlyInSky;
    }

    public void RestoreSpeed()
    {
        m_runSpeed = oriSpeed;
    }

    public ROW_TYPE GetCurRowType()
    {
        return m_rowType;
    }

    /// <summary>
    /// Full restart: destroys the shoe and plane objects and effects, restores speeds and flight
    /// flags, re-reads the hero type and its run speed, and places the character at the start
    /// position facing world forward. The hero's run speed must be set before InitAnim so the run
    /// clip starts at that hero's speed.
    /// </summary>
    public void Reset()
    {
        bounceFlag = false;
        bounceHieght = 0f;
        if (shoeEffect != null)
        {
            Destroy(shoeEffect);
        }
        if(shoeEffect2 != null){
            Destroy(shoeEffect2);
        }
    
        if (PaperPlaneObj != null)
        {
            destroyPaperPlane();
        }

        if (EffectObj != null)
        {
            Destroy(EffectObj);
        }
        m_runSpeed = m_iniRunSpeed;
        m_verticalSpeed = 0f;
        reset();
        RoleRunLogic.m_pIns.SetEnableSorbCoin(false);
        resetPlayerEulerAngles();
        IBDash = false;
        beforeGameStart = true;
        curHeroType = GameRunningData.m_pIns.CurHeroType;
        m_runAnimationSpeed = heroTypeAnimSpeedMap.GetValueByKey(curHeroType, 1f);
        m_MyTransform.position = Common.START_POS;
        m_MyTransform.localRotation = Quaternion.identity;
        m_moveDirection = m_MyTransform.TransformDirection(Vector3.forward);

        m_bDead = false;
        m_bDash = false;
        m_bCommandJump = false;
        Shadow.m_pIns.SetRenderEnable(true);
        InitAnim();

        m_turnAction = ROLE_ACTION.ACTION_NONE;
        m_nextAction = ROLE_ACTION.ACTION_NONE;
        m_TargetRowType = ROW_TYPE.MIDDLE;

        m_pIns.HideAcceEff();

        BossViewLogic.m_pIns.RunAwayTipAnimObj.SetActive(false);
    }

    public void InitAnim()
    {
        m_characterState = CharacterState.Running;
        playRunAnim();
    }

    /// <summary>
    /// Puts the character back on the current road after a death. It restores the logic state,
    /// finds the ground under the revive spot, centers the target lane, clears jump and death
    /// flags, and leaves the run clip playing but frozen.
    /// </summary>
    public void Revive(float _rate = 1f)
    {
        resetPlayerEulerAngles();
        IBDash = false;
        RoleLogic.m_pIns.LogicInfoInit();
        RoleRunLogic.m_pIns.Revive(_rate);
        CreateRoadInfo curRoadInfo = SceneBuilder.m_pIns.GetCurrentRoad();
        // The spot is 30 units back along world z from the current road's origin. The downward ray
        // starts at y = 10 with range 20, so it reaches y = -10.
        m_MyTransform.position = curRoadInfo.m_Obj.transform.position + new Vector3(0f, 0f, -30f);
        Ray ray = new Ray(new Vector3(m_MyTransform.position.x, 10f, m_MyTransform.position.z), new Vector3(0f, -1f, 0f));
        RaycastHit hit;
        var resultFlag = Physics.Raycast(ray, out hit, 20f);
        string tag = resultFlag ? hit.collider.gameObject.tag : string.Empty;
        bool hitFlag = false;
        // "Road" is tested last because "RoadTrans" and "RoadHighStraight" also start with "Road".
        // Each road kind sets its matching scene condition.
        if (tag.StartsWith("Bridge") || tag.StartsWith("Car"))
        {
            hitFlag = true;
        }
        else if (tag.StartsWith("RoadTrans"))
        {
            hitFlag = true;
            ConditionController.m_pIns.SetPortalCondition();
        }
        else if (tag.StartsWith("RoadHighStraight"))
        {
            hitFlag = true;
            ConditionController.m_pIns.SetSeaCondition();
        }
        else if (tag.StartsWith("Road"))
        {
            hitFlag = true;
            ConditionController.m_pIns.SetNormalCondition();
        }
        else
        {
            // Any other object that was hit is deactivated, which clears the revive spot.
            if (resultFlag)
            {
                hit.collider.gameObject.SetActive(false);
            }
        }
        // Height falls back to 0 unless a road, bridge or car surface was hit. CorrectHeight then
        // adds the offset for the road's shape.
        m_MyTransform.position = m_MyTransform.position.SetY(0f);
        if (hitFlag && resultFlag)
        {
            m_MyTransform.position = new Vector3(m_MyTransform.position.x, hit.point.y, m_MyTransform.position.z);
        }
        RoadID curRoadID = curRoadInfo.m_ID;
        RoadInfo roadInfo = RoadInfoManager.GetSingleton().GetRoadInfo(curRoadID);
        m_TargetRowType = ROW_TYPE.MIDDLE;
        m_MyTransform.position += new Vector3(0f, Common.CorrectHeight(roadInfo.m_shapeType), 0f);
        m_bDead = false;
        m_bDash = false;
        m_bCommandJump = false;
        m_verticalSpeed = 0f;
        m_bIsJumping = false;
        Shadow.m_pIns.SetRenderEnable(true);
        m_characterState = CharacterState.Running;
        m_animation.Play("run");

        m_turnAction = ROLE_ACTION.ACTION_NONE;
        m_nextAction = ROLE_ACTION.ACTION_NONE;

        // Leaves the run, jump and attack clips frozen. ContinueAnim must be called before they
        // move again.
        PauseAnim();

        // A boss that is neither dead nor dismissed is placed 60 units ahead of and 1.2 units
        // above the revived character.
        if (BossLogicManager.m_pIns.CurBossLogic != null)
        {
            BossLogicManager.m_pIns.CurBossLogic.Revive();
            if (BossLogicManager.m_pIns.CurBossLogic.BStatus != BossLogic.BossStatus.Dead
                && BossLogicManager.m_pIns.CurBossLogic.BStatus != BossLogic.BossStatus.Dismiss)
            {
                BossLogicManager.m_pIns.transform.position = m_MyTransform.position + new Vector3(0f, 1.2f, 60f);
            }
        }
    }

    /// <summary>
    /// BHSon has two jump clips, jump1 and jump2, while other heroes use one "jump" clip, so both
    /// pausing and resuming branch on the hero type.
    /// </summary>
    public void PauseAnim()
    {
        if(curHeroType == GameLogicNew.RoleLogicNew.HeroType.BHSon)
        {
            m_animation["jump1"].speed = 0f;
            m_animation["jump2"].speed = 0f;
        }
        else
        {
            m_animation["jump"].speed = 0f;
        }
        m_animation["run"].speed = 0f;
        m_animation["attack1"].speed = 0f;
        m_animation["attack2"].speed = 0f;
    }

    /// <summary>
    /// Re-reads the hero type first, so the correct jump clips resume after a hero change. The
    /// attack clips get a fixed speed that ignores m_animSpeedRatio.
    /// </summary>
    public void ContinueAnim()
    {
        if(curHeroType != GameRunningData.m_pIns.CurHeroType)
        {
            curHeroType = GameRunningData.m_pIns.CurHeroType;
        }
        if (curHeroType == GameLogicNew.RoleLogicNew.HeroType.BHSon)
        {
            m_animation["jump1"].speed = m_jumpAnimationSpeed * m_animSpeedRatio;
            m_animation["jump2"].speed = m_jumpAnimationSpeed * m_animSpeedRatio;
        }
        else
        {
            m_animation["jump"].speed = m_jumpAnimationSpeed * m_animSpeedRatio;
        }
        m_animation["run"].speed = m_runAnimationSpeed * m_animSpeedRatio;
        m_animation["attack1"].speed = m_attackAnimationSpeed;
        m_animation["attack2"].speed = m_attackAnimationSpeed;
    }

    /// <summary>
    /// Caches the CharacterController that CallUpdate moves and whose flags IsGrounded reads, then
    /// reapplies the clip speeds.
    /// </summary>
    void refreshAnimation()
    {
        if (null == m_animation)
        {
            Debug.LogWarning("Missing the Animtion on the Character");
        }

        m_controller = GetComponent(typeof(CharacterController)) as CharacterController;

        if (null == m_controller)
        {
            Debug.LogWarning("Missing the Character Controller on the Character");
        }

        ContinueAnim();
    }

    private void reset()
    {
        BeInAir = false;
        BeFlying = false;
        BeLanding = false;
        bPlayLandEffect = false;
    }

    /// <summary>
    /// Entering flight forces Running and zero vertical speed, so a jump in progress does not carry
    /// into the flight. Setting it to false only stores the value.
    /// </summary>
    public bool BeFlying
    {
        get { return beFlying; }
        set { 
            beFlying = value;
            if (beFlying)
            {
                m_characterState = CharacterState.Running;
                m_verticalSpeed = 0f;
            }
        }
    }

    /// <summary>
    /// Order matters here. Gravity and jumping read ground contact from the previous Move. The move
    /// is then built and sent to the controller, and the turn, tutorial, lane and stuck checks run
    /// on the new position.
    /// </summary>
    public void CallUpdate()
    {
        if(GameUIController.m_pIns.m_PauseGame){
            return;
        }
        UpdateIsDead();
        if (!m_bControllable || m_bDead)
        {
            return;
        }

        // Gravity runs on the ground and while landing, never during cruise or flight. Jumping is
        // allowed only when the character is not in the air.
        if (BeLanding || !BeInAir)
        {
            ApplyGravity();
        }

        if (!BeInAir)
        {
            ApplyJumping();
        }

        // A landing completes only once the character is grounded below SkyHeight − 5. The land
        // effect fires once, earlier in the descent, below SkyHeight − 10.
        if (IsGrounded() && BeLanding)
        {
            if (this.transform.position.y < SceneBuilder4Plane.SkyHeight - 5f)
            {
                FlyControl.m_pIns.LandFinish();
                destroyPaperPlane();
                bPlayLandEffect = false;
            }
        }

        if (!bPlayLandEffect && BeLanding)
        {
            if (this.transform.position.y < SceneBuilder4Plane.SkyHeight - 10f)
            {
                bPlayLandEffect = true;
                playLandEffect();
            }
        }
        Vector3 lastPos = m_MyTransform.position;
        // During cruise the vertical part of the move is zeroed, so the plane holds its height.
        if (BeInAir && !BeFlying && !BeLanding)
        {
            m_moveDirection.y = 0f;
            m_verticalSpeed = 0f;
        }
        
        // Example: m_runSpeed 14, SpeedManager speed 1.5, deltaTime 0.02 and no vertical speed
        // give a forward step of 0.42 units.
        Vector3 move = m_moveDirection * m_runSpeed * SpeedManager.m_pIns.speed + new Vector3(0f, m_verticalSpeed, 0f);
        move *= (Time.deltaTime);
        move = UpdateHorizontalMove(move);
        // Run length and boss distance use only the horizontal part, so jumps and falls add no
        // length.
        Vector3 centerMove = move;
        centerMove.y = 0f;
        RoleRunLogic.m_pIns.CurStatisticsInfo.Length += centerMove.magnitude;
        // In the tutorial, the boss distance display advances only once the death-appear stage is
        // enabled.
        if (!BeInAir)
        {
            if (TutorialManager.m_pIns.m_Enable)
            {
                if (TutorialManager.m_pIns.GetEnableDeathAppear())
                {
                    BossLogicManager.m_pIns.UpdateDistanceShow(centerMove.magnitude);
                }
            }
            else
            {
                BossLogicManager.m_pIns.UpdateDistanceShow(centerMove.magnitude);
            }
        }
        if (BeInAir && !BeFlying && !BeLanding)
        {
            TimeCounterInAir += Time.deltaTime;
            DistanceInAir += centerMove.magnitude;
        }
        GameUIController.m_pIns.UpdateGameNumberDisplay();

        m_collisionFlags = m_controller.Move(move);
        Vector3 newPos = m_MyTransform.position;
        // Turn detection compares lastPos with the position after Move, so a turn area crossed
        // within a single frame is still caught.
        ReachTurnPoint(lastPos);

        if (BeInAir && !BeLanding)
        {
            ReachTurnPoint4Plane(lastPos, newPos);
        }

        CheckTutorialEvent(lastPos);

        correct();

        checkRoleIsStuck();

        // Automatic attack: while the boss is in its normal phase and the cooldown has run out,
        // the character attacks whenever it shares the boss's lane. The timer only advances while
        // it is below the cooldown.
        if (BossLogicManager.m_pIns.CurBossLogic != null
            && BossLogicManager.m_pIns.CurBossLogic.BStatus == BossLogic.BossStatus.NormalAppear)
        {
            if(attackCDTimer >= attackCD)
            {
                if (m_rowType == DeathControl.m_pIns.CurRunWay)
                {
                    DispatchCommand(ROLE_ACTION.ACTION_ATTACK);
                }
            }
            else
            {
                attackCDTimer += Time.deltaTime;
            }
        }
    }

    /// <summary>
    /// Plane version of turn detection. It uses the plane scene builder's current road and turns
    /// that builder when the area is crossed or entered, without moving the character.
    /// </summary>
    private bool ReachTurnPoint4Plane(Vector3 lastPos, Vector3 oriPos)
    {
        if (null == SceneBuilder.m_pIns)
        {
            return false;
        }

        Transform oriRoadTransform = SceneBuilder.m_pIns.PlaneSceneBuilder.m_CurrentRoad.m_Obj.transform;

        Vector3 newRelativePos = oriRoadTransform.InverseTransformPoint(oriPos);
        Vector3 lastRelativePos = oriRoadTransform.InverseTransformPoint(lastPos);

        //当前的道路
        RoadInfo info = RoadInfoManager.GetSingleton().GetRoadInfo(SceneBuilder.m_pIns.PlaneSceneBuilder.m_CurrentRoad.m_ID);

        if (null == info)
        {
            Debug.LogError("info == null");
            return false;
        }

        if (!info.BPassTurnArea(lastRelativePos, newRelativePos) && !info.BInTurnArea(newRelativePos))
        {
            return false;
        }
        SceneBuilder.m_pIns.PlaneSceneBuilder.MoveToDirection(m_turnAction);
        return true;
    }

    private bool hitCarComputeWhetherDeath(int _damage)
    {
        if (RoleRunLogic.m_pIns.WhetherDeath(_damage))
        {            
            return true;
        }
        return false;
    }

    /// <summary>
    /// Drives the crash fly-off and slide-off, keeps the rotation zeroed during them while dashing,
    /// runs the pre-start animation logic, and restarts the run clip whenever nothing is playing
    /// outside a jump.
    /// </summary>
    void Update()
    {
        if (m_bFlyToScreen)
        {
            flyToScreen();
        }
        else if (m_bSlideFromScreen)
        {
            slideFromScreen();
        }

        if (m_bFlyToScreen || m_bSlideFromScreen)
        {
            if (m_bDash)
            {
                resetPlayerEulerAngles();
            }
        }

        doUpdate();
        // Jump clips play once and stop mid-air. The Jumping check keeps the run clip from
        // starting until ApplyJumping lands the character.
        if (!m_animation.isPlaying && m_characterState != CharacterState.Jumping)
        {
            playRunAnim();
        }
    }

    /// <summary>
    /// On the main panel, the idle Joke1 clip loops until the real start. beforeGameStart makes the
    /// switch to run and the start coins happen once per Reset.
    /// </summary>
    void doUpdate()
    {
        if (UILogic.m_pIns.CurPanelName == PANEL_NAME.MAIN_PANEL)
        {
            if (!CameraFocus.GameStartTruly)
            {
                playAnimBeforeStart();
            }
            else if (beforeGameStart)
            {
                playRunAnim();
                SceneStartObj.m_pIns.CreateStartCoins();
                beforeGameStart = false;
            }
        }
    }

    /// <summary>
    /// The same product CallUpdate uses for the forward move.
    /// </summary>
    public float getRoleSpeed()
    {
        return m_runSpeed * SpeedManager.m_pIns.speed;
    }


    /// <summary>
    /// Marks the apex once, when vertical speed stops being positive during a jump. Ground contact
    /// zeros vertical speed; otherwise it drops by m_gravity·Δt, for example 30 × 0.02 = 0.6 per
    /// frame.
    /// </summary>
    void ApplyGravity()
    {
        if (!m_bControllable)
        {
            return;
        }

        if (m_bIsJumping && !m_bIsJumpingReachApex && m_verticalSpeed <= 0f)
        {
            m_bIsJumpingReachApex = true;
            DidJumpReachApex();
        }


        if (IsGrounded())
        {
            m_verticalSpeed = 0f;
        }
        else
        {
            m_verticalSpeed -= m_gravity * Time.deltaTime;
        }
    }

    /// <summary>
    /// Runs only on grounded frames outside the repeat window. A grounded frame in the Jumping
    /// state counts as a landing: it restores the run clip, replays the queued command, spawns
    /// landing effect 1 parented slightly behind the character, and hides the shoe effect.
    /// </summary>
    void ApplyJumping()
    {
        if (m_fLastJumpTime + m_fJumpRepeatTime > Time.time)
        {
            return;
        }
        if (IsGrounded())
        {
            heightWhenJump = transform.position.y;
            if (m_characterState == CharacterState.Jumping)
            {
                m_verticalSpeed = 0f;
                m_bIsJumping = false;
                InitAnim();
                EnableLastCommand();
                
                GameObject effect = PrefabInterface.m_pIns.PlayEffectOneShot(1, m_MyTransform.position);
                effect.transform.parent = m_MyTransform; 
                effect.transform.localPosition -= new Vector3(0f, 0f, 0.2f);

                if (IsJumpShoeTime)
                {
                    if (shoeEffect == null)
                    {
                        Debug.LogError("jumpShoeEffect is null !!!");
                    }
                    else
                    {
                        shoeEffect.SetActive(false);
                        if (!MainPanelLogic.m_pIns.SuperReviveFlag)
                        {
                            RoleRunLogic.m_pIns.SetEnableSorbCoin(false);
                        }
                    }
                }
            }
            // If jump button was pressed, we are allowed to jump, and jumping is not currently blocked, jump.
            if (m_bCanJump && m_bCommandJump && !m_bCommandJumpSlider)
            {
                m_verticalSpeed = Common.CalculateJumpVerticalSpeed(m_jumpHeight, m_gravity);
                DidJump();
            }
            if(bounceFlag)
            {
                m_verticalSpeed = Common.CalculateJumpVerticalSpeed(bounceHieght, m_gravity);
                didBounce();
            }
            if (m_bCommandJumpSlider)
            {
                m_verticalSpeed = Common.CalculateJumpVerticalSpeed(m_jumpHeightSlider, m_gravity);
                didJumpSlider();
            }
        }
    }

    /// <summary>
    /// Stores the height for the next bounce and returns its rise time. Launch speed divided by
    /// m_gravity is how long ApplyGravity takes to bring vertical speed to zero.
    /// </summary>
    public float GetTimeLength(float _height)
    {
        bounceHieght = _height;
        return Common.CalculateJumpVerticalSpeed(_height, m_gravity) / m_gravity;
    }

    /// <summary>
    /// Only a request: the bounce launches in ApplyJumping on the next grounded frame, using the
    /// height last passed to GetTimeLength.
    /// </summary>
    public void ActiveJump()
    {
        bounceFlag = true;
    }

    /// <summary>
    /// Bounce launch. It works like DidJump but leaves m_bIsJumping false and does not restart the
    /// repeat window, then clears the bounce request.
    /// </summary>
    void didBounce()
    {
        if (IsJumpShoeTime)
        {
            if (shoeEffect == null)
            {
                Debug.LogError("jumpShoeEffect is null !!!");
            }
            else
            {
                shoeEffect.SetActive(true);
                RoleRunLogic.m_pIns.SetEnableSorbCoin(true);
            }
        }

        m_bIsJumping = false;
        m_bIsJumpingReachApex = false;

        m_bCommandJump = false;
        m_bCommandJumpSlider = false;

        m_characterState = CharacterState.Jumping;

        ImmeCollectWeapon();

        string curAnim = "jump";
        if (curHeroType == GameLogicNew.RoleLogicNew.HeroType.BHSon)
        {
            // Integer Random.Range excludes its upper bound, so BHSon plays jump1 or jump2.
            int num = UnityEngine.Random.Range(1, 3);
            curAnim += num.ToString();
        }
        m_animation[curAnim].speed = m_jumpAnimationSpeed * m_animSpeedRatio;
        m_animation[curAnim].wrapMode = WrapMode.Once;
        m_animation.CrossFade(curAnim);

        RoleLogic.m_pIns.m_CurrentAnimEvent.m_bKilling = false;
        bounceFlag = false;
        bounceHieght = 0f;
    }

    /// <summary>
    /// Slider hop: marks a jump and clears the commands without touching the animation, so the
    /// lane-change clip keeps playing.
    /// </summary>
    void didJumpSlider()
    {
        m_bIsJumping = true;
        m_bIsJumpingReachApex = false;
        m_fLastJumpTime = Time.time;

        m_bCommandJump = false;
        m_bCommandJumpSlider = false;

        m_characterState = CharacterState.Jumping;


        RoleLogic.m_pIns.m_CurrentAnimEvent.m_bKilling = false;
    }

    void DidJumpReachApex()
    {
    }

    void DidJump()
    {
        if (IsJumpShoeTime)
        {
            if (shoeEffect == null)
            {
                Debug.LogError("jumpShoeEffect is null !!!");
            }
            else
            {
                shoeEffect.SetActive(true);
                RoleRunLogic.m_pIns.SetEnableSorbCoin(true);
            }
        }

        m_bIsJumping = true;
        m_bIsJumpingReachApex = false;
        m_fLastJumpTime = Time.time;

        m_bCommandJump = false;
        m_bCommandJumpSlider = false;

        m_characterState = CharacterState.Jumping;

        ImmeCollectWeapon();

        string curAnim = "jump";
        if (curHeroType == GameLogicNew.RoleLogicNew.HeroType.BHSon)
        {
            int num = UnityEngine.Random.Range(1, 3);
            curAnim += num.ToString();
        }
        m_animation[curAnim].speed = m_jumpAnimationSpeed * m_animSpeedRatio;
        m_animation[curAnim].wrapMode = WrapMode.Once;
        m_animation.CrossFade(curAnim);

        RoleLogic.m_pIns.m_CurrentAnimEvent.m_bKilling = false;
    }

    public bool IsGrounded()
    {
        return ((m_collisionFlags & CollisionFlags.CollidedBelow) != 0);
    }

    /// <summary>
    /// While running this is the live height; otherwise it is the height recorded when the jump
    /// started.
    /// </summary>
    public float GetRoleHeight()
    {
        if (m_characterState == CharacterState.Running)
        {
            return transform.position.y;
        }
        return heightWhenJump;
    }

    /// <summary>
    /// Tutorial cues, computed in the current road's local space. Within 60 units of a turn point
    /// the turn tips show left, right, left, right by count; within 60 units of blocks the jump tip
    /// shows.
    /// </summary>
    private void CheckTutorialEvent(Vector3 lastPos)
    {
        if (!TutorialManager.m_pIns.m_Enable)
        {
            return;
        }
        if (null == SceneBuilder.m_pIns)
        {
            return;
        }
        Transform oriRoadTransform = SceneBuilder.m_pIns.m_CurrentRoad.m_Obj.transform;
        Vector3 newRelativePos = oriRoadTransform.InverseTransformPoint(m_MyTransform.position);
        Vector3 lastRelativePos = oriRoadTransform.InverseTransformPoint(lastPos);

        //当前的道路
        RoadInfo info = RoadInfoManager.GetSingleton().GetRoadInfo(SceneBuilder.m_pIns.m_CurrentRoad.m_ID);

        if (null == info)
        {
            return;
        }
        if (info.ReachObjectDistanceFromTurnPoint(lastRelativePos, newRelativePos, 60f))
        {
            ++ turnTipCount;
            if (turnTipCount == 1
                || turnTipCount == 3
                || TutorialDialogManager.m_pIns.DialogIndex == TutorialDialogManager.m_pIns.TutorialKeyNode)
            {
                TutorialManager.m_pIns.ProcessMessage(TUTORIAL_MESSAGE.SHOW_TIP_LEFT);
            }
            else if (turnTipCount == 2
                || turnTipCount == 4
                || TutorialDialogManager.m_pIns.DialogIndex == TutorialDialogManager.m_pIns.TutorialKeyNode)
            {
                TutorialManager.m_pIns.ProcessMessage(TUTORIAL_MESSAGE.SHOW_TIP_RIGHT);
            }
        }
        else if (info.ReachObjectDistanceFromBlocks(lastRelativePos, newRelativePos, 60f))
        {
            TutorialManager.m_pIns.ProcessMessage(TUTORIAL_MESSAGE.SHOW_TIP_UP);
        }
    }

    /// <summary>
    /// Positions are converted into the current road's local space. A move that skipped over the
    /// turn area is snapped to the area's center, and one that ends outside the area returns false.
    /// The character is then placed back in world space and the scene builder turns toward the
    /// chosen direction.
    /// </summary>
    private bool ReachTurnPoint(Vector3 lastPos)
    {
        if (null == SceneBuilder.m_pIns)
        {
            return false;
        }

        Transform oriRoadTransform = SceneBuilder.m_pIns.m_CurrentRoad.m_Obj.transform;

        Vector3 newRelativePos = oriRoadTransform.InverseTransformPoint(m_MyTransform.position);
        Vector3 lastRelativePos = oriRoadTransform.InverseTransformPoint(lastPos);

        //当前的道路
        RoadInfo info = RoadInfoManager.GetSingleton().GetRoadInfo(SceneBuilder.m_pIns.m_CurrentRoad.m_ID);

        if (null == info)
        {
            Debug.LogError("!!!!!!!\t" + SceneBuilder.m_pIns.m_CurrentRoad.m_ID);
            return false;
        }

        if (info.BPassTurnArea(lastRelativePos, newRelativePos))
        {
            newRelativePos = info.GetTurnAreaCenter(newRelativePos);
        }
        else if (!info.BInTurnArea(newRelativePos))
        {
            return false;
        }

        m_MyTransform.position = oriRoadTransform.TransformPoint(newRelativePos);

        // The direction comes from the road type and overwrites any turn stored by turnCmd. A
        // two-way road picks left or right with equal chance, because Random.Range(0, 2) yields 0
        // or 1.
        if (info.m_type == RoadType.ROAD_LEFT)
        {
            m_turnAction = ROLE_ACTION.ACTION_TURN_LEFT;
        }
        else if (info.m_type == RoadType.ROAD_RIGHT)
        {
            m_turnAction = ROLE_ACTION.ACTION_TURN_RIGHT;
        }
        else if (info.m_type == RoadType.ROAD_BOTH_TURN)
        {
            int num = UnityEngine.Random.Range(0, 2);
            if (num == 0)
            {
                m_turnAction = ROLE_ACTION.ACTION_TURN_LEFT;
            }
            else
            {
                m_turnAction = ROLE_ACTION.ACTION_TURN_RIGHT;
            }
        }
        else
        {
            Debug.LogError("Dash Turn Error");
            m_turnAction = ROLE_ACTION.ACTION_TURN_LEFT;
        }

        // DeathControl is told to turn with the hero only when the character is not in the air.
        if (!BeInAir)
        {
            DeathControl.m_pIns.m_HeroSyncDeathTurning = true;
        }

        float angle = 0f;
        
        SceneBuilder.m_pIns.MoveToDirection(m_turnAction);

        Quaternion addRotation = Quaternion.AngleAxis(angle, Vector3.up);
        gameObject.transform.localRotation *= addRotation;

        // After the turn, the move direction follows the new facing, so the following frames run
        // along the new road.
        m_moveDirection = m_MyTransform.forward;
        m_turnAction = ROLE_ACTION.ACTION_NONE;
        return true;
    }

    /// <summary>
    /// Adds this frame's lateral step toward m_TargetRowType. The A and D keys apply a fixed 0.05
    /// nudge and skip the lane logic. Steps are capped so the character stops exactly on the lane
    /// center; at that point m_rowType updates and the move lock clears.
    /// </summary>
    private Vector3 UpdateHorizontalMove(Vector3 move)
    {
        if (Input.GetKey(KeyCode.A))
        {
            move -= m_MyTransform.right * 0.05f;
            return move;
        }
        if (Input.GetKey(KeyCode.D))
        {
            move += m_MyTransform.right * 0.05f;
            return move;
        }
        if (!m_bHorizontalMove)
        {
            return move;
        }
        switch (m_TargetRowType)
        {
            case ROW_TYPE.LEFT:
                if (m_MyTransform.position.x > LEFT_POSITION)
                {
                    Vector3 offs = m_MyTransform.right * m_horizontalSpeed * Time.deltaTime;
                    if (m_MyTransform.position.x - offs.x < LEFT_POSITION)
                    {
                        // Example, with right equal to +x: x = -1.8 and Δt = 0.02 give a 0.5 step
                        // that would reach -2.3, so the step is cut to -1.8 + 2 = 0.2 and the
                        // character ends on -2.
                        offs.x = (-LEFT_POSITION + m_MyTransform.position.x);

                        m_rowType = ROW_TYPE.LEFT;
                        m_moveAction = ROLE_ACTION.ACTION_NONE;
                    }
                    move -= offs;
                }
                else
                {
                    m_rowType = ROW_TYPE.LEFT;
                    m_moveAction = ROLE_ACTION.ACTION_NONE;
                }
                break;
            case ROW_TYPE.RIGHT:
                if (m_MyTransform.position.x < RIGHT_POSITION)
                {
                    Vector3 offs = m_MyTransform.right * m_horizontalSpeed * Time.deltaTime;
                    if (m_MyTransform.position.x + offs.x > RIGHT_POSITION)
                    {
                        offs.x = (RIGHT_POSITION - m_MyTransform.position.x);
                        m_rowType = ROW_TYPE.RIGHT;
                        m_moveAction = ROLE_ACTION.ACTION_NONE;
                    }
                    move += offs;
                }
                else
                {
                    m_rowType = ROW_TYPE.RIGHT;
                    m_moveAction = ROLE_ACTION.ACTION_NONE;
                }
                break;
            case ROW_TYPE.MIDDLE:
                // Returning to the middle checks which side the character comes from, so the step
                // direction matches the lane being left.
                if (m_MyTransform.position.x > MIDDLE_POSITION && m_rowType == ROW_TYPE.RIGHT)
                {
                    Vector3 offs = m_MyTransform.right * m_horizontalSpeed * Time.deltaTime;
                    if (m_MyTransform.position.x - offs.x < MIDDLE_POSITION)
                    {
                        offs.x = (-MIDDLE_POSITION + m_MyTransform.position.x);
                        m_rowType = ROW_TYPE.MIDDLE;
                        m_moveAction = ROLE_ACTION.ACTION_NONE;
                    }
                    move -= offs;
                }
                else if (m_MyTransform.position.x < MIDDLE_POSITION && m_rowType == ROW_TYPE.LEFT)
                {
                    Vector3 offs = m_MyTransform.right * m_horizontalSpeed * Time.deltaTime;
                    if (m_MyTransform.position.x + offs.x > MIDDLE_POSITION)
                    {
                        offs.x = (MIDDLE_POSITION - m_MyTransform.position.x);
                        m_rowType = ROW_TYPE.MIDDLE;
                        m_moveAction = ROLE_ACTION.ACTION_NONE;
                    }
                    move += offs;
                }
                else
                {
                    m_rowType = ROW_TYPE.MIDDLE;
                    m_moveAction = ROLE_ACTION.ACTION_NONE;
                }
                break;
        }

        return move;
    }

    /// <summary>
    /// Dead characters ignore commands. An empty lambda is passed as the fallback for actions
    /// without an entry in the map.
    /// </summary>
    public void DispatchCommand(ROLE_ACTION act)
    {
        if (m_bDead)
        {
            return;
        }
        actionMap.GetValueByKey(act, _act => {}).Invoke(act);
    }

    /// <summary>
    /// Captures the configured run speed for Reset and the flight methods, and builds the command
    /// map. Left and right variants of an action share one handler.
    /// </summary>
    void Start()
    {
        oriSpeed = m_runSpeed;
        m_iniRunSpeed = m_runSpeed;
        actionMap = new Dictionary<ROLE_ACTION, Action<ROLE_ACTION>>
        {
            {ROLE_ACTION.ACTION_JUMP,              act => jumpCmd(act)},
            {ROLE_ACTION.ACTION_TURN_LEFT,         act => turnCmd(act)},
            {ROLE_ACTION.ACTION_TURN_RIGHT,        act => turnCmd(act)},
            {ROLE_ACTION.ACTION_ATTACK,            act => attackCmd(act)},
            {ROLE_ACTION.ACTION_MOVE_LEFT,         act => MoveCmd(act)},
            {ROLE_ACTION.ACTION_MOVE_RIGHT,        act => MoveCmd(act)},
        };
    }

    public void SetCurHeroType(int _curHeroType)
    {
        curHeroType = _curHeroType;
    }

    public void ImmeCollectWeapon()
    {
        if (HaveWeaponInHand)
        {
            RoleRunLogic.m_pIns.ModelLogicObj.CurrentModel.GetComponent<Hero>().immediatelyCollect();
            HaveWeaponInHand = false;
        }
    }

    /// <summary>
    /// Returns true when the side is blocked: a 2-unit ray toward that side, cast from 0.4 up and 1
    /// ahead, hits something tagged Car or Bridge. A lane change proceeds only when this returns
    /// false.
    /// </summary>
    bool canSlider(Vector3 _direction)
    {
        Ray ray = new Ray(m_MyTransform.position + new Vector3(0f, 0.4f, 1f), _direction);
        foreach (RaycastHit hit in Physics.RaycastAll(ray, 2f))
        {
            if (hit.collider.gameObject.tag.StartsWith("Car") || hit.collider.gameObject.tag.StartsWith("Bridge"))
            {
                return true;
            }
        }
        return false;
    }
    
    /// <summary>
    /// Lane-change request. Tutorial gates run first unless the tutorial has passed its key node,
    /// and then a move already in progress blocks new ones. From an edge lane, any allowed move
    /// heads to the middle; from the middle, the action picks the side.
    /// </summary>
    void MoveCmd(ROLE_ACTION action)
    {
        var info = RoadInfoManager.GetSingleton().GetRoadInfo(SceneBuilder.m_pIns.m_CurrentRoad.m_ID);
        if (info == null)
        {
            return;
        }
        if (!(TutorialManager.m_pIns.m_Enable && TutorialDialogManager.m_pIns.FinishKeyNode()))
        {
            // 侧跳教学关卡强制引导玩家
            if (TutorialSwitchRoad.LeftTutorialFlag && !MoveLeftTutorialFinishFlag)
            {
                if (action == ROLE_ACTION.ACTION_MOVE_LEFT)
                {
                    TutorialSwitchRoad.LeftTutorialFlag = false;
                    GameUIController.m_pIns.PauseGame(false);
                    MoveLeftTutorialFinishFlag = true;
                }
                else
                {
                    return;
                }
            }
            else if (TutorialSwitchRoad.RightTutorialFlag && !MoveRightTutorialFinishFlag)
            {
                if (action == ROLE_ACTION.ACTION_MOVE_RIGHT)
                {
                    TutorialSwitchRoad.RightTutorialFlag = false;
                    GameUIController.m_pIns.PauseGame(false);
                    MoveRightTutorialFinishFlag = true;
                }
                else
                {
                    return;
                }
            }
            else if (TutorialJump.JumpTutorialFlag && !JumpTutorialFinishFlag)
            {
                return;
            }
            if(TutorialManager.m_pIns.m_Enable)
            {
                if(!MoveLeftTutorialFinishFlag && action == ROLE_ACTION.ACTION_MOVE_LEFT)
                {
                    return;
                }
                if(!MoveRightTutorialFinishFlag && action == ROLE_ACTION.ACTION_MOVE_RIGHT)
                {
                    return;
                }
            }
        }

        // The lock is taken before the edge check, so a move into the outer side stays locked
        // until UpdateHorizontalMove, once it runs its lane logic, sees the lane already reached
        // and clears it.
        if (m_moveAction != ROLE_ACTION.ACTION_NONE)
        {
            return;
        }

        ImmeCollectWeapon();

        m_moveAction = action;

        if ((m_rowType == ROW_TYPE.LEFT && action == ROLE_ACTION.ACTION_MOVE_LEFT)
            || (m_rowType == ROW_TYPE.RIGHT && action == ROLE_ACTION.ACTION_MOVE_RIGHT))
        {
            return;
        }

        switch (m_rowType)
        {
            case ROW_TYPE.LEFT:
                if (!canSlider(new Vector3(1f, 0f, 0f)))
                {
                    m_TargetRowType = ROW_TYPE.MIDDLE;
                    playRightSliderAnim();
                }

                break;
            case ROW_TYPE.RIGHT:
                /// 障碍物检测
                if (!canSlider(new Vector3(-1f, 0f, 0f)))
                {
                    m_TargetRowType = ROW_TYPE.MIDDLE;
                    playLeftSliderAnim();
                }

                break;
            case ROW_TYPE.MIDDLE:
                if (m_moveAction == ROLE_ACTION.ACTION_MOVE_LEFT)
                {
                    if (!canSlider(new Vector3(-1f, 0f, 0f))) {
                        m_TargetRowType = ROW_TYPE.LEFT;
                        playLeftSliderAnim();
                    }
                }
                else
                {
                    if (!canSlider(new Vector3(1f, 0f, 0f))) {
                        m_TargetRowType = ROW_TYPE.RIGHT;
                        playRightSliderAnim();
                    }

                }
                break;
        }
        // Keeps the reference height current for GetRoleHeight while on the ground.
        if (IsGrounded() && m_characterState != CharacterState.Jumping)
        {
            heightWhenJump = transform.position.y;
        }
    }

    void playLeftSliderAnim()
    {
        if (PlaneAnimFlag)
        {
            return;
        }
        // Outside a jump, the slide also requests the small hop that ApplyJumping launches.
        if (m_characterState != CharacterState.Jumping)
        {
            m_bCommandJumpSlider = true;
        }
        // If a slide clip is already playing, the run clip replaces it and the call repeats once,
        // so the slide restarts from the beginning.
        if (m_animation.IsPlaying("Jump2RightAnim") || m_animation.IsPlaying("Jump2LeftAnim"))
        {
            playRunAnim();
            playLeftSliderAnim();
            return;
        }
        // InSlider is set only on the ground, and it pauses correct() until playRunAnim runs.
        if (IsGrounded())
        {
            InSlider = true;
        }
        m_animation["Jump2LeftAnim"].speed = m_runAnimationSpeed * m_animSliderSpeedRatio;
        m_animation["Jump2LeftAnim"].wrapMode = WrapMode.Once;
        m_animation.Play("Jump2LeftAnim");
        SoundController.m_pIns.PlaySoundByName("JumpToOtherRoad");
        // In the air no landing brings the run clip back, so playRunAnim is scheduled after the
        // clip's scaled length. For example, a 0.6 s clip at speed 1.2 returns to run after 0.5 s.
        if (BeInAir)
        {
            Invoke("playRunAnim", m_animation["Jump2LeftAnim"].length / (m_runAnimationSpeed * m_animSliderSpeedRatio));
        }
    }

    void playRightSliderAnim()
    {
        if (PlaneAnimFlag)
        {
            return;
        }
        if (m_characterState != CharacterState.Jumping)
        {
            m_bCommandJumpSlider = true;
        }
        if (m_animation.IsPlaying("Jump2LeftAnim") || m_animation.IsPlaying("Jump2RightAnim"))
        {
            playRunAnim();
            playRightSliderAnim();
            return;
        }
        if (IsGrounded())
        {
            InSlider = true;
        }
        m_animation["Jump2RightAnim"].speed = m_runAnimationSpeed * m_animSliderSpeedRatio;
        m_animation["Jump2RightAnim"].wrapMode = WrapMode.Once;
        m_animation.Play("Jump2RightAnim");
        SoundController.m_pIns.PlaySoundByName("JumpToOtherRoad");
        if (BeInAir)
        {
            Invoke("playRunAnim", m_animation["Jump2RightAnim"].length / (m_runAnimationSpeed * m_animSliderSpeedRatio));
        }
    }



    /// <summary>
    /// Also clears InSlider, which re-enables lane snapping in correct().
    /// </summary>
    public void playRunAnim()
    {
        if (PlaneAnimFlag)
        {
            return;
        }
        setRnuAnimConfig();
        m_animation.Play("run");
        InSlider = false;
    }

    /// <summary>
    /// Lane drift correction after Move. It is skipped during a slide and when the controller's
    /// only contact was sideways; otherwise x eases toward the current lane center and is set
    /// exactly once within deltaCondition.
    /// </summary>
    private void correct()
    {
        if (InSlider)
        {
            return;
        }
        if (m_collisionFlags == CollisionFlags.Sides)
        {
            return;
        }
        if (m_rowType == ROW_TYPE.LEFT)
        {
            if (Mathf.Abs(transform.position.x - LEFT_POSITION) > deltaCondition)
            {
                smothMove(LEFT_POSITION);
            }
            else
            {
                transform.position = transform.position.SetX(LEFT_POSITION);
            }
        }
        else if (m_rowType == ROW_TYPE.RIGHT)
        {
            if (Mathf.Abs(transform.position.x - RIGHT_POSITION) > deltaCondition)
            {
                smothMove(RIGHT_POSITION);
            }
            else
            {
                transform.position = transform.position.SetX(RIGHT_POSITION);
            }
        }
        else
        {
            if (Mathf.Abs(transform.position.x - MIDDLE_POSITION) > deltaCondition)
            {
                smothMove(MIDDLE_POSITION);
            }
            else
            {
                transform.position = transform.position.SetX(MIDDLE_POSITION);
            }
        }
    }

    /// <summary>
    /// Lerps with factor Δt·5. At Δt = 0.02 it closes a tenth of the gap, so x = 1.5 heading for 2
    /// becomes 1.55.
    /// </summary>
    private void smothMove(float _x)
    {
        float smooth = 5f;
        Vector3 destPos = new Vector3(_x, transform.position.y, transform.position.z);
        transform.position = Vector3.Lerp(transform.position, destPos, Time.deltaTime * smooth);
    }

    private void crossFadeRunAnim()
    {
        if (PlaneAnimFlag)
        {
            return;
        }
        setRnuAnimConfig();
        m_animation.CrossFade("run");
    }

    /// <summary>
    /// Sets Running and loops the run clip at the hero's speed times the ratio.
    /// </summary>
    private void setRnuAnimConfig()
    {
        m_characterState = CharacterState.Running;
        m_animation["run"].speed = m_runAnimationSpeed * m_animSpeedRatio;
        m_animation["run"].wrapMode = WrapMode.Loop;
    }

    /// <summary>
    /// PlaneAnim moved the animation-event object under the plane. It is returned to RoleLogic with
    /// a zeroed local pose before the plane is destroyed, because Destroy would otherwise remove it
    /// along with its parent.
    /// </summary>
    private void destroyPaperPlane()
    {
        RoleLogic.m_pIns.m_CurrentAnimEvent.transform.parent = RoleLogic.m_pIns.transform;
        RoleLogic.m_pIns.m_CurrentAnimEvent.transform.localPosition = Vector3.zero;
        RoleLogic.m_pIns.m_CurrentAnimEvent.transform.localRotation = Quaternion.identity;

        PaperPlaneObj.transform.parent = null;

        Destroy(PaperPlaneObj);
    }

    /// <summary>
    /// The plane's first child is used only to place the effect 1.2 below it. The effect is then
    /// unparented so it stays in place, and it is destroyed after 0.8 s.
    /// </summary>
    private void playLandEffect()
    {
        if (EffectObj != null)
        {
            Destroy(EffectObj);
        }
        EffectObj = EffectFactory.m_pInstance.CreateEffect(EFFECT_TYPE.EFFECT_PAPERPLANE_LAND);
        EffectObj.transform.parent = PaperPlaneObj.transform.GetChild(0);
        EffectObj.transform.localPosition = new Vector3(0f, -1.2f, 0f);
        EffectObj.transform.parent = null;
        Destroy(EffectObj, 0.8f);
    }

    /// <summary>
    /// With true, builds the plane under RoleLogic, carries the animation-event object and the
    /// in-air effect on it, and loops the Plane clip; with false, returns to running. The flag is
    /// set before the null check, so it holds even without an Animation.
    /// </summary>
    public void PlaneAnim(bool _state)
    {
        PlaneAnimFlag = _state;// 强制任何情况下执行动画

        if (m_animation == null)
        {
            return;
        }

        if (_state)
        {
            PaperPlaneObj = Instantiate(PlanePrefab) as GameObject;
            PaperPlaneObj.transform.parent = RoleLogic.m_pIns.transform;
            PaperPlaneObj.transform.localPosition = roleTypePlanePosMap.GetValueByKey(GameRunningData.m_pIns.CurHeroType, Vector3.zero);

            RoleLogic.m_pIns.m_CurrentAnimEvent.transform.parent = PaperPlaneObj.transform.GetChild(0);


            EffectObj = EffectFactory.m_pInstance.CreateEffect(EFFECT_TYPE.EFFECT_PAPERPLANE_INAIR);
            EffectObj.transform.parent = PaperPlaneObj.transform.GetChild(0);
            EffectObj.transform.localPosition = new Vector3(0f, 0f, -0.55f);

            m_animation["Plane"].speed = m_runAnimationSpeed * m_animSpeedRatio;
            m_animation["Plane"].wrapMode = WrapMode.Loop;

            m_animation.Play("Plane");
        }
        else
        {
            InitAnim();
        }
    }

    /// <summary>
    /// Stores a turn request only when the road's BCanCommanTurn accepts the current local
    /// position. Dashing ignores turn requests.
    /// </summary>
    private void turnCmd(ROLE_ACTION action)
    {
        if (null == SceneBuilder.m_pIns || m_bDash)
        {
            return;
        }

        Transform oriRoadTransform = SceneBuilder.m_pIns.m_CurrentRoad.m_Obj.transform;

        Vector3 currentPos = oriRoadTransform.InverseTransformPoint(m_MyTransform.position);

        //当前的道路
        RoadInfo info = RoadInfoManager.GetSingleton().GetRoadInfo(SceneBuilder.m_pIns.m_CurrentRoad.m_ID);

        if (null == info)
        {
            return;
        }

        if (!info.BCanCommanTurn(currentPos))
        {
            return;
        }

        m_turnAction = action;
    }

    /// <summary>
    /// Jump request. Tutorial gating runs first; while already jumping, the request is queued if
    /// the queue is empty. Otherwise it sets m_bCommandJump for ApplyJumping and plays a voice
    /// clip: Jump1 to Jump3 for BHSon, BHFather and BHMother, Jump1 or Jump2 for other heroes.
    /// </summary>
    private void jumpCmd(ROLE_ACTION action)  
    {
        if (!(TutorialManager.m_pIns.m_Enable && TutorialDialogManager.m_pIns.FinishKeyNode()))
        {
            if (TutorialJump.JumpTutorialFlag && !JumpTutorialFinishFlag)
            {
                if (action == ROLE_ACTION.ACTION_JUMP)
                {
                    TutorialJump.JumpTutorialFlag = false;
                    GameUIController.m_pIns.PauseGame(false);
                    JumpTutorialFinishFlag = true;
                }
                else
                {
                    return;
                }
            }
            if (TutorialManager.m_pIns.m_Enable && !JumpTutorialFinishFlag)
            {
                return;
            }
        }
        if(m_characterState == CharacterState.Jumping)
        {
            if(m_nextAction == ROLE_ACTION.ACTION_NONE)
            {
                m_nextAction = ROLE_ACTION.ACTION_JUMP;
            }
            return;
        }
        m_bCommandJump = true;
        SoundController.m_pIns.PlaySoundByName("Jump");
        int num = 0;
        if (GameRunningData.m_pIns.CurHeroType == GameLogicNew.RoleLogicNew.HeroType.BHSon
            || GameRunningData.m_pIns.CurHeroType == GameLogicNew.RoleLogicNew.HeroType.BHFather
            || GameRunningData.m_pIns.CurHeroType == GameLogicNew.RoleLogicNew.HeroType.BHMother)
        {
            num = UnityEngine.Random.Range(1, 4);
        }
        else
        {
            num = UnityEngine.Random.Range(1, 3);
        }
        RoleRunLogic.m_pIns.PlayHeroSound("Jump" + num);
        heightWhenJump = transform.position.y;
    }

    /// <summary>
    /// Attack request. It is blocked during the move and jump tutorial prompts, before tutorial
    /// dialog index 8 and in the air. If the character is not Running it is queued; otherwise the
    /// cooldown restarts, the attack clip plays once, and Hero.Attack receives the attack property
    /// level, with 1f as the fallback.
    /// </summary>
    private void attackCmd(ROLE_ACTION action)
    {
        if ((TutorialSwitchRoad.LeftTutorialFlag 
            && !MoveLeftTutorialFinishFlag)
            ||(
                TutorialSwitchRoad.RightTutorialFlag
                && !MoveRightTutorialFinishFlag)
                   || (TutorialJump.JumpTutorialFlag
                       && !JumpTutorialFinishFlag))
        {
            return;
        }
        if (TutorialManager.m_pIns.m_Enable && TutorialDialogManager.m_pIns.DialogIndex < 8)
        {
            return;
        }
        // 浮空状态，不播放攻击动画
        if (BeInAir)
        {
            return;
        }

        if (m_characterState != CharacterState.Running)
        {
            if(m_nextAction == ROLE_ACTION.ACTION_NONE)
            {
                m_nextAction = ROLE_ACTION.ACTION_ATTACK;
            }
            return;
        }

        attackCDTimer = 0f;
        string curAnim = RoleLogic.m_pIns.GetAttackAnim();
        m_animation[curAnim].speed = m_attackAnimationSpeed;
        m_animation[curAnim].wrapMode = WrapMode.Once;
        m_animation.Play(curAnim);
        RoleRunLogic.m_pIns.ModelLogicObj.CurrentModel.GetComponent<Hero>().Attack(RoleRunLogic.m_pIns.CurHeroPropertyLevelMap.GetValueByKey(GameLogicNew.RoleLogicNew.RolePropertyType.Attack, 1f));
        HaveWeaponInHand = true;
        m_characterState = CharacterState.Attacking;
    }

    /// <summary>
    /// Replays the single queued command through TouchScreenInput and empties the queue.
    /// </summary>
    private void EnableLastCommand()
    {
        if(m_nextAction == ROLE_ACTION.ACTION_NONE)
        {
            return;
        }
        TouchScreenInput.m_pIns.SetLastCommand(m_nextAction);
        m_nextAction = ROLE_ACTION.ACTION_NONE;
    }

    /// <summary>
    /// Clip-end animation event. It is ignored during jumps because the landing handles those;
    /// otherwise it returns to run and replays the queued command.
    /// </summary>
    public void _event_Animation_End()
    {
        if (m_characterState == CharacterState.Jumping)
        {
            return;
        }
        m_characterState = CharacterState.Running;
        PlayRunAnim();
        EnableLastCommand();
    }

    /// <summary>
    /// Obstacle hit. Dash, death and invincibility cancel it, and an active shield absorbs it and
    /// is spent. Otherwise the hurt clip plays, run is scheduled after the clip's scaled length,
    /// and playBloodEffect applies the damage.
    /// </summary>
    public void PlayHurtAnim(int _hitHP = 1)
    {
        if (m_bDash || m_bDead || RoleRunLogic.m_pIns.BeInvincible)
        {
            return;
        }
        if (RoleRunLogic.m_pIns.BeInShield)
        {
            RoleRunLogic.m_pIns.BeInShield = !RoleRunLogic.m_pIns.BeInShield;
            return;
        }
        SoundController.m_pIns.PlaySoundByName("HitBarrier");
        m_animation["hurt"].speed = m_runAnimationSpeed * m_animSpeedRatio;
        m_animation["hurt"].wrapMode = WrapMode.Once;
        m_animation.CrossFade("hurt");
        Invoke("playRunAnim", m_animation["hurt"].length / (m_runAnimationSpeed * m_animSpeedRatio));
        playBloodEffect(_hitHP);
    }

    /// <summary>
    /// Boss-weapon variant: the same guards and animation, but no sound and no blood effect, and
    /// the damage counts as DEATH_TYPE.MONSTER.
    /// </summary>
    public void PlayHurtAnimWithoutSoundAnim(int _hitHP = 1)
    {
        if (m_bDash || m_bDead || RoleRunLogic.m_pIns.BeInvincible)
        {
            return;
        }
        if (RoleRunLogic.m_pIns.BeInShield)
        {
            RoleRunLogic.m_pIns.BeInShield = !RoleRunLogic.m_pIns.BeInShield;
            return;
        }
        m_animation["hurt"].speed = m_runAnimationSpeed * m_animSpeedRatio;
        m_animation["hurt"].wrapMode = WrapMode.Once;
        m_animation.CrossFade("hurt");
        Invoke("playRunAnim", m_animation["hurt"].length / (m_runAnimationSpeed * m_animSpeedRatio));

        RoleLogic.m_pIns.BeAttack(DEATH_TYPE.MONSTER, _hitHP);
    }
    
    /// <summary>
    /// Spawns the blood effect 0.8 ahead, attached to the character, and applies the damage as
    /// DEATH_TYPE.BLOCK.
    /// </summary>
    private void playBloodEffect(int _hitHP = 1)
    {
        GameObject bloodEffect = EffectFactory.m_pInstance.CreateEffect(EFFECT_TYPE.EFFECT_BLOOD);
        bloodEffect.transform.position = m_MyTransform.position + new Vector3(0f, 0f, 0.8f);
        bloodEffect.transform.parent = m_MyTransform;
        RoleLogic.m_pIns.BeAttack(DEATH_TYPE.BLOCK, _hitHP);
    }

    public void PlayRunAnim()
    {
        InitAnim();
    }

    public CharacterState getCharacterState()
    {
        return m_characterState;
    }

    public void SetAnimSpeedRation(float ratio)
    {
        m_animSpeedRatio = ratio;
    }

    /// <summary>
    /// Records the death cause and the road kind for statistics, and lets an active revive skill
    /// cancel the death. Otherwise it either clears RoleRunLogic's IBDash and calls AddItem with
    /// that item type, or enters real death if not already dead; both branches raise the local
    /// IBDash latch.
    /// </summary>
    public void enterDeath(DEATH_TYPE inDeathType)
    {
        if (inDeathType.Equals(DEATH_TYPE.BLOCK))
        {
            CollectInfoManager.instance.DeadWays("BLOCK");
        }
        else if (inDeathType.Equals(DEATH_TYPE.MONSTER))
        {
            CollectInfoManager.instance.DeadWays("BOSS_BOMB");
        }

        // ROAD_WALL and unlisted shapes report "Road", ROAD_HIGH reports "Sea", and the two
        // transition shapes report "Rainbow".
        RoadShapeType roadtype = RoadInfoManager.GetSingleton().GetRoadInfo(SceneBuilder.m_pIns.m_CurrentRoad.m_ID).m_shapeType;
        string roadtypename;
        if (roadtype.Equals(RoadShapeType.ROAD_WALL))
        {
            roadtypename = "Road";
        }
        else if (roadtype.Equals(RoadShapeType.ROAD_HIGH))
        {
            roadtypename = "Sea";
        }
        else if (roadtype.Equals(RoadShapeType.ROAD_WALL_TO_HIGH) || roadtype.Equals(RoadShapeType.ROAD_HIGH_TO_WALL))
        {
            roadtypename = "Rainbow";
        }
        else
        {
            roadtypename = "Road";
        }
        CollectInfoManager.instance.DeadScene(roadtypename);

        if (RoleRunLogic.m_pIns.CurSkill.CurSkillType.Equals(SkillType.Revive))
        {
            if (((SkillRevive)RoleRunLogic.m_pIns.CurSkill).UseReviveSkill())
            {
                return;
            }
        }

        if (RoleRunLogic.m_pIns.IBDash)
        {
            RoleRunLogic.m_pIns.IBDash = false;
            RoleRunLogic.m_pIns.AddItem(GameLogicNew.ItemLogic.ItemType.IBDash);
            IBDash = true;
        }
        else
        {
            IBDash = true;
            if(!m_bDead){
                EnterRealDeath(inDeathType);
            }
        }
    }

    /// <summary>
    /// Clears the jump and queued commands and marks the character dead. During a car fly-off the
    /// crash effect and Dead clip play where the character is; otherwise the camera is fixed and
    /// the character moves to ROLE_DEAD_POS. The shadow is hidden, the speed manager disabled, and
    /// the UI and RoleLogic are notified.
    /// </summary>
    public void EnterRealDeath(DEATH_TYPE inDeathType = DEATH_TYPE.BLOCK)
    {
        m_bIsJumping = false;
        m_bCommandJump = false;
        m_nextAction = ROLE_ACTION.ACTION_NONE;

        m_bDead = true;

        if (m_bFlyToScreen)
        {
            playHitByCar();
        }
        else
        {
            CameraFocus.m_pIns.FixCamera();
			m_MyTransform.position = Common.ROLE_DEAD_POS ;
        }
        RoleRunLogic.m_pIns.PlayHeroSound("Death");
        
        
        Shadow.m_pIns.SetRenderEnable(false);
        SpeedManager.m_pIns.SetEnable(false);
        GameUIController.m_pIns.EnterDeath(inDeathType);
        RoleLogic.m_pIns.EnterDeath();
    }

    /// <summary>
    /// Falling below y = -5 counts as a BURN death unless the character is already dead, dashing,
    /// latched by IBDash or invincible.
    /// </summary>
    private void UpdateIsDead()
    {
        if (m_MyTransform.position.y < -5f
            && !m_bDead
            && !m_bDash
            && !IBDash
            && !RoleRunLogic.m_pIns.BeInvincible)
        {
            CameraFocus.m_pIns.FixCamera();
            enterDeath(DEATH_TYPE.BURN);
        }
    }


    /// <summary>
    /// Acts only on the road trigger layer. Portal, sea and land triggers switch the scene
    /// condition, and bounce or accelerate pads start their effects; Accelerate3 starts without the
    /// sprint sound.
    /// </summary>
    private void OnTriggerEnter(Collider clder)
    {
        if (clder.gameObject.layer == Common.ROAD_TRIGGER)
        {
            if(clder.gameObject.CompareTag("TriggerEnterPortal"))
            {
                ConditionController.m_pIns.SetPortalCondition();
            }
            else if(clder.gameObject.CompareTag("TriggerEnterSea"))
            {
                ConditionController.m_pIns.SetSeaCondition();
            }
            else if(clder.gameObject.CompareTag("TriggerEnterLand"))
            {
                ConditionController.m_pIns.SetNormalCondition();
            }
            if (clder.gameObject.tag.StartsWith("BounceTrick"))
            {
                var b = clder.transform.GetComponent<BounceTrick>();
                BounceTrickLogic.m_pIns.StartBounce(b);
                clder.gameObject.GetComponentInChildren<Animation>().Play();
            }
            else if (clder.gameObject.tag.StartsWith("AccelerateTrick"))
            {
                var a = clder.transform.GetComponent<AccelerateTrick>();
                AccelerateTrickLogic.m_pIns.StartAccelerate(a);
                if(a.AType != AccelerateType.Accelerate3)
                {
                    SoundController.m_pIns.PlaySoundByName("Sprint");
                }
            }
        }
    }

    /// <summary>
    /// Crash effect 1 unit ahead, attached to the character, plus the Dead clip held on its last
    /// frame by ClampForever and a tilted, backward-facing pose.
    /// </summary>
    void playHitByCar()
    {
        GameObject bloodEffect = EffectFactory.m_pInstance.CreateEffect(EFFECT_TYPE.EFFECT_HIT_CAR);
        SoundController.m_pIns.PlaySoundByName("CarCrash");
        bloodEffect.transform.position = m_MyTransform.position + new Vector3(0f, 0f, 1f);
        bloodEffect.transform.parent = m_MyTransform;
        
        
        m_animation["Dead"].speed = m_dieAnimationSpeed;
        m_animation["Dead"].wrapMode = WrapMode.ClampForever;
        m_animation.CrossFade("Dead");

        m_MyTransform.eulerAngles = new Vector3(-25f, 180f, 0f);
    }

    void stopHurtAnimation()
    {
        m_animation["hurt"].speed = 0f;
    }

    /// <summary>
    /// Each frame moves by (0, 1.5, -1)·Δt·15 and pitches by -100° per second. Once z is within 1.5
    /// of the camera, the character is placed 1.5 in front of and one unit below the camera, faced
    /// backward, and handed to slideFromScreen.
    /// </summary>
    void flyToScreen()
    {
        Vector3 curPos = m_MyTransform.position;
        Vector3 curEulerAngles = m_MyTransform.eulerAngles;
        Vector3 cameraPos = CameraFocus.m_pIns.m_ChildObj.transform.position;
        Vector3 translation = new Vector3(0, 1.5f, -1);
        Vector3 rotation = new Vector3(-10f, 0f, 0f);
        curPos += translation * Time.deltaTime * flySpeed;
        curEulerAngles += rotation * Time.deltaTime * rollSpeed;
        m_MyTransform.eulerAngles = curEulerAngles;
        m_MyTransform.position = curPos;
        if (m_MyTransform.position.z < cameraPos.z + 1.5f)
        {
            cameraPos.z += 1.5f;
            cameraPos.y--;
            m_MyTransform.position = cameraPos;
            m_MyTransform.eulerAngles = new Vector3(-25f, 180f, 0f);
            m_bFlyToScreen = false;
            m_bSlideFromScreen = true;
        }

    }

    /// <summary>
    /// Stops both fly-off phases and zeros the local rotation of the character and of its
    /// animation-event object.
    /// </summary>
    void resetPlayerEulerAngles()
    {
        m_bFlyToScreen = false;
        m_bSlideFromScreen = false;
        m_MyTransform.localEulerAngles = new Vector3(0f, 0f, 0f);
        if (RoleLogic.m_pIns.m_CurrentAnimEvent != null)
        {
            RoleLogic.m_pIns.m_CurrentAnimEvent.transform.localEulerAngles = Vector3.zero;
        }
    }

    /// <summary>
    /// Drops at 4 units per second until below y = -10.
    /// </summary>
    void slideFromScreen()
    {
        Vector3 curPos = m_MyTransform.position;
        Vector3 translation = new Vector3(0, -1, 0);
        curPos += translation * Time.deltaTime * slideSpeed;
        m_MyTransform.position = curPos;
        if (m_MyTransform.position.y < -10f)
        {
            m_bSlideFromScreen = false;
        }
    }

    public void ShowAcceEff()
    {
        AccelerateEffect.SetActive(true);
    }

    public void HideAcceEff()
    {
        AccelerateEffect.SetActive(false);
    }

    /// <summary>
    /// The order of checks matters. Death-tagged colliders are ignored, weapons only have their
    /// collider toggled, and flight ignores everything; then come boss weapons, dash, cars,
    /// off-road buildings and road blocks.
    /// </summary>
    void OnControllerColliderHit(ControllerColliderHit clder)
    {
        if (clder.gameObject.CompareTag("Death"))
        {
            Physics.IgnoreCollision(m_controller.collider, clder.collider);
            return;
        }
        if (clder.gameObject.CompareTag("Weapon"))
        {
            clder.collider.enabled = false;
            clder.collider.enabled = true;
            return;
        }
        if (BeFlying)
        {
            Physics.IgnoreCollision(m_controller.collider, clder.collider);
            return;// 飞翔状态忽略碰撞
        }

        // boss的攻击碰撞
        if (clder.transform.CompareTag("BossWeapon"))
        {
            // The boss weapon is destroyed by int.MaxValue damage, hurt applies unless the
            // character is dashing or invincible, and the score multiplier drops either way.
            Physics.IgnoreCollision(m_controller.collider, clder.collider);
            BossWeapon op = clder.transform.GetComponent<BossWeapon>();
            // 销毁掉武器
            op.BeHit(int.MaxValue);

            if (!m_bDash && !RoleRunLogic.m_pIns.BeInvincible)
            {
                PlayHurtAnimWithoutSoundAnim(op.HurtValue);
            }
            // 减少乘数
            ScoreMultipleLogic.m_pIns.ReduceMultiple();
            return;
        }
        var tag = clder.gameObject.tag;
        // A dash ignores collision permanently only for tags in tagHitHpMap; other contacts just
        // return.
        if (m_bDash) // 碰撞障碍物导致的无敌
        {
            
            if (tagHitHpMap.ContainsKey(tag))
            {
                Physics.IgnoreCollision(m_controller.collider, clder.collider);
            }
            return;
        }

        // Car hit: a shield absorbs it; otherwise computeHitHP's damage goes to the death check,
        // and a lethal hit subtracts the HP and starts the fly-off. With m_bFlyToScreen now true,
        // the next check in this same call runs enterDeath, whose real-death path plays the crash.
        if (tag.StartsWith("Car") && !m_bDash && !RoleRunLogic.m_pIns.BeInvincible)
        {
            if (RoleRunLogic.m_pIns.BeInShield)
            {
                RoleRunLogic.m_pIns.BeInShield = !RoleRunLogic.m_pIns.BeInShield;
                return;
            }
            int hitHP = computeHitHP(tag);

            if (hitCarComputeWhetherDeath(hitHP))
            {
                ((CurStatistics)RoleRunLogic.m_pIns.CurStatisticsInfo).ComputeHP(hitHP * -1);
                m_bFlyToScreen = true;
            }
            ScoreMultipleLogic.m_pIns.ReduceMultiple();
        }
        

        // 受重力等因素影响从道路边缘掉落
        if (clder.gameObject.layer == Common.OFF_ROAD_BUILDING_COLLIDER
            || m_bFlyToScreen)
        {
            // Contact with an off-road building, or a lethal car hit just above, is a BLOCK death
            // with a camera shake unless the character is dashing or invincible.
            if (!m_bDash && !RoleRunLogic.m_pIns.BeInvincible)
            {
                CameraFocus.m_pIns.StartShake();
                enterDeath(DEATH_TYPE.BLOCK);
            }
        }

        // Only road-block colliders reach the hurt path. Each RoadHelpCollider hurts once, because
        // it is marked as hit and its collider is disabled.
        if (clder.gameObject.layer != Common.ROAD_BLOCK_COLLIDER
            || m_bDead)
        {
            return;
        }



        RoadHelpCollider helpCollider = (RoadHelpCollider)clder.collider.gameObject.GetComponent(typeof(RoadHelpCollider));
        if (helpCollider == null)
        {
            return;
        }
        if (helpCollider.GetBeHit() == true)
        {
            return;
        }
        ImmeCollectWeapon();
        helpCollider.SetBeHit(true);
        // 关闭掉碰撞器
        clder.collider.enabled = false;
        int hitHp = computeHitHP(tag);
        PlayHurtAnim(hitHp);
        
    }

    /// <summary>
    /// Stores each reported length for computeHitHP, and plays HardAnim on nonzero exact multiples
    /// of 2000, such as 4000 but not 4001.
    /// </summary>
    public void BindCurStatisticsInfoShow(CurStatistics _curStatisticsInfo)
    {
        _curStatisticsInfo.OnLengthChangeEvent += (obj) => {
            distance = obj;
            if (distance % 2000 == 0 && distance != 0)
            {
                HardAnim.Play();
            }
        };
    }

    /// <summary>
    /// Integer division adds 5 per full 1000 of distance. At 3500, a CarMoving hit costs 3·5 + 10 =
    /// 25. 10 is passed as the fallback for unlisted tags, and the total is capped at 1000.
    /// </summary>
    private int computeHitHP(string _tag)
    {
        int result = distance / 1000 * 5 + tagHitHpMap.GetValueByKey(_tag, 10);
        if (result > 1000)
        {
            result = 1000;
        }
        return result;
    }

    /// <summary>
    /// Raises the jump height once; further calls are ignored until EndHighJump.
    /// </summary>
    public void StartHighJump(float _jumpHeight)
    {
        if (m_bEnableJump)
        {
            return;
        }
        m_bEnableJump = true;
        m_jumpHeight = _jumpHeight;
    }

    public void EndHighJump()
    {
        m_bEnableJump = false;
        m_jumpHeight = normalJumpHeight;
    }

    /// <summary>
    /// Jump shoe pickup. Both effects go under the object tagged "shoe": the first starts hidden
    /// and is shown on each jump by DidJump and didBounce, and the second stays visible.
    /// m_jumpHeight holds the item's height until RestoreJump.
    /// </summary>
    public void ActiveJumpItem(float _jumpHeight)
    {
        shoeEffect = EffectFactory.m_pInstance.CreateEffect(EFFECT_TYPE.EFFECT_JUMPSHOE);
        GameObject shoeObj = GameObject.FindGameObjectWithTag("shoe");
        shoeEffect.transform.parent = shoeObj.transform;
        shoeEffect.transform.localPosition = Vector3.zero;
        shoeEffect.SetActive(false);
        
        shoeEffect2 = EffectFactory.m_pInstance.CreateEffect(EFFECT_TYPE.EFFECT_JUMPSHOE_ALWAYS);
        GameObject shoeObj2 = GameObject.FindGameObjectWithTag("shoe");
        shoeEffect2.transform.parent = shoeObj2.transform;
        shoeEffect2.transform.localPosition = new Vector3(0f, 0f, -0.29f);
        shoeEffect2.SetActive(true);

        m_jumpHeight = _jumpHeight;
        IsJumpShoeTime = true;
    }

    /// <summary>
    /// Removes both shoe effects and returns to the normal jump height.
    /// </summary>
    public void RestoreJump()
    {
        if (shoeEffect != null)
        {
            Destroy(shoeEffect);
        }
        if(shoeEffect2 != null){
            Destroy(shoeEffect2);
        }
        IsJumpShoeTime = false;
        m_jumpHeight = normalJumpHeight;
    }

    /// <summary>
    /// Every 0.1 s, forward progress in local z is checked. Progress of less than 0.1 that is not
    /// backward, such as from 100.00 to 100.05, lifts the character by 1.5.
    /// </summary>
    void checkRoleIsStuck()
    {
        currentTime += Time.deltaTime;
        if (currentTime >= checkTime)
        {
            float deltaZ = transform.localPosition.z - lastPosZ;
            if (deltaZ >= 0f && deltaZ < 0.1f)
            {
                Vector3 pos = transform.localPosition;
                pos.y += 1.5f;
                transform.localPosition = pos;
            }
            lastPosZ = transform.localPosition.z;
            currentTime = 0f;
        }
    }

    /// <summary>
    /// Idle clip looped on the main panel before the real start, scaled by the animation ratio.
    /// </summary>
    void playAnimBeforeStart()
    {
        m_animation["Joke1"].speed = m_jokeAnimationSpeed * m_animSpeedRatio;
        m_animation["Joke1"].wrapMode = WrapMode.Loop;
        m_animation.CrossFade("Joke1"); 
    }
}
