/*
 * Holds purchase data that the gift answers write and the gift windows read. The setters replace
 * lists and flags wholesale, while trigger gifts and monthly cards also take single-entry updates.
 * Two dictionaries keyed by gift id hold end times. One holds limited-gift end times, written
 * whenever a trigger gift is added. The other holds purchase protection, set after payment and
 * dropped either by OnBuyGift or, once expired, when it is next queried. All times come from the
 * server-adjusted clock in TimeUtil.
 */
using System;
using System.Collections.Generic;
using GC2GS;

namespace SLGGame
{
    /// <summary>
    /// 充值礼包数据：服务器下发的礼包列表、月卡、首充、每日充值奖励、七日签到、在线奖励，以及限时礼包的结束时间。
    /// The gift dealers fill it from the server's answers and notices; the gift windows only read it.
    /// </summary>
    public partial class RechargeGiftMgr : Singleton<RechargeGiftMgr>
    {
        /// <summary>
        /// 支付成功后等待服务器发货的保护时间（秒）：这段时间内同一礼包不能再买
        /// </summary>
        private const int _TIME_OUT_PROTECT_SECONDS = 60;

        private List<GC2GS_GiftInfo> _m_gifts = new List<GC2GS_GiftInfo>();
        private List<GC2GS_MonthGiftInfo> _m_monthlyCardInfos = new List<GC2GS_MonthGiftInfo>();
        /// <summary>礼包id → 限时礼包的结束时间（客户端时间）</summary>
        private Dictionary<int, DateTime> _m_giftEndTimes = new Dictionary<int, DateTime>();
        /// <summary>礼包id → 购买保护的结束时间</summary>
        private Dictionary<int, DateTime> _m_timeOutProtects = new Dictionary<int, DateTime>();

        private List<GC2GS_TriggerGiftInfo> _m_triggerGifts = new List<GC2GS_TriggerGiftInfo>();
        private List<int> _m_sevenDayRewardState = new List<int>();
        private int _m_onlineRewardStage = 0;
        private DateTime _m_onlineRewardTime = DateTime.MinValue;

        public RechargeGiftMgr()
        {
        }

        /// <summary>当前可买的礼包（服务器最近一次下发的列表）</summary>
        public List<GC2GS_GiftInfo> Gifts { get { return _m_gifts; } }

        /// <summary>已购买的月卡</summary>
        public List<GC2GS_MonthGiftInfo> MonthlyCardInfos { get { return _m_monthlyCardInfos; } }

        /// <summary>当前的触发礼包</summary>
        public List<GC2GS_TriggerGiftInfo> TriggerGifts { get { return _m_triggerGifts; } }

        /// <summary>月卡选中的英雄（0 为未选）</summary>
        public int MonthlyCardHeroCardId { get; private set; }

        /// <summary>今天的每日充值奖励已领取</summary>
        public bool IsGetRechargeDailyReward { get; private set; }

        /// <summary>礼包列表里有首充礼包</summary>
        public bool isHaveFirstBuyGift { get; private set; }

        /// <summary>礼包入口的提示（有礼包可买时显示）</summary>
        public bool isShowClickGo { get; private set; }

        /// <summary>七日签到每天的领取状态，按天排列</summary>
        public List<int> SevenDayRewardState { get { return _m_sevenDayRewardState; } }

        /// <summary>已签到的天数</summary>
        public int SevenDayCount { get; private set; }

        /// <summary>
        /// 服务器下发的礼包列表：首充标记与入口提示都由列表算出
        /// </summary>
        public void SetGiftInfos(List<GC2GS_GiftInfo> _gifts, bool _isGetDailyReward)
        {
            // A null list becomes an empty one, so later reads never see null.
            _m_gifts = _gifts ?? new List<GC2GS_GiftInfo>();
            IsGetRechargeDailyReward = _isGetDailyReward;

            // The flag is reset before the scan so an earlier first-pay flag does not carry over
            // to a list without one; ids missing from the gift table are skipped.
            isHaveFirstBuyGift = false;
            for (int i = 0; i < _m_gifts.Count; i++)
            {
                int _t_giftId = _m_gifts[i].getGiftId();
                if (RefData.GiftDocTable.ContainsKey(_t_giftId)
                    && RefData.GiftDocTable.GiftDocsByKey(_t_giftId).Type == RefData.EnumGiftType.FirstPay)
                {
                    isHaveFirstBuyGift = true;
                    break;
                }
            }
            isShowClickGo = _m_gifts.Count > 0;
        }

        /// <summary>
        /// 礼包购买成功（服务器已发货）：解除购买保护
        /// </summary>
        public void OnBuyGift(int _giftId)
        {
            // Removing an id that has no protection does nothing.
            _m_timeOutProtects.Remove(_giftId);
        }

        /// <summary>
        /// 全部触发礼包：各自的结束时间记入限时礼包的结束时间
        /// </summary>
        public void SetTriggerGifts(List<GC2GS_TriggerGiftInfo> _gifts)
        {
            // The list is replaced before the null check, so a null input clears all trigger
            // gifts; end-time entries already stored are left in place.
            _m_triggerGifts = new List<GC2GS_TriggerGiftInfo>();
            if (_gifts == null)
                return;
            for (int i = 0; i < _gifts.Count; i++)
                AddTriggerGift(_gifts[i]);
        }

