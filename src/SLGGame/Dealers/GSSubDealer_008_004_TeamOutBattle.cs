/*
 * Handles the hero leave-team reply: a nonzero result code is logged as an error, then the code
 * and team id go to BattleTeamMgr.OnTeamOpRes in either case.
 */
using ALBasicProtocolPack;
using GC2GS.p008_TeamOp;

namespace SLGGame
{
    /// <summary>
    /// 英雄下阵的结果（队伍的新数据由队伍信息更新带来）
    /// </summary>
    public class GSSubDealer_008_004_TeamOutBattle : WCGSubDealer<GC2GS_008_004_TeamOutBattleRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_008_004_TeamOutBattleRes _msg)
        {
            // There is no return after the log, so failures still reach OnTeamOpRes.
            if (_msg.getResultCode() != 0)
                UnityEngine.Debug.LogError("GSSubDealer_008_004_TeamOutBattle 错误ID:" + _msg.getResultCode());
            Singleton<BattleTeamMgr>.instance.OnTeamOpRes(_msg.getResultCode(), _msg.getTeamId());
        }
    }
}
