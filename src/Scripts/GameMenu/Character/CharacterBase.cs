/*
 * Drives one hero's display in the character menu. ShowModel turns on the talk, name and circle
 * objects and records the role type. It shows the unlock, equip or active panel for the hero's
 * state, fills the skill text and plays the model's "Appear" animation. HideModel turns those
 * objects off again. ShowSkillDescTxt reads CurRoleType, so it needs ShowModel to have run first.
 * ChangeModel and ResetModel shrink and move the model for the upgrade panel and then undo that,
 * each scaling relative to the current scale.
 */
using UnityEngine;

public abstract class CharacterBase : MonoBehaviour {
	
	#region 关联对象

	public GameObject ActiveCharacter, UnlockCharacter, EquipCharacter, RoleTalk, RoleModel, HeroNameObj, HeroCircle;
	
	public UILabel HeroSkillDes, HeroUnlockDes, HeroCurLevel;
	public UILabel HeroUnlockGoldText, HeroUnlockGemText;

	#endregion
	
	/// <summary>
	/// Local positions the model takes on the character panel (ResetModel) and on the upgrade panel
	/// (ChangeModel).
	/// </summary>
	private static readonly Vector3 characterPanelpos = new Vector3(0.21f, -0.85f, 0);
	private static readonly Vector3 upgradePanelPos = new Vector3(1.28f, 1.1f, 0);

	/// <summary>
	/// Set only by ShowModel; ShowSkillDescTxt uses it as the key into LoadedHeroInfoMap.
	/// </summary>
	public int CurRoleType { get; private set; }

	/// <summary>
	/// 展示角色模型
	/// </summary>
	/// <param name="_heroInfo">_hero info.</param>
	public virtual void ShowModel(GameLogicNew.RoleLogicNew.HeroInfoBase _heroInfo)
	{
		RoleTalk.SetActive(true);
		HeroNameObj.SetActive(true);
		HeroCircle.SetActive(true);

		// Must be set before ShowSkillDescTxt below, which looks the hero up by this value.
		CurRoleType = _heroInfo.ThisRoleType;

		showRoleStats(_heroInfo);

		ShowSkillDescTxt();
		RoleModel.SetActive(true);
		Animation _anim = RoleModel.animation;
		_anim.Play("Appear");

		CharacterPanelRolePossAnim _logic = RoleModel.GetComponent<CharacterPanelRolePossAnim>();
		if (_logic != null) {
			_logic.AppearPoss();
		}
	}

	/// <summary>
	/// 显示角色当前状态，是解锁/还是激活/抑或装备
	/// </summary>
	/// <param name="_heroInfo">_hero info.</param>
	private void showRoleStats(GameLogicNew.RoleLogicNew.HeroInfoBase _heroInfo)
	{
		// All three panels are hidden first so only one is visible afterwards; any state other
		// than EQUIP or ACTIVE falls back to the unlock panel.
		ActiveCharacter.SetActive(false);
		UnlockCharacter.SetActive(false);
		EquipCharacter.SetActive(false);

		switch (_heroInfo.RoleRunningInfoObj.HeroState) {
		case HERO_STATE.UNLOCK:
			UnlockCharacter.SetActive(true);
			
			// Only the unlock panel shows prices, so only this branch fills them.
			changeHeroUnlockMoney (_heroInfo.RoleConfigInfoObj.UnlockNeedValue);
			break;
		case HERO_STATE.EQUIP:
			EquipCharacter.SetActive(true);
			break;
		case HERO_STATE.ACTIVE:
			ActiveCharacter.SetActive(true);
			break;
		default:
			UnlockCharacter.SetActive(true);
			break;
		}
	}
	
	/// <summary>
	/// 改变角色解锁所需货币
	/// </summary>
	/// <param name="_needCurrencyArr">_need currency arr.</param>
	private void changeHeroUnlockMoney(CurrencyTypeValuePair[] _needCurrencyArr) {
		// Both labels are reset to 0 first, so a currency missing from the array shows 0 rather
		// than the previous hero's price. Every non-gold pair is written to the gem label, so if
		// there are several, the last one wins.
		ExMethod.SetText (HeroUnlockGoldText, 0);
		ExMethod.SetText (HeroUnlockGemText, 0);

		foreach (CurrencyTypeValuePair _pair in _needCurrencyArr) {
			if (_pair.CurrencyType == CURRENCY_TYPE.GOLD){
				ExMethod.SetText(HeroUnlockGoldText, _pair.CurrencyValue);
			}else {
				ExMethod.SetText(HeroUnlockGemText, _pair.CurrencyValue);
			}
		}
	}

	/// <summary>
	/// 隐藏角色模型
	/// </summary>
	public virtual void HideModel()
	{
		RoleTalk.SetActive(false);
		HeroNameObj.SetActive(false);
		RoleModel.SetActive(false);
		HeroCircle.SetActive(false);
	}

	/// <summary>
	/// 显示角色技能描述文字
	/// </summary>
	public void ShowSkillDescTxt()
	{
		// Both lookups index LoadedHeroInfoMap by CurRoleType; a key that is not loaded makes the
		// indexer throw.
		GameLogicNew.RoleLogicNew.HeroConfigInfo _config = GameRunningData.m_pIns.LoadedHeroInfoMap [CurRoleType].RoleConfigInfoObj;
		GameLogicNew.RoleLogicNew.RoleRunningInfoBase _running = GameRunningData.m_pIns.LoadedHeroInfoMap [CurRoleType].RoleRunningInfoObj;

		// 显示当前技能等级
		int _curLevel = _running.GetPropertyCurLevel(GameLogicNew.RoleLogicNew.RolePropertyType.HP);
		// The level shown is the HP property's level, and the same level selects the skill value
		// below.
		ExMethod.SetText(HeroCurLevel, "LV:" + _curLevel);

		// 描述信息
		SkillUnit _unit = SkillManager.m_pIns.SkillConfigObj.SkillMap[_config.SType];
		// LevelEVMap is indexed by that level; e.g. if LevelEVMap[3] is 2.5, a description "Heal X
		// HP" becomes "Heal 2.5 HP", since every "X" is replaced.
		float _ev = _unit.LevelEVMap[_curLevel];			// 当前技能等级下，计算该技能数值是多少
		ExMethod.SetText(HeroSkillDes, _unit.SkillDesc.Replace("X", _ev.ToString()));
	}

	public void ChangeModel()
	{
		// Scales relative to the current scale, so two calls without ResetModel leave the model at
		// 0.55 × 0.55 ≈ 0.30 of its size.
		RoleModel.transform.localScale = RoleModel.transform.localScale * 0.55f;
		RoleModel.transform.localPosition = upgradePanelPos;
		RoleModel.transform.localRotation = Quaternion.identity;
	}

	public void ResetModel()
	{
		// Divides by the same 0.55 to reverse ChangeModel; both methods reset rotation to
		// identity.
		RoleModel.transform.localScale = RoleModel.transform.localScale / 0.55f;
		RoleModel.transform.localPosition = characterPanelpos;
		RoleModel.transform.localRotation = Quaternion.identity;
	}
}
