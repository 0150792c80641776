/*
 * Lottery pickup: adds the effect value, truncated to int, to the run's lottery coin count, which
 * requires the statistics object to be a CurStatistics.
 */
namespace GameLogicNew.ItemLogic
{
	public class ICPLottery : ICPItemBase
	{
		public int LotteryNum;
		public ICPLottery(float _effectValue)
			: base(ItemType.ICPLottery, _effectValue)
		{
			LotteryNum = (int)_effectValue;
		}
		public override void BeginItem()
		{
			((CurStatistics)RoleRunLogic.m_pIns.CurStatisticsInfo).LotteryCoinCount += LotteryNum;
		}
	}
}
