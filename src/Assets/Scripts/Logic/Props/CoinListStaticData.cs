/*
 * Builds every predefined coin row once, on the first GetSingleTon call, and serves the rows by
 * ID. Straight rows hold 1, 2, 3, 4, 5, 8 or 10 coins at y 0. Curve rows hold twelve coins, with y
 * values taken from a fixed list for each ID.
 */
using UnityEngine;
using System.Collections.Generic;

//这个类是为了初始化一些钱币列
public class CoinListStaticData
{
	/// <summary>
	/// Holds one entry per ID; Dictionary.Add throws on a repeated key, so each ID may be
	/// registered only once.
	/// </summary>
	private Dictionary<CoinListID, CoinListInfo> m_CoinListMap;

	private static CoinListStaticData m_pInstance = null;
	/// <summary>
	/// Private, so the only instance comes from GetSingleTon.
	/// </summary>
	private CoinListStaticData()
	{
		m_CoinListMap = new Dictionary<CoinListID, CoinListInfo>();

		CoinListInfo info;

		// Straight rows keep the y of 0 set by the CoinListInfo constructor.
		info = new CoinListInfo (CoinListID.COINLIST_ID_01, CoinListType.COINLIST_STRAIGHT, 1);
		m_CoinListMap.Add (info.m_ID, info);
		
		info = new CoinListInfo (CoinListID.COINLIST_ID_02, CoinListType.COINLIST_STRAIGHT, 2);
		m_CoinListMap.Add (info.m_ID, info);
		
		info = new CoinListInfo (CoinListID.COINLIST_ID_03, CoinListType.COINLIST_STRAIGHT, 3);
		m_CoinListMap.Add (info.m_ID, info);
		
		info = new CoinListInfo (CoinListID.COINLIST_ID_04, CoinListType.COINLIST_STRAIGHT, 4);
		m_CoinListMap.Add (info.m_ID, info);
		
		info = new CoinListInfo (CoinListID.COINLIST_ID_05, CoinListType.COINLIST_STRAIGHT, 5);
		m_CoinListMap.Add (info.m_ID, info);
		
		info = new CoinListInfo (CoinListID.COINLIST_ID_06, CoinListType.COINLIST_STRAIGHT, 8);
		m_CoinListMap.Add (info.m_ID, info);
		
		info = new CoinListInfo (CoinListID.COINLIST_ID_07, CoinListType.COINLIST_STRAIGHT, 10);
		m_CoinListMap.Add (info.m_ID, info);

		// Each list below gives the y of the coin with the same index in its row.
		List<float> op_10,op_11,op_12,op_13,op_14,op_15,op_16,op_17,op_18,op_19,op_20,op_21,op_22,op_23,op_24,op_25;

		op_11 =new List<float>{
			0,
			1.17f,
			1.8f,
			2.2f,
			1.8f,
			0.6f,
			0.26f,
			0,
			-2,
			-2,
			-2,
			-2
		};
		// Curve rows are sized by op_11.Count, which is twelve, and every list here also has
		// twelve entries; a longer list would make SetPosY index past the end of the row and
		// throw.
		info = new CoinListInfo (CoinListID.COINLIST_ID_11, CoinListType.COINLIST_CURVE, op_11.Count);
		info.SetPosY (op_11);
		m_CoinListMap.Add (info.m_ID, info);

		op_10 = new List<float>{
			-2,
			1.17f,
			1.76f,
			2,
			1.6f,
			0.6f,
			0.26f,
			-2,
			-2,
			-2,
			-2,
			-2
		};
		// Uses op_11.Count for the size, which equals the twelve entries of op_10.
		info = new CoinListInfo (CoinListID.COINLIST_ID_10, CoinListType.COINLIST_CURVE,op_11.Count);
		info.SetPosY (op_10);
		m_CoinListMap.Add (info.m_ID, info);

		op_12 = new List<float>
		{
			0,
			2,
			3.2f,
			4.1f,
			2.3f,
			0.5f,
			0.2f,
			0,
			-2,
			-2,
			-2,
			-2,
		};
		info = new CoinListInfo (CoinListID.COINLIST_ID_12, CoinListType.COINLIST_CURVE,op_11.Count);
		info.SetPosY (op_12);
		m_CoinListMap.Add (info.m_ID, info);

		// Differs from op_12 only at indexes 2, 3 and 4.
		op_13 = new List<float>
		{
			0,
			2,
			3.5f,
			-2,
			2.5f,
			0.5f,
			0.2f,
			0,
			-2,
			-2,
			-2,
			-2,
		};
		info = new CoinListInfo (CoinListID.COINLIST_ID_13, CoinListType.COINLIST_CURVE,op_11.Count);
		info.SetPosY (op_13);
		m_CoinListMap.Add (info.m_ID, info);

		// Matches op_11 at indexes 0 to 2 and 4 to 7, and differs at index 3 and at indexes 8 to
		// 11.
		op_14 = new List<float>{
			0,
			1.17f,
			1.8f,
			-10,
			1.8f,
			0.6f,
			0.26f,
			0,
			-10,
			-10,
			-10,
			-10
			
		};
		info = new CoinListInfo (CoinListID.COINLIST_ID_14, CoinListType.COINLIST_CURVE,op_11.Count);
		info.SetPosY (op_14);
		m_CoinListMap.Add (info.m_ID, info);

		// Twelve y values for COINLIST_ID_15; op_18 below repeats them except at index 4.
		op_15 = new List<float>{
			-10,
			2.5f,
			4.34f,
			5.5f,
			5.98f,
			5.79f,
			4.92f,
			3.38f,
			1.16f,
			-10,
			-10,
			-10
			
		};
		info = new CoinListInfo (CoinListID.COINLIST_ID_15, CoinListType.COINLIST_CURVE,op_11.Count);
		info.SetPosY (op_15);
		m_CoinListMap.Add (info.m_ID, info);

		// Same as op_15 except at index 4.
		op_18 = new List<float>{
			-10,
			2.5f,
			4.34f,
			5.5f,
			-10,
			5.79f,
			4.92f,
			3.38f,
			1.16f,
			-10,
			-10,
			-10
			
		};
		info = new CoinListInfo (CoinListID.COINLIST_ID_18, CoinListType.COINLIST_CURVE,op_11.Count);
		info.SetPosY (op_18);
		m_CoinListMap.Add (info.m_ID, info);

		op_16 = new List<float>{
			-10,
			2.94f,
			5.22f,
			6.82f,
			7.74f,
			8f,
			7.56f,
			6.46f,
			4.69f,
			2.23f,
			-10,
			-10
			
		};
		info = new CoinListInfo (CoinListID.COINLIST_ID_16, CoinListType.COINLIST_CURVE,op_11.Count);
		info.SetPosY (op_16);
		m_CoinListMap.Add (info.m_ID, info);

		// Same as op_16 except at index 5.
		op_17 = new List<float>{
			-10,
			2.94f,
			5.22f,
			6.82f,
			7.74f,
			-10,
			7.56f,
			6.46f,
			4.69f,
			2.23f,
			-10,
			-10
			
		};
		info = new CoinListInfo (CoinListID.COINLIST_ID_17, CoinListType.COINLIST_CURVE,op_11.Count);
		info.SetPosY (op_17);
		m_CoinListMap.Add (info.m_ID, info);

		op_19 = new List<float>{
			-10,
			1.21f,
			2.26f,
			3.14f,
			3.85f,
			4.39f,
			4.76f,
			4.96f,
			4.99f,
			4.86f,
			-10,
			-10
		};
		info = new CoinListInfo (CoinListID.COINLIST_ID_19, CoinListType.COINLIST_CURVE,op_11.Count);
		info.SetPosY (op_19);
		m_CoinListMap.Add (info.m_ID, info);

		op_20 = new List<float>{
			4.55f,
			4.08f,
			3.44f,
			2.63f,
			1.65f,
			-10,
			-10,
			-10,
			-10,
			-10,
			-10,
			-10
			
		};
		info = new CoinListInfo (CoinListID.COINLIST_ID_20, CoinListType.COINLIST_CURVE,op_11.Count);
		info.SetPosY (op_20);
		m_CoinListMap.Add (info.m_ID, info);

		// Same as op_19 except at index 8.
		op_21 = new List<float>{
			-10,
			1.21f,
			2.26f,
			3.14f,
			3.85f,
			4.39f,
			4.76f,
			4.96f,
			-10,
			4.86f,
			-10,
			-10
		};
		info = new CoinListInfo (CoinListID.COINLIST_ID_21, CoinListType.COINLIST_CURVE,op_11.Count);
		info.SetPosY (op_21);
		m_CoinListMap.Add (info.m_ID, info);

		// Holds the same values as op_20 under a separate ID.
		op_22 = new List<float>{
			4.55f,
			4.08f,
			3.44f,
			2.63f,
			1.65f,
			-10,
			-10,
			-10,
			-10,
			-10,
			-10,
			-10
			
		};
		info = new CoinListInfo (CoinListID.COINLIST_ID_22, CoinListType.COINLIST_CURVE,op_11.Count);
		info.SetPosY (op_22);
		m_CoinListMap.Add (info.m_ID, info);

		op_23 = new List<float>{
			-10,
			2.06f,
			3.68f,
			4.88f,
			5.65f,
			5.98f,
			5.88f,
			5.35f,
			4.39f,
			2.99f,
			1.16f,
			-10
		};
		info = new CoinListInfo (CoinListID.COINLIST_ID_23, CoinListType.COINLIST_CURVE,op_11.Count);
		info.SetPosY (op_23);
		m_CoinListMap.Add (info.m_ID, info);

		// Same as op_23 except at index 5.
		op_24 = new List<float>{
			-10,
			2.06f,
			3.68f,
			4.88f,
			5.65f,
			-10,
			5.88f,
			5.35f,
			4.39f,
			2.99f,
			1.16f,
			-10
			
		};
		info = new CoinListInfo (CoinListID.COINLIST_ID_24, CoinListType.COINLIST_CURVE,op_11.Count);
		info.SetPosY (op_24);
		m_CoinListMap.Add (info.m_ID, info);

		op_25 = new List<float>{
			-10,
			2.67f,
			2.65f,
			-10,
			-10,
			-10,
			-10,
			-10,
			-10,
			-10,
			-10,
			-10
			
		};
		info = new CoinListInfo (CoinListID.COINLIST_ID_25, CoinListType.COINLIST_CURVE,op_11.Count);
		info.SetPosY (op_25);
		m_CoinListMap.Add (info.m_ID, info);
	}

	/// <summary>
	/// Creates the instance lazily on the first call, and later calls return the same object.
	/// </summary>
	public static CoinListStaticData GetSingleTon()
	{
		if (m_pInstance == null) {
			m_pInstance = new CoinListStaticData ();		
		}
		return m_pInstance;
	}


	/// <summary>
	/// Returns null for an ID with no registered row, so CoinListPosInfoBase can end up holding
	/// null.
	/// </summary>
	public CoinListInfo getCoinList(CoinListID id)
	{
		if (m_CoinListMap.ContainsKey (id)) {		
			return m_CoinListMap[id];
		}
		return null;
	}

	
}
