/*
 * Receives the 011_013 shared war report reply and passes the whole message to
 * MailMgr.Recv_011_013_GetShareWarReportRes without handling it here.
 */
using ALBasicProtocolPack;
using GC2GS.p011_MailOp;

namespace SLGGame
{
    /// <summary>
    /// 聊天中分享的战报
    /// </summary>
    public class GSSubDealer_011_013_GetShareWarReportRes : WCGSubDealer<GC2GS_011_013_GetShareWarReportRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_011_013_GetShareWarReportRes _msg)
        {
            Singleton<MailMgr>.instance.Recv_011_013_GetShareWarReportRes(_msg);
        }
    }
}
