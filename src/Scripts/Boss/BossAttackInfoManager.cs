/*
 * Drives the boss's bomb attacks. Awake builds a table of attack settings for each boss type, and
 * ChangeBoss selects the active entry. Update counts a random cooldown while the boss is in
 * NormalAppear, then starts a coroutine that places up to three drop-point warning markers, each
 * in its own lane. Each DropTipAnim marker follows a point ahead of the player and plays a warning
 * sound, then throws one bomb once its lifetime ends. Markers reach the prefabs and CurBossInfo
 * through the static m_pIns, so ChangeBoss must run before the first attack.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BossAttackInfoManager:MonoBehaviour
{
	public static BossAttackInfoManager m_pIns = null;


	public List<GameObject> WeaponPrefabLst = null;//所有武器预制件
	public IDictionary<ConfigBossType,BossAttackInfo> Map = null;//当前小怪的攻击信息映射表

	public BossAttackInfo CurBossInfo;//当前boss的攻击信息

	public GameObject DropPointAnimPrefab = null;//落点提示动画预制件

	public AudioClip BombWarningClip=null;//警报音效

	
	

	void Awake()
	{
		m_pIns = this;

		init();
	}

	void init()
	{
		Map = new Dictionary<ConfigBossType, BossAttackInfo>{
			{ConfigBossType.First,new BossAttackInfo(ConfigBossType.First,new Range<float>(5f,8f),new Range<int>(1,2),new List<BossWeaponType>{BossWeaponType.Bomb1,BossWeaponType.Bomb2},10f)},
			{ConfigBossType.Second,new BossAttackInfo(ConfigBossType.Second,new Range<float>(6f,9f),new Range<int>(1,3),new List<BossWeaponType>{BossWeaponType.Bomb2,BossWeaponType.Bomb3},30f)},
			{ConfigBossType.Third,new BossAttackInfo(ConfigBossType.Third,new Range<float>(7f,10f),new Range<int>(1,3),new List<BossWeaponType>{BossWeaponType.Bomb2,BossWeaponType.Bomb3,BossWeaponType.Bomb4},40f)},
		};
	}

	public void ChangeBoss(int _index)
	{
		// The int is cast straight to ConfigBossType, and a value with no entry in Map throws
		// KeyNotFoundException.
		CurBossInfo = Map[(ConfigBossType)_index];
	}

	public void OutCallAttack()
	{
	}

	/// <summary>
	/// boss扔炸弹
	/// </summary>
	/// <returns>The attack.</returns>
	IEnumerator attack()
	{
		BossLogicManager.m_pIns.CurBossLogic.PlayAttackAnim();

		// Unity's int Random.Range excludes its max, hence the +1, so a BombCount of (1,3) yields
		// 1, 2 or 3.
		int tBombCount=UnityEngine.Random.Range(CurBossInfo.BombCount.Min,CurBossInfo.BombCount.Max+1);
		// Each chosen lane is removed below so no two markers share one, which is why the count is
		// clamped to 1..3.
		IList<float> tXLst=new List<float>{-2f,0f,2f};

		if(tBombCount>3) tBombCount=3;

		if(tBombCount<1) tBombCount=1;

		//随机三个落点位置
		for(int i=0;i<tBombCount;i++)
		{
			int tXIndex=UnityEngine.Random.Range(0,tXLst.Count);

			// Each marker waits 3 seconds before throwing, so markers placed 0.4 s apart also
			// throw 0.4 s apart.
			animObjLst.Add(new DropTipAnim(tXLst[tXIndex],3f));

			tXLst.RemoveAt(tXIndex);

			//休眠
			yield return new WaitForSeconds(0.4f);
		}

	}

	/// <summary>
	/// 更新动画队列
	/// </summary>
	void updateAnimLst()
	{
        if (GameUIController.m_pIns.m_PauseGame)
            return;
		// Entries whose object has been destroyed are removed in place, and i-- keeps the element
		// after a RemoveAt from being skipped.
		for(int i=0;i<animObjLst.Count;i++)
		{
			var tAO=animObjLst[i];
			if(tAO.AnimObj!=null)
			{
				// Passing false when the boss is missing or not in NormalAppear makes each marker
				// destroy its object, and the next frame removes it from the list.
				tAO.CallUpdate(BossLogicManager.m_pIns.CurBossLogic!=null && BossLogicManager.m_pIns.CurBossLogic.BStatus==BossLogic.BossStatus.NormalAppear);
			}
			else
			{
				animObjLst.RemoveAt(i);

				i--;
			}
		}
	}

	/// <summary>
	/// CD的时候开始调用 注意休眠时间
	/// </summary>
	float CDTime=0f;
	/// <summary>
	/// CDTime starts at 0, so the first cdCount call after StartCDCountFlag is set attacks at once.
	/// </summary>
	float cdTimer=0f;
	public bool StartCDCountFlag=false;

	IList<DropTipAnim> animObjLst=new List<DropTipAnim>(); //动画效果队列

	/// <summary>
	/// Markers sit this far ahead of the player's z, and correctDropPointHeight reuses the value as
	/// the ray's starting height.
	/// </summary>
	public static float ZDis=8f;//z轴差值



	/// <summary>
	/// 落点警示动画类
	/// </summary>
	public class DropTipAnim
	{

		public float PosX;//x轴位置
		public GameObject AnimObj;//动画对象
		public float Life;//生命周期
		float lifeTimer=0f;//生命周期

		bool onceState=false;//单次执行标志

		[SerializeField]
		float adjustValue1=0.4f;
		[SerializeField]
		float adjustValue2=0.9f;

		public DropTipAnim(float _posX,float _life=2f)
		{
			PosX=_posX;
			Life=_life;

			AnimObj=(GameObject)Instantiate(BossAttackInfoManager.m_pIns.DropPointAnimPrefab);

			//Play
			AnimObj.transform.GetChild(0).animation.Play();

			//init
			onceState=false;
			lifeTimer=0f;
		}

		/// <summary>
		/// 更新时动画
		/// </summary>
		public void CallUpdate(bool _state)
		{
			if(!_state)
			{
				lifeTimer=0f;
				Destroy(AnimObj);
				return;
			}

			// The point follows the player every frame, so the bomb aims at wherever the marker
			// stands when it throws; y stays 0.4 unless the raycast changes it.
			Vector3 tDropPoint=new Vector3(PosX,0.4f,RoleControl.m_pIns.transform.position.z+BossAttackInfoManager.ZDis);

			playDropPointTipAnim(AnimObj,ref tDropPoint);

			//声音
			if(Time.frameCount%50==0)
			{
				SoundController.m_pIns.PlaySound(BossAttackInfoManager.m_pIns.BombWarningClip);
			}

			// After its one throw the marker keeps following the player until its object becomes
			// null.
			if(onceState) return;

			if(lifeTimer<Life)
			{
				lifeTimer+=Time.deltaTime;
			}
			else
			{
				onceState=true;
				lifeTimer=0f;

				BossLogicManager.m_pIns.CurBossLogic.PlayAttackAnim();

				int tIndex=UnityEngine.Random.Range(0,BossAttackInfoManager.m_pIns.CurBossInfo.BombTypeLst.Count);
				// Weapon type n picks prefab n-1, so WeaponPrefabLst must follow the enum's
				// numeric order starting at 1.
				GameObject tPrefab=BossAttackInfoManager.m_pIns.WeaponPrefabLst[(int)BossAttackInfoManager.m_pIns.CurBossInfo.BombTypeLst[tIndex]-1];
				GameObject tBomb=(GameObject)Instantiate(tPrefab);
				BossWeapon tBW=tBomb.GetComponent<BossWeapon>();

				//boss的位置
				tBomb.transform.position=BossLogicManager.m_pIns.CurBossLogic.transform.position+new Vector3(0f,1f,-1f);
				tBW.PlayThrowAnim(tBomb.transform.position,tDropPoint);

				tBW.BindDropTipAnimObj(AnimObj);
			}
		}

		ROW_TYPE computeRowType(float _x)
		{
			if(Mathf.Abs(_x-2f)<0.1f)
			{
				return ROW_TYPE.RIGHT;
			}
			else if(Mathf.Abs(_x+2f)<0.1f)
			{
				return ROW_TYPE.LEFT;
			}

			return ROW_TYPE.MIDDLE;
		}

		/// <summary>
		/// 计算动画提示位置
		/// </summary>
		void playDropPointTipAnim(GameObject _animObj,ref Vector3 _dropPoint)
		{
			correctDropPointHeight(ref _dropPoint);

			_animObj.transform.position=_dropPoint;
		}

		/// <summary>
		/// 落点提示那里，动态去调节落点高度数值
		/// </summary>
		void correctDropPointHeight(ref Vector3 _dropPoint)
		{
			// With y 0.4 the ray starts at 8.4 and reaches down to -6.6.
			Ray ray=new Ray(_dropPoint+new Vector3(0f,BossAttackInfoManager.ZDis,0f) ,new Vector3(0f,-1f,0f));
			RaycastHit rayHit;
			
			if(Physics.Raycast(ray,out rayHit,15)){
				if(rayHit.collider.gameObject.layer==10)
				{
					// Only layer 10 colliders whose tag begins with Bridge or Car move the marker
					// to the hit height; any other hit leaves y unchanged.
					if(rayHit.collider.gameObject.tag.StartsWith("Bridge")
					   ||rayHit.collider.gameObject.tag.StartsWith("Car"))
						_dropPoint.y=rayHit.point.y;
				}
			}
		}
	}
	
	void Update()
	{
		updateAnimLst();

		if(!StartCDCountFlag) return;

         if (GameUIController.m_pIns.m_PauseGame)
            return;

		//攻击boss，开始记录攻击间隔时间
		if(BossLogicManager.m_pIns.CurBossLogic!=null && BossLogicManager.m_pIns.CurBossLogic.BStatus==BossLogic.BossStatus.NormalAppear)
		{
			cdCount();
		}
	}

	void innerCallAttack()
	{
		// Float Random.Range includes both ends, so the First boss waits 5 to 8 s before its next
		// attack.
		CDTime=UnityEngine.Random.Range(CurBossInfo.AttackCD.Min,CurBossInfo.AttackCD.Max);
		StartCoroutine(attack());
	}

	/// <summary>
	/// 计算cd时间
	/// </summary>
	void cdCount()
	{
		if(cdTimer<CDTime)
		{
			cdTimer+=Time.deltaTime;
		}
		else
		{
			innerCallAttack();//调用攻击
			cdTimer=0f;
		}
	}

}
