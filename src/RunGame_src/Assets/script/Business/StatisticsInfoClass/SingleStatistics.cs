//存档类
public class SingleStatistics : StatisticsInfoBase
{
    /// <summary>
    /// The base constructor's setters call the Save overrides below while initState is still false,
    /// so starting values are not written to local storage.
    /// </summary>
    public SingleStatistics(int _gold = 0, int _gem = 0, int _score = 0, int _monsterKill = 0, int _length = 0, int _reviveCount = 0)
        : base(_gold, _gem, _score, _monsterKill, _length, _reviveCount)
    {
        // From here on, every change to a counter is written to LocalInfoLogic.
        initState = true;
    }

    /// <summary>
    /// Each override writes its value under a "Single_" key, guarded by initState.
    /// </summary>
    public override void SaveGold(int _gold)
    {
        if (initState)
            LocalInfoLogic.m_pIns.SetInt("Single_Gold", _gold);
    }

    public override void SaveGem(int _gem)
    {
        if (initState)
            LocalInfoLogic.m_pIns.SetInt("Single_Gem", _gem);
    }

    public override void SaveScore(int _score)
    {
        if (initState)
            LocalInfoLogic.m_pIns.SetInt("Single_Score", _score);
    }

    public override void SaveMonsterKill(int _monsterKill)
    {
        if (initState)
            LocalInfoLogic.m_pIns.SetInt("Single_MonsterKill", _monsterKill);
    }

    /// <summary>
    /// Length is truncated to int for storage, so 12.9 is stored as 12.
    /// </summary>
    public override void SaveLength(float _length)
    {
        if (initState)
            LocalInfoLogic.m_pIns.SetInt("Single_Length", (int)_length);
    }

    public override void SaveReviveCount(int _reviveCount)
    {
        if (initState)
            LocalInfoLogic.m_pIns.SetInt("Single_ReviveCount", _reviveCount);
    }

    /// <summary>
    /// Tab-separated row of the six counters.
    /// </summary>
    public override string ToString()
    {
        return Gold + "\t\t" + Gem + "\t\t" + Score + "\t\t" + MonsterKill + "\t\t" + Length + "\t\t" +
               ReviveCount;
    }
}
