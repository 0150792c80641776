/*
 * Animates one collectable coin: while it is visible and within 35 units of the player it spins,
 * it may be pulled onto the player when the role attracts coins, and it is picked up by proximity.
 * A pickup reparents the coin under the CoinAnim root and flies it off, growing and tumbling,
 * until it leaves view and is recycled to SceneManager. The visibility callbacks gate all
 * per-frame work.
 */
using UnityEngine;

public class Coin : MonoBehaviour
{
    private float m_RotateSpeed = 180.0f;

    private float m_AngleY = 0.0f;

	private Quaternion m_BaseRotate = Quaternion.identity;
	
	private CoinState m_State = CoinState.Coin_Wait;

	/// <summary>
	/// Stored squared so it compares directly with sqrMagnitude without a square root.
	/// </summary>
	private static float _sorbDistance = Common.COIN_SORB_DIS * Common.COIN_SORB_DIS;

    public int m_CoinValue = 0;

    private GameObject m_pPlayer;

	private Vector3 oriScale;

	public float LiftTime = 0.2f;

	/// <summary>
	/// True only between OnBecameVisible and OnBecameInvisible, and false until the coin is first
	/// seen.
	/// </summary>
	private bool activeState;
	/// <summary>
	/// Set whenever the coin is parented to the player, so that it is recycled on leaving view.
	/// </summary>
	private bool needRecycleState;

	private int posIndex;
	public Transform Root;
	private bool startAnimState;

	public Vector3 m_Dir=new Vector3(-0.5f,0.8f,-0.3f);
	public float m_Speed=10;

	/// <summary>
	/// Five starting points for the pickup flight, used in turn by addOneCoin.
	/// </summary>
	private static Vector3[] m_StartPos = 
	{
		new Vector3(-0.6f,1f,3.5f),
		new Vector3(-0.8f,1.2f,3.5f),
		new Vector3(-0.4f,0.8f,3.5f),
		new Vector3(-0.8f,0.8f,3.5f),
		new Vector3(-0.4f,1.2f,3.5f),
	};
	public static float FLY_ROTATE_SPEED = 1000;

	void Awake()
    {
		//prefab 中大小
        oriScale = transform.localScale;
		m_BaseRotate = transform.localRotation;
		m_pPlayer = RoleControl.m_pIns.gameObject;
		// Normalized so that m_Speed alone sets the flight speed.
		m_Dir.Normalize();
	}


	// Use this for initialization
	void Start()
	{
        Root = CoinAnim.m_pIns.transform;
		transform.localRotation = m_BaseRotate;

		startAnimState = false;
		posIndex=0;
		needRecycleState=false;

	}

	public void SetState(CoinState state)
	{
		m_State = state;
		// Only a coin less than 10 units below the player is attached.
		if (m_State == CoinState.Coin_Sorb && ConditionY())		
		{
			gameObject.transform.parent = m_pPlayer.transform;
			needRecycleState = true;
		}
	}

	// Update is called once per frame
	void LateUpdate()
    {

		if (GameUIController.m_pIns.m_PauseGame)
		{
			return;
		}
		if (!activeState)
		{
			return;
		}
		if (startAnimState)
		{
			animUpdate();
			return ;
		}
		if (Vector3.Distance(m_pPlayer.transform.position, transform.position) > 35.0f)
		{
			return;
		}
		float angle = m_RotateSpeed * Time.deltaTime;
		
		m_AngleY = m_AngleY + angle;
		
		Quaternion rotate = Quaternion.AngleAxis(m_AngleY, Vector3.up);
		transform.localRotation = rotate * m_BaseRotate;

		if (!ConditionY())
		{
			return;
		}
		// Attraction compares horizontal distance only, with y zeroed on both points.
		if (m_State == CoinState.Coin_Wait && RoleRunLogic.m_pIns.BeSorbCoin()) {
			Vector3 temp = transform.position;
			temp.y = 0;
			Vector3 playPos = m_pPlayer.transform.position;
			playPos.y = 0;
			Vector3 dif = playPos - temp;
			if (dif.sqrMagnitude < _sorbDistance)
			{
				m_State = CoinState.Coin_Sorb;
				gameObject.transform.parent = m_pPlayer.transform;
				needRecycleState = true;
				return;
			}
		}
        else if (m_State == CoinState.Coin_Sorb)
        {
            // Local position is relative to the player here, so the coin homes in on one unit
            // above the player's origin at COIN_SORB_SPEED.
            Vector3 curDir = transform.localPosition;
            Vector3 target = Vector3.up;
            Vector3 subDif = target - curDir;
            Vector3 nextDir = subDif.normalized;
            Vector3 _pos = transform.localPosition;
            _pos = _pos + nextDir * Time.deltaTime *Common.COIN_SORB_SPEED;
            transform.localPosition = _pos;
        }

		if(m_pPlayer!=null)
		{
			// An attracted coin is caught within 2 units of a point half a unit above the player,
			// and any other coin within 1.
			float dis=m_State == CoinState.Coin_Sorb ? 2f:1f;
			if (Vector3.Distance(m_pPlayer.transform.position + Vector3.up *0.5f , transform.position)<dis)
			{
				PickCoin();
			}
			else if(Mathf.Abs(m_pPlayer.transform.position.y - transform.position.y)<1)//通过X和Z轴进行碰撞检测
			{
				if(Mathf.Abs(m_pPlayer.transform.position.z - transform.position.z)<0.1f)
				{
					if(Mathf.Abs(m_pPlayer.transform.position.x - transform.position.x)<0.8f)
					{
						PickCoin();
					}
				}
			}
		}
    }

