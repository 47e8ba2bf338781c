/*
 * Passes the castle attack march's result code and team id unchecked to
 * WorldMapMgr.OnRecvMarchStart, the call shared by the other march-start replies.
 */
using ALBasicProtocolPack;
using GC2GS.p005_WorldCityOp;

namespace SLGGame
{
    /// <summary>
    /// 出征攻打玩家主城的返回
    /// </summary>
    public class GSSubDealer_005_017_MarchHitCastleRes : WCGSubDealer<GC2GS_005_017_MarchHitCastleRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_005_017_MarchHitCastleRes _msg)
        {
            Singleton<WorldMapMgr>.instance.OnRecvMarchStart(_msg.getResultCode(), _msg.getTeamId());
        }
    }
}
