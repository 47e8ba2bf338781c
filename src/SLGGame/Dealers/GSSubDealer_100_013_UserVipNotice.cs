using ALBasicProtocolPack;
using GC2GS.p100_NoticeOp;

namespace SLGGame
{
    /// <summary>
    /// 玩家 VIP 等级与经验
    /// </summary>
    public class GSSubDealer_100_013_UserVipNotice : WCGSubDealer<GC2GS_100_013_UserVipNotice>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_100_013_UserVipNotice _msg)
        {
            Singleton<CharacterMgr>.instance.SetVip(_msg.getVipLevel(), _msg.getVipExp());
        }
    }
}
