/*
 * Updates the VIP level and experience, reading the old VIP level before SetVip overwrites it.
 * Only a strictly higher VIP level opens the VIP-up window, and that new level is passed to it.
 */
using ALBasicProtocolPack;
using GC2GS.p100_NoticeOp;

namespace SLGGame
{
    /// <summary>
    /// 玩家 VIP 等级与经验；VIP 升级时打开 VIP 升级界面
    /// </summary>
    public class GSSubDealer_100_013_UserVipNotice : WCGSubDealer<GC2GS_100_013_UserVipNotice>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_100_013_UserVipNotice _msg)
        {
            bool _t_vipUp = _msg.getVipLevel() > Singleton<CharacterMgr>.instance.VipLevel;
            Singleton<CharacterMgr>.instance.SetVip(_msg.getVipLevel(), _msg.getVipExp());
            if (_t_vipUp)
                GUIWndVipUp.instance.OpenWnd(_msg.getVipLevel());
        }
    }
}
