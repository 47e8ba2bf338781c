/*
 * Forwards the arena reward claim reply unchanged to the arena manager, which reads the result and
 * updates state; this dealer checks nothing.
 */
using ALBasicProtocolPack;
using GC2GS.p026_ArenaOp;

namespace SLGGame
{
    /// <summary>
    /// 领取竞技场奖励
    /// </summary>
    public class GSSubDealer_026_007_ReceiveRewardRes : WCGSubDealer<GC2GS_026_007_ReceiveRewardRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_026_007_ReceiveRewardRes _msg)
        {
            Singleton<ArenaMgr>.instance.Recv_026_007_ReceiveRewardRes(_msg);
        }
    }
}
