/*
 * Holds a scene-wide instance, set in Awake, and a list of CharacterBase displays in which role
 * type N maps to list index N-1. ShowCurHeroModel hides every model, then shows the chosen one
 * with its loaded hero info. ChangeModel, ResetModel and GetCurRole act on the role last shown.
 */
using UnityEngine;
using System.Collections.Generic;
using GameLogicNew.RoleLogicNew;

public class CharacterManager : MonoBehaviour {

	// 单例
	public static CharacterManager m_pIns = null;
	void Awake()
	{
		m_pIns = this;
	}

	#region 角色信息Lst

	public List<CharacterBase> CharacterInfoLst;

	#endregion

	#region 当前显示角色

	private int curShowRoleType;
	public int CurShowRoleType { get { return curShowRoleType; } private set { curShowRoleType = value; } }

	#endregion

	/// <summary>
	/// 显示角色的模型
	/// </summary>
	/// <param name="_curShowRoleType">_cur show role type.</param>
	public void ShowCurHeroModel(int _curShowRoleType)
	{
		CurShowRoleType = _curShowRoleType;

		HideAll();

		// Role types are 1-based: type 1 uses CharacterInfoLst[0], and type 0 would index -1.
		CharacterInfoLst[CurShowRoleType-1].ShowModel(GameRunningData.m_pIns.LoadedHeroInfoMap[CurShowRoleType]);
	}

	/// <summary>
	/// 获取当前角色.
	/// </summary>
	/// <returns>The cur role.</returns>
	public Transform GetCurRole()
	{
		// Before any role is shown, CurShowRoleType is 0, so index 0 is used instead of -1.
		return CharacterInfoLst [CurShowRoleType >= 1 ? CurShowRoleType-1 : 0].RoleModel.transform;
	}

	/// <summary>
	/// 隐藏所有角色模型
	/// </summary>
	public void HideAll()
	{
		for (int _i=0; _i<CharacterInfoLst.Count; _i++) {
			CharacterInfoLst[_i].HideModel();
		}
	}

	/// <summary>
	/// 改变当前角色模型
	/// </summary>
	public void ChangeModel()
	{
		CharacterInfoLst[CurShowRoleType-1].ChangeModel();
	}

	/// <summary>
	/// 重置当前角色模型
	/// </summary>
	public void ResetModel()
	{
		CharacterInfoLst[CurShowRoleType-1].ResetModel();
	}
}
