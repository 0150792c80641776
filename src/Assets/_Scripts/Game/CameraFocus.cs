/*
 * Runs the gameplay camera rig as a state machine stepped in LateUpdate. It waits until
 * GameStartTruly is set, glides to a start point while looking at the role, hands its look
 * rotation to the child and vista cameras, then follows the focus object, with optional shakes on
 * top. Public calls such as StartAnim_Begin, StartShake, StartMove and FixCamera only switch
 * m_State, and the next LateUpdate does the work. In follow mode the camera height comes from the
 * current road section's camera height plus the role's height, eased in constant-speed steps
 * tracked by lastDirection. ResetToInit restores the position and rotation captured in Start and
 * the orthographic projection.
 */
using UnityEngine;

public class CameraFocus : MonoBehaviour
{
    /// <summary>
    /// Set in Awake so other scripts reach the rig statically; the last instance to wake is the one
    /// kept.
    /// </summary>
    public static CameraFocus m_pIns;


    public static readonly float HeightOnLand = 4.43f;
    public static readonly float HeightInAir = 19.43f;
    public static float Cam_Orthographic_Size = 5.0f;
    public static float Cam_Start_Speed = 1.0f;

    /// <summary>
    /// Start glide targets; both share x and z and differ only in the land or air height.
    /// </summary>
    public static Vector3 Cam_Start_To_Pos = new Vector3(4.0f, HeightOnLand, -50.0f);
    public static Vector3 Cam_Start_To_Pos_Fly = new Vector3(4.0f, HeightInAir, -50.0f);
    public GameObject m_FocusObj;
    public GameObject m_ChildObj;
    public GameObject m_VistaCamera;
    /// <summary>
    /// Offset from camera to focus object in the camera's local axes; Follow and Reset rotate it
    /// into world space with TransformDirection and subtract it from the focus position.
    /// </summary>
    public Vector3 m_FocusDelta;
    /// <summary>
    /// Set once the initial catch-up in Follow reaches its target, after which Follow takes the
    /// road-height branch; ResetToInit clears it.
    /// </summary>
    public bool m_HaveChased = false;

    /// <summary>
    /// Gate for LateUpdate; set by MainCameraAnimController.StartGameTruly and cleared by
    /// ResetToInit.
    /// </summary>
    public static bool GameStartTruly = false;
    public static bool BossAnimStart = false;

    float m_RotateSpeed = 5.0f;

    CameraState m_State = CameraState.START_STAY;
    Vector3 m_StartShakePos; 
    float m_ShakeTimer = 0.0f;

    Quaternion m_OriRotation;
    /// <summary>
    /// Rotation given to the vista camera on every Follow frame; the Change*Qua methods swap it per
    /// scene.
    /// </summary>
    Quaternion thisSceneQua = Quaternion.AngleAxis(25.0f, Vector3.right);
    bool bFlyState = false;

	int lastDirection=0;//	0:same as default   1/-1:up/down as default
    public bool BeFlying = false;
    public bool BeLanding = false;

    void Awake()
    {
        m_pIns = this;
    }


    public void EnableChasedSatate()
    {
        m_State = CameraState.START_ANIM;
        // Switches to perspective before the start glide, as StartAnim_Begin and SetFlyState also
        // do.
        RestoreCamera2Pers();
    }

    public void SetFlyState(bool _flag)
    {
        bFlyState = _flag;
        RestoreCamera2Pers();

        // Clears any rotation on the main camera so the root clip played next starts from zero
        // local rotation.
        Camera.main.transform.localEulerAngles = Vector3.zero;
        
        if (bFlyState)
        {
			// The clip is one-shot; the game only starts once
			// MainCameraAnimController.StartGameTruly sets GameStartTruly.
			MainCameraAnimController.m_pIns.PlayFlyAnim ();
        }
        else
        {
            MainCameraAnimController.m_pIns.PlayNormalAnim();
        }
    }

