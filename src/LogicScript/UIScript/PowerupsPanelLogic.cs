/// <summary>
/// 处理商店界面的逻辑.
/// </summary>





using System.Collections.Generic;
using UnityEngine;
using System.Collections;

public class PowerupsPanelLogic : MonoBehaviour
{
	/// <summary>
	/// Set in Awake to the most recently awakened instance.
	/// </summary>
	public static PowerupsPanelLogic m_pIns = null;

	#region GAME WIDGET

	//	Item Data
	public UILabel[] SurplusNumber;
	//	道具种类1种,之后可以不断添加
	public UpgradeItemInShop IBPlaneInShop;
	//	道具种类2种,之后可以不断添加
	public UpgradeItemInShop IBMoreHPInShop;
	//	道具种类3种,之后可以不断添加
	public UpgradeItemInShop IBDashInShop;
	#region iphone

	//	道具种类4种
	public UpgradeItemInShop ICPBoxFeverInShop;
	//	道具种类5种
	public UpgradeItemInShop ICPMagnetInShop;
	//	道具种类6种
	public UpgradeItemInShop ICPDashInShop;
	//	道具种类7种
	public UpgradeItemInShop ICPJumpInShop;
	//	道具种类8种
	public UpgradeItemInShop ICPPlaneInShop;
	//	道具种类9种
	public UpgradeItemInShop ICPHealHPInShop;
	//	道具种类10种
	public UpgradeItemInShop ICPLotteryInShop;


	#endregion


	//	统计数据区域
	public UILabel TotalCoinsTxt;
	//	统计数据区域
	public UILabel TotalGemsTxt;


	//	Guide Data

	public GameObject[] OptionItems;
	/// <summary>
	/// OptionItems, OptionCards, OptionNamesLabel and OptionNamesPic are parallel arrays read at
	/// the same index, so each of the other three must be at least as long as OptionItems.
	/// </summary>
	public UISprite[] OptionCards;
	public GameObject[] OptionNamesLabel;
	public GameObject[] OptionNamesPic;

	/// <summary>
	/// While this is true, the coin, candy and package tabs and both add buttons do nothing.
	/// ForcePowerup sets it, and nothing in this class clears it.
	/// </summary>
	public bool IsForcePowerup = false;

	public bool IsFirst;

	public UIScrollView ScrollView;
 
	#endregion
	void Awake ()
	{
		m_pIns = this;

	}

	/// <summary>
	/// Calls Init on all ten shop items, so every one of these references must be assigned in the
	/// inspector or a NullReferenceException follows.
	/// </summary>
	public void InitShow ()
	{
		IBPlaneInShop.Init ();
		IBMoreHPInShop.Init ();
		IBDashInShop.Init ();
		#region iphone
		ICPBoxFeverInShop.Init ();
		ICPMagnetInShop.Init ();
		ICPDashInShop.Init ();
		ICPJumpInShop.Init ();
		ICPPlaneInShop.Init ();
		ICPHealHPInShop.Init ();
		ICPLotteryInShop.Init (); 
		#endregion
	}

	#region 升级Item


	/// <summary>
	/// Each upgrade handler reports to CollectInfoManager only when Invoke_UpgradeItem returns
	/// true, so a failed upgrade is never recorded.
	/// </summary>
	public void Invoke_UpgradICPMagnet ()
	{
		if (ICPMagnetInShop.Invoke_UpgradeItem ()) {
			CollectInfoManager.instance.FinishUpgradeItem ("ICPMagnet");
		}
	}

	public void Invoke_UpgradICPDash ()
	{
		if (ICPDashInShop.Invoke_UpgradeItem ()) {
			CollectInfoManager.instance.FinishUpgradeItem ("ICPDash");
		}
	}

	public void Invoke_UpgradICPJump ()
	{
		if (ICPJumpInShop.Invoke_UpgradeItem ()) {
			CollectInfoManager.instance.FinishUpgradeItem ("ICPJump");
		}
	}

