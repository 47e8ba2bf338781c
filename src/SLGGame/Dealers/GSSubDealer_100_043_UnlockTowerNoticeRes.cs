/*
 * Stores the tower id from the notice on the city wall model and broadcasts the wall-upgrade
 * message with that model. If no building of the wall type resolves to a WallBuidlingModel, the
 * notice is ignored.
 */
using ALBasicProtocolPack;
using GC2GS.p100_NoticeOp;
using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>
    /// 城墙箭塔解锁或升级：记下新的箭塔 id（Actor 表），刷新城墙界面
    /// </summary>
    public class GSSubDealer_100_043_UnlockTowerNoticeRes : WCGSubDealer<GC2GS_100_043_UnlockTowerNoticeRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_100_043_UnlockTowerNoticeRes _msg)
        {
            WallBuidlingModel _t_wall = Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(EnumBuildingType.CityWall) as WallBuidlingModel;
            if (_t_wall == null)
                return;
            _t_wall.towerId = _msg.getTowerId();
            SlgMsgSend.SendMsg(SlgMsgType.UPGRADE_WALLINFO_CALLBACK, _t_wall);
        }
    }
}
