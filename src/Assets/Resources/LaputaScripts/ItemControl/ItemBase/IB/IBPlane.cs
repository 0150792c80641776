/*
 * Sends the role along a separately built flight road. BeginItem builds the road, sets a fly
 * distance, turns on camera chase, fly speed and plane animation, then starts a tracker measured
 * against run length. Update feeds the current length to the tracker, and EndItem finishes it if
 * unfinished.
 */
using GameLogicNew;

namespace GameLogicNew.ItemLogic
{
	public class IBPlane : IBItemBase
	{
		private ProgressCntrol pc;

		public IBPlane(float _effectValue)
			: base(ItemType.IBPlane, _effectValue)
		{
		}

		public override void BeginItem()
		{
			// 准备创建平行时空专属的道路
			UnityEngine.Vector3 newPos = SceneBuilder.m_pIns.CreateBeginPlaneRoad(500f);

			// 飞行距离
			float moveTime = ItemClassManager.m_pIns.GetItemEffectValue(m_ItemType);
			// The distance comes from the item's current level in ItemClassManager, not from the
			// constructor argument, and the same value is the tracker's target.
			FlyControl.m_pIns.SetConditionFlyDistance(moveTime);

			CameraFocus.m_pIns.EnableChasedSatate();
            
			RoleControl.m_pIns.ModifyFlySpeed();

			RoleControl.m_pIns.PlaneAnim(true);

			// 设置平行时空道具开始状态的相关逻辑
			FlyControl.m_pIns.SetBeginItemConf();
            
			pc = new ProgressCntrol(m_ItemType, moveTime, RoleRunLogic.m_pIns.CurStatisticsInfo.Length);

		}

		public override void  EndItem()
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
				pc.Update(RoleRunLogic.m_pIns.CurStatisticsInfo.Length);
		}
	}
}
