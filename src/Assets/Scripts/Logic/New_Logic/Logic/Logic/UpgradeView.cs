/*
 * Fills the hero upgrade panel from GameRunningData's loaded hero info. Each method reads the
 * hero's level through the HP property and compares it with a fixed cap of 30; the configured
 * maximum is only shown as text. ShowProInfo toggles the cost and button widgets, ShowSkillDescTxt
 * fills the skill text, and AchieveMaxLevel returns the same cap test as a bool.
 */
using UnityEngine;
using System;
using GameLogicNew.RoleLogicNew;


public class UpgradeView : MonoBehaviour
{
	public static UpgradeView m_pIns;
	public UILabel HeroNameTxt;
	public UILabel SkillDescTxt;
	public UILabel CurLevelTxt;
	public UILabel MaxLevelTxt;

	public UILabel[] CurrencyTxt;
	public GameObject[] CurrencyRoot;
	public GameObject IsMaxLevel;
	public GameObject GetMaxLevelAward;
	public GameObject[] UpLevelBtn;

	/// <summary>
	/// Gates the panel regardless of GetMaxLevel, so a config maximum above 30 still switches to
	/// the max-level state at 30.
	/// </summary>
	static int MAXLEVEL = 30;

	void Awake()
	{
		m_pIns = this;
	}

	public void ShowProInfo( int _heroType )
	{
		HeroConfigInfo _heroConfigInfo = GameRunningData.m_pIns.LoadedHeroInfoMap[ _heroType ].RoleConfigInfoObj;
		RoleRunningInfoBase _roleRunningInfo = GameRunningData.m_pIns.LoadedHeroInfoMap[ _heroType ].RoleRunningInfoObj;
		int _curLevel = _roleRunningInfo.GetPropertyCurLevel( RolePropertyType.HP );
		int _maxLevel = _heroConfigInfo.GetMaxLevel();

		ExMethod.SetText( HeroNameTxt, _heroConfigInfo.CurRoleName );
		ExMethod.SetText( CurLevelTxt, "LV." + _curLevel );
		ExMethod.SetText( MaxLevelTxt, "最高" + _maxLevel + "级" );

		CurrencyTypeValuePair[ ] _currencyPairArray = _heroConfigInfo.GetUpgradeNeedCurrency( _curLevel, RolePropertyType.HP );
		if( _curLevel < MAXLEVEL )
		{
			IsMaxLevel.SetActive( false );
			GetMaxLevelAward.SetActive( false );
			UpLevelBtn[ 0 ].SetActive( true );
			UpLevelBtn[ 1 ].SetActive( true );
			// Both cost slots are hidden first, so a currency missing from the array stays hidden.
			CurrencyRoot[ 1 ].SetActive( false );
			CurrencyRoot[ 0 ].SetActive( false );
			foreach( CurrencyTypeValuePair _pair in _currencyPairArray )
			{
				// Gold fills slot 0 and any other currency fills slot 1; a second non-gold pair
				// overwrites the first.
				if( _pair.CurrencyType == CURRENCY_TYPE.GOLD )
				{
					ExMethod.SetText( CurrencyTxt[ 0 ], _pair.CurrencyValue );
					CurrencyRoot[ 0 ].SetActive( true );
				}
				else
				{
					ExMethod.SetText( CurrencyTxt[ 1 ], _pair.CurrencyValue );
					CurrencyRoot[ 1 ].SetActive( true );
				}
			}
		}
		else
		{
			// The currency roots keep whatever state the previous call left.
			IsMaxLevel.SetActive( true );
			GetMaxLevelAward.SetActive( true );
			UpLevelBtn[ 0 ].SetActive( false );
			UpLevelBtn[ 1 ].SetActive( false );
		}
	}

	public void ShowSkillDescTxt( int _heroType )
	{
		HeroConfigInfo _heroConfigInfo = GameRunningData.m_pIns.LoadedHeroInfoMap[ _heroType ].RoleConfigInfoObj;
		RoleRunningInfoBase _roleRunningInfo = GameRunningData.m_pIns.LoadedHeroInfoMap[ _heroType ].RoleRunningInfoObj;
		int _curLevel = _roleRunningInfo.GetPropertyCurLevel( RolePropertyType.HP );
		int _maxLevel = _heroConfigInfo.GetMaxLevel();
		SkillUnit _skillUnit = SkillManager.m_pIns.SkillConfigObj.SkillMap[ _heroConfigInfo.SType ];
		// The "X" placeholder in the description becomes this per-level value: an entry of 1.5 at
		// the current level turns "X" into "1.5".
		float _ev = _skillUnit.LevelEVMap[ _curLevel ];
		ExMethod.SetText( SkillDescTxt, _skillUnit.SkillDesc.Replace( "X", _ev.ToString() ) );
	}

	public bool AchieveMaxLevel( int _heroType )
	{
		HeroConfigInfo _heroConfigInfo = GameRunningData.m_pIns.LoadedHeroInfoMap[ _heroType ].RoleConfigInfoObj;
		RoleRunningInfoBase _roleRunningInfo = GameRunningData.m_pIns.LoadedHeroInfoMap[ _heroType ].RoleRunningInfoObj;
		int _curLevel = _roleRunningInfo.GetPropertyCurLevel( RolePropertyType.HP );
		if( _curLevel < MAXLEVEL )
		{
			return false;
		}
		return true;
	}
}
