// The gift notices WCGSGMainDealer_100_NoticeOp registers: gift list, gift bought, trigger gifts, monthly cards, the built-in VIP level and the daily free gift.
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace GC2GS
{
    /// <summary>一个触发礼包：礼包id与剩余秒数</summary>
    public class GC2GS_TriggerGiftInfo : _AALProtocolStructure
    {
        /// <summary>
        /// No constructor passes an id pair here, unlike the GC2GS_100_* messages in
        /// GC2GS.p100_NoticeOp. This structure travels inside GC2GS_100_052 as a single value and
        /// inside GC2GS_100_054 as a list.
        /// </summary>
        private int _m_giftId;
        public int getGiftId() { return _m_giftId; }
        public void setGiftId(int _value) { _m_giftId = _value; }
        /// <summary>
        /// Seconds are held in an int, like the restoreSec and remainSec fields of other notices,
        /// while GC2GS_100_020 uses a long for its remainTm.
        /// </summary>
        private int _m_remainSec;
        public int getRemainSec() { return _m_remainSec; }
        public void setRemainSec(int _value) { _m_remainSec = _value; }
        /// <summary>
        /// Gift id comes before the remaining seconds. Every GC2GS_100_054 list element is visited
        /// with these two ints in this order.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_giftId); _buf.field(ref _m_remainSec); }
    }
}

