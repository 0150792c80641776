/*
 * Tracks a lottery coin count capped at MaxCount, loaded from "LotteryCoinCount" in the
 * constructor and saved back after every successful add or use, so LocalInfoLogic.m_pIns must
 * exist before construction.
 */
using GameLogicNew.RoleLogicNew;
using UnityEngine;

public class LotteryInfo
{
    public LotteryInfo()
    {
        loadLotteryCoinCount();
    }

    public static readonly int MaxCount = 99;
    private int lotteryCoinCount;
    public int LotteryCoinCount
    {
        get
        {
            return lotteryCoinCount;
        }

        private set
        {
            lotteryCoinCount = value;
            Debug.LogError("!!! lotteryCoinCount = " + lotteryCoinCount);
        }
    }

    /// <summary>
    /// Adds only if the result stays at or under 99; otherwise _forceGet clamps to 99 and still
    /// reports success. E.g. with 95 coins, adding 10 returns false and changes nothing, or with
    /// _forceGet sets 99.
    /// </summary>
    public bool AddLC(int _count = 1, bool _forceGet = false)
    {
        if (!IsMax(_count))
        {
            LotteryCoinCount += _count;
            saveLotteryCoinCount();
            return true;
        }

        if (_forceGet)
        {
            LotteryCoinCount = MaxCount;
            saveLotteryCoinCount();
            return true;
        }
        return false;
    }

    public bool IsMax(int _count)
    {
        if (MaxCount < LotteryCoinCount + _count)
        {
            MyDebug.LogError("Lottery Coint Count IsMax");
            return true;
        }
        return false;
    }

    /// <summary>
    /// Spends only when the whole amount is held; a shortfall changes nothing and returns false.
    /// </summary>
    public bool UseLC(int _count = 1)
    {
        if (LotteryCoinCount >= _count)
        {
            LotteryCoinCount -= _count;
            saveLotteryCoinCount();

            return true;
        }

        return false;
    }

    void saveLotteryCoinCount()
    {
        LocalInfoLogic.m_pIns.SetInt("LotteryCoinCount", LotteryCoinCount);
    }

    void loadLotteryCoinCount()
    {
        LotteryCoinCount = LocalInfoLogic.m_pIns.GetInt("LotteryCoinCount", 0);
        Debug.LogError("LotteryCoinCount = " + LotteryCoinCount);
    }
}
