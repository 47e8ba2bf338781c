/*
 * Forwards the result of one festival exchange unchanged to the activity manager. Any result code
 * is checked there, since this dealer reads no field of the message.
 */
using ALBasicProtocolPack;
using GC2GS.p028_ActivityOp;

namespace SLGGame
{
    /// <summary>
    /// 节日兑换一项
    /// </summary>
    public class GSSubDealer_028_019_ActicityFestivalExchangeItemRes : WCGSubDealer<GC2GS_028_019_ActicityFestivalExchangeItemRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_028_019_ActicityFestivalExchangeItemRes _msg)
        {
            Singleton<ActivityMgr>.instance.Recv_028_019_ActicityFestivalExchangeItemRes(_msg);
        }
    }
}
