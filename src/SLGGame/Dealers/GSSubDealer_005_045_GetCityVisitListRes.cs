/*
 * Hands the whole visiting-team reply to GuiWndVisitTeam.instance.OpenWnd; this handler reads and
 * checks no field.
 */
using ALBasicProtocolPack;
using GC2GS.p005_WorldCityOp;

namespace SLGGame
{
    /// <summary>
    /// 城池里拜访中的队伍：打开拜访队伍界面（拜访界面的查看按钮请求的）
    /// </summary>
    public class GSSubDealer_005_045_GetCityVisitListRes : WCGSubDealer<GC2GS_005_045_GetCityVisitListRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_005_045_GetCityVisitListRes _msg)
        {
            GuiWndVisitTeam.instance.OpenWnd(_msg);
        }
    }
}
