/*
 * Updates the player's guild id, name, code and next join time. The old guild id is read before
 * SetGuild overwrites it, so only a change from a non-zero id to 0 sends GUILD_EXIT.
 */
using ALBasicProtocolPack;
using GC2GS.p100_NoticeOp;

namespace SLGGame
{
    /// <summary>
    /// 加入或退出公会
    /// </summary>
    public class GSSubDealer_100_016_PlayerGuildIdChangeRes : WCGSubDealer<GC2GS_100_016_PlayerGuildIdChangeRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_100_016_PlayerGuildIdChangeRes _msg)
        {
            bool _t_left = Singleton<CharacterMgr>.instance.GuildId != 0 && _msg.getGuildId() == 0;
            Singleton<CharacterMgr>.instance.SetGuild(_msg.getGuildId(), _msg.getGuildName(), _msg.getGuildCode(), _msg.getNextJoinTime());
            // 离开公会（退出或被踢）：公会界面随之关闭
            if (_t_left)
                SlgMsgSend.SendMsg(SlgMsgType.GUILD_EXIT);
        }
    }
}
