/*
 * Sets the wall crystal's remaining storage time and marks it as storing only while that time is
 * above 0. It then sends the same remaining seconds in a SpeedMsgModel to the speed-up listeners.
 */
using ALBasicProtocolPack;
using GC2GS.p100_NoticeOp;

namespace SLGGame
{
    /// <summary>
    /// 城墙水晶储存的剩余时间（加速或储存结束后下发）：更新水晶计时，通知加速界面（剩余 0 时关闭）
    /// </summary>
    public class GSSubDealer_100_025_CrystalRestoreNoticeRes : WCGSubDealer<GC2GS_100_025_CrystalRestoreNoticeRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_100_025_CrystalRestoreNoticeRes _msg)
        {
            CrystalItemModel _t_crystal = Singleton<CityWallModel>.instance.crystalItemModel;
            _t_crystal.RecoverTime = _msg.getRemainSec();
            // Zero or a negative remaining time means the crystal is not storing.
            _t_crystal.IsRecover = _msg.getRemainSec() > 0;

            SpeedMsgModel _t_speedMsg = new SpeedMsgModel();
            _t_speedMsg.time = _msg.getRemainSec();
            SlgMsgSend.SendMsg(SlgMsgType.SPEED_CRYSTALL_CALLBACK, _t_speedMsg);
        }
    }
}
