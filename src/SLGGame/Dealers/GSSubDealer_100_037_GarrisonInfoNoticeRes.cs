/*
 * Replaces the world-map garrison list with the received one. Then, only if the wall window is
 * currently shown, it refreshes that window's garrison count; a hidden window is not touched.
 */
using ALBasicProtocolPack;
using GC2GS.p100_NoticeOp;

namespace SLGGame
{
    /// <summary>
    /// 驻防在我城墙上的盟友队伍有变化（驻入、遣返、离开）：整体替换驻防列表
    /// </summary>
    public class GSSubDealer_100_037_GarrisonInfoNoticeRes : WCGSubDealer<GC2GS_100_037_GarrisonInfoNoticeRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_100_037_GarrisonInfoNoticeRes _msg)
        {
            Singleton<WorldMapMgr>.instance.OnRecvGarrisonList(_msg.getGarrisonList());
            // 城墙界面开着时刷新其援助守军数
            GUIWndBuildingWall _t_wall = SLGBasicUIWnd<GUIWndBuildingWall, GUIMonoBuildingWall>.instance;
            if (_t_wall.isShow)
                _t_wall.RefreshGarrisonCount();
        }
    }
}
