/*
 * Hands the arena rank list reply to the arena manager's receive method as a whole; no field is
 * read or filtered here.
 */
using ALBasicProtocolPack;
using GC2GS.p026_ArenaOp;

namespace SLGGame
{
    /// <summary>
    /// 竞技场排行
    /// </summary>
    public class GSSubDealer_026_008_GetRankListRes : WCGSubDealer<GC2GS_026_008_GetRankListRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_026_008_GetRankListRes _msg)
        {
            Singleton<ArenaMgr>.instance.Recv_026_008_GetRankListRes(_msg);
        }
    }
}
