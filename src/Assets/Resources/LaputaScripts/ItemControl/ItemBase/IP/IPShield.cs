/*
 * Shield on IPBase's timer: BeginItem sets BeInShield, and EndItem clears it when the base timer
 * calls it on expiry.
 */
namespace GameLogicNew.ItemLogic
{
	public class IPShield : IPBase
	{
		public IPShield(float _effectValue)
			: base(ItemType.IPShield, _effectValue)
		{
		}

		public override void BeginItem()
		{
			RoleRunLogic.m_pIns.BeInShield = true;
		}

		public override void EndItem()
		{
			base.EndItem();
			RoleRunLogic.m_pIns.BeInShield = false;
		}
	}
}
