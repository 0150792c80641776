/*
 * Runs the pre-run item shop panel: it buys three kinds of starting item with the player's
 * currency, keeps the coin and gem labels in step with currency changes, and hands off to the main
 * or powerups panel. Each buy handler asks couldBuyIBItem, which checks affordability and the item
 * cap before deducting currency. Only after it succeeds does the handler grant one item, refresh
 * its count label and record the purchase. Other scripts reach the panel through the static
 * instance set in Awake.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using GameLogicNew.CollectInfo;

public class ItemBeginPanelLogic : MonoBehaviour
{

	/// <summary>
	/// Set in Awake, so it is null until this component has awakened; if several instances exist,
	/// the last one to awaken wins.
	/// </summary>
	public static ItemBeginPanelLogic m_pIns = null;

	/// <summary>
	/// Indexed by item kind: 0 for IBPlane, 1 for IBMoreHP and 2 for IBDash, so it needs at least
	/// three entries.
	/// </summary>
	public UILabel[] SurplusNumber;
	public BeginItemInShop IBMoreHPInShop;
	public BeginItemInShop IBDashInShop;
	public BeginItemInShop IBPlaneInShop;

	public UILabel TotalCoinsTxt;
	public UILabel TotalGemsTxt;

	void Awake()
	{
		m_pIns = this;
	}
	
	public void Invoke_StartGame()
	{
		SoundPlayerController.m_pIns.FadeSoundByType(string.Empty);
		CameraController.m_pIns.CharacterPanelRoleResetCamera();
		GameUIController.m_pIns._invoke_StartGame();
		
		// Brings in the main panel and pushes the pause panel, after the game-start call above.
		UILogic.m_pIns.BringIn(PANEL_NAME.MAIN_PANEL);
		UILogic.m_pIns.PushPanel(PANEL_NAME.PAUSE_PANEL);
		CharacterManager.m_pIns.HideAll();
		MainPanelLogic.m_pIns.InitShow();
		SoundController.m_pIns.PlaySoundByName("Button");
	}
	public void Invoke_BuyIBPlane()
	{
		if(couldBuyIBItem(GameLogicNew.ItemLogic.ItemType.IBPlane))
		{
			ItemClassManager.m_pIns.GetItem(GameLogicNew.ItemLogic.ItemType.IBPlane, 1, false);
			ExMethod.SetText(SurplusNumber[0],ItemClassManager.m_pIns.GetItemSurplusNumber(GameLogicNew.ItemLogic.ItemType.IBPlane));
			CollectInfoManager.instance.FinishBuyItem("IBPlane");
		}else{
			return;
		}
	}
	
	public void Invoke_BuyIBMoreHP()
	{
		if(couldBuyIBItem(GameLogicNew.ItemLogic.ItemType.IBMoreHP))
		{
			ItemClassManager.m_pIns.GetItem(GameLogicNew.ItemLogic.ItemType.IBMoreHP, 1, false);
			ExMethod.SetText(SurplusNumber[1],ItemClassManager.m_pIns.GetItemSurplusNumber(GameLogicNew.ItemLogic.ItemType.IBMoreHP));
			CollectInfoManager.instance.FinishBuyItem("IBMoreHP");
		}else{
			return;
		}
	}
	
	public void Invoke_BuyIBDash()
	{
		if(couldBuyIBItem(GameLogicNew.ItemLogic.ItemType.IBDash))
		{
			ItemClassManager.m_pIns.GetItem(GameLogicNew.ItemLogic.ItemType.IBDash, 1, false);
			ExMethod.SetText(SurplusNumber[2],ItemClassManager.m_pIns.GetItemSurplusNumber(GameLogicNew.ItemLogic.ItemType.IBDash));
			CollectInfoManager.instance.FinishBuyItem("IBDash");
		}else{
			return;
		}
	}
	
	/// <summary>
	/// The currency check comes first, and only it logs and plays a sound. Past the cap, the
	/// purchase fails silently. Currency is deducted only after both checks pass, so a refused
	/// purchase costs nothing.
	/// </summary>
	private bool couldBuyIBItem(int _itemType,int _itemNum = 1)
	{
		CurrencyTypeValuePair [] pairArray = ItemClassManager.m_pIns.GetCurrencyNeed4Purchase(_itemType, _itemNum);
		if(!ExMethod.IsCurrencyEnough(GameRunningData.m_pIns.CurrencyInfoMap, pairArray))
		{
			MyDebug.LogError("Currency Not Enough To Buy "+ _itemNum +" Item(s)");
			SoundController.m_pIns.PlaySoundByName("Button");
			return false;
		}
		// With the surplus already at MaxItemCount, adding 1 exceeds it and the purchase is
		// refused.
		if(ItemClassManager.m_pIns.GetItemSurplusNumber(_itemType) + _itemNum > ItemRunning.MaxItemCount)
		{
			return false;
		}
		ExMethod.UseCurrency(GameRunningData.m_pIns.CurrencyInfoMap, pairArray);
		SoundController.m_pIns.PlaySoundByName("GetProp");
		return true;
	}
	
	public void InitShow()
	{
		IBMoreHPInShop.Init ();
		IBDashInShop.Init ();
		IBPlaneInShop.Init ();
		MagicBoxManager.m_pIns.ShowSetting ();
	}
	
	/// <summary>
	/// Requires both GOLD and GEM keys in the map. Each call adds another pair of handlers, and the
	/// earlier ones stay subscribed.
	/// </summary>
	public void BindCurStatisticsInfoShow(IDictionary<CURRENCY_TYPE,CurrencyTypeValuePair> _currencyInfoMap)
	{
		//All the UILabel are Real Time Refresh
		TotalCoinsTxt.SetText(_currencyInfoMap[CURRENCY_TYPE.GOLD].CurrencyValue);
		TotalGemsTxt.SetText(_currencyInfoMap[CURRENCY_TYPE.GEM].CurrencyValue);
		_currencyInfoMap[CURRENCY_TYPE.GOLD].OnCurrencyNumChange += (int _currencyValue) =>
		{
			TotalCoinsTxt.SetText(_currencyValue);
		};
		_currencyInfoMap[CURRENCY_TYPE.GEM].OnCurrencyNumChange += (int _currencyValue) =>
		{
			TotalGemsTxt.SetText(_currencyValue);
		};
	}
	/// <summary>
	/// Identical to Invoke_AddCandy except that it shows the Gold option.
	/// </summary>
	public void Invoke_AddCoin()
	{
        PowerupsPanelLogic.m_pIns.InitShow();
		PowerupsPanelLogic.m_pIns.ShowOneOptionItem(OptionItem.Gold);
		UILogic.m_pIns.BringIn(PANEL_NAME.POWERUPS_PANEL);
		UILogic.m_pIns.PushPanel(PANEL_NAME.ITEMBEGIN_PANEL);
	}
	public void Invoke_AddCandy()
	{
        PowerupsPanelLogic.m_pIns.InitShow();
		PowerupsPanelLogic.m_pIns.ShowOneOptionItem(OptionItem.Candy);
		UILogic.m_pIns.BringIn(PANEL_NAME.POWERUPS_PANEL);
		UILogic.m_pIns.PushPanel(PANEL_NAME.ITEMBEGIN_PANEL);
	}
}
