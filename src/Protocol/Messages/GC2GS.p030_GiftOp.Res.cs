// The gift answers GSMainDealer_030_GiftOp registers: the gift list, free items, the monthly card's hero, the monthly card's daily items and the daily recharge reward.
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace GC2GS
{
    /// <summary>一张已购买的月卡：礼包id、剩余天数、今天的奖励是否已领</summary>
    public class GC2GS_MonthGiftInfo : _AALProtocolStructure
    {
        /// <summary>
        /// This structure has no constructor passing ids, unlike the numbered messages. Here it
        /// travels inside GiftInfoListRes's list and as the body of GainMonthGiftItemsRes.
        /// </summary>
        private int _m_giftId;
        public int getGiftId() { return _m_giftId; }
        public void setGiftId(int _value) { _m_giftId = _value; }
        /// <summary>
        /// This defaults to 0 when not set.
        /// </summary>
        private int _m_remainDays;
        public int getRemainDays() { return _m_remainDays; }
        public void setRemainDays(int _value) { _m_remainDays = _value; }
        private bool _m_isGain;
        public bool getIsGain() { return _m_isGain; }
        public void setIsGain(bool _value) { _m_isGain = _value; }
        /// <summary>
        /// The wire order is gift id, then remaining days, then the gained flag. Every list element
        /// of GiftInfoListRes repeats this layout in turn.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_giftId); _buf.field(ref _m_remainDays); _buf.field(ref _m_isGain); }
    }
}

namespace GC2GS.p030_GiftOp
{
    /// <summary>礼包列表：可买的礼包、已买的月卡、每日充值奖励是否已领、月卡选中的英雄</summary>
    public class GC2GS_030_001_GiftInfoListRes : _AALProtocolStructure
    {
        /// <summary>
        /// This answer uses the same pair (30, 1) as the request GC2GS_030_001_GiftInfoList, so the
        /// pair alone does not separate the two.
        /// </summary>
        public GC2GS_030_001_GiftInfoListRes() : base(30, 1) { }
        /// <summary>
        /// This starts as an empty list. An answer built without setGiftInfos still carries an
        /// empty list.
        /// </summary>
        private List<global::GC2GS.GC2GS_GiftInfo> _m_giftInfos = new List<global::GC2GS.GC2GS_GiftInfo>();
        /// <summary>
        /// The stored list itself is returned, not a copy. Adding to it changes what this message
        /// will write.
        /// </summary>
        public List<global::GC2GS.GC2GS_GiftInfo> getGiftInfos() { return _m_giftInfos; }
        /// <summary>
        /// This stores the caller's reference. Later changes the caller makes to that list show up
        /// in the message.
        /// </summary>
        public void setGiftInfos(List<global::GC2GS.GC2GS_GiftInfo> _value) { _m_giftInfos = _value; }
        /// <summary>
        /// This also starts empty, so a player with no month cards gets an empty list here.
        /// </summary>
        private List<global::GC2GS.GC2GS_MonthGiftInfo> _m_monthGiftInfos = new List<global::GC2GS.GC2GS_MonthGiftInfo>();
        public List<global::GC2GS.GC2GS_MonthGiftInfo> getMonthGiftInfos() { return _m_monthGiftInfos; }
        public void setMonthGiftInfos(List<global::GC2GS.GC2GS_MonthGiftInfo> _value) { _m_monthGiftInfos = _value; }
        private bool _m_isGainDailyLimitGift;
        public bool getIsGainDailyLimitGift() { return _m_isGainDailyLimitGift; }
        public void setIsGainDailyLimitGift(bool _value) { _m_isGainDailyLimitGift = _value; }
        /// <summary>
        /// This defaults to 0 when no hero has been set.
        /// </summary>
        private int _m_heroCardId;
        public int getHeroCardId() { return _m_heroCardId; }
        public void setHeroCardId(int _value) { _m_heroCardId = _value; }
        /// <summary>
        /// The order is the gift list, the month-card list, the flag, then the hero id. Both lists
        /// come before the two plain values.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_giftInfos); _buf.field(ref _m_monthGiftInfos); _buf.field(ref _m_isGainDailyLimitGift); _buf.field(ref _m_heroCardId); }
    }

    public class GC2GS_030_002_GainFreeItemsRes : _AALProtocolStructure
    {
        public GC2GS_030_002_GainFreeItemsRes() : base(30, 2) { }
        /// <summary>
        /// The code values are not given here, so this only holds whatever int the sender set. It
        /// defaults to 0.
        /// </summary>
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        /// <summary>
        /// The gift id is written after the result code, in that order.
        /// </summary>
        private int _m_giftId;
        public int getGiftId() { return _m_giftId; }
        public void setGiftId(int _value) { _m_giftId = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_giftId); }
    }

    public class GC2GS_030_003_SelectHeroCardRes : _AALProtocolStructure
    {
        /// <summary>
        /// This shares (30, 3) with the request GC2GS_030_003_SelectHeroCard.
        /// </summary>
        public GC2GS_030_003_SelectHeroCardRes() : base(30, 3) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        private int _m_heroCardId;
        public int getHeroCardId() { return _m_heroCardId; }
        public void setHeroCardId(int _value) { _m_heroCardId = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_heroCardId); }
    }

    public class GC2GS_030_004_GainMonthGiftItemsRes : _AALProtocolStructure
    {
        public GC2GS_030_004_GainMonthGiftItemsRes() : base(30, 4) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        /// <summary>
        /// Unlike the list fields above, this starts as null. It holds only what setMonthGiftInfo
        /// last stored.
        /// </summary>
        private global::GC2GS.GC2GS_MonthGiftInfo _m_monthGiftInfo;
        public global::GC2GS.GC2GS_MonthGiftInfo getMonthGiftInfo() { return _m_monthGiftInfo; }
        public void setMonthGiftInfo(global::GC2GS.GC2GS_MonthGiftInfo _value) { _m_monthGiftInfo = _value; }
        /// <summary>
        /// The result code comes first, then the whole month-card structure laid out as in
        /// GC2GS_MonthGiftInfo.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_monthGiftInfo); }
    }

    public class GC2GS_030_005_GainDailyLimitGiftRes : _AALProtocolStructure
    {
        public GC2GS_030_005_GainDailyLimitGiftRes() : base(30, 5) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        /// <summary>
        /// The result code is the whole body, because the request 30/5 names nothing either.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); }
    }
}
