/*
 * Moves one slot-machine reel strip vertically in LateUpdate, using the layout constants in
 * SlotData (six items, 84 units apart). In FAST state it scrolls down at 1500 units per second.
 * Whenever it reaches MIN_HEIGHT it wraps up by one column height of 504. StopAtItem switches to
 * SLOW with a constant speed chosen to land on the chosen item after m_fSlowTime, then snaps
 * there. A reel with m_bNotifyEnd set tells UI_SlotMachine that the spin has ended.
 */
using UnityEngine;

public class SlotData
{
    /// <summary>
    /// The stop positions for items 0 to 5 are -122, -206, -290, -374, -458 and -38, so item 5 sits
    /// at MAX_HEIGHT.
    /// </summary>
    public static float[] ITEM_POS = { -84 - 38, -84 * 2 - 38, -84 * 3 - 38, -84 * 4 - 38, -84 * 5 - 38, -38 };

    public static float HEIGHT_ONE = 84;
    public static float HEIGHT_COLUME = 504;
    public static float MAX_HEIGHT = -38;
    public static float MIN_HEIGHT = -458;
    public static float TURN_HEIGHT = 46;

    public static float MAX_SPEED = -1500;     // 快速旋转
    public static float MIN_SPEED = 100;             // 最低速度
}

public class UI_Slot : MonoBehaviour
{
    public bool m_bNotifyEnd = false;
    public float m_fSlowTime = 0.5f;
    float m_fSlowSpeed = 0;
    float m_fSlowTarget = 0;        // 目标位置
    float m_fTimer;             // 减速定时器
    public SLOT_STATE m_State = SLOT_STATE.STAY;
    void Start()
    {

    }

    void LateUpdate()
    {
        if (m_State == SLOT_STATE.STAY)
            return;

        // Wraps the strip, for example y = -460 becomes 44, so the scrolling looks endless.
        if (transform.localPosition.y <= SlotData.MIN_HEIGHT)
            MoveY(SlotData.HEIGHT_COLUME);

        if (m_State == SLOT_STATE.FAST)
        {
            float yDelta = SlotData.MAX_SPEED * Time.deltaTime;
            MoveY(yDelta);
        }
        else if (m_State == SLOT_STATE.SLOW)
        {
            float t = Time.deltaTime;
            // On the last slow frame the step is limited to the remaining timer, so the total
            // movement equals speed times m_fSlowTime.
            if (m_fTimer < Time.deltaTime)
                t = m_fTimer;

            MoveY(m_fSlowSpeed * t);

            m_fTimer -= Time.deltaTime;
            if (m_fTimer < 0)      // 到达目标
            {
                // The timer is restored for the next stop, and the position is snapped to the
                // target to remove rounding error.
                m_fTimer = m_fSlowTime;
                SetY(m_fSlowTarget);
                m_State = SLOT_STATE.STAY;

                if (m_bNotifyEnd == true)
                    UI_SlotMachine.m_pIns.EndSpin();
            }
        }
        else
            return;
    }

    // 改变y位置
    void MoveY(float yDelta)
    {
        Vector3 temPos = transform.localPosition;
        temPos.y += yDelta;

        transform.localPosition = temPos;
    }

    // 设置y位置
    void SetY(float yValue)
    {
        Vector3 temPos = transform.localPosition;
        temPos.y = yValue;

        transform.localPosition = temPos;
    }

    public void SpinFast()
    {
        m_State = SLOT_STATE.FAST;
    }

    public SLOT_ITEM GetSlotItem()
    {
        if (transform.localPosition.y <= SlotData.MIN_HEIGHT)
            MoveY(SlotData.HEIGHT_COLUME);

       
        // Maps height to an item index. For example, y = -206 gives dis = -168 and fi = 2, so item
        // 2. The cast truncates toward zero, and the clamp keeps the index within 0 to 5.
        float dis = transform.localPosition.y - SlotData.MAX_HEIGHT;
        float fi = dis / -SlotData.HEIGHT_ONE;
        int i = (int)fi;
        i = (int)Mathf.Clamp((int)fi, 0, 5);

       
        return (SLOT_ITEM)i;
    }

    public void StopAtItem(SLOT_ITEM item)
    {
        int index = (int)item;
        
        // The path runs down to MIN_HEIGHT, wraps to TURN_HEIGHT (-458 + 504 = 46), then continues
        // down to the target. For example, from y = -300 to item 0: -158 + (-122 - 46) = -326, and
        // -326 / 0.5 = -652 per second. The item must be 0 to 5, or the array index fails.
        m_fSlowTarget = SlotData.ITEM_POS[index];
        // 计算时间
        float totalDis = SlotData.MIN_HEIGHT - transform.localPosition.y +
            (m_fSlowTarget - SlotData.TURN_HEIGHT);     
        m_fSlowSpeed = totalDis / m_fSlowTime;
        
        m_State = SLOT_STATE.SLOW;
        m_fTimer = m_fSlowTime;
    }

    /// <summary>
    /// Places the strip on the item immediately, without changing m_State.
    /// </summary>
    public void SetItemPos(SLOT_ITEM item)
    {
        int index = (int)item;
        m_fSlowTarget = SlotData.ITEM_POS[index];
        SetY(m_fSlowTarget);
    }

    public void SetState(SLOT_STATE state)
    {
        m_State = state;
    }
}
