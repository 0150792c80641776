/*
 * Read-only record of one item level, filled only by the constructor; the currency array reference
 * is stored as given.
 */
namespace GameLogicNew.ItemLogic
{
	/// <summary>
	/// 道具某一等级的配置: 等级、升到下一级所需货币、效果值
	/// </summary>
	public class ItemInfoBase
	{
		public int Level { get; private set; }
		public CurrencyTypeValuePair[] UpgradeCurrency { get; private set; }
		public float EffectValue { get; private set; }

		public ItemInfoBase(int _level, CurrencyTypeValuePair[] _upgradeCurrency, float _effectValue)
		{
			this.Level = _level;
			this.UpgradeCurrency = _upgradeCurrency;
			this.EffectValue = _effectValue;
		}
	}
}
