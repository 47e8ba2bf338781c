/*
 * Turns a marquee notice into one ChatInfo. It appends that entry to the system chat channel and
 * queues its text for the marquee, with a refresh message after each step. A notice without
 * marquee info is dropped.
 */
using ALBasicProtocolPack;
using GC2GS.p100_NoticeOp;

namespace SLGGame
{
    /// <summary>
    /// 跑马灯消息：记入系统频道的聊天，并排入跑马灯队列
    /// </summary>
    public class GSSubDealer_100_047_MarqueeNotice : WCGSubDealer<GC2GS_100_047_MarqueeNotice>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_100_047_MarqueeNotice _msg)
        {
            if (null == _msg.getMarqueeInfo())
                return;

            ChatInfo _t_info = new ChatInfo(_msg.getMarqueeInfo());
            Singleton<ChatMgr>.instance.GetChatInfoList(ChatChannel.System).Add(_t_info);
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_CHAT_ALL);

            Singleton<ChatMgr>.instance.msgList.Add(_t_info.GetContent(false));
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_CHAT_HORSERACELAMP);
        }
    }
}
