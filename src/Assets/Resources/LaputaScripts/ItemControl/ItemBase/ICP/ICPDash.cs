/*
 * Pickup dash whose length is the effect value, stretched by the current skill when it is
 * MoreTime4Item. BeginItem resets fever and starts both the dash and a progress tracker; Update
 * advances the tracker and EndItem finishes it if unfinished. ItemModuleManager calls AddCondition
 * and IsFinish to lengthen a running dash instead of starting a second one.
 */
using System;
using GameLogicNew;

namespace GameLogicNew.ItemLogic
{
	public class ICPDash : ICPItemBase
	{
		public float TimeLong;

		private ProgressCntrol pc;

		public ICPDash(float _effectValue)
			: base(ItemType.ICPDash, _effectValue)
		{
            if (RoleRunLogic.m_pIns.CurSkill.CurSkillType.Equals(SkillType.MoreTime4Item))
            {
                _effectValue = ((SkillMoreTime4Item)RoleRunLogic.m_pIns.CurSkill).UseMoreTime4ItemSkill(_effectValue);
            }
            
            TimeLong = _effectValue;
        }

		public override void BeginItem()
		{
			RoleLogic.m_pIns.SetFeverValue(0);

			SpeedManager.m_pIns.StartDash(TimeLong);

			pc = new ProgressCntrol(m_ItemType, TimeLong);
		}

		public override void EndItem()
		{
			if ((pc != null) && (!pc.IsFinish()))
			{
				pc.Finish();
				pc = null;
			}
		}

		public override void Update()
		{
			if (pc != null)
				pc.Update();
		}

		/// <summary>
		/// 累加加速时间
		/// </summary>
		/// <param name="_deltaCondition"></param>
		public void AddCondition(float _deltaCondition)
		{
			// pc is created only in BeginItem, so this and IsFinish need BeginItem to have run;
			// both the tracker and SpeedManager get the extra time.
			pc.AddCondition(_deltaCondition);
			SpeedManager.m_pIns.AddDashTime(_deltaCondition);
		}

		/// <summary>
		/// 判断加速时间是否结束
		/// </summary>
		/// <returns></returns>
		public bool IsFinish()
		{
			return pc.IsEnd();
		}
	}
}
