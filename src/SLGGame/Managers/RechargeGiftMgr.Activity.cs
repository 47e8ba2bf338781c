/*
 * Handles the three activity answers for the online reward and the seven-day login. The notice
 * sets both parts, the online-claim answer sets only the online stage and time, and the
 * login-claim answer replaces only the day states. The two login paths then refresh the check-in
 * window if it is open.
 */
using GC2GS.p028_ActivityOp;

namespace SLGGame
{
    /// <summary>
    /// 在线奖励与七日登录奖励（活动协议 028_011/012/013 的应答）
    /// </summary>
    public partial class RechargeGiftMgr
    {
        /// <summary>
        /// 在线奖励的阶段与可领取的时间（服务器时间戳，秒），七日登录的天数与每天的领取状态
        /// </summary>
        public void Recv_028_011_NoticeActicityOnlineAndLoginInfoRes(GC2GS_028_011_NoticeActicityOnlineAndLoginInfoRes _msg)
        {
            _setOnlineReward(_msg.getOnlineRewardIndex(), _msg.getOnlineRewardTime());
            SetSevenDayReward(_msg.getLoginRewardState(), _msg.getLoginDays());
            _refreshDailyCheckin();
        }

        /// <summary>领取在线奖励后：下一阶段与它可领取的时间</summary>
        public void Recv_028_012_ActicityOnlineTotalRewardRes(GC2GS_028_012_ActicityOnlineTotalRewardRes _msg)
        {
            _setOnlineReward(_msg.getOnlineRewardIndex(), _msg.getOnlineRewardTime());
        }

        /// <summary>领取某天的登录奖励后：每天的领取状态（已登录天数不变）</summary>
        public void Recv_028_013_ActicityDayLoginRewardRes(GC2GS_028_013_ActicityDayLoginRewardRes _msg)
        {
            // This answer carries no day count, so the stored count is passed back to keep it
            // unchanged while the state list is replaced.
            SetSevenDayReward(_msg.getLoginRewardState(), SevenDayCount);
            _refreshDailyCheckin();
        }

        /// <summary>七日登录界面打开时按新的领取状态刷新</summary>
        private static void _refreshDailyCheckin()
        {
            if (GuiWndDailyCheckin.instance.isShow)
            {
                GuiWndDailyCheckin.instance.RefreshUi();
            }
        }

        private void _setOnlineReward(int _stage, long _timeStamp)
        {
            _m_onlineRewardStage = _stage;
            // Stored as UTC from Unix seconds; GetOnlineRewardCountDown compares it with the
            // server-adjusted clock.
            _m_onlineRewardTime = TimeUtil.GetDataTime(_timeStamp);
        }
    }
}
