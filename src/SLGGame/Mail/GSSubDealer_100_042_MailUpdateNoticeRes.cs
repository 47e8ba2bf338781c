/*
 * Receives the 100_042 mail update notice and passes the whole message to
 * MailMgr.Recv_100_042_MailUpdateNoticeRes without handling it here.
 */
using ALBasicProtocolPack;
using GC2GS.p100_NoticeOp;

namespace SLGGame
{
    /// <summary>
    /// 邮件的已读、领取、收藏、删除
    /// </summary>
    public class GSSubDealer_100_042_MailUpdateNoticeRes : WCGSubDealer<GC2GS_100_042_MailUpdateNoticeRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_100_042_MailUpdateNoticeRes _msg)
        {
            Singleton<MailMgr>.instance.Recv_100_042_MailUpdateNoticeRes(_msg);
        }
    }
}
