/*
 * Spawns reward objects at or around Trans for a REWARD_TYPE. The hit reward is an instantiated
 * jewel; the other rewards are objects fetched by name from SceneManager and then activated. Trans
 * must be set before DropRewards, which BossRewardLogicManager does when it hands out an instance.
 */
using UnityEngine;

public class BossRewardLogic : MonoBehaviour, IBossRewardLogic {
	private Transform trans;
	public Transform Trans {
		get {
			return trans;
		}
		set {
			trans = value;
		}
	}

	public virtual void DropRewards (REWARD_TYPE type)
	{
		switch (type) {
		case REWARD_TYPE.HitReward:
			GameObject jewelObj = (GameObject)Instantiate(PrefabInterface.m_pIns.GetJewelPrefab(0), trans.position, Quaternion.identity);
			jewelObj.SendMessage("SetState", JewelState.Jewel_Sorb);
			break;
		case REWARD_TYPE.SmallReward:
			// The integer Range excludes 3, so 0, 1 and 2 are equally likely. 0 places a spin item
			// 3 units ahead, 1 gives five green coins in a cross, and 2 gives blue coins plus a
			// red one.
			int sub = UnityEngine.Random.Range(0, 3);
			if (sub == 0) {
				GameObject treasureObj = SceneManager.m_pIns.GetGameObj("ItemSpin");
				if (treasureObj != null) {
					treasureObj.SetActive(true);
					treasureObj.transform.position = trans.position + trans.forward * 3.0f;
					treasureObj.transform.rotation = trans.rotation;
				}
			}else if (sub == 1) {
				SetCoinLogic("CoinGreen",trans.up * 3.0f);
				SetCoinLogic("CoinGreen",trans.up * -3.0f);
				SetCoinLogic("CoinGreen",trans.right * 3.0f);
				SetCoinLogic("CoinGreen",trans.right * -3.0f);
				SetCoinLogic("CoinGreen",Vector3.zero);
			} else {
				SetCoinLogic("CoinBlue",trans.up * 3.0f);
				SetCoinLogic("CoinBlue",trans.up * -3.0f);
				SetCoinLogic("CoinBlue",trans.right * 3.0f);
				SetCoinLogic("CoinBlue",trans.right * -3.0f);
				SetCoinLogic("CoinRed",trans.right * -3.0f);
			}
			break;
		case REWARD_TYPE.DeathReward:
			GameObject DeathRewardObj = SceneManager.m_pIns.GetGameObj("ItemTreasure");
			DeathRewardObj.SetActive(true);
			DeathRewardObj.transform.position = trans.position;
			DeathRewardObj.transform.rotation = trans.rotation;
			break;
		default:
			// An unlisted type logs a warning and drops one green coin at Trans.
			Debug.LogWarning("DropRewards error: type:" + type);
			GameObject defaultRewardObj01 = SceneManager.m_pIns.GetGameObj("CoinGreen");
			defaultRewardObj01.SetActive(true);
			defaultRewardObj01.transform.position = trans.position;
			defaultRewardObj01.transform.rotation = Quaternion.identity;
			break;
		}
	}
	
	protected void SetCoinLogic(string _objTag, Vector3 _correctFactor)
	{
		GameObject coinObj = SceneManager.m_pIns.GetGameObj(_objTag);
		coinObj.SetActive(true);
		// Each coin sits at its offset plus 1 unit forward. For example, trans.up * 3 ends up 3
		// units up and 1 unit ahead.
		coinObj.transform.position = trans.position + _correctFactor + trans.forward * 1.0f;
		coinObj.transform.rotation = Quaternion.identity;
		coinObj.SendMessage("SetState", CoinState.Coin_Sorb);
	}
}
