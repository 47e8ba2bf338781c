/*
 * Routes the online and daily login reward info to the recharge gift manager rather than the
 * activity manager, even though the message belongs to the activity protocol group.
 */
using ALBasicProtocolPack;
using GC2GS.p028_ActivityOp;

namespace SLGGame
{
    /// <summary>
    /// 在线奖励和每日登录奖励的信息
    /// </summary>
    public class GSSubDealer_028_011_NoticeActicityOnlineAndLoginInfoRes : WCGSubDealer<GC2GS_028_011_NoticeActicityOnlineAndLoginInfoRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_028_011_NoticeActicityOnlineAndLoginInfoRes _msg)
        {
            Singleton<RechargeGiftMgr>.instance.Recv_028_011_NoticeActicityOnlineAndLoginInfoRes(_msg);
        }
    }
}
