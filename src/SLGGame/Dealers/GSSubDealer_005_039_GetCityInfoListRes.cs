/*
 * Hands the city summary list to WorldMapCityMgr.SetData, the same call that the world-area load
 * reply makes with its city list.
 */
using ALBasicProtocolPack;
using GC2GS.p005_WorldCityOp;

namespace SLGGame
{
    /// <summary>
    /// 世界城市简要信息列表（等级、占领公会、状态）的返回
    /// </summary>
    public class GSSubDealer_005_039_GetCityInfoListRes : WCGSubDealer<GC2GS_005_039_GetCityInfoListRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_005_039_GetCityInfoListRes _msg)
        {
            Singleton<WorldMapCityMgr>.instance.SetData(_msg.getCityList());
        }
    }
}
