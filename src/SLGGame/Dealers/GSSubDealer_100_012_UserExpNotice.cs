/*
 * Updates the player's level and experience. The new level is compared with the stored one before
 * SetPlayerExp overwrites it, and only a strictly higher level opens the level-up window.
 */
using ALBasicProtocolPack;
using GC2GS.p100_NoticeOp;

namespace SLGGame
{
    /// <summary>
    /// 玩家经验与等级；升级时打开升级界面
    /// </summary>
    public class GSSubDealer_100_012_UserExpNotice : WCGSubDealer<GC2GS_100_012_UserExpNotice>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_100_012_UserExpNotice _msg)
        {
            bool _t_levelUp = _msg.getLevel() > Singleton<CharacterMgr>.instance.PlayerLevel;
            Singleton<CharacterMgr>.instance.SetPlayerExp(_msg.getLevel(), _msg.getExp());
            if (_t_levelUp)
                GUIWndPlayerLevelUp.instance.showWnd();
        }
    }
}