    /// <summary>
    /// Runs after every Update in the frame, so it reads the role's position for this frame.
    /// Nothing moves while paused or before GameStartTruly is set, even if m_State has already been
    /// changed.
    /// </summary>
    void LateUpdate()
    {
        if (GameUIController.m_pIns.m_PauseGame)
            return;

        //if game is not really start, return
        if(!GameStartTruly)
            return;

        if (m_State == CameraState.START_STAY)
        { }
        else if(m_State == CameraState.START_ANIM )
        {
            if(!bFlyState)
                StartAnim_Move();
            else
                StartAnim_Move_Fly();
        }
        else if( m_State == CameraState.START_ANIM_END )
        {
            if (!bFlyState)
                StartAnim_End_LookAt();
            else
                StartAnim_End_LookAt_Fly();
        }
        else if(m_State == CameraState.FOLLOW )
        {
            Follow();
        }
        else if( m_State == CameraState.SHAKE )
        {
            // A plain shake returns to FIX when its timer runs out, while SHAKE_FOLLOW keeps
            // following under the jitter and returns to FOLLOW.
            Shake(CameraState.FIX);
        }
        else if( m_State == CameraState.FIX )
        { }
        else if (m_State == CameraState.SHAKE_FOLLOW)
        {
            Follow();
            Shake(CameraState.FOLLOW);
        }
    }

    public static Vector3 Cam_Init_Pos;
    // Use this for initialization
	void Start ()
    {
        // Captured once so StartAnim_Begin and ResetToInit can restore the scene's initial pose.
        m_OriRotation = gameObject.transform.localRotation;
        Cam_Init_Pos = this.gameObject.transform.position;
    }

    public void StartAnim_Begin()
    {
        m_State = CameraState.START_ANIM;
        RestoreCamera2Pers();

		gameObject.transform.localRotation = m_OriRotation;
    }
	
    // 开场动画    
	void StartAnim_Move ()
    { 
        // Glides straight toward the start point at role speed plus one unit per second. It snaps
        // onto the point when this frame's step would reach or pass it: with 0.5 left and a 0.6
        // step, it lands exactly and moves to START_ANIM_END.
        Vector3 tempTarget			= Cam_Start_To_Pos - this.transform.position;
        Vector3 forward				= tempTarget.normalized;

        float speed					= RoleControl.m_pIns.getRoleSpeed() + 1;

        Vector3 newPos = forward * Time.deltaTime * speed;

        if (newPos.magnitude >= tempTarget.magnitude)
        {
            this.transform.position = Cam_Start_To_Pos;
            m_State = CameraState.START_ANIM_END;
        }
        else
        {
            this.transform.position += newPos;
        }

        Vector3 lookTarget = RoleLogic.m_pIns.m_CurrentRolePosTransform.position;
        // Keeps looking at the role during the glide, so the rig's rotation tracks it.
        this.transform.LookAt(lookTarget);
 
	}
    void StartAnim_Move_Fly()
    {
        // Same glide as StartAnim_Move, aimed at the higher air start point.
        Vector3 tempTarget = Cam_Start_To_Pos_Fly - this.transform.position;
        Vector3 forward = tempTarget.normalized;

        float speed = RoleControl.m_pIns.getRoleSpeed() + 1;

        Vector3 newPos = forward * Time.deltaTime * speed;

        if (newPos.magnitude >= tempTarget.magnitude)
        {
            this.transform.position = Cam_Start_To_Pos_Fly;
            m_State = CameraState.START_ANIM_END;
        }
        else
        {
            this.transform.position += newPos;
        }

        Vector3 lookTarget = RoleLogic.m_pIns.m_CurrentRolePosTransform.position;
        this.transform.LookAt(lookTarget);

    }

    void StartAnim_End_LookAt()
    {
        //the most usefull use for this, cartoon must be defealt,cause this be used make the cartoon right.
        Vector3 lookTarget = RoleLogic.m_pIns.m_CurrentRolePosTransform.position;
        this.transform.LookAt(lookTarget);

        // Waits until the role is more than 8 units ahead along z before handing over to FOLLOW.
        float dis       = lookTarget.z - this.transform.position.z;
        if (dis > 8.0f)
        {
            // Moves the look rotation from the rig onto the child and zeroes the rig, so Follow
            // starts from an unrotated rig.
            m_ChildObj.transform.localRotation = this.transform.localRotation;//不进行相机旋转/*目标*/
            this.transform.localRotation = Quaternion.identity;  //摄像机我们另外的script摆放到正确角度   /*目标*/

            m_State = CameraState.FOLLOW;


            // The rig was just zeroed, so the vista camera receives the identity rotation here.
            m_VistaCamera.transform.localRotation = this.transform.localRotation;
            this.transform.localRotation =  Quaternion.identity;
        }
    }

