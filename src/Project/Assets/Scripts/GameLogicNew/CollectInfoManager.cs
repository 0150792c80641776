/*
 * Forwards game events to the analytics SDK as an event id plus a label. Every method here goes
 * through send, with the label either empty or the given text or number as a string. Only
 * GameLogin and EffectiveUser are static; the others need the instance set in Awake.
 */
using UnityEngine;
using UMGameAnalyticsLibForAndroid;

/// <summary>
/// 统计信息收集，把游戏中的事件交给统计SDK
/// </summary>
public class CollectInfoManager : MonoBehaviour
{
	public static CollectInfoManager instance = null;

	void Awake()
	{
		instance = this;
	}

	static void send(string _eventId, string _label = "")
	{
		UMGameAnalytics.Event(_eventId, _label);
	}

	public static void GameLogin() { send("GameLogin"); }
	public static void EffectiveUser() { send("EffectiveUser"); }

	public void FinishUseItem(string _itemName) { send("FinishUseItem", _itemName); }
	public void FinishBuyItem(string _itemName) { send("FinishBuyItem", _itemName); }
	public void FinishUpgradeItem(string _itemName) { send("FinishUpgradeItem", _itemName); }
	public void StartAnswerQuesBtn() { send("StartAnswerQues"); }
	public void FinishAnswerQuesOnce() { send("FinishAnswerQuesOnce"); }
	public void QuesOnceErrorNumbers(int _num) { send("QuesOnceErrorNumbers", _num.ToString()); }
	/// <summary>
	/// Numbers are sent as their string form, so a distance of 350 becomes the label "350".
	/// </summary>
	public void RunningDistance(int _distance) { send("RunningDistance", _distance.ToString()); }
	public void ClickShareBtn() { send("ClickShareBtn"); }
	public void ShareSuccess() { send("ShareSuccess"); }
	public void PayCancel() { send("PayCancel"); }
	public void PayFailed(string _reason) { send("PayFailed", _reason); }
	public void DeadWays(string _way) { send("DeadWays", _way); }
	public void DeadScene(string _scene) { send("DeadScene", _scene); }
	public void ClickUnlickRoleInGameOver() { send("ClickUnlockRoleInGameOver"); }
	public void UnlockRole(int _heroType) { send("UnlockRole", _heroType.ToString()); }
}
