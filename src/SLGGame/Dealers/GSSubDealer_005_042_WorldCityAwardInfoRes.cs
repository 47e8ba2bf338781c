/*
 * Passes only the reply's award list to WorldMapCityMgr.RecAwardList; no city id or result code is
 * read from the reply here.
 */
using ALBasicProtocolPack;
using GC2GS.p005_WorldCityOp;

namespace SLGGame
{
    /// <summary>
    /// 城市奖励已分配的名单（请求时记下的 curCityID 那座城）
    /// </summary>
    public class GSSubDealer_005_042_WorldCityAwardInfoRes : WCGSubDealer<GC2GS_005_042_WorldCityAwardInfoRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_005_042_WorldCityAwardInfoRes _msg)
        {
            Singleton<WorldMapCityMgr>.instance.RecAwardList(_msg.getAwardList());
        }
    }
}
