/*
 * Picks bosses at random without repeating a type, spawns the chosen prefab under a parent
 * transform, and passes its HP and distance on to BossViewLogic. Init clears the pick history,
 * spawns the first boss and arms a timer. After 6 seconds of unpaused Update, the boss icon and HP
 * segments are shown. ChangeBoss picks the next unused type, or destroys the current boss and
 * hides the icons once every type has been drawn. Index and DataIndex must be set before
 * initBossInfo reads them.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class BossLogicManager : MonoBehaviour {
	public List<GameObject> BossPrefabLst;
	public List<GameObject> RewardPrefabLst;
	public BossLogic CurBossLogic;
	public GameObject CurBossObj;
	
	/// <summary>
	/// Holds the 1-based boss type numbers already drawn. Its count is the pick order that
	/// randomDataIndex uses.
	/// </summary>
	private IList<int> indexLst;
	private IDictionary<BossType,IList<int>> map;
	
	public GameObject HPRoot;
	public Animation Anim;


	private bool delayRandomBossFlag;
	private float timer;
	private readonly float defTimerLength = 6.0f;

	public static BossLogicManager m_pIns = null;

	void Awake () {
		m_pIns = this;
	}

	public int Index {
		get;
		private set;
	}


	public int DataIndex {
		get;
		private set;
	}


	void initIndex()
	{
		indexLst = new List<int> ();
		Index = 0;
		DataIndex = 0;
		randomIndex ();
		randomDataIndex ();
	}

	void randomIndex()
	{
		IList<int> lst = new List <int> ();
		string[] nameLst = Enum.GetNames (typeof(BossType));
		// Candidates run from 1 to the number of BossType names and are later cast back to
		// BossType, so each enum member is expected to carry one of these values.
		for (int index = 1; index <= nameLst.Length; index++) {
			if (!indexLst.Contains(index))
			{
				lst.Add(index);
			}
		}
		if (lst.Count > 0) {
			int rIndex = UnityEngine.Random.Range (0, lst.Count);
			// Index is 0-based so it can index BossPrefabLst. For example, drawing 2 sets Index to
			// 1 and records 2. Index becomes -1 once every type is used.
			Index = lst [rIndex] - 1;			
			indexLst.Add (Index + 1);
		} else {
			Index = -1;
		}


	}


	void randomDataIndex()
	{
		if (map == null) {
			map = new Dictionary<BossType, IList<int>> {
				{ BossType.BossType_Dog, new List<int>{1, 2, 3}},
				{ BossType.BossType_ShaoMan, new List<int>{1, 2, 3}},
				{ BossType.BossType_Witch, new List<int>{1, 2, 3}}
			};
		}
		if (Index != -1) {
			// Takes the entry at the pick position from that type's list. The second boss drawn
			// (indexLst.Count 2) gets entry 1, the value 2, so with the {1,2,3} lists DataIndex
			// equals the pick order.
			DataIndex = map [(BossType)(Index + 1)] [indexLst.Count - 1];			
		} else {
			DataIndex = Index;	
		}
	}


	
	public void Init()
	{
		Init (transform);
	}

	public void Init(Transform _trans)
	{		
		// This must run before initBossInfo, which reads Index and DataIndex.
		initIndex ();

		if (CurBossObj != null) {
			Destroy(CurBossObj);
		}
		initBossInfo (_trans);		
		BossViewLogic.m_pIns.HideAllBossIcon ();
		initDelayRandBoss ();
		SwitchBossIcon ();
	}

	public void SwitchBossIcon()
	{
		delayRandomBossFlag = true;
	}

	void updateSwitch()
	{
		if (delayRandomBossFlag) {
			// The timer only grows on unpaused frames, so the icon switch fires 6 seconds of play
			// time after SwitchBossIcon.
			if(timer >= defTimerLength){
				timer = 0;
				delayRandomBossFlag = false;
				BossViewLogic.m_pIns.SwitchBossIcon(Index, CurBossLogic.GetSegmentPosLst());
			}else{
				timer += Time.deltaTime;
			}
		}
	}

	void initDelayRandBoss ()
	{
		timer = 0;
		delayRandomBossFlag = false;
	}


	void Update () {
		if (GameUIController.m_pIns.m_PauseGame)
			return;
		updateSwitch();
	}

	public void CountStart()
	{
		CurBossLogic.FirstStart ();

	}

	void randomNextBoss ()
	{
		randomIndex ();
		randomDataIndex ();
	}

	public void ChangeBoss()
	{
		randomNextBoss ();
		if (Index != -1) {
			// The parent is read before Destroy so the next boss spawns under the same transform.
			Transform parent = CurBossObj.transform.parent;
			Destroy (CurBossObj);
			initBossInfo (parent);
			DeathControl.m_pIns.InitAnim ();
			SwitchBossIcon ();
		} else {
			Destroy (CurBossObj);
			BossViewLogic.m_pIns.HideAllBossIcon();
		}
	}

	void initBossInfo(Transform _trans)
	{
		CurBossObj = (GameObject)Instantiate(BossPrefabLst[Index]);
		CurBossLogic = CurBossObj.GetComponent<BossLogic> ();
		CurBossObj.transform.parent = _trans;
		CurBossObj.transform.localScale = new Vector3 (0.85f, 0.85f, 0.85f);
		CurBossObj.transform.localPosition = new Vector3 (0, -0.7f, 0);
		CurBossLogic.InitFirstStart ((ConfigBossType)DataIndex);
		HPRoot = CurBossObj.transform.FindChild ("HPRoot").gameObject;

		Anim = CurBossLogic.Anim;
		BossAttackInfoManager.m_pIns.ChangeBoss(DataIndex);
	}

	void setHPos ()
	{		
		BossViewLogic.m_pIns.SetHPPos (HPRoot.transform.position);
	}

	public void ShowHP(float _scale)
	{		
		if (CurBossLogic != null) {
			setHPos ();
			BossViewLogic.m_pIns.ShowHP (CurBossLogic.CurHP / CurBossLogic.AllHP, _scale);
		}
	}

	public void ShowHP(float _hpRate, float _scale)
	{
		setHPos ();
		BossViewLogic.m_pIns.ShowHP (_hpRate, _scale);	 
	}



	public void UpdateDistanceShow(float _deltaDistance)
	{	
		CurBossLogic.Distancer.Update (_deltaDistance);
		if (CurBossLogic.BStatus == BossLogic.BossStatus.Dismiss || CurBossLogic.BStatus == BossLogic.BossStatus.Dead){
			// Sends the remaining distance (Condition minus CounterObj) only in the Dismiss or
			// Dead state. Every other state sends 0, which BossViewLogic treats as being in
			// battle.
			BossViewLogic.m_pIns.OnDistanceChange(CurBossLogic.Distancer.Condition - CurBossLogic.Distancer.CounterObj);

		} else {
			BossViewLogic.m_pIns.OnDistanceChange(0);
		}
	}
}
