/*
 * Per-level item config that adds a cooldown and purchase and sell prices to ItemInfoBase; the
 * level, upgrade cost and effect value go to the base, and the new properties are set only by this
 * constructor.
 */
namespace GameLogicNew.ItemLogic
{
	/// <summary>
	/// 扩展的ItemInfoBase类，增加了CD、购买价格、出售价格数据结构
	/// </summary>
	public class ItemInfoAdvance : ItemInfoBase
	{
		public float CD { get; private set; }
		public CurrencyTypeValuePair[] PurchasePrice { get; private set; }
		public CurrencyTypeValuePair[] SellPrice { get; private set; }

		public ItemInfoAdvance(int _level, CurrencyTypeValuePair[] _upgradeCurrency,
			float _effectValue, float _cd, CurrencyTypeValuePair[] _purchasePrice,
			CurrencyTypeValuePair[] _sellPrice)
			: base((int)_level, _upgradeCurrency, _effectValue)
		{
			this.CD = _cd;
			this.PurchasePrice = _purchasePrice;
			this.SellPrice = _sellPrice;
		}
	}
}
