/*
 * Timed jump boost on ICPBase, lasting the effect value as stretched by MoreTime4Item. BeginItem
 * turns on the jump item and a tracker; Update runs the base timer and the tracker. When the timer
 * runs out it calls this EndItem, which restores jumps and finishes the tracker.
 */
using System;

namespace GameLogicNew.ItemLogic
{
	public class ICPJump : ICPBase
	{
		private ProgressCntrol pc;

		public ICPJump(float _effectValue)
			: base(ItemType.ICPJump, _effectValue)
		{
            if (RoleRunLogic.m_pIns.CurSkill.CurSkillType.Equals(SkillType.MoreTime4Item))
            {
                _effectValue = ((SkillMoreTime4Item)RoleRunLogic.m_pIns.CurSkill).UseMoreTime4ItemSkill(_effectValue);
            }
            
            // The base constructor already stored the unadjusted value, so it is overwritten here
            // with the skill-adjusted one.
            m_fLastTime = _effectValue;
            
            m_bEnd = false;
			m_timer = 0f;
		}

		public override void BeginItem()
		{
			RoleControl.m_pIns.ActiveJumpItem(3.8f);
			pc = new ProgressCntrol(m_ItemType, m_fLastTime);
		}

		public override void EndItem()
		{
			base.EndItem();

			RoleControl.m_pIns.RestoreJump();

			// Coin attraction stays on while the super revive flag is set.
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
