using ALBasicProtocolPack;
using GC2GS.p100_NoticeOp;

namespace SLGGame
{
    /// <summary>
    /// 玩家战力
    /// </summary>
    public class GSSubDealer_100_032_StrengthScoreNoticeRes : WCGSubDealer<GC2GS_100_032_StrengthScoreNoticeRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_100_032_StrengthScoreNoticeRes _msg)
        {
            Singleton<CharacterMgr>.instance.SetPower(_msg.getPower());
        }
    }
}
