/*
 * Hands the full list of passive effects to MainCityModel.SetPassiveEffectInfos. Each notice
 * carries every effect of the main city, not only the changes.
 */
using ALBasicProtocolPack;
using GC2GS.p100_NoticeOp;

namespace SLGGame
{
    /// <summary>
    /// 主城的全部被动效果
    /// </summary>
    public class GSSubDealer_100_022_PassiveEffectInfosNoticeRes : WCGSubDealer<GC2GS_100_022_PassiveEffectInfosNoticeRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_100_022_PassiveEffectInfosNoticeRes _msg)
        {
            Singleton<MainCityModel>.instance.SetPassiveEffectInfos(_msg.getEffects());
        }
    }
}
