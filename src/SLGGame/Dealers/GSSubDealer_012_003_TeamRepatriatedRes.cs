/*
 * Passes the repatriation result code to WorldMapMgr.OnRecvTeamRepatriated on both success and
 * failure; this handler reads no team id from the reply.
 */
using ALBasicProtocolPack;
using GC2GS.p012_GarrisonTeamOp;

namespace SLGGame
{
    /// <summary>
    /// 遣返盟友驻防队伍的结果（0 为成功，其他为队伍状态已变）
    /// </summary>
    public class GSSubDealer_012_003_TeamRepatriatedRes : WCGSubDealer<GC2GS_012_003_TeamRepatriatedRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_012_003_TeamRepatriatedRes _msg)
        {
            Singleton<WorldMapMgr>.instance.OnRecvTeamRepatriated(_msg.getResultCode());
        }
    }
}