	public void Invoke_UpgradICPPlane ()
	{
		if (ICPPlaneInShop.Invoke_UpgradeItem ()) {
			CollectInfoManager.instance.FinishUpgradeItem ("ICPPlane");
		}
	}

	public void Invoke_UpgradICPHealHP ()
	{
		if (ICPHealHPInShop.Invoke_UpgradeItem ()) {
			CollectInfoManager.instance.FinishUpgradeItem ("CPHealHP");
		}
	}

	public void Invoke_UpgradIBPlane ()
	{
		if (IBPlaneInShop.Invoke_UpgradeItem ()) {
			CollectInfoManager.instance.FinishUpgradeItem ("IBPlane");
		}
	}

	public void Invoke_UpgradIBMoreHP ()
	{
		if (IBMoreHPInShop.Invoke_UpgradeItem ()) {
			CollectInfoManager.instance.FinishUpgradeItem ("IBMoreHP");
		}
	}

	public void Invoke_UpgradIBDash ()
	{
		if (IBDashInShop.Invoke_UpgradeItem ()) {
			CollectInfoManager.instance.FinishUpgradeItem ("IBDash");
		}
	}

	public void Invoke_UpgradICPBoxFever ()
	{
		if (ICPBoxFeverInShop.Invoke_UpgradeItem ()) {
 
			CollectInfoManager.instance.FinishUpgradeItem ("ICPBoxFever");
		}
	}

	public void Invoke_UpgradICPLottery ()
	{ 
		if (ICPLotteryInShop.Invoke_UpgradeItem ()) { 
			CollectInfoManager.instance.FinishUpgradeItem ("ICPLottery");
		}
		
	}

	/// <summary>
	/// Checks and spends in one step. It gets the currency pairs needed for _itemNum items of
	/// _itemType and returns false with a log if the player is short. Otherwise it deducts the cost
	/// and plays "LevelUp" before returning true. Callers must not deduct again.
	/// </summary>
	bool couldBuyIBItem (int _itemType, int _itemNum = 1)
	{
		CurrencyTypeValuePair[] currencyNeed = ItemClassManager.m_pIns.GetCurrencyNeed4Purchase (_itemType, _itemNum);
		
		if (!GameRunningData.m_pIns.CurrencyInfoMap.IsCurrencyEnough (currencyNeed)) {
			MyDebug.LogError ("Currency Not Enough To Buy " + _itemNum + " Item(s)");
			return false;
		} else {
			GameRunningData.m_pIns.CurrencyInfoMap.UseCurrency (currencyNeed);
			SoundController.m_pIns.PlaySoundByName ("LevelUp");
			return true;
		}
		
	}


	#endregion


	#region 绑定统计信息的显示


	/// <summary>
	/// Writes the current gold and gem totals, then subscribes with +=, so each extra call adds
	/// another pair of label updaters. The map must hold both GOLD and GEM keys, or the indexer
	/// throws KeyNotFoundException.
	/// </summary>
	public void BindCurStatisticsInfoShow (IDictionary<CURRENCY_TYPE, CurrencyTypeValuePair> _currencyInfoMap)
	{
		 
		TotalCoinsTxt.SetText (_currencyInfoMap [CURRENCY_TYPE.GOLD].CurrencyValue);
		TotalGemsTxt.SetText (_currencyInfoMap [CURRENCY_TYPE.GEM].CurrencyValue);
		_currencyInfoMap [CURRENCY_TYPE.GOLD].OnCurrencyNumChange += (int _currencyValue) => {
			TotalCoinsTxt.SetText (_currencyValue);
		};
		_currencyInfoMap [CURRENCY_TYPE.GEM].OnCurrencyNumChange += (int _currencyValue) => {
			TotalGemsTxt.SetText (_currencyValue);
		};		

	}


	#endregion
	 

	#region New Layout

