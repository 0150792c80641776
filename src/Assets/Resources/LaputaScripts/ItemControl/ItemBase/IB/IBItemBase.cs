/*
 * Base for the IB item group; it only passes type and effect value on to ItemBase.
 */
namespace GameLogicNew.ItemLogic
{
	public class IBItemBase : ItemBase
	{
		public IBItemBase(int _type, float _effectValue)
			: base(_type, _effectValue)
		{
		}
	}
}
