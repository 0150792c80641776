/*
 * Timed coin magnet on ICPBase, lasting the effect value as stretched by MoreTime4Item. BeginItem
 * turns on coin attraction and a tracker. When time runs out, the base timer calls this EndItem,
 * which turns attraction off unless super revive is flagged and finishes the tracker.
 */
using System;
using UnityEngine;

namespace GameLogicNew.ItemLogic
{
	public class ICPMagnet : ICPBase
	{
		private ProgressCntrol pc;

		public ICPMagnet(float _effectValue)
			: base(ItemType.ICPMagnet, _effectValue)
		{
            if (RoleRunLogic.m_pIns.CurSkill.CurSkillType.Equals(SkillType.MoreTime4Item))
            {
                _effectValue = ((SkillMoreTime4Item)RoleRunLogic.m_pIns.CurSkill).UseMoreTime4ItemSkill(_effectValue);
            }
            
            // Overwrites the unadjusted value stored by the base constructor.
            m_fLastTime = _effectValue;
           
            m_bEnd = false;
			m_timer = 0f;
		}

		public override void BeginItem()
		{
			RoleRunLogic.m_pIns.SetEnableSorbCoin(true);
			pc = new ProgressCntrol(m_ItemType, m_fLastTime);
		}

		public override void EndItem()
		{
			base.EndItem();

			if (MainPanelLogic.m_pIns.SuperReviveFlag == false)
			{
				RoleRunLogic.m_pIns.SetEnableSorbCoin(false);
			}

			if ((pc != null) && (!pc.IsFinish()))
			{
				pc.Finish();
				pc = null;
			}
		}

		public override void Update()
		{
			base.Update();
			if (pc != null)
				pc.Update();
		}
	}
}
