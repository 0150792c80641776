/*
 * Describes one coin row: a count of coins spaced 3 units apart along local z, e.g. 4 coins at z
 * 0, 3, 6 and 9, whose y values SetPosY can override index by index.
 */
using UnityEngine;
using System.Collections.Generic;

public class CoinListInfo
{
	public CoinListID m_ID;
	
	public CoinListType m_Type;

	//数目
	public int m_Num;

	//local pos !that's import
	public List<Vector3> m_PosList;

	private static float COIN_INTERVAL = 3.0f;

	public CoinListInfo (CoinListID id, CoinListType type,int num)
	{
		m_ID = id;
		m_Type = type;
		m_Num = num;
		m_PosList = new List<Vector3>();
		for (int i=0; i<m_Num; i++) {
			m_PosList.Add(new Vector3(0, 0, i*COIN_INTERVAL));
		}
	}

	public void SetPosY(List<float> _posY) {
		for (int len = _posY.Count, i = 0; i < len; i++) {
			m_PosList[i] = ExMethod.SetY(m_PosList[i], _posY[i]);
		}
	}
}
