/*
 * Passes the march cancel reply's result code and team id unfiltered to
 * WorldMapMgr.OnRecvMarchCancle, so failures reach it as well.
 */
using ALBasicProtocolPack;
using GC2GS.p005_WorldCityOp;

namespace SLGGame
{
    /// <summary>
    /// 撤回行军的返回
    /// </summary>
    public class GSSubDealer_005_008_MarchCancleRes : WCGSubDealer<GC2GS_005_008_MarchCancleRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_005_008_MarchCancleRes _msg)
        {
            Singleton<WorldMapMgr>.instance.OnRecvMarchCancle(_msg.getResultCode(), _msg.getTeamId());
        }
    }
}
