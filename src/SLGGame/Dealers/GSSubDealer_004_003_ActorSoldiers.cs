/*
 * Passes the troop-allocation reply's result code and team id to BattleTeamMgr.OnTeamOpRes without
 * filtering, so failures reach it as well as successes.
 */
using ALBasicProtocolPack;
using GC2GS.p004_ActorOp;

namespace SLGGame
{
    /// <summary>
    /// 队伍配兵的结果：成功时调用请求带的回调（新的兵数随队伍信息更新到来）
    /// </summary>
    public class GSSubDealer_004_003_ActorSoldiers : WCGSubDealer<GC2GS_004_003_ActorSoldiersRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_004_003_ActorSoldiersRes _msg)
        {
            Singleton<BattleTeamMgr>.instance.OnTeamOpRes(_msg.getResultCode(), _msg.getTeamId());
        }
    }
}
