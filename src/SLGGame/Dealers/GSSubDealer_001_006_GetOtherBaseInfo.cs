/*
 * Turns a reply about another player into a PlayerBaseInfo and sends it on as
 * GET_OTHERPLAYER_INFO.
 */
using ALBasicProtocolPack;
using GC2GS.p001_BasicOp;

namespace SLGGame
{
    /// <summary>
    /// 其他玩家的基础信息返回（按 uid 查询）；查询失败时消息内容为 null
    /// </summary>
    public class GSSubDealer_001_006_GetOtherBaseInfo : WCGSubDealer<GC2GS_001_006_GetOtherBaseInfoRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_001_006_GetOtherBaseInfoRes _msg)
        {
            // Any nonzero result sends a null payload, so every listener must check for null
            // before reading fields.
            if (_msg.getResult() != 0)
            {
                SlgMsgSend.SendMsg(SlgMsgType.GET_OTHERPLAYER_INFO, null);
                return;
            }

            // The object is built field by field from the reply, and only a complete one is sent.
            PlayerBaseInfo pbi = new PlayerBaseInfo();
            pbi.uid = _msg.getUid();
            pbi.name = _msg.getName();
            pbi.level = _msg.getLevel();
            pbi.vipLevel = _msg.getVipLevel();
            pbi.icon = _msg.getIcon();
            pbi.power = _msg.getPower();
            pbi.guildId = _msg.getGuildId();
            pbi.guildName = _msg.getGuildName();
            pbi.guildCode = _msg.getGuildCode();

            SlgMsgSend.SendMsg(SlgMsgType.GET_OTHERPLAYER_INFO, pbi);
        }
    }
}
