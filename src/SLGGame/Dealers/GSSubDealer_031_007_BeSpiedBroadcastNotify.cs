/*
 * Turns a broadcast that a map tile is being spied on into a local message and passes the tile's x
 * and y as a Vector2. Target type 0 picks the user-city message type, and any other value picks
 * the resource type.
 */
using ALBasicProtocolPack;
using GC2GS.p031_SpyOp;

namespace SLGGame
{
    /// <summary>
    /// 地图上的主城（目标种类 0）或采集点（其他）正被侦查：发出对应的消息，参数为格子坐标
    /// </summary>
    public class GSSubDealer_031_007_BeSpiedBroadcastNotify : WCGSubDealer<GC2GS_031_007_BeSpiedBroadcastNotify>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_031_007_BeSpiedBroadcastNotify _msg)
        {
            UnityEngine.Vector2 _t_pos = new UnityEngine.Vector2(_msg.getX(), _msg.getY());
            SlgMsgSend.SendMsg(_msg.getTargetType() == 0 ? SlgMsgType.UPDATE_USER_BESPIED : SlgMsgType.UPDATE_RESOURCE_BESPIED, _t_pos);
        }
    }
}
