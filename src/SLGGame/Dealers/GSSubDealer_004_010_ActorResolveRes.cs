/*
 * On a zero result code from hero resolve, broadcasts UPDATE_HERO_ACTIVE with a null payload so
 * that listeners refresh; nothing else in the reply is read.
 */
using ALBasicProtocolPack;
using GC2GS.p004_ActorOp;

namespace SLGGame
{
    /// <summary>
    /// 英雄分解：分解所得随道具通知到来，这里刷新英雄界面
    /// </summary>
    public class GSSubDealer_004_010_ActorResolveRes : WCGSubDealer<GC2GS_004_010_ActorResolveRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_004_010_ActorResolveRes _msg)
        {
            if (_msg.getResultCode() != 0)
                return;
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_HERO_ACTIVE, null);
        }
    }
}
