/*
 * Drives the upgrade panel for the role currently previewed in CharacterPanelLogic. InitShow
 * refreshes the property and skill views for that role. Both upgrade paths ask GameRunningData to
 * upgrade the HP property, then redraw and play the level-up sound on success.
 * BindCurStatisticsInfoShow copies the gold and gem totals onto two labels and keeps them updated.
 */
using UnityEngine;
using System.Collections.Generic;
using GameLogicNew.RoleLogicNew;

/// <summary>
/// 角色升级界面
/// </summary>
public class UpgradePanelLogic : MonoBehaviour
{
	public static UpgradePanelLogic m_pIns = null;

	public UILabel TotalCoinsTxt;
	public UILabel TotalGemsTxt;

	public bool IsForceUpgradeRole = false;

	void Awake()
	{
		m_pIns = this;
	}

	int curHeroType
	{
		get { return CharacterPanelLogic.m_pIns.PreSeeRoleType; }
	}

	public void InitShow()
	{
		IsForceUpgradeRole = FinishPanelLogic.m_pIns.IsForceIntoUpgrade;
		UpgradeView.m_pIns.ShowProInfo(curHeroType);
		UpgradeView.m_pIns.ShowSkillDescTxt(curHeroType);
		PropertyViewManager.m_pIns.ShowProInfo(curHeroType);
	}

	//升级当前角色
	public void Invoke_UpgradeRole()
	{
		if (GameRunningData.m_pIns.UpgradeHeroSkill(curHeroType, RolePropertyType.HP))
		{
			IsForceUpgradeRole = false;
			refreshShow();
			SoundController.m_pIns.PlaySoundByName("LevelUp");
		}
		else
		{
			// A failed single upgrade changes nothing and only plays the button sound.
			SoundController.m_pIns.PlaySoundByName("Button");
		}
	}

	//一键升级（付费成功）
	public void UpgradeAllByOneClickSuccess()
	{
		if (GameRunningData.m_pIns.UpgradeHeroSkillToFull(curHeroType, RolePropertyType.HP))
		{
			refreshShow();
			SoundController.m_pIns.PlaySoundByName("LevelUp");
		}
	}

	void refreshShow()
	{
		InitShow();
		CharacterPanelLogic.m_pIns.ShowCouldUpdateNumber();
	}

	public void BindCurStatisticsInfoShow(IDictionary<CURRENCY_TYPE, CurrencyTypeValuePair> _currencyInfoMap)
	{
		// The map must hold both GOLD and GEM entries, or the indexer throws KeyNotFoundException.
		// Each call adds another pair of handlers.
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
}
