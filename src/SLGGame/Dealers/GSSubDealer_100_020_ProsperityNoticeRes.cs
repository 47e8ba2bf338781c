/*
 * Copies current prosperity, maximum prosperity and the remaining seconds straight into the
 * ProsperityModel singleton's properties. It makes no checks and sends no messages.
 */
using ALBasicProtocolPack;
using GC2GS.p100_NoticeOp;

namespace SLGGame
{
    /// <summary>
    /// 州府繁荣度
    /// </summary>
    public class GSSubDealer_100_020_ProsperityNoticeRes : WCGSubDealer<GC2GS_100_020_ProsperityNoticeRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_100_020_ProsperityNoticeRes _msg)
        {
            Singleton<ProsperityModel>.instance.CurrentProsperity = _msg.getProsperity();
            Singleton<ProsperityModel>.instance.MaxProsperity = _msg.getMaxProsperity();
            Singleton<ProsperityModel>.instance.ReversionTime = _msg.getRemainTm();
        }
    }
}
