/*
 * Passes the defence team query reply to the arena manager's receive method as a whole; this
 * dealer neither reads nor checks any of its fields.
 */
using ALBasicProtocolPack;
using GC2GS.p026_ArenaOp;

namespace SLGGame
{
    /// <summary>
    /// 查看玩家的防守阵容
    /// </summary>
    public class GSSubDealer_026_002_QueryDefineTeamRes : WCGSubDealer<GC2GS_026_002_QueryDefineTeamRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_026_002_QueryDefineTeamRes _msg)
        {
            Singleton<ArenaMgr>.instance.Recv_026_002_QueryDefineTeamRes(_msg);
        }
    }
}
