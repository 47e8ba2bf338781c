/*
 * Stores the war-token restore countdown and then the current war tokens on CurrencyMgr, in that
 * order, from a single notice. The dealer keeps no state.
 */
using ALBasicProtocolPack;
using GC2GS.p100_NoticeOp;

namespace SLGGame
{
    /// <summary>
    /// 战令与恢复倒计时
    /// </summary>
    public class GSSubDealer_100_015_WarTokenNotice : WCGSubDealer<GC2GS_100_015_WarTokenNotice>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_100_015_WarTokenNotice _msg)
        {
            Singleton<CurrencyMgr>.instance.InitWarTokenSecondTime(_msg.getRestoreSec());
            Singleton<CurrencyMgr>.instance.ReplyWarToken(_msg.getWarToken());
        }
    }
}
