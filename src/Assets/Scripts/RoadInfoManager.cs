/*
 * Part of the road info manager whose private constructor fills all eight coin-list position
 * fields with one helix layout built by helixFunc under COINLIST_ID_01.
 */
using LitJson;
using System.Collections.Generic;
using UnityEngine;

public partial class RoadInfoManager
{
    private static readonly float BRIDGE_HEIGHT;
    private static readonly float SPILING_HEIGHT;

    private CoinListPosInfoNew CoinListPosInfo2;
    private CoinListPosInfoNew CoinListPosInfo1;
    private CoinListPosInfoNew CoinListPosInfo3;
    private CoinListPosInfoNew CoinListPosInfo4;
    private CoinListPosInfoNew CoinListPosInfo5;
    private CoinListPosInfoNew CoinListPosInfo6;
    private CoinListPosInfoNew CoinListPosInfo7;
    private CoinListPosInfoNew CoinListPosInfo8;

    // 高空路的螺旋金币：一圈12个，前后间距与直线金币相同
    private RoadInfoManager()
    {
        // The chained assignment makes a single constructor call, so every field gets that same
        // result; to give one field its own layout, take it out of the chain.
        CoinListPosInfo1 = CoinListPosInfo2 = CoinListPosInfo3 = CoinListPosInfo4 = CoinListPosInfo5 = CoinListPosInfo6 = CoinListPosInfo7 = CoinListPosInfo8
            = new CoinListPosInfoNew(CoinListID.COINLIST_ID_01, helixFunc(15.0f, SIDE_POS, 3.0f, 0.0f, 180.0f));
    }
}
