/// <summary>
/// Holds an IBossRewardLogic and forwards DropRewards calls to it unchanged.
/// </summary>
public class BossRewardLogicCaller {
	private IBossRewardLogic BossRewardLogicObj;

	public BossRewardLogicCaller (IBossRewardLogic _bossRewardLogicObj)
	{
		BossRewardLogicObj = _bossRewardLogicObj;
	}

	public void DropRewards (REWARD_TYPE type)
	{	
		BossRewardLogicObj.DropRewards (type);
	}
}
