/*
 * Spins a dropped coin while it is on screen and lets the hero collect it. In Coin_Wait, when the
 * hero's attract check passes and the hero is within COIN_SORB_DIS on the ground plane, the coin
 * parents itself to the hero. It then moves in the hero's local space toward one unit above the
 * hero's origin. Touching the hero adds m_Value to the coins and destroys the coin.
 */
using UnityEngine;

public class DropCoin : MonoBehaviour
{
    float m_RotateSpeed = 180;
    Quaternion m_BaseRotate = Quaternion.identity;
    private float m_AngleY;

    private GameObject m_pPlayer;
    DropCoinState m_State = DropCoinState.Coin_Wait;

    public int m_Value;

    bool activeState;
    bool needRecycleState;

	// Use this for initialization
	void Start () 
	{
		m_BaseRotate = transform.localRotation;

		m_pPlayer = RoleControl.m_pIns.gameObject;
	}

    public void SetState(DropCoinState state)
    {
        m_State = state;
        if (m_State == DropCoinState.Coin_Sorb)
        {
            // The coin is parented to the hero only if it is not more than 10 below; otherwise
            // only the state changes.
            if (ConditionY()) { 
                gameObject.transform.parent = m_pPlayer.transform;
                needRecycleState = true;
            }
        }
    }

	// Update is called once per frame
	void LateUpdate () 
	{
        // Set by the visibility callbacks, so coins off screen neither spin nor move.
        if (!activeState)
        {
            return;
        }
		float angleDelta= m_RotateSpeed * Time.deltaTime ;
		m_AngleY += angleDelta;
		
		Quaternion frameAngle = Quaternion.AngleAxis(m_AngleY, Vector3.up);
		transform.localRotation = frameAngle * m_BaseRotate;


        // A coin 10 or more below the hero keeps spinning but cannot be attracted or picked.
        if (!ConditionY())
        {
            return;
        }

        if ( m_State == DropCoinState.Coin_Wait && RoleRunLogic.m_pIns.BeSorbCoin())
        {
            var coinPos = this.transform.position;
            coinPos.y = 0;
            var playerPos = new Vector3(m_pPlayer.transform.position.x, 0, m_pPlayer.transform.position.z);
            var magnitude = (playerPos - coinPos);
            // Height is zeroed on both points and squared lengths are compared, so only horizontal
            // distance counts and no square root is needed.
            if (magnitude.sqrMagnitude < Common.COIN_SORB_DIS * Common.COIN_SORB_DIS)
            {
                m_State = DropCoinState.Coin_Sorb;
                gameObject.transform.parent = m_pPlayer.transform;
                needRecycleState = true;
                return;
            }
        }
		 if(m_State == DropCoinState.Coin_Sorb)
		 {
			var startPos = transform.localPosition;
			var endPos = new Vector3(0,1,0);
			var tempVec = (endPos - startPos);
			var direct = tempVec.normalized;
			var finalPos = this.transform.localPosition;
			finalPos += (direct * Time.deltaTime *Common.COIN_SORB_SPEED);
			this.transform.localPosition = finalPos;
		}
		if(m_pPlayer != null)
		{
			// An attracted coin is picked within 2 units of a point half a unit above the hero, a
			// waiting coin within 1.
			float distance = m_State == DropCoinState.Coin_Sorb ? 2f : 1f;
			if(Vector3.Distance(m_pPlayer.transform.position + Vector3.up * 0.5f, transform.position) < distance)
			{
				Pick ();
			}
		}

    }

    public void SetAngle(float angle)
    {
        m_AngleY = angle % 360;
    }

    private bool ConditionY()
    {
        if (m_pPlayer.transform.position.y - gameObject.transform.position.y < 10)
        {
            return true;
        }
        return false;
    }
    private void Pick()
    {        
		if (!RoleControl.m_pIns.m_bDead) {
			RoleRunLogic.m_pIns.AddCoin(m_Value);
			SoundController.m_pIns.PlaySoundByName ("Coins");
			GameObject effect =EffectFactory.m_pInstance.CreateEffect (EFFECT_TYPE.EFFECT_GET_COIN, this.transform.position, Quaternion.identity);
		    
			if (effect != null) 
			{
			effect.transform.parent = m_pPlayer.transform;
			effect.transform.localPosition = new Vector3(0, 1 ,0);
		
			EffectFactory.m_pInstance.RecycleEffectObj (effect, 0.2f);
			}
		}		


        // The coin is destroyed even when the hero is dead; only the coin gain, sound and effect
        // are skipped.
        Destroy(gameObject);
    }

    /// <summary>
    /// A coin already parented to the hero is destroyed when it leaves the screen; other coins just
    /// stop updating.
    /// </summary>
    void OnBecameInvisible()
    {
        activeState = false;
        if (needRecycleState)
        {
            needRecycleState = false;
            Destroy(this.gameObject);
        }
    }

    void OnBecameVisible()
    {
        activeState = true;
    }
}
