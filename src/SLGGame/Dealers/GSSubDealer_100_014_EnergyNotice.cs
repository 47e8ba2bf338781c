/*
 * Stores the energy restore countdown and then the current energy on CurrencyMgr, in that order,
 * from a single energy notice. The dealer keeps no state.
 */
using ALBasicProtocolPack;
using GC2GS.p100_NoticeOp;

namespace SLGGame
{
    /// <summary>
    /// 体力与恢复倒计时
    /// </summary>
    public class GSSubDealer_100_014_EnergyNotice : WCGSubDealer<GC2GS_100_014_EnergyNotice>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_100_014_EnergyNotice _msg)
        {
            Singleton<CurrencyMgr>.instance.InitEnergySecondTime(_msg.getRestoreSec());
            Singleton<CurrencyMgr>.instance.ReplyEnergy(_msg.getEnergy());
        }
    }
}
