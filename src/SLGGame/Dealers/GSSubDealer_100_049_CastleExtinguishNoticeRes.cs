/*
 * Marks the player's own main city as no longer on fire by clearing the fire flag in the main city
 * model; the notice carries nothing else.
 */
using ALBasicProtocolPack;
using GC2GS.p100_NoticeOp;

namespace SLGGame
{
    /// <summary>
    /// 主城的火已灭
    /// </summary>
    public class GSSubDealer_100_049_CastleExtinguishNoticeRes : WCGSubDealer<GC2GS_100_049_CastleExtinguishNoticeRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_100_049_CastleExtinguishNoticeRes _msg)
        {
            Singleton<MainCityModel>.instance.SetFire(false);
        }
    }
}
