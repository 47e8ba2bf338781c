/*
 * Forwards the whole hegemony state reply to WorldMapCityMgr.Recv_005_053_GetCityHegemonyStateRes;
 * this handler does no check or parsing.
 */
using ALBasicProtocolPack;
using GC2GS.p005_WorldCityOp;

namespace SLGGame
{
    /// <summary>
    /// 各争霸区域的状态、剩余时间与开放礼包
    /// </summary>
    public class GSSubDealer_005_053_GetCityHegemonyStateRes : WCGSubDealer<GC2GS_005_053_GetCityHegemonyStateRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_005_053_GetCityHegemonyStateRes _msg)
        {
            Singleton<WorldMapCityMgr>.instance.Recv_005_053_GetCityHegemonyStateRes(_msg);
        }
    }
}
