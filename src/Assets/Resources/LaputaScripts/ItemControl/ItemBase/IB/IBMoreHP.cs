/*
 * Raises the role's upper HP by a hundredth of the effect value (20 becomes 0.2) and shows the
 * same amount as a UI tip.
 */
namespace GameLogicNew.ItemLogic
{
	public class IBMoreHP : IBItemBase
	{
		private float moreHP;

		public IBMoreHP(float _effectValue)
			: base(ItemType.IBMoreHP, _effectValue)
		{
			moreHP = _effectValue;
		}

		public override void BeginItem()
		{
			RoleRunLogic.m_pIns.AddUpperHP(moreHP / 100f);

			MainPanelLogic.m_pIns.ShowLoveEncourage(moreHP / 100f);
		}
	}
}
