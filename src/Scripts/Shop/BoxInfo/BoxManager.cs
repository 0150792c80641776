/*
 * Scene-wide box roller; Init must run before Rnd, which draws two independent 0–99 rolls and
 * passes them to BoxConfig.RndBox.
 */
using System.Collections.Generic;
using UnityEngine;

public class BoxManager : MonoBehaviour
{
	#region 构造器

	public BoxConfig ConfigInfo { get; protected set; }
	
	public static BoxManager m_pIns = null;
	
	void Awake()
	{
		m_pIns = this;
	}
	
	#endregion

	public void Init()
	{
		ConfigInfo = new BoxConfig();
	}

	/// <summary>
	/// 备注，每次抽奖，碎片几率和碎片个数几率 必须都是随机的
	/// </summary>
	/// <returns>The rnd.</returns>
	/// <param name="_boxType">Box type.</param>
	public KeyValuePair<ChipType, int> Rnd(BoxType _boxType)
	{
		return ConfigInfo.RndBox(_boxType, Random.Range(0, 100), Random.Range(0, 100));
	} 
}