    void StartAnim_End_LookAt_Fly()
    {
        //the most usefull use for this, cartoon must be defealt,cause this be used make the cartoon right.
        Vector3 lookTarget = RoleLogic.m_pIns.m_CurrentRolePosTransform.position;
        // Same hand-over as StartAnim_End_LookAt; the fly path ends in the same FOLLOW state.
        this.transform.LookAt(lookTarget);

        float dis = lookTarget.z - this.transform.position.z;
        if (dis > 8.0f)
        {
            m_ChildObj.transform.localRotation = this.transform.localRotation;//不进行相机旋转/*目标*/
            this.transform.localRotation = Quaternion.identity;  //摄像机我们另外的script摆放到正确角度   /*目标*/

            m_State = CameraState.FOLLOW;


            m_VistaCamera.transform.localRotation = this.transform.localRotation;
            this.transform.localRotation = Quaternion.identity;
        }
    }

    void StopShake(CameraState state)
    {
        // Restores the pre-shake position only for a non-follow shake while the role is on the
        // ground; a follow shake just drops back to FOLLOW, whose next frame repositions the
        // camera.
        if (state != CameraState.FOLLOW && !RoleControl.m_pIns.BeInAir)      /*目标*/
        {
            this.transform.position = m_StartShakePos;  
        }
        m_State = state;
    }
//////////////////    公共对外接口   //////////////////
    public void StartShake()
    {
        // Remembers the position so StopShake can put the camera back after 0.4 seconds of jitter.
        m_StartShakePos = this.transform.position;
        m_State = CameraState.SHAKE;
        m_ShakeTimer = 0.4f;
    }

    public void StartShakeFollow(float shakeTime = 0.2f)
    {
        // The saved position is not restored when this ends, because the target state is FOLLOW.
        m_StartShakePos = this.transform.position;
        m_State = CameraState.SHAKE_FOLLOW;
        m_ShakeTimer = shakeTime;
    }

    public void StartMove()
    { 
        m_State = CameraState.FOLLOW; 
    }

    public void FixCamera()
    {
        m_State = CameraState.FIX;
    }
////////////////////    public end    //////////////////

    public void ResetToInit()
    {
        // Returns every flag and transform to the state captured in Start, so the next run replays
        // the start sequence from START_STAY.
        GameStartTruly = false;
        bFlyState = false;
        m_HaveChased = false;
        m_State = CameraState.START_STAY;
        this.transform.position = Cam_Init_Pos;
        RestoreCamera2Orth();
        gameObject.transform.localRotation = m_OriRotation;
        m_ChildObj.transform.localRotation = Quaternion.identity;
        m_VistaCamera.transform.localRotation = Quaternion.identity;
    }

    public void RestoreCamera2Orth()
    {
        Camera.main.orthographic = true;
        Camera.main.orthographicSize = 4.0f;
    }

    public void RestoreCamera2Pers()
    {
        Camera.main.orthographic = false;
        Camera.main.fieldOfView = 70;
    }

    public void Reset()
    {
        // Jumps straight to the follow position, skipping the catch-up, and resumes following;
        // m_HaveChased is left as it is.
        Vector3 delta = transform.TransformDirection(m_FocusDelta);
        transform.position = m_FocusObj.transform.position - delta;
    
        StartMove();
    }

