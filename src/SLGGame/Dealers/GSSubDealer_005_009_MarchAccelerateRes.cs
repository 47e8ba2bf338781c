/*
 * Passes the march speed-up reply's result code and team id unfiltered to
 * WorldMapMgr.OnRecvMarchAccelerate, so failures reach it as well.
 */
using ALBasicProtocolPack;
using GC2GS.p005_WorldCityOp;

namespace SLGGame
{
    /// <summary>
    /// 行军加速的返回
    /// </summary>
    public class GSSubDealer_005_009_MarchAccelerateRes : WCGSubDealer<GC2GS_005_009_MarchAccelerateRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_005_009_MarchAccelerateRes _msg)
        {
            Singleton<WorldMapMgr>.instance.OnRecvMarchAccelerate(_msg.getResultCode(), _msg.getTeamId());
        }
    }
}
