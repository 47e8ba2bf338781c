/*
 * Stores the first-damage ranking data on the city named by WorldMapCityMgr.curCityID; no city id
 * is read from the reply.
 */
using ALBasicProtocolPack;
using GC2GS.p005_WorldCityOp;

namespace SLGGame
{
    /// <summary>
    /// 世界城市的首伤公会与城墙伤害、击杀守军的排名（请求时记下的 curCityID 那座城）
    /// </summary>
    public class GSSubDealer_005_040_GetCityFirstDamageRankRes : WCGSubDealer<GC2GS_005_040_GetCityFirstDamageRankRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_005_040_GetCityFirstDamageRankRes _msg)
        {
            WorldCityInfo _t_city;
            // If curCityID is not in WorldCityDic, the reply is dropped without a log or message.
            if (Singleton<WorldMapCityMgr>.instance.WorldCityDic.TryGetValue(Singleton<WorldMapCityMgr>.instance.curCityID, out _t_city))
                _t_city.SetData(_msg);
        }
    }
}
