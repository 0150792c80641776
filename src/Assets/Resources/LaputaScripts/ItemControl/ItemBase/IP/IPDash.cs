/*
 * Shop dash: resets fever and starts a dash for the effect value, with no timer or tracker, and
 * its EndItem does nothing.
 */
using GameLogicNew;

namespace GameLogicNew.ItemLogic
{
	public class IPDash : IPItemBase
	{
		public float TimeLong;

		public IPDash(float _effectValue)
			: base(ItemType.IPDash, _effectValue)
		{
			TimeLong = _effectValue;
		}

		public override void BeginItem()
		{
			RoleLogic.m_pIns.SetFeverValue(0);

			SpeedManager.m_pIns.StartDash(TimeLong);
		}

		public override void EndItem()
		{
		}
	}
}
