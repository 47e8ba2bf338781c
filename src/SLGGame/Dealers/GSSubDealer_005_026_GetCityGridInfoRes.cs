/*
 * Stores grid info into a city grid; the target is taken from WorldMapCityMgr's curCityID and
 * curGridID, not from the reply.
 */
using ALBasicProtocolPack;
using GC2GS.p005_WorldCityOp;

namespace SLGGame
{
    /// <summary>
    /// 王城地块的信息（地块界面点的城池 curCityID 的格子 curGridID）：记进地块，发出 UPDATE_WORLDCITY_GRIDINFO
    /// </summary>
    public class GSSubDealer_005_026_GetCityGridInfoRes : WCGSubDealer<GC2GS_005_026_GetCityGridInfoRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_005_026_GetCityGridInfoRes _msg)
        {
            WorldMapCityMgr _t_mgr = Singleton<WorldMapCityMgr>.instance;
            WorldCityInfo _t_city;
            // curGridID is 1-based: grid 1 maps to gridInfoList[0], and a list of 9 grids accepts
            // 1 to 9. An unknown city or an out-of-range grid drops the reply without notice.
            if (!_t_mgr.WorldCityDic.TryGetValue(_t_mgr.curCityID, out _t_city) || _t_mgr.curGridID < 1 || _t_mgr.curGridID > _t_city.gridInfoList.Count)
                return;
            _t_city.gridInfoList[_t_mgr.curGridID - 1].SetData(_t_city, _msg);
            // Listeners receive the city's sid and the 1-based grid number.
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_WORLDCITY_GRIDINFO, new SlgMsgGrid(_t_city.sid, _t_mgr.curGridID));
        }
    }
}
