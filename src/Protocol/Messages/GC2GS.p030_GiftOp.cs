// The game protocol's messages in GC2GS.p030_GiftOp: ids, fields, getters and setters, and their binary form (ALProtocolBuf).
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace GC2GS.p030_GiftOp
{
    /// <summary>
    /// This has no body. It asks by its pair (30, 1) alone, which the answer GiftInfoListRes also
    /// uses.
    /// </summary>
    public class GC2GS_030_001_GiftInfoList : _AALProtocolStructure
    {
        public GC2GS_030_001_GiftInfoList() : base(30, 1) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_030_002_GainFreeItems : _AALProtocolStructure
    {
        public GC2GS_030_002_GainFreeItems() : base(30, 2) { }
        /// <summary>
        /// The request names no gift, unlike 30/4, which sends a gift id.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_030_003_SelectHeroCard : _AALProtocolStructure
    {
        public GC2GS_030_003_SelectHeroCard() : base(30, 3) { }
        /// <summary>
        /// This defaults to 0 until setHeroCardId is called.
        /// </summary>
        private int _m_heroCardId;
        public int getHeroCardId() { return _m_heroCardId; }
        public void setHeroCardId(int _value) { _m_heroCardId = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_heroCardId); }
    }

    public class GC2GS_030_004_GainMonthGiftItems : _AALProtocolStructure
    {
        public GC2GS_030_004_GainMonthGiftItems() : base(30, 4) { }
        /// <summary>
        /// The month-card gift to claim. It defaults to 0.
        /// </summary>
        private int _m_giftId;
        public int getGiftId() { return _m_giftId; }
        public void setGiftId(int _value) { _m_giftId = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_giftId); }
    }

    public class GC2GS_030_005_GainDailyLimitGift : _AALProtocolStructure
    {
        public GC2GS_030_005_GainDailyLimitGift() : base(30, 5) { }
        /// <summary>
        /// This has no body, like 30/1 and 30/2.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { }
    }
}