	/// <summary>
	/// Unlike the other tab handlers, the prop tab still opens while IsForcePowerup or the finish
	/// panel's IsForceRestart is set.
	/// </summary>
	public void Invoke_PeopCard ()
	{
		ShowOneOptionItem (OptionItem.Prop);
	}

	/// <summary>
	/// During a forced powerup or a forced restart, the tab switch is ignored.
	/// </summary>
	public void Invoke_CoinCard ()
	{
		if (IsForcePowerup || FinishPanelLogic.m_pIns.IsForceRestart) { 
			return;
		}
		
		ShowOneOptionItem (OptionItem.Gold);
	}

	public void Invoke_CandyCard ()
	{
		if (IsForcePowerup || FinishPanelLogic.m_pIns.IsForceRestart) { 
			return;
		}
		
		ShowOneOptionItem (OptionItem.Candy);
	}

	public void Invoke_PackageCard ()
	{
		if (IsForcePowerup || FinishPanelLogic.m_pIns.IsForceRestart) { 
			return;
		}
		
		ShowOneOptionItem (OptionItem.Package);
	}

	/// <summary>
	/// Resets every tab to unselected (page hidden, name picture shown, name label hidden,
	/// "Button_NotSelected"), then selects the one tab at the enum's integer value. A value not
	/// below OptionItems.Length throws IndexOutOfRangeException.
	/// </summary>
	public void ShowOneOptionItem (OptionItem option)
	{
		for (int i = 0; i < OptionItems.Length; ++i) {
			OptionItems [i].SetActive (false);
			OptionNamesPic [i].SetActive (true);
			OptionNamesLabel [i].SetActive (false);
 
			OptionCards [i].spriteName = "Button_NotSelected";
			// The NGUIButton's normalSprite is changed as well as the sprite, so its resting image
			// matches the selection state.
			OptionCards [i].gameObject.GetComponent<NGUIButton> ().normalSprite = "Button_NotSelected";

		}

		var index = (int)option;
		OptionItems [index].SetActive (true);
		OptionNamesPic [index].SetActive (false);
		OptionNamesLabel [index].SetActive (true);
 
		OptionCards [index].spriteName = "Button_Selected";
		OptionCards [index].gameObject.GetComponent<NGUIButton> ().normalSprite = "Button_Selected";
		// Sets the selected page's vertical scroll bar to 0 so the page opens at the start of its
		// list. This requires that page to carry a UIScrollView with a vertical scroll bar.
		OptionItems [index].gameObject.GetComponent<UIScrollView> ().verticalScrollBar.value = 0;
		SoundController.m_pIns.PlaySoundByName ("Button");
	}

	/// <summary>
	/// Opens the gold tab, just as Invoke_CoinCard does, and is blocked by the same flags.
	/// </summary>
	public void Invoke_AddCoin ()
	{
		if (IsForcePowerup || FinishPanelLogic.m_pIns.IsForceRestart) { 
			return;
		}
		
		ShowOneOptionItem (OptionItem.Gold);
	}

	public void Invoke_AddCandy ()
	{
		if (IsForcePowerup || FinishPanelLogic.m_pIns.IsForceRestart) { 
			return;
		}
		ShowOneOptionItem (OptionItem.Candy);
	}

	/// <summary>
	/// Locks the other tabs and asks TutorialDialogManager to force a click at the given screen
	/// position, using the "FingerAnim" animation.
	/// </summary>
	public void ForcePowerup ()
	{
		IsForcePowerup = true;
		TutorialDialogManager.m_pIns.ForceClick (new Vector3 (-170, 968, 0), "FingerAnim");
	}

	/// <summary>
	/// Disabling the UIScrollView component stops drag scrolling until ResetScrollBar enables it
	/// again.
	/// </summary>
	public void BanScrollBar ()
	{
		ScrollView.enabled = false;
	}

	public void ResetScrollBar ()
	{ 
		ScrollView.enabled = true;		
	}

	#endregion
}
