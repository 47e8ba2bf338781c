/*
 * Passes the grid garrison march's result code and team id unchecked to
 * WorldMapMgr.OnRecvMarchStart, the call shared by the other march-start replies.
 */
using ALBasicProtocolPack;
using GC2GS.p005_WorldCityOp;

namespace SLGGame
{
    /// <summary>
    /// 出征驻防王城格子的返回
    /// </summary>
    public class GSSubDealer_005_025_CityGridGarrisonRes : WCGSubDealer<GC2GS_005_025_CityGridGarrisonRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_005_025_CityGridGarrisonRes _msg)
        {
            Singleton<WorldMapMgr>.instance.OnRecvMarchStart(_msg.getResultCode(), _msg.getTeamId());
        }
    }
}
