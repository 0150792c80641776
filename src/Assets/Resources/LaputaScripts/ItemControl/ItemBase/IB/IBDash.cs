/*
 * A shop dash item. BeginItem resets fever, starts a dash for TimeLong, turns on coin attraction,
 * shows the dash UI and creates a progress tracker that Update advances each frame. EndItem turns
 * off attraction, hides the UI and finishes the tracker.
 */
using GameLogicNew;

namespace GameLogicNew.ItemLogic
{
	public class IBDash : IBItemBase
	{
		public float TimeLong;

		private ProgressCntrol pc;

		public IBDash(float _effectValue)
			: base(ItemType.IBDash, _effectValue)
		{
			TimeLong = _effectValue;
		}

		public override void BeginItem()
		{
			RoleLogic.m_pIns.SetFeverValue(0);
			float realTime = TimeLong;

			SpeedManager.m_pIns.StartDash(realTime, 1);
            
			RoleRunLogic.m_pIns.SetEnableSorbCoin(true);
            
			MainPanelLogic.m_pIns.ShowLimitDash();
			pc = new ProgressCntrol(m_ItemType, realTime);
		}

		public override void EndItem()
		{
            RoleRunLogic.m_pIns.SetEnableSorbCoin(false);

            MainPanelLogic.m_pIns.HideLimitDash();

            // The tracker is finished and cleared only while unfinished; a finished one stays
            // referenced and Update keeps calling it.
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
	}
}
