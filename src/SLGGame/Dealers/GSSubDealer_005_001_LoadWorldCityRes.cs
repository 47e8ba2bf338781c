/*
 * Loads one area of the world map: players, monsters and resource points go into WorldMapResource,
 * cities go into WorldMapCityMgr, and WorldMapMgr is notified afterwards.
 */
using ALBasicProtocolPack;
using GC2GS.p005_WorldCityOp;

namespace SLGGame
{
    /// <summary>
    /// 区域里的玩家主城、野怪、资源点与世界城市
    /// </summary>
    public class GSSubDealer_005_001_LoadWorldCityRes : WCGSubDealer<GC2GS_005_001_LoadWorldCityRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_005_001_LoadWorldCityRes _msg)
        {
            Singleton<WorldMapResource>.instance.SetUsers(_msg.getUserList());
            Singleton<WorldMapResource>.instance.SetMonsters(_msg.getMonsterList());
            Singleton<WorldMapResource>.instance.SetResources(_msg.getResourceList());
            Singleton<WorldMapCityMgr>.instance.SetData(_msg.getCityList());
            // Called last, so WorldMapMgr runs only after all four lists have been stored.
            Singleton<WorldMapMgr>.instance.OnRecvLoadWorldCity();
        }
    }
}
