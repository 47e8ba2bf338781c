/*
 * Forwards each rank change notice unchanged to the arena manager. It arrives as a push, and all
 * handling of the new rank is done there.
 */
using ALBasicProtocolPack;
using GC2GS.p026_ArenaOp;

namespace SLGGame
{
    /// <summary>
    /// 排名变化通知
    /// </summary>
    public class GSSubDealer_026_009_NoticeRankChangeRes : WCGSubDealer<GC2GS_026_009_NoticeRankChangeRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_026_009_NoticeRankChangeRes _msg)
        {
            Singleton<ArenaMgr>.instance.Recv_026_009_NoticeRankChangeRes(_msg);
        }
    }
}
