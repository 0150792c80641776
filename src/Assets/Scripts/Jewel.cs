/*
 * Collectible gem that spins in place, is drawn toward the player once close, and is collected on
 * contact. LateUpdate turns it about Y on top of the rotation captured at Start; while waiting it
 * switches to the absorbing state when the role is within Common.COIN_SORB_DIS on the ground
 * plane, reparents itself under the role, and from then on moves in the role's local space toward
 * one unit above it. PickJewel adds the value and plays feedback only if the role is alive, and
 * destroys the gem in every case.
 */
using UnityEngine;

public class Jewel : MonoBehaviour {

	void Start () {
		m_BaseRotate = this.transform.localRotation;
		m_pPlayer = GameObject.FindWithTag("Player");
	}

	public void SetState(JewelState state)
	{
		m_State = state;

        if (m_State == JewelState.Jewel_Sorb)
        {
            gameObject.transform.parent = RoleControl.m_pIns.transform;
        }
	}

	void LateUpdate () 
	{
		float needRotateAngle = m_RotateSpeed * Time.deltaTime;
		m_AngleY += needRotateAngle;
		
		Quaternion rotationY = Quaternion.AngleAxis(m_AngleY, Vector3.up);
		this.transform.localRotation = rotationY * m_BaseRotate;

		if(m_State == JewelState.Jewel_Wait)
		{
			Vector3 coin_2dPos = this.transform.position;
			coin_2dPos.y = 0;
			Vector3 roleWorldPos = RoleControl.m_pIns.transform.position;
			roleWorldPos.y = 0;
			Vector3 coin2RoleDisVec = roleWorldPos - coin_2dPos;
			// Y is zeroed on both points so only ground-plane distance counts; comparing squared
			// lengths avoids a square root.
			if(coin2RoleDisVec.sqrMagnitude < Common.COIN_SORB_DIS*Common.COIN_SORB_DIS)
			{
				m_State = JewelState.Jewel_Sorb;
				gameObject.transform.parent = RoleControl.m_pIns.transform;
				// Returning skips the pickup check in the frame where absorption starts.
				return;
			}
		}
		else if(m_State == JewelState.Jewel_Sorb)
		{
			Vector3 coin_Loc_Pos = transform.localPosition;
			Vector3 role_Pos = Vector3.up;
			Vector3 role2coin = role_Pos - coin_Loc_Pos;
			Vector3 moveDir = role2coin.normalized;
			Vector3 moveNextLocPos = transform.localPosition;
			// Moves a fixed COIN_SORB_SPEED units per second toward local (0, 1, 0) of the role.
			moveNextLocPos += moveDir*Time.deltaTime*Common.COIN_SORB_SPEED;
			transform.localPosition = moveNextLocPos;
		}

		if(m_pPlayer)
		{
			float checkDis = 1f;
			if(m_State == JewelState.Jewel_Sorb)
			{
				// An absorbed gem uses a 2-unit pickup radius, twice the waiting one, measured
				// from half a unit above the player.
				checkDis = 2f;
			}
			else
			{
				checkDis = 1f;
			}

			if(Vector3.Distance(m_pPlayer.transform.position+Vector3.up*0.5f, transform.position)<checkDis)
			{
				PickJewel();
			}
		}
	}

	public void SetAngle(float angle)
	{
		// Unary minus applies before %, and C# keeps the dividend's sign, so 400 gives -40 and -30
		// gives 30.
		m_AngleY = -angle%360;
	}

	private void PickJewel()
	{
        if (!RoleControl.m_pIns.m_bDead)
        {
            RoleRunLogic.m_pIns.CurStatisticsInfo.Gem += m_JewelValue;

            SoundController.m_pIns.PlaySoundByName("Coins");

            GameObject effect = EffectFactory.m_pInstance.CreateEffect(EFFECT_TYPE.EFFECT_GET_COIN,Vector3.zero,Quaternion.identity);
            effect.transform.parent = RoleControl.m_pIns.transform;
            effect.transform.localPosition = new Vector3(0, 1, 0);
        }

		Destroy(gameObject);
	}

	private float				m_AngleY;			// Y 旋转角度
	private Quaternion 			m_BaseRotate= Quaternion.identity; 

	private float 				m_RotateSpeed = 180.0f;

	private JewelState          m_State = JewelState.Jewel_Wait;

	public int m_JewelValue = 0;
	public GameObject SpecialEffect;

	private GameObject			m_pPlayer;
}
