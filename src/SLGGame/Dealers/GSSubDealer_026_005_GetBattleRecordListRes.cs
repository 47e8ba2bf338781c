/*
 * Forwards the battle record list reply unchanged to the arena manager's receive method. An empty
 * or failed list is handled there, since nothing is read here.
 */
using ALBasicProtocolPack;
using GC2GS.p026_ArenaOp;

namespace SLGGame
{
    /// <summary>
    /// 战斗记录列表
    /// </summary>
    public class GSSubDealer_026_005_GetBattleRecordListRes : WCGSubDealer<GC2GS_026_005_GetBattleRecordListRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_026_005_GetBattleRecordListRes _msg)
        {
            Singleton<ArenaMgr>.instance.Recv_026_005_GetBattleRecordListRes(_msg);
        }
    }
}
