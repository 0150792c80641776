/*
 * Heals by a hundredth of the effect value, so 30 heals 0.3.
 */
namespace GameLogicNew.ItemLogic
{
	public class IPHealHP : IPItemBase
	{
		private float healHP;

		public IPHealHP(float _effectValue)
			: base(ItemType.IPHealHP, _effectValue)
		{
			healHP = _effectValue;
		}

		public override void BeginItem()
		{
			RoleRunLogic.m_pIns.HealHP(healHP / 100f);
		}
	}
}
