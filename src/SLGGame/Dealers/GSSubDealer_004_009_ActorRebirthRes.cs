/*
 * On a successful rebirth reply, this handler only broadcasts UPDATE_HERO_ACTIVE with a null
 * payload; it reads no field of the reply other than the result code.
 */
using ALBasicProtocolPack;
using GC2GS.p004_ActorOp;

namespace SLGGame
{
    /// <summary>
    /// 英雄重生：养成数据随 004_013 英雄信息更新退还，这里刷新英雄界面
    /// </summary>
    public class GSSubDealer_004_009_ActorRebirthRes : WCGSubDealer<GC2GS_004_009_ActorRebirthRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_004_009_ActorRebirthRes _msg)
        {
            if (_msg.getResultCode() != 0)
                return;
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_HERO_ACTIVE, null);
        }
    }
}