    void CameraAnim()
    {
    }
    public void ChangeNormalQua()
    {
        thisSceneQua = Quaternion.AngleAxis(25.0f, Vector3.right);
    }
    public void ChangeSeaQua()
    {
        // Setting eulerAngles replaces the whole rotation, so the earlier 25 degree pitch is not
        // kept.
        thisSceneQua.eulerAngles=new Vector3(10.19f, -1.27f, -8.67f);
    }
    public void ChangePortalQua() 
    {
        thisSceneQua.eulerAngles = new Vector3(9.4f, 0.0f, 0.0f);
    }
    // 视角动画    
    void Follow()
    {
        // 根据目标转向 x, y 不转向   
        this.transform.localRotation = Quaternion.Lerp(this.transform.localRotation, m_FocusObj.transform.localRotation, Time.deltaTime * m_RotateSpeed);

        // 根据角色相对摄像机相对固定位置获得，摄像机到角色的变换矩阵    
        Vector3 delta = this.transform.TransformDirection(m_FocusDelta);

        // 得到摄像机当前目标位置    
        Vector3 targetPos = m_FocusObj.transform.position - delta;

        // 根据当前状态修正视角位置    
        if (BeFlying || BeLanding)     /*目标*/     
        {
            // Flying or landing: x and z snap to the follow target while y steps toward road
            // section height plus role height at 100 units per second. A step is taken only while
            // it is smaller than the remaining gap and does not reverse the previous step's
            // direction. Otherwise y snaps to the target and lastDirection resets to 0. E.g. a gap
            // of 3 at deltaTime 0.02 gives a step of 2, then the remaining gap of 1 snaps.
            Vector3 adjustPos = new Vector3(targetPos.x, this.transform.position.y, targetPos.z);
            float cur_pos_y = GetRoadSectionHeight() + RoleControl.m_pIns.GetRoleHeight();
            float s_need_y = cur_pos_y - this.transform.position.y;
            float flySpeed = 100.0f;

            //heightAdjuDir must be 1 or -1 , prevent break Lerp&&point to up and down         
            float heightAdjuDir = s_need_y / Mathf.Abs(s_need_y);

            float newY = heightAdjuDir * Time.deltaTime * flySpeed;
		
            if (newY * (float)lastDirection >= 0 && Mathf.Abs(newY)<Mathf.Abs(s_need_y))
            {
                //                  ease in      xyz move speed go
                //camear    |                        /
                //position  |                       /
                //          |                 _____/
                //          | 
                //          |_  _    _  _  _  _
                //          |
                //          |___________________
			
                this.transform.position = new Vector3(adjustPos.x, adjustPos.y + newY, adjustPos.z);
                lastDirection = (newY<0 ? -1 : 1);
            }
            else
            {
                //                  ease out      xyz move direct go
                //camear    |                   __
                //position  |                  /
                //          |                 /
                //          |                / 
                //          |_______________/  
                //          |
                //          |___________________

                this.transform.position = new Vector3(adjustPos.x, cur_pos_y, adjustPos.z);
                lastDirection = 0;
            }
        } 
        else if (!m_HaveChased)
        {
            // Initial catch-up: on land the target height is capped at HeightOnLand, and the
            // camera moves straight toward it at role speed plus two units per second.
            if (!bFlyState && targetPos.y > HeightOnLand)
                targetPos.y = HeightOnLand;


            Vector3 tempTarget  = targetPos - this.transform.position; 
            Vector3 forward     = tempTarget.normalized;

            float speed = RoleControl.m_pIns.getRoleSpeed() + 2;

            Vector3 newPos = forward * Time.deltaTime * speed;
            if (newPos.magnitude > tempTarget.magnitude)
            {
                // Reached: the flag makes this branch, and the door reset with it, run only once
                // per run.
                m_HaveChased = true;
                this.transform.position = targetPos;
                SceneStartObj.m_pIns.ResetAnimDoorBreak();
            }
            else
            {
                this.transform.position += newPos;
            }
        }
        else
        {
			// Normal follow uses the same stepped height easing as the flying branch but at 5
			// units per second, e.g. 0.1 per frame at deltaTime 0.02, so height changes stay
			// gradual.
			Vector3 adjustPos	= new Vector3(targetPos.x,this.transform.position.y,targetPos.z);
            // The target height uses the role's actual y, or its GetRoleHeight value while
            // InSlider is set.
            float cur_pos_y = GetRoadSectionHeight() + RoleControl.m_pIns.transform.position.y;
            if (RoleControl.m_pIns.InSlider)
                cur_pos_y = GetRoadSectionHeight() + RoleControl.m_pIns.GetRoleHeight();


            float s_need_y		= cur_pos_y - this.transform.position.y;
            float flySpeed = 5.0f;

            //heightAdjuDir must be 1 or -1 , prevent break Lerp&&point to up and down         
            float heightAdjuDir = s_need_y / Mathf.Abs(s_need_y);

			float newY	= heightAdjuDir * Time.deltaTime * flySpeed;

            if (newY * (float)lastDirection >= 0 && Mathf.Abs(newY) < Mathf.Abs(s_need_y))
            {
                //                  ease in      xyz move speed go
                //camear    |                        /
                //position  |                       /
                //          |                 _____/
                //          | 
                //          |_  _    _  _  _  _
                //          |
                //          |___________________

                this.transform.position = new Vector3(adjustPos.x, adjustPos.y + newY, adjustPos.z);
                lastDirection = (newY < 0 ? -1 : 1);
            }
            else
            {
                //                  ease out      xyz move direct go
                //camear    |                   __
                //position  |                  /
                //          |                 /
                //          |                / 
                //          |_______________/  
                //          |
                //          |___________________
                this.transform.position = new Vector3(adjustPos.x, cur_pos_y, adjustPos.z);
                lastDirection = 0;
            }
        }

        // Every Follow frame eases the child back to a 25 degree downward pitch and sets the vista
        // camera to the current scene rotation at once.
        Quaternion oneQuaternion = Quaternion.AngleAxis(25.0f, Vector3.right);
        Quaternion twoQuaternion = thisSceneQua;
		m_ChildObj.transform.localRotation = Quaternion.Lerp(m_ChildObj.transform.localRotation, oneQuaternion
                                                                , Time.deltaTime * m_RotateSpeed);
        
        m_VistaCamera.transform.localRotation = twoQuaternion;
    }

