namespace GameLogicNew.ItemLogic
{
	/// <summary>
	/// Common base for the IP item types; adds nothing over ItemBase.
	/// </summary>
	public class IPItemBase : ItemBase
	{
		public IPItemBase(int _type, float _effectValue)
			: base(_type, _effectValue)
		{
		}
	}
}
