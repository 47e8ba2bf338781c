/*
 * Receives the 011_002 send-mail result and passes the whole message to
 * MailMgr.Recv_011_002_SendMailRes without handling it here.
 */
using ALBasicProtocolPack;
using GC2GS.p011_MailOp;

namespace SLGGame
{
    /// <summary>
    /// 发送私信的结果
    /// </summary>
    public class GSSubDealer_011_002_SendMailRes : WCGSubDealer<GC2GS_011_002_SendMailRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_011_002_SendMailRes _msg)
        {
            Singleton<MailMgr>.instance.Recv_011_002_SendMailRes(_msg);
        }
    }
}
