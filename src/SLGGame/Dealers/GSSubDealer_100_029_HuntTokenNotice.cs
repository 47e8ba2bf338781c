/*
 * Feeds the hunt-token notice into the currency manager: first the restore countdown in seconds,
 * then the current token count, always in that order.
 */
using ALBasicProtocolPack;
using GC2GS.p100_NoticeOp;

namespace SLGGame
{
    /// <summary>
    /// 狩猎令与恢复倒计时
    /// </summary>
    public class GSSubDealer_100_029_HuntTokenNotice : WCGSubDealer<GC2GS_100_029_HuntTokenNotice>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_100_029_HuntTokenNotice _msg)
        {
            Singleton<CurrencyMgr>.instance.InitHuntTokenSecondTime(_msg.getRestoreSec());
            Singleton<CurrencyMgr>.instance.ReplyHuntToken(_msg.getHuntToken());
        }
    }
}
