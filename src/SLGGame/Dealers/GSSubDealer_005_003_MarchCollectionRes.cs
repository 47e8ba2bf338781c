/*
 * Passes the collection march reply's result code and team id to WorldMapMgr.OnRecvMarchStart, the
 * call shared by the other march-start replies.
 */
using ALBasicProtocolPack;
using GC2GS.p005_WorldCityOp;

namespace SLGGame
{
    /// <summary>
    /// 出征采集的返回
    /// </summary>
    public class GSSubDealer_005_003_MarchCollectionRes : WCGSubDealer<GC2GS_005_003_MarchCollectionRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_005_003_MarchCollectionRes _msg)
        {
            Singleton<WorldMapMgr>.instance.OnRecvMarchStart(_msg.getResultCode(), _msg.getTeamId());
        }
    }
}
