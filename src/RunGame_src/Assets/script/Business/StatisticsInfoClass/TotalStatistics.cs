//存档类
public class TotalStatistics : StatisticsInfoBase
{
    /// <summary>
    /// Encrypted play count, handled like the base counters.
    /// </summary>
    private int gamePlayCount;
    public System.Action<int> OnGamePlayCountChange = a => { };
    public event System.Action<int> OnGamePlayCountChangeEvent;

    /// <summary>
    /// Not a StatisticsInfoBase property, so base Add and Update never change it.
    /// </summary>
    public int GamePlayCount
    {
        get
        {
            return gamePlayCount.Decrypt();
        }
        set
        {
            if (gamePlayCount != value.Encrypt())
            {
                gamePlayCount = value.Encrypt();
                OnGamePlayCountChange(value);
                if (OnGamePlayCountChangeEvent != null) OnGamePlayCountChangeEvent(value);
                SaveGamePlayCount(value);
            }
        }
    }

    /// <summary>
    /// GamePlayCount is assigned before initState turns true, so no starting value is saved.
    /// </summary>
    public TotalStatistics(int _gold = 0, int _gem = 0, int _score = 0, int _monsterKill = 0, int _length = 0, int _reviveCount = 0, int _gamePlayCount = 0)
        : base(_gold, _gem, _score, _monsterKill, _length, _reviveCount)
    {
        GamePlayCount = _gamePlayCount;
        initState = true;
    }

    /// <summary>
    /// Not virtual; only the GamePlayCount setter calls it.
    /// </summary>
    public void SaveGamePlayCount(int _gamePlayCount)
    {
        if (initState)
            LocalInfoLogic.m_pIns.SetInt("Total_GamePlayCount", _gamePlayCount);
    }

    /// <summary>
    /// Each override writes its value under a "Total_" key, guarded by initState.
    /// </summary>
    public override void SaveGold(int _gold)
    {
        if (initState)
            LocalInfoLogic.m_pIns.SetInt("Total_Gold", _gold);
        
    }

    public override void SaveGem(int _gem)
    {
        if (initState)
            LocalInfoLogic.m_pIns.SetInt("Total_Gem", _gem);
    }

    public override void SaveScore(int _score)
    {
        if (initState)
            LocalInfoLogic.m_pIns.SetInt("Total_Score", _score);
    }

    public override void SaveMonsterKill(int _monsterKill)
    {
        if (initState)
            LocalInfoLogic.m_pIns.SetInt("Total_MonsterKill", _monsterKill);
    }

    /// <summary>
    /// Truncated to int for storage.
    /// </summary>
    public override void SaveLength(float _length)
    {
        if (initState)
            LocalInfoLogic.m_pIns.SetInt("Total_Length", (int)_length);
    }

    public override void SaveReviveCount(int _reviveCount)
    {
        if (initState)
            LocalInfoLogic.m_pIns.SetInt("Total_ReviveCount", _reviveCount);
    }

    /// <summary>
    /// Same tab-separated row as SingleStatistics, with GamePlayCount appended.
    /// </summary>
    public override string ToString()
    {
        return Gold + "\t\t" + Gem + "\t\t" +Score + "\t\t" + MonsterKill + "\t\t" + Length + "\t\t" +
                ReviveCount + "\t\t" + GamePlayCount;
    }
}
