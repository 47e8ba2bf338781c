/*
 * Forwards the activity draw result unchanged to the activity manager. Unlike the normal altar
 * dealer, it unpacks no fields and refreshes no window here.
 */
using ALBasicProtocolPack;
using GC2GS.p028_ActivityOp;

namespace SLGGame
{
    /// <summary>
    /// 活动抽卡结果
    /// </summary>
    public class GSSubDealer_028_015_ActivityAltarHeroRes : WCGSubDealer<GC2GS_028_015_ActivityAltarHeroRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_028_015_ActivityAltarHeroRes _msg)
        {
            Singleton<ActivityMgr>.instance.Recv_028_015_ActivityAltarHeroRes(_msg);
        }
    }
}
