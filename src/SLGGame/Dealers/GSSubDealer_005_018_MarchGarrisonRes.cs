/*
 * Passes the garrison march's result code and team id unchecked to WorldMapMgr.OnRecvMarchStart,
 * the call shared by the other march-start replies.
 */
using ALBasicProtocolPack;
using GC2GS.p005_WorldCityOp;

namespace SLGGame
{
    /// <summary>
    /// 出征驻防盟友主城的返回
    /// </summary>
    public class GSSubDealer_005_018_MarchGarrisonRes : WCGSubDealer<GC2GS_005_018_MarchGarrisonRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_005_018_MarchGarrisonRes _msg)
        {
            Singleton<WorldMapMgr>.instance.OnRecvMarchStart(_msg.getResultCode(), _msg.getTeamId());
        }
    }
}
