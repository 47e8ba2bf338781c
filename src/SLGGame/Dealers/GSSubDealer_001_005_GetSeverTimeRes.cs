/*
 * Takes the server time from the reply and hands it to TimeUtil.SetServerTime.
 */
using ALBasicProtocolPack;
using GC2GS.p001_BasicOp;

namespace SLGGame
{
    /// <summary>
    /// 服务器时间返回：校正客户端的服务器时间
    /// </summary>
    public class GSSubDealer_001_005_GetSeverTimeRes : WCGSubDealer<GC2GS_001_005_GetServerTimeRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_001_005_GetServerTimeRes _msg)
        {
            TimeUtil.SetServerTime(_msg.getServerTime());
        }
    }
}