    public void SetAngle(float angle)
    {
        // The C# remainder keeps the sign, so 370 gives 10 while -30 stays -30.
        m_AngleY = angle % 360;
    }

	private bool ConditionY()
	{
		return m_pPlayer.transform.position.y - gameObject.transform.position.y < 10.0f;
	}

    void PickCoin()
    {
        if (!RoleControl.m_pIns.m_bDead)
        {
            RoleRunLogic.m_pIns.AddCoin(m_CoinValue);
            addOneCoin();

            SoundController.m_pIns.PlaySoundByName("Coins");

            GameObject effect = EffectFactory.m_pInstance.CreateEffect(EFFECT_TYPE.EFFECT_GET_COIN, transform.position, Quaternion.identity);

            if (effect != null)
            {
				effect.transform.parent= m_pPlayer.transform;
				effect.transform.localPosition = new Vector3(0, 1, 0);
                EffectFactory.m_pInstance.RecycleEffectObj(effect, LiftTime);

            }
        }
		// Reset to waiting even when the role is dead.
		m_State = CoinState.Coin_Wait;
		
    }

	void OnBecameInvisible()
    {
		activeState = false;
		// A flying coin also gets its scale restored when recycled, while an attached coin is only
		// recycled.
		if (startAnimState)
		{
			reset();
		}
		else if(needRecycleState)
		{
			needRecycleState = false;
			recycleGameObject();
			
		}
		
		m_State = CoinState.Coin_Wait;
		transform.localRotation = m_BaseRotate;

	}

	void reset()
	{
		startAnimState=false;
		needRecycleState = false;
		recycleGameObject();
		transform.localScale = oriScale;
	}
	void recycleGameObject()
	{
		if(gameObject.activeSelf){
			SceneManager.m_pIns.RecycleGameObject(gameObject);
		}
	}

	void OnBecameVisible()
    {
		activeState = true;
	}

	void addOneCoin()
	{
		startAnimState = true;
	
		transform.parent = Root;

		float offset = Random.Range(-0.1f, 0.1f);
		// The same random offset in the range -0.1 to 0.1 is added to every axis.
		transform.localPosition = m_StartPos[posIndex]+new Vector3(offset,offset,offset);
		transform.localRotation = Quaternion.identity;
		transform.localScale = Vector3.one;
		// Gives a tilt of -30 to 29 whole degrees, since integer Random.Range excludes the max.
		float Z=Random.Range(-30,30);
		Quaternion Rotation=Quaternion.AngleAxis(Z,Vector3.forward);
		transform.localRotation=Rotation;
		// Cycles from 0 to 4, so successive pickups start from different points.
		posIndex++;
		if (posIndex>=m_StartPos.Length)
		{
			posIndex=0;
		}
	}
	void animUpdate()
	{
		transform.localPosition+=(m_Speed*Time.deltaTime)*m_Dir;

		// Grows by 1.5 times deltaTime per frame, e.g. at 0.02 seconds the scale rises 3 percent.
		transform.localScale *= (Time.deltaTime*1.5f+1);
		// At 1000 degrees per second the coin tumbles about its x axis.
		float angle=FLY_ROTATE_SPEED*Time.deltaTime;
		Quaternion Rotation=Quaternion.AngleAxis(angle,Vector3.right);
		Quaternion CUR=transform.localRotation;
		transform.localRotation=CUR*Rotation;
	}

}
