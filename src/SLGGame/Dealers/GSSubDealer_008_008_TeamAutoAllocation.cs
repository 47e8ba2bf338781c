/*
 * Handles the auto troop-allocation reply: a nonzero result code is logged as an error, then the
 * code and team id are passed to BattleTeamMgr.OnTeamOpRes in either case.
 */
using ALBasicProtocolPack;
using GC2GS.p008_TeamOp;

namespace SLGGame
{
    /// <summary>
    /// 自动配兵的结果（队伍的新数据由队伍信息更新带来）
    /// </summary>
    public class GSSubDealer_008_008_TeamAutoAllocation : WCGSubDealer<GC2GS_008_008_TeamAutoAllocationRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_008_008_TeamAutoAllocationRes _msg)
        {
            // There is no return after the log, so failures still reach OnTeamOpRes.
            if (_msg.getResultCode() != 0)
                UnityEngine.Debug.LogError("GSSubDealer_008_008_TeamAutoAllocation 错误ID:" + _msg.getResultCode());
            Singleton<BattleTeamMgr>.instance.OnTeamOpRes(_msg.getResultCode(), _msg.getTeamId());
        }
    }
}
