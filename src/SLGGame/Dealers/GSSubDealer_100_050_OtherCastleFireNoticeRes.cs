/*
 * Passes another player's castle fire state to the world-map resources, keyed by that player's
 * uid, together with the fire end time from the notice.
 */
using ALBasicProtocolPack;
using GC2GS.p100_NoticeOp;

namespace SLGGame
{
    /// <summary>
    /// 其他玩家的主城着火或火已灭
    /// </summary>
    public class GSSubDealer_100_050_OtherCastleFireNoticeRes : WCGSubDealer<GC2GS_100_050_OtherCastleFireNoticeRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_100_050_OtherCastleFireNoticeRes _msg)
        {
            Singleton<WorldMapResource>.instance.SetCastleFire(_msg.getUid(), _msg.getFireEndTm());
        }
    }
}