namespace GC2GS.p100_NoticeOp
{
    /// <summary>可买礼包列表变化（整表）</summary>
    public class GC2GS_100_038_GiftInfoNoticeRes : _AALProtocolStructure
    {
        public GC2GS_100_038_GiftInfoNoticeRes() : base(100, 38) { }
        /// <summary>
        /// Starts as an empty list. setGiftInfos stores the caller's list itself, not a copy, so
        /// changes the caller makes afterwards show up in what the notice holds.
        /// </summary>
        private List<global::GC2GS.GC2GS_GiftInfo> _m_giftInfos = new List<global::GC2GS.GC2GS_GiftInfo>();
        public List<global::GC2GS.GC2GS_GiftInfo> getGiftInfos() { return _m_giftInfos; }
        public void setGiftInfos(List<global::GC2GS.GC2GS_GiftInfo> _value) { _m_giftInfos = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_giftInfos); }
    }

    /// <summary>礼包购买成功（已发货）</summary>
    public class GC2GS_100_041_BuyGiftNoticeRes : _AALProtocolStructure
    {
        public GC2GS_100_041_BuyGiftNoticeRes() : base(100, 41) { }
        /// <summary>
        /// Only the gift id is carried. GC2GS_100_053 has the same one-int body, so the id pair
        /// (100, 41) or (100, 53) is the only thing that separates them.
        /// </summary>
        private int _m_giftId;
        public int getGiftId() { return _m_giftId; }
        public void setGiftId(int _value) { _m_giftId = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_giftId); }
    }

    /// <summary>一个触发礼包出现</summary>
    public class GC2GS_100_052_TriggerGiftInfoNoticeRes : _AALProtocolStructure
    {
        public GC2GS_100_052_TriggerGiftInfoNoticeRes() : base(100, 52) { }
        /// <summary>
        /// Unlike the list fields in these notices, this field has no default instance. It stays
        /// null until setTriggerGift is called.
        /// </summary>
        private global::GC2GS.GC2GS_TriggerGiftInfo _m_triggerGift;
        public global::GC2GS.GC2GS_TriggerGiftInfo getTriggerGift() { return _m_triggerGift; }
        public void setTriggerGift(global::GC2GS.GC2GS_TriggerGiftInfo _value) { _m_triggerGift = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_triggerGift); }
    }

    /// <summary>触发礼包购买成功</summary>
    public class GC2GS_100_053_BuyTriggerGiftNoticeRes : _AALProtocolStructure
    {
        public GC2GS_100_053_BuyTriggerGiftNoticeRes() : base(100, 53) { }
        /// <summary>
        /// Same shape as GC2GS_100_041: one int gift id, told apart by the id pair alone.
        /// </summary>
        private int _m_giftId;
        public int getGiftId() { return _m_giftId; }
        public void setGiftId(int _value) { _m_giftId = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_giftId); }
    }

    /// <summary>全部触发礼包</summary>
    public class GC2GS_100_054_TriggerGiftListNoticeRes : _AALProtocolStructure
    {
        public GC2GS_100_054_TriggerGiftListNoticeRes() : base(100, 54) { }
        /// <summary>
        /// An empty list by default. Each element is visited through GC2GS_TriggerGiftInfo's own
        /// field order, gift id first and then seconds.
        /// </summary>
        private List<global::GC2GS.GC2GS_TriggerGiftInfo> _m_triggerGifts = new List<global::GC2GS.GC2GS_TriggerGiftInfo>();
        public List<global::GC2GS.GC2GS_TriggerGiftInfo> getTriggerGifts() { return _m_triggerGifts; }
        public void setTriggerGifts(List<global::GC2GS.GC2GS_TriggerGiftInfo> _value) { _m_triggerGifts = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_triggerGifts); }
    }

    /// <summary>一张月卡变化</summary>
    public class GC2GS_100_055_MonthGiftInfoNoticeRes : _AALProtocolStructure
    {
        public GC2GS_100_055_MonthGiftInfoNoticeRes() : base(100, 55) { }
        /// <summary>
        /// Starts null, with no default instance, until setMonthGiftInfo is called.
        /// </summary>
        private global::GC2GS.GC2GS_MonthGiftInfo _m_monthGiftInfo;
        public global::GC2GS.GC2GS_MonthGiftInfo getMonthGiftInfo() { return _m_monthGiftInfo; }
        public void setMonthGiftInfo(global::GC2GS.GC2GS_MonthGiftInfo _value) { _m_monthGiftInfo = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_monthGiftInfo); }
    }

    /// <summary>全部月卡</summary>
    public class GC2GS_100_056_MonthGiftListNoticeRes : _AALProtocolStructure
    {
        public GC2GS_100_056_MonthGiftListNoticeRes() : base(100, 56) { }
        /// <summary>
        /// An empty list by default. The getter returns this same instance, so callers can fill it
        /// in place instead of calling setMonthGiftInfos.
        /// </summary>
        private List<global::GC2GS.GC2GS_MonthGiftInfo> _m_monthGiftInfos = new List<global::GC2GS.GC2GS_MonthGiftInfo>();
        public List<global::GC2GS.GC2GS_MonthGiftInfo> getMonthGiftInfos() { return _m_monthGiftInfos; }
        public void setMonthGiftInfos(List<global::GC2GS.GC2GS_MonthGiftInfo> _value) { _m_monthGiftInfos = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_monthGiftInfos); }
    }

    /// <summary>VIP 等级与经验（月卡等内置加成后）</summary>
    public class GC2GS_100_057_BuiltinVipLvNoticeRes : _AALProtocolStructure
    {
        public GC2GS_100_057_BuiltinVipLvNoticeRes() : base(100, 57) { }
        /// <summary>
        /// Same two ints in the same order as GC2GS_100_013_UserVipNotice. Only the pair (100, 57)
        /// versus (100, 13) tells a receiver which of the two arrived.
        /// </summary>
        private int _m_vipLevel;
        public int getVipLevel() { return _m_vipLevel; }
        public void setVipLevel(int _value) { _m_vipLevel = _value; }
        private int _m_vipExp;
        public int getVipExp() { return _m_vipExp; }
        public void setVipExp(int _value) { _m_vipExp = _value; }
        /// <summary>
        /// Level is visited before exp, the same order as GC2GS_100_013.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_vipLevel); _buf.field(ref _m_vipExp); }
    }

    /// <summary>每日充值奖励的领取状态（每日重置后为未领）</summary>
    public class GC2GS_100_060_DailyFreeGiftNoticeRes : _AALProtocolStructure
    {
        public GC2GS_100_060_DailyFreeGiftNoticeRes() : base(100, 60) { }
        /// <summary>
        /// A bool field defaults to false, so a notice sent without setIsGain carries false.
        /// </summary>
        private bool _m_isGain;
        public bool getIsGain() { return _m_isGain; }
        public void setIsGain(bool _value) { _m_isGain = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_isGain); }
    }
}
