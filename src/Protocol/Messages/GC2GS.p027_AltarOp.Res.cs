// The game protocol's GC2GS.p027_AltarOp answers for the altar sub dealers: ids, fields, getters and setters, and their binary form (ALProtocolBuf).
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace GC2GS.p027_AltarOp
{
    /// <summary>
    /// Answer to the payload-free AltarInfo request (27, 1). The binary order is two long values,
    /// normalFreeTime then seniorFreeTime, followed by remainNormalTimes and integral as ints.
    /// </summary>
    public class GC2GS_027_001_AltarInfoRes : _AALProtocolStructure
    {
        public GC2GS_027_001_AltarInfoRes() : base(27, 1) { }
        private long _m_normalFreeTime;
        public long getNormalFreeTime() { return _m_normalFreeTime; }
        public void setNormalFreeTime(long _value) { _m_normalFreeTime = _value; }
        private long _m_seniorFreeTime;
        public long getSeniorFreeTime() { return _m_seniorFreeTime; }
        public void setSeniorFreeTime(long _value) { _m_seniorFreeTime = _value; }
        private int _m_remainNormalTimes;
        public int getRemainNormalTimes() { return _m_remainNormalTimes; }
        public void setRemainNormalTimes(int _value) { _m_remainNormalTimes = _value; }
        private int _m_integral;
        public int getIntegral() { return _m_integral; }
        public void setIntegral(int _value) { _m_integral = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_normalFreeTime); _buf.field(ref _m_seniorFreeTime); _buf.field(ref _m_remainNormalTimes); _buf.field(ref _m_integral); }
    }

    /// <summary>
    /// Answer to AltarHero (27, 2). It starts with a resultCode, then echoes altarType as a byte,
    /// matching the byte the request sends, followed by the items, expStive and integral.
    /// </summary>
    public class GC2GS_027_002_AltarHeroRes : _AALProtocolStructure
    {
        public GC2GS_027_002_AltarHeroRes() : base(27, 2) { }
        /// <summary>
        /// Defaults to 0 on a fresh instance; this class attaches no meaning to any code value and
        /// checks none.
        /// </summary>
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        private byte _m_altarType;
        public byte getAltarType() { return _m_altarType; }
        public void setAltarType(byte _value) { _m_altarType = _value; }
        /// <summary>
        /// Empty list by default, so an answer that sets only a resultCode still passes a list
        /// rather than null.
        /// </summary>
        private List<global::GC2GS.GC2GS_ItemInfo> _m_items = new List<global::GC2GS.GC2GS_ItemInfo>();
        public List<global::GC2GS.GC2GS_ItemInfo> getItems() { return _m_items; }
        public void setItems(List<global::GC2GS.GC2GS_ItemInfo> _value) { _m_items = _value; }
        private int _m_expStive;
        public int getExpStive() { return _m_expStive; }
        public void setExpStive(int _value) { _m_expStive = _value; }
        private int _m_integral;
        public int getIntegral() { return _m_integral; }
        public void setIntegral(int _value) { _m_integral = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_altarType); _buf.field(ref _m_items); _buf.field(ref _m_expStive); _buf.field(ref _m_integral); }
    }

    /// <summary>
    /// Answer to the payload-free AltarFetch request (27, 3). It holds resultCode, items and
    /// integral, the same three fields as AltarHeroRes without altarType and expStive, and in the
    /// same relative order.
    /// </summary>
    public class GC2GS_027_003_AltarFetchRes : _AALProtocolStructure
    {
        public GC2GS_027_003_AltarFetchRes() : base(27, 3) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        private List<global::GC2GS.GC2GS_ItemInfo> _m_items = new List<global::GC2GS.GC2GS_ItemInfo>();
        public List<global::GC2GS.GC2GS_ItemInfo> getItems() { return _m_items; }
        public void setItems(List<global::GC2GS.GC2GS_ItemInfo> _value) { _m_items = _value; }
        private int _m_integral;
        public int getIntegral() { return _m_integral; }
        public void setIntegral(int _value) { _m_integral = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_items); _buf.field(ref _m_integral); }
    }
}
