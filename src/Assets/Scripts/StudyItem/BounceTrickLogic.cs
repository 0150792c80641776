/*
 * Runs one bounce at a time. StartBounce ends any acceleration, makes the role jump and works out
 * how long the bounce lasts from the jump height. Update then counts time until that length
 * passes, and StopBounce puts the role back to Running. Run speed is changed and the speed lock
 * taken only when the role was not dashing at the start. InDashWhenStart records this, so
 * StopBounce writes SpeedBack back only in that case.
 */
using UnityEngine;

public class BounceTrickLogic : MonoBehaviour
{
    public bool BInBounceState;
    public float SpeedBack
    {
        get;
        private set;
    }

    private float BounceTimeLength;
    private float timer;
    public bool InDashWhenStart = true;

    public static BounceTrickLogic m_pIns = null;

    void Awake()
    {
        m_pIns = this;
    }

    public void RestoreSpeed()
    {
        if (BInBounceState)
        {
            StopBounce();
        }
    }

    public void StartBounce(float _zSpeed, float _yHeight, float _speedFactor)
    {
        // Restarting over a bounce that began outside a dash restores the old speed first, so the
        // SpeedBack saved below is the speed from before the bounce.
        if (BInBounceState && !InDashWhenStart)
        {
            RoleControl.m_pIns.m_runSpeed = SpeedBack;
            SpeedManager.m_pIns.UnLockSpeed();
            RoleControl.m_pIns.m_characterState = CharacterState.Running;
        }
        AccelerateTrickLogic.m_pIns.RestoreSpeed();

        if (RoleControl.m_pIns.m_bDash)
        {
            InDashWhenStart = true;
        }
        else
        {
            InDashWhenStart = false;
            SpeedBack = RoleControl.m_pIns.m_runSpeed;
            RoleControl.m_pIns.m_runSpeed = _zSpeed;
            SpeedManager.m_pIns.LockSpeed(_speedFactor);
        }

        // The duration is twice the time GetTimeLength returns for the height. During jump shoe
        // time the height is doubled before that call.
        if (RoleControl.m_pIns.IsJumpShoeTime)
        {
            BounceTimeLength = RoleControl.m_pIns.GetTimeLength(_yHeight * 2f) * 2f;
        }
        else
        {
            BounceTimeLength = RoleControl.m_pIns.GetTimeLength(_yHeight) * 2f;
        }

        RoleControl.m_pIns.ActiveJump();
        timer = 0;
        BInBounceState = true;
        RoleControl.m_pIns.BInBounceState = true;
    }

    public void StartBounce(BounceTrick _bounceTrick)
    {
        StartBounce(_bounceTrick.ZSpeed, _bounceTrick.YHeight, _bounceTrick.SpeedFactor);
        SoundController.m_pIns.PlaySoundByName("Eatfruit");
    }

    public void StopBounce()
    {
        if (!InDashWhenStart)
        {
            RoleControl.m_pIns.m_runSpeed = SpeedBack;
        }
        InDashWhenStart = true;
        SpeedManager.m_pIns.UnLockSpeed();
        RoleControl.m_pIns.m_characterState = CharacterState.Running;

        BInBounceState = false;
        RoleControl.m_pIns.BInBounceState = false;
        BounceTimeLength = 0;
    }

    void Update()
    {
        if (GameUIController.m_pIns.m_PauseGame)
        {
            return;
        }
        checkEndThisBounce();
    }

    private void checkEndThisBounce()
    {
        // A BounceTimeLength of 0 means no timed bounce is running, so no time is counted.
        if (BounceTimeLength > 0)
        {
            if (timer > BounceTimeLength)
            {
                StopBounce();
                timer = 0;
                BounceTimeLength = 0;
            }
            else
            {
                timer += Time.deltaTime;
            }
        }
    }

    public void Reset()
    {
        // Setting this first makes StopBounce skip writing SpeedBack back to the run speed.
        InDashWhenStart = true;
        StopBounce();

        BInBounceState = false;
        SpeedBack = 0;
        BounceTimeLength = 0;
        timer = 0;
    }
}
