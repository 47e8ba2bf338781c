/*
 * Passes the built-in VIP level and experience from the notice together to the character manager
 * in a single call; there is no other work.
 */
using ALBasicProtocolPack;
using GC2GS.p100_NoticeOp;

namespace SLGGame
{
    /// <summary>
    /// 内置 VIP 等级与经验
    /// </summary>
    public class GSSubDealer_100_057_BuiltinVipLvNoticeRes : WCGSubDealer<GC2GS_100_057_BuiltinVipLvNoticeRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_100_057_BuiltinVipLvNoticeRes _msg)
        {
            Singleton<CharacterMgr>.instance.SetVip(_msg.getVipLevel(), _msg.getVipExp());
        }
    }
}
