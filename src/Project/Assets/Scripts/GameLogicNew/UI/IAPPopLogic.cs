/*
 * On start, logs PayManager's shop map entry for PayType.Item9 as an error-level message.
 */
using UnityEngine;

public class IAPPopLogic : MonoBehaviour {
	// Use this for initialization
	void Start () {

		Debug.LogError("dsdsds:" +ExMethod.GetValueByKey<PayType, System.Collections.Generic.KeyValuePair<int, int>>(PayManager.m_pIns.ShopItemMap,PayType.Item9));
	}
}
