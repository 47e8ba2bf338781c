/*
 * Forwards a player rank board reply whole to LeaderBoardMgr.Recv_007_004_PlayerRankRes, with no
 * check here.
 */
using ALBasicProtocolPack;
using GC2GS.p007_OtherOp;

namespace SLGGame
{
    /// <summary>
    /// 全服排行榜的一个榜
    /// </summary>
    public class GSSubDealer_007_004_PlayerRankRes : WCGSubDealer<GC2GS_007_004_PlayerRankRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_007_004_PlayerRankRes _msg)
        {
            Singleton<LeaderBoardMgr>.instance.Recv_007_004_PlayerRankRes(_msg);
        }
    }
}
