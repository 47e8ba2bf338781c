/*
 * Updates the city wall model with its current durability and remaining recovery seconds. It then
 * sends the remaining time to the speed-up listeners and the wall itself to the wall-info
 * listeners, in that order.
 */
using ALBasicProtocolPack;
using GC2GS.p100_NoticeOp;
using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>
    /// 城墙耐久恢复（加速或恢复结束后下发）：更新城墙耐久与恢复剩余时间，通知加速界面（剩余 0 时关闭）与城墙界面刷新
    /// </summary>
    public class GSSubDealer_100_026_CityWallRestoreNoticeRes : WCGSubDealer<GC2GS_100_026_CityWallRestoreNoticeRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_100_026_CityWallRestoreNoticeRes _msg)
        {
            WallBuidlingModel _t_wall = Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(EnumBuildingType.CityWall) as WallBuidlingModel;
            // If there is no wall building, or it is not a WallBuidlingModel, nothing is updated
            // or sent.
            if (_t_wall == null)
                return;
            _t_wall.CurrentDurable = _msg.getWallBlood();
            _t_wall.RecoverTime = _msg.getRemainSec();

            SpeedMsgModel _t_speedMsg = new SpeedMsgModel();
            _t_speedMsg.time = _msg.getRemainSec();
            SlgMsgSend.SendMsg(SlgMsgType.SPEED_WALLHP_CALLBACK, _t_speedMsg);
            SlgMsgSend.SendMsg(SlgMsgType.UPGRADE_WALLINFO_CALLBACK, _t_wall);
        }
    }
}
