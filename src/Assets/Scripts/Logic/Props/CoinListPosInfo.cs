/*
 * Places a registered coin row: the base looks up its CoinListInfo by ID from CoinListStaticData,
 * getting null for an unregistered ID, and each subclass adds either one position or a list of
 * positions.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CoinListPosInfo : CoinListPosInfoBase
{
	public Vector3 m_Pos;

	public CoinListPosInfo (CoinListID id, Vector3 pos) : base(id)
	{
		m_Pos = pos;

	}




}

public class CoinListPosInfoBase
{
	public CoinListInfo m_Info;
	
	public CoinListPosInfoBase(CoinListID id)
	{
		m_Info = CoinListStaticData.GetSingleTon().getCoinList(id);
	}
}

public class CoinListPosInfoNew : CoinListPosInfoBase {

	public IList<Vector3> m_PosLst;

	/// <summary>
	/// Keeps the given list object itself, so later changes the caller makes to it show up here.
	/// </summary>
	public CoinListPosInfoNew(CoinListID id, IList<Vector3> posLst) : base(id) {
		m_PosLst = posLst;
	}

	/// <summary>
	/// Copies the arguments into a new list.
	/// </summary>
	public CoinListPosInfoNew(CoinListID id, params Vector3[] posArr) : base(id) {
		m_PosLst = new List<Vector3>();
		foreach (Vector3 _pos in posArr) {
			m_PosLst.Add(_pos);
		}
	}
}
