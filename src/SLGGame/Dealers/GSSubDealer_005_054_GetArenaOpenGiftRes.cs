/*
 * Forwards the whole open-gift claim reply, result included, to
 * WorldMapCityMgr.Recv_005_054_GetArenaOpenGiftRes without checking the result here.
 */
using ALBasicProtocolPack;
using GC2GS.p005_WorldCityOp;

namespace SLGGame
{
    /// <summary>
    /// 领取争霸区域开放礼包的结果
    /// </summary>
    public class GSSubDealer_005_054_GetArenaOpenGiftRes : WCGSubDealer<GC2GS_005_054_GetArenaOpenGiftRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_005_054_GetArenaOpenGiftRes _msg)
        {
            Singleton<WorldMapCityMgr>.instance.Recv_005_054_GetArenaOpenGiftRes(_msg);
        }
    }
}
