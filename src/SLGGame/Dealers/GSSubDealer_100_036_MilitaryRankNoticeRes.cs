/*
 * Passes the exploit id and the per-rank holder counts from the notice together to the character
 * manager in a single call.
 */
using ALBasicProtocolPack;
using GC2GS.p100_NoticeOp;

namespace SLGGame
{
    /// <summary>
    /// 军衔与各军衔的持有人数
    /// </summary>
    public class GSSubDealer_100_036_MilitaryRankNoticeRes : WCGSubDealer<GC2GS_100_036_MilitaryRankNoticeRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_100_036_MilitaryRankNoticeRes _msg)
        {
            Singleton<CharacterMgr>.instance.SetExploit(_msg.getExploitId(), _msg.getRankCounts());
        }
    }
}
