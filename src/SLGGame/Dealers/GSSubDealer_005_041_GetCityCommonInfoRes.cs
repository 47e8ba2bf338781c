/*
 * Passes the entire common-info reply to WorldMapCityMgr.RecCommonInfo; this handler reads no
 * field of it and does no check.
 */
using ALBasicProtocolPack;
using GC2GS.p005_WorldCityOp;

namespace SLGGame
{
    /// <summary>
    /// 王城的状态（争夺期或休战期）与剩余时间，世界城市的信息
    /// </summary>
    public class GSSubDealer_005_041_GetCityCommonInfoRes : WCGSubDealer<GC2GS_005_041_GetCityCommonInfoRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_005_041_GetCityCommonInfoRes _msg)
        {
            Singleton<WorldMapCityMgr>.instance.RecCommonInfo(_msg);
        }
    }
}
