/*
 * Receives the 100_017 mail notice and passes the whole message to MailMgr.Recv_100_017_MailNotice
 * without handling it here.
 */
using ALBasicProtocolPack;
using GC2GS.p100_NoticeOp;

namespace SLGGame
{
    /// <summary>
    /// 新邮件（登录时为整个邮箱）
    /// </summary>
    public class GSSubDealer_100_017_MailNotice : WCGSubDealer<GC2GS_100_017_MailNotice>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_100_017_MailNotice _msg)
        {
            Singleton<MailMgr>.instance.Recv_100_017_MailNotice(_msg);
        }
    }
}
