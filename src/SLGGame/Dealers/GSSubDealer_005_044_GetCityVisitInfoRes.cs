/*
 * Sends the whole visit-info reply to GuiWndVisitCity.instance through SetServerData; this handler
 * reads no field itself.
 */
using ALBasicProtocolPack;
using GC2GS.p005_WorldCityOp;

namespace SLGGame
{
    /// <summary>
    /// 城池的拜访信息：拜访界面显示中时刷新
    /// </summary>
    public class GSSubDealer_005_044_GetCityVisitInfoRes : WCGSubDealer<GC2GS_005_044_GetCityVisitInfoRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_005_044_GetCityVisitInfoRes _msg)
        {
            GuiWndVisitCity.instance.SetServerData(_msg);
        }
    }
}
