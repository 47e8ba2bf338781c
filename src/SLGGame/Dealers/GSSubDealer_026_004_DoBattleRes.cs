/*
 * Hands the arena challenge result message as a whole to the arena manager, where the outcome is
 * read and acted on.
 */
using ALBasicProtocolPack;
using GC2GS.p026_ArenaOp;

namespace SLGGame
{
    /// <summary>
    /// 挑战结果
    /// </summary>
    public class GSSubDealer_026_004_DoBattleRes : WCGSubDealer<GC2GS_026_004_DoBattleRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_026_004_DoBattleRes _msg)
        {
            Singleton<ArenaMgr>.instance.Recv_026_004_DoBattleRes(_msg);
        }
    }
}
