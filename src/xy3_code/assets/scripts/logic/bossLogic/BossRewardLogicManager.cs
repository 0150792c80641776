/*
 * Returns a random BossRewardLogic from the inspector list after pointing its Trans at the given
 * transform.
 */
using UnityEngine;
using System.Collections.Generic;

public class BossRewardLogicManager : MonoBehaviour {
	public List<BossRewardLogic> BossRewardLogicObjLst;
	public static BossRewardLogicManager m_pIns = null;

	void Awake () {
		m_pIns = this;
	}

	public BossRewardLogic GetBossRewardLogicObj(Transform _trans , object _param = null)
	{		
		BossRewardLogic obj = BossRewardLogicObjLst[UnityEngine.Random.Range(0, BossRewardLogicObjLst.Count)];
		obj.Trans = _trans;
		return obj;
	}
}
