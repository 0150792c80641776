/*
 * Runs one acceleration at a time. StartAccelerate ends any bounce, saves the role's run speed in
 * SpeedBack, sets the new speed and records the run length reached so far. Update then stops the
 * acceleration once the length has grown by ZDistance, and StopAccelerate writes SpeedBack back
 * and unlocks speed. The SpeedManager lock is taken only when the role was not dashing at the
 * start.
 */
using UnityEngine;

public class AccelerateTrickLogic : MonoBehaviour
{
    public bool BInAccelerateState;
    public float SpeedBack
    {
        get;
        private set;
    }

    public float DisWhenAccelerate;
    public float ZDistance;
    public bool InDashWhenStart = true;

    private bool isDecelerate;

    public static AccelerateTrickLogic m_pIns = null;

    void Awake()
    {
        m_pIns = this;
    }

    public void RestoreSpeed()
    {
        if (BInAccelerateState)
        {
            StopAccelerate();
        }
    }

    public void StartAccelerate(float _zSpeed, float _zDistance, float _speedFactor, AccelerateType _aType)
    {
        if (BInAccelerateState)
        {
            // Restarting while already accelerating restores the saved speed first, so the
            // SpeedBack saved below is still the speed from before the first acceleration.
            RoleControl.m_pIns.m_runSpeed = SpeedBack;
            SpeedManager.m_pIns.UnLockSpeed();
        }
        BounceTrickLogic.m_pIns.RestoreSpeed();

        ZDistance = _zDistance;

        if (RoleControl.m_pIns.m_bDash)
        {
            InDashWhenStart = true;
            SpeedBack = RoleControl.m_pIns.m_runSpeed;
            RoleControl.m_pIns.m_runSpeed = _zSpeed;
        }
        else
        {
            InDashWhenStart = false;
            SpeedBack = RoleControl.m_pIns.m_runSpeed;
            RoleControl.m_pIns.m_runSpeed = _zSpeed;
            SpeedManager.m_pIns.LockSpeed(_speedFactor);
        }

        BInAccelerateState = true;
        RoleControl.m_pIns.BInAccelerateState = true;

        // For Accelerate3, isDecelerate stays true, so no effect is shown here and StopAccelerate
        // does not hide one.
        isDecelerate = true;

        if (_aType != AccelerateType.Accelerate3)
        {
            isDecelerate = false;
            RoleControl.m_pIns.ShowAcceEff();
        }

        // Start mark for the distance check. With DisWhenAccelerate 120 and ZDistance 50,
        // checkEndThisAccelerate stops once Length reaches 170.
        DisWhenAccelerate = RoleRunLogic.m_pIns.CurStatisticsInfo.Length;
    }

    public void StartAccelerate(AccelerateTrick _accelerateTrick)
    {
        StartAccelerate(_accelerateTrick.ZSpeed, _accelerateTrick.ZDistance, _accelerateTrick.SpeedFactor, _accelerateTrick.AType);
    }
    public void StopAccelerate()
    {
        RoleControl.m_pIns.m_runSpeed = SpeedBack;
        InDashWhenStart = true;
        SpeedManager.m_pIns.UnLockSpeed();

        BInAccelerateState = false;
        RoleControl.m_pIns.BInAccelerateState = false;

        if (!isDecelerate)
        {
            RoleControl.m_pIns.HideAcceEff();
        }
    }

    void Update()
    {
        // While the game is paused the end check is skipped, so no distance-based stop can happen.
        if (GameUIController.m_pIns.m_PauseGame)
        {
            return;
        }

        checkEndThisAccelerate();
    }

    private void checkEndThisAccelerate()
    {
        if (BInAccelerateState && DisWhenAccelerate + ZDistance <= RoleRunLogic.m_pIns.CurStatisticsInfo.Length)
        {
            StopAccelerate();
        }
    }

    /// <summary>
    /// Clears the state and unlocks speed without writing any run speed back.
    /// </summary>
    public void Reset()
    {
        InDashWhenStart = true;
        SpeedManager.m_pIns.UnLockSpeed();

        BInAccelerateState = false;
        RoleControl.m_pIns.BInAccelerateState = false;
        SpeedBack = 0;
        DisWhenAccelerate = 0;
    }
}
