/*
 * Box pickup whose BeginItem adds one or two (integer Random.Range leaves out 3) of a fixed item
 * type to the stored inventory, forced so a full stack is capped at the maximum instead of
 * refused.
 */
using System;
using UnityEngine;

namespace GameLogicNew.ItemLogic
{
	public class ICPBoxFever : ICPItemBase
	{
		public ICPBoxFever(float _effectValue)
			: base(ItemType.ICPBoxFever, _effectValue)
		{
		}

		public override void BeginItem()
		{
			int tRand = UnityEngine.Random.Range(100, 103);
			tRand = 102;
			ItemClassManager.m_pIns.GetItem(tRand, UnityEngine.Random.Range(1, 3), true);
			Debug.LogError("!!!!!!!!!!!!!!!!!tRand = " + tRand);
		}

		public override void EndItem()
		{
		}
	}
}
