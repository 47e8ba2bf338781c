/*
 * Handles the ordnance join-team reply: a nonzero result code is logged as an error, then the code
 * and team id are passed to BattleTeamMgr.OnTeamOpRes in either case.
 */
using ALBasicProtocolPack;
using GC2GS.p008_TeamOp;

namespace SLGGame
{
    /// <summary>
    /// 军械入阵的结果（队伍的新数据由队伍信息更新带来）
    /// </summary>
    public class GSSubDealer_008_005_TeamOrdnanceIntoBattle : WCGSubDealer<GC2GS_008_005_TeamOrdnanceIntoBattleRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_008_005_TeamOrdnanceIntoBattleRes _msg)
        {
            // There is no return after the log, so failures still reach OnTeamOpRes.
            if (_msg.getResultCode() != 0)
                UnityEngine.Debug.LogError("GSSubDealer_008_005_TeamOrdnanceIntoBattle 错误ID:" + _msg.getResultCode());
            Singleton<BattleTeamMgr>.instance.OnTeamOpRes(_msg.getResultCode(), _msg.getTeamId());
        }
    }
}