        /// <summary>
        /// 一个触发礼包出现（同一礼包替换）；剩余时间为 0 的不加入
        /// </summary>
        public void AddTriggerGift(GC2GS_TriggerGiftInfo _gift)
        {
            // Removal comes first, so an update for a gift already listed replaces it, and an
            // update with no remaining time only removes it.
            RemoveTriggerGift(_gift.getGiftId());
            if (_gift.getRemainSec() <= 0)
                return;
            _m_triggerGifts.Add(_gift);
            // 3600 remaining seconds gives an end time one hour after the current server time,
            // overwriting any earlier entry for the id.
            AddRechargeGiftTimeData(_gift.getGiftId(), TimeUtil.GetCurrentTimeByClient().AddSeconds(_gift.getRemainSec()));
        }

        public void RemoveTriggerGift(int _giftId)
        {
            _m_triggerGifts.RemoveAll(_g => _g.getGiftId() == _giftId);
        }

        public void SetRechargeDailyReward(bool _isGet)
        {
            IsGetRechargeDailyReward = _isGet;
        }

        public void SetMonthlyCardInfos(List<GC2GS_MonthGiftInfo> _infos)
        {
            _m_monthlyCardInfos = _infos ?? new List<GC2GS_MonthGiftInfo>();
        }

        /// <summary>
        /// 一张月卡的变化：替换同一礼包的月卡，没有则加入
        /// </summary>
        public void UpdateMonthlyCardInfo(GC2GS_MonthGiftInfo _info)
        {
            // Matched by gift id; only the first match is replaced.
            int _t_idx = _m_monthlyCardInfos.FindIndex(_m => _m.getGiftId() == _info.getGiftId());
            if (_t_idx >= 0)
                _m_monthlyCardInfos[_t_idx] = _info;
            else
                _m_monthlyCardInfos.Add(_info);
        }

        /// <summary>月卡信息（没有购买时为 null）</summary>
        public GC2GS_MonthGiftInfo GetMonthlyCardInfo(int _giftId)
        {
            return _m_monthlyCardInfos.Find(_m => _m.getGiftId() == _giftId);
        }

        public void SetMonthlyCardHeroCardId(int _heroCardId)
        {
            MonthlyCardHeroCardId = _heroCardId;
        }

        public void SetSevenDayReward(List<int> _states, int _count)
        {
            _m_sevenDayRewardState = _states ?? new List<int>();
            SevenDayCount = _count;
        }

        public int GetOnlineRewardState()
        {
            return _m_onlineRewardStage;
        }

        /// <summary>
        /// 距离在线奖励可领取的秒数，0 为可以领取
        /// </summary>
        public int GetOnlineRewardCountDown()
        {
            // The ceiling rounds a partial second up, so 4.2 seconds left shows 5; a time already
            // passed gives a negative count that becomes 0.
            int _t_sec = (int)Math.Ceiling(TimeUtil.GetDeltaTimeInSeconds(_m_onlineRewardTime, TimeUtil.GetCurrentTimeByClient()));
            return _t_sec > 0 ? _t_sec : 0;
        }

        /// <summary>
        /// 限时礼包的结束时间（计时器通知），同一礼包以最新为准
        /// </summary>
        public void AddRechargeGiftTimeData(int _giftId, DateTime _endTime)
        {
            _m_giftEndTimes[_giftId] = _endTime;
        }

        public bool IsHaveGiftTimeData(int _giftId)
        {
            return _m_giftEndTimes.ContainsKey(_giftId);
        }

        public DateTime GetRechargeGiftTimeData(int _giftId)
        {
            DateTime _t_time;
            if (_m_giftEndTimes.TryGetValue(_giftId, out _t_time))
                return _t_time;
            // A gift with no end time gets the current time, which reads as no time left.
            return TimeUtil.GetCurrentTimeByClient();
        }

        /// <summary>
        /// 支付成功后加购买保护，服务器发货（BuyGiftNotice）或保护时间过去后解除
        /// </summary>
        public void SetRechargeGiftTimeOutProtect(int _giftId)
        {
            // A payment at server time T blocks the same gift until T plus 60 seconds.
            _m_timeOutProtects[_giftId] = TimeUtil.GetCurrentTimeByClient().AddSeconds(_TIME_OUT_PROTECT_SECONDS);
        }

        /// <summary>
        /// 礼包还在购买保护中（不能再次购买）
        /// </summary>
        public bool IsRechargeGiftTimeOut(int _giftId)
        {
            DateTime _t_time;
            if (!_m_timeOutProtects.TryGetValue(_giftId, out _t_time))
                return false;
            // While the end time is still ahead, the gift stays blocked. Once it has passed, the
            // entry is removed here, so later checks return false straight away.
            if (TimeUtil.GetDeltaTimeInSeconds(_t_time, TimeUtil.GetCurrentTimeByClient()) > 0)
                return true;
            _m_timeOutProtects.Remove(_giftId);
            return false;
        }
    }
}
