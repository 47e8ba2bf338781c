/*
 * Receives the 011_008 mail content reply and passes the whole message to
 * MailMgr.Recv_011_008_MailContentRes without handling it here.
 */
using ALBasicProtocolPack;
using GC2GS.p011_MailOp;

namespace SLGGame
{
    /// <summary>
    /// 战报的战斗记录
    /// </summary>
    public class GSSubDealer_011_008_MailContentRes : WCGSubDealer<GC2GS_011_008_MailContentRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_011_008_MailContentRes _msg)
        {
            Singleton<MailMgr>.instance.Recv_011_008_MailContentRes(_msg);
        }
    }
}
