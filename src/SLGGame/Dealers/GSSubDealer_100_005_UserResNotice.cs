/*
 * Hands the whole resource-change notice to CurrencyMgr.UpdateCurrencyValue without unpacking it.
 * The dealer keeps no state of its own.
 */
using ALBasicProtocolPack;
using GC2GS.p100_NoticeOp;

namespace SLGGame
{
    /// <summary>
    /// 资源数量变化
    /// </summary>
    public class GSSubDealer_100_005_UserResNotice : WCGSubDealer<GC2GS_100_005_UserResNotice>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_100_005_UserResNotice _msg)
        {
            Singleton<CurrencyMgr>.instance.UpdateCurrencyValue(_msg);
        }
    }
}
