/*
 * Wraps the name-check type and the integer result, cast to CheckNameResEnum, in an
 * SlgMsgNameCheck and broadcasts it as UPDATE_NAME_CHECK for any result.
 */
using ALBasicProtocolPack;
using GC2GS.p007_OtherOp;

namespace SLGGame
{
    /// <summary>
    /// 服务器的名字检查结果：与本地检查一样经 UPDATE_NAME_CHECK 交给输入界面与创建公会界面
    /// </summary>
    public class GSSubDealer_007_002_CheckNameRes : WCGSubDealer<GC2GS_007_002_CheckNameRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_007_002_CheckNameRes _msg)
        {
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_NAME_CHECK, new SlgMsgNameCheck(_msg.getType(), (CheckNameResEnum)_msg.getResult()));
        }
    }
}