    // 震动动画    
    void Shake(CameraState state)
    { 
        // Counts down m_ShakeTimer and, until it goes negative, adds a random offset of up to 0.1
        // on x and y each frame; z's range is zero, so it never moves. The offsets add onto the
        // current position, which is why StopShake may restore the saved one.
        float deltaTime  = Time.deltaTime;
        m_ShakeTimer    -= deltaTime;
        // 倒计时停止震动    
        if (m_ShakeTimer < 0)
        {
            StopShake(state);
            return;
        }

        float reduceScale   = 0.03f;
        Vector3 curShake    = new Vector3(0.1f,0.1f,0.0f);

        // 震幅小于 0 不让震动    
        if (curShake.x >= 0)
        {
            Vector3 newPos  = this.transform.position;
            newPos.x        += UnityEngine.Random.Range(-curShake.x, curShake.x);
            this.transform.position = newPos;
            curShake.x      -= reduceScale * deltaTime;
        }

        if (curShake.y >= 0)
        {
            Vector3 newPos  = this.transform.position;
            newPos.y        += UnityEngine.Random.Range(-curShake.y, curShake.y);
            this.transform.position = newPos;
            curShake.y      -= reduceScale * deltaTime;
        }

        if (curShake.z >= 0)
        {
            Vector3 newPos  = this.transform.position;
            newPos.z        += UnityEngine.Random.Range(-curShake.z, curShake.z);
            this.transform.position = newPos;
            curShake.z      -= reduceScale * deltaTime;
        }
    }

    /// <summary>
    /// Converts the focus position into the current road's local space, finds which section of that
    /// road it lies in, and returns that section type's camera height; without road info it falls
    /// back to HeightOnLand.
    /// </summary>
    float GetRoadSectionHeight()
    {
        CreateRoadInfo roadInfo = SceneBuilder.m_pIns.GetCurrentRoad();
        Transform trans = roadInfo.m_Obj.transform;
        Vector3 focusPos = trans.InverseTransformPoint(m_FocusObj.transform.position);
        RoadInfo road = RoadInfoManager.GetSingleton().GetRoadInfo(roadInfo.m_ID);
        if (road == null)
            return HeightOnLand;
        int pos_section = road.CalPosInSectionIndex(focusPos);
        SectionInfo seinfo = road.m_SectionList[pos_section];
        return Common.GetSectionCameraHeight(seinfo.m_type);
    }
}
