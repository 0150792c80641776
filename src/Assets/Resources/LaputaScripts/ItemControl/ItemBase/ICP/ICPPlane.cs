/*
 * Paper-plane pickup on ICPBase, lasting the effect value as stretched by MoreTime4Item. BeginItem
 * plays a takeoff effect on the role, builds a flight road, fixes the fly time, lifts the role
 * toward the road, makes it invincible and starts a tracker. Update makes the current boss run
 * away while the role is airborne, then runs the base timer and the tracker.
 */
using System;
using GameLogicNew;
using UnityEngine;

namespace GameLogicNew.ItemLogic
{
	using BossLogic = global::BossLogic;

	/// <summary>
	/// 小飞机道具类
	/// </summary>
	public class ICPPlane : ICPBase
	{
		private ProgressCntrol pc;

		public ICPPlane(float _effectValue)
			: base(ItemType.ICPPlane, _effectValue)
		{
            if (RoleRunLogic.m_pIns.CurSkill.CurSkillType.Equals(SkillType.MoreTime4Item))
            {
                _effectValue = ((SkillMoreTime4Item)RoleRunLogic.m_pIns.CurSkill).UseMoreTime4ItemSkill(_effectValue);
            }
            
            m_fLastTime = _effectValue;
         
            m_bEnd = false;
			m_timer = 0f;
		}

		public override void BeginItem()
		{
			GameObject BeginEffect = EffectFactory.m_pInstance.CreateEffect(EFFECT_TYPE.EFFECT_PAPERPLANE_TAKEOFF);
			// Parenting to the role's animation object makes the effect follow the role, half a
			// unit forward in local z.
			BeginEffect.transform.parent = RoleLogic.m_pIns.m_CurrentAnimEvent.transform;
			BeginEffect.transform.localPosition = new Vector3(0, 0, 0.5f);
			Debug.LogError("333333");

			// 创建小飞机专属的飞行道路
			Vector3 newPos = SceneBuilder.m_pIns.CreatePlaneRoad(500f);


			// 设置小飞机自动起飞的固定飞行时间
			FlyControl.m_pIns.SetConditionFlyTime(m_fLastTime);

			// 让Player飞向飞行路线
			float moveTime = 1f;
			// The role rises over one second to a point 15 units short of the road start along z,
			// which is why the tracker's target is the fly time plus moveTime.
			FlyControl.m_pIns.FlyUpToPos(newPos - new Vector3(0, 0, 15), moveTime);
			Debug.LogError(newPos);

			// 让Player无敌
			RoleRunLogic.m_pIns.UseInvincibleStateWhenFly();

			// 小飞机道具效果
			pc = new ProgressCntrol(m_ItemType, m_fLastTime + moveTime);
		}

		/// <summary>
		/// 小飞机定时器结束
		/// </summary>
		public override void EndItem()
		{
			base.EndItem();

			// On the main panel this returns before the tracker is touched; base.EndItem has
			// already stopped the timer.
			if (UILogic.m_pIns.CurPanelName == PANEL_NAME.MAIN_PANEL)
				return;
			if ((pc != null) && (!pc.IsFinish()))
			{
				pc.Finish();
				pc = null;
			}
		}

		public override void Update()
		{
			// 小飞机飞行时让Boss放弃追逐
			if(RoleControl.m_pIns.BeInAir)
			{
				// Skipping bosses that are dismissed or already running away stops StartRunAway
				// from being sent to them again on each airborne frame.
				if (BossLogicManager.m_pIns.CurBossLogic != null
				   && BossLogicManager.m_pIns.CurBossLogic.BStatus != BossLogic.BossStatus.Dismiss
				   && BossLogicManager.m_pIns.CurBossLogic.BStatus != BossLogic.BossStatus.StartRunAway)
				{
					BossLogicManager.m_pIns.CurBossLogic.StartRunAway();
				}
			}
			
			base.Update();
			
			
			
			if (pc != null)
				pc.Update();
		}
	}
}
