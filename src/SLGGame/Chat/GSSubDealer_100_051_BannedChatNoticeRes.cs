/*
 * Passes the banned-chat notice to ChatMgr, which blocks chat while the notice's end time is
 * non-zero and still in the future.
 */
using ALBasicProtocolPack;
using GC2GS.p100_NoticeOp;

namespace SLGGame
{
    /// <summary>
    /// 禁言的通知（结束时间为 0 时解除）
    /// </summary>
    public class GSSubDealer_100_051_BannedChatNoticeRes : WCGSubDealer<GC2GS_100_051_BannedChatNoticeRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_100_051_BannedChatNoticeRes _msg)
        {
            Singleton<ChatMgr>.instance.Recv_100_051_BannedChatNoticeRes(_msg);
        }
    }
}
