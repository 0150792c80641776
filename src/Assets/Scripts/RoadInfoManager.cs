using LitJson;
using System.Collections.Generic;
using UnityEngine;

public partial class RoadInfoManager
{
    private static readonly float CENTER_POS;
    private static readonly float CAR_HEIGHT;
    private static readonly float BRIDGE_HEIGHT;
    private static readonly float FLOVERBED_HEIGHT;
    private static readonly float SPILING_HEIGHT;
    private static readonly float INDICATORBOARD_HEIGHT;

    // シングルトン
    private static RoadInfoManager m_pInstance;

    // 道路の連結情報
    private Dictionary<RoadID, RoadInfo> m_RoadMap;

    private List<RoadID> list;

    private CoinListPosInfoNew CoinListPosInfo2;
    private CoinListPosInfoNew CoinListPosInfo1;
    private CoinListPosInfoNew CoinListPosInfo3;
    private CoinListPosInfoNew CoinListPosInfo4;
    private CoinListPosInfoNew CoinListPosInfo5;
    private CoinListPosInfoNew CoinListPosInfo6;
    private CoinListPosInfoNew CoinListPosInfo7;
    private CoinListPosInfoNew CoinListPosInfo8;
}
