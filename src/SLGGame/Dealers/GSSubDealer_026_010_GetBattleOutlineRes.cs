/*
 * Passes the battle outline reply to the arena manager as a whole; both teams and the record are
 * read inside that manager, not here.
 */
using ALBasicProtocolPack;
using GC2GS.p026_ArenaOp;

namespace SLGGame
{
    /// <summary>
    /// 战斗概要（双方阵容和战斗记录）
    /// </summary>
    public class GSSubDealer_026_010_GetBattleOutlineRes : WCGSubDealer<GC2GS_026_010_GetBattleOutlineRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_026_010_GetBattleOutlineRes _msg)
        {
            Singleton<ArenaMgr>.instance.Recv_026_010_GetBattleOutlineRes(_msg);
        }
    }
}
