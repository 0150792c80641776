/*
 * Works like a dropped coin for gems, but with no attract-range check of its own. A gem moves
 * toward the hero only after SetState puts it in Gem_Sorb; a waiting gem is picked only by
 * touching within 1 unit. Picking adds m_Value to gems unless the hero is dead, spawns a pickup
 * effect offset from the gem, and destroys it.
 */
using UnityEngine;

public class DropGem : MonoBehaviour
{
    float m_RotateSpeed = 180;
    Quaternion m_BaseRotate = Quaternion.identity;
    private float m_AngleY;

    private GameObject m_pPlayer;
    DropGemState m_State = DropGemState.Gem_Wait;

    public int m_Value;

    bool activeState;
    bool needRecycleState;

	// Use this for initialization
	void Start () 
	{
		m_BaseRotate = transform.localRotation;

		m_pPlayer = RoleControl.m_pIns.gameObject;
	}

    public void SetState(DropGemState state)
    {
        m_State = state;
        if (m_State == DropGemState.Gem_Sorb)
        {
            // Parents to the hero only when the gem is not 10 or more below it.
            if (ConditionY()) { 
                gameObject.transform.parent = m_pPlayer.transform;
                needRecycleState = true;
            }
        }
    }

	// Update is called once per frame
	void LateUpdate () 
	{
        if (!activeState)
        {
            return;
        }
		float angleDelta= m_RotateSpeed * Time.deltaTime ;
		m_AngleY += angleDelta;
		
		Quaternion frameAngle = Quaternion.AngleAxis(m_AngleY, Vector3.up);
		transform.localRotation = frameAngle * m_BaseRotate;


        if (!ConditionY())
        {
            return;
        }
		if(m_State == DropGemState.Gem_Sorb)
		{
			// Heads for one unit above the hero's origin in the hero's local space, using the coin
			// attract speed.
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
            float distance = 1;
            if (m_State == DropGemState.Gem_Sorb)
            {
                distance = 2;
            }
            else
            {
                distance = 1;
            }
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
		if ( !RoleControl.m_pIns.m_bDead) {
			RoleRunLogic.m_pIns.AddGem (m_Value);
			SoundController.m_pIns.PlaySoundByName ("GetProp");	
			GameObject effect = EffectFactory.m_pInstance.CreateEffect (EFFECT_TYPE.EFFECT_GET_ITEM, this.transform.position + new Vector3 (0, -1, 3), this.transform.rotation);
		}

        Destroy(gameObject);
    }

    /// <summary>
    /// A gem already parented to the hero is destroyed once off screen; others only pause.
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
