/*
 * On result code 0, records the gift through OnBuyGift and sends a new gift-list request; the
 * reply to that request is handled by the 030_001 dealer, which refreshes the window. A nonzero
 * code is only logged, and no request is sent.
 */
using ALBasicProtocolPack;
using GC2GS.p030_GiftOp;

namespace SLGGame
{
    /// <summary>
    /// 领取免费礼包的结果：成功后重新请求礼包列表
    /// </summary>
    public class GSSubDealer_030_002_GainFreeItemsRes : WCGSubDealer<GC2GS_030_002_GainFreeItemsRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_030_002_GainFreeItemsRes _msg)
        {
            if (_msg.getResultCode() != 0)
            {
                UnityEngine.Debug.LogError("GSSubDealer_030_002_GainFreeItemsRes 错误ID:" + _msg.getResultCode());
                return;
            }
            Singleton<RechargeGiftMgr>.instance.OnBuyGift(_msg.getGiftId());
            WCGGSClientListener.instance.sendMesByLog(Writer_030_GiftOp.make_001_GiftInfoList());
        }
    }
}
