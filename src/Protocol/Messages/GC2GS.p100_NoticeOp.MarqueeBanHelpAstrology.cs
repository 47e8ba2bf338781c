// The game protocol's marquee, banned-login, guild-help and astrology notices in GC2GS.p100_NoticeOp: ids, fields, getters and setters, and their binary form (ALProtocolBuf).
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace GC2GS.p100_NoticeOp
{
    public class GC2GS_100_047_MarqueeNotice : _AALProtocolStructure
    {
        /// <summary>
        /// Passes (100, 47) to the base. The notices here use scattered ids (47, 58, 19, 23), and
        /// each is fixed by its own constructor.
        /// </summary>
        public GC2GS_100_047_MarqueeNotice() : base(100, 47) { }
        /// <summary>
        /// Starts null, with no default instance, until setMarqueeInfo is called.
        /// </summary>
        private global::GC2GS.GC2GS_MarqueeInfo _m_marqueeInfo;
        public global::GC2GS.GC2GS_MarqueeInfo getMarqueeInfo() { return _m_marqueeInfo; }
        public void setMarqueeInfo(global::GC2GS.GC2GS_MarqueeInfo _value) { _m_marqueeInfo = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_marqueeInfo); }
    }

    public class GC2GS_100_058_BannedLoginNoticeRes : _AALProtocolStructure
    {
        public GC2GS_100_058_BannedLoginNoticeRes() : base(100, 58) { }
        /// <summary>
        /// The end time is a long, the same type used for nextJoinTime in GC2GS_100_016. A new
        /// notice holds 0.
        /// </summary>
        private long _m_endTime;
        public long getEndTime() { return _m_endTime; }
        public void setEndTime(long _value) { _m_endTime = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_endTime); }
    }

    public class GC2GS_100_019_GroupUpNoticeRes : _AALProtocolStructure
    {
        public GC2GS_100_019_GroupUpNoticeRes() : base(100, 19) { }
        /// <summary>
        /// Carries one GC2GS_TimerInfo, whereas GC2GS_100_028 carries a list of the same type.
        /// </summary>
        private global::GC2GS.GC2GS_TimerInfo _m_timer;
        public global::GC2GS.GC2GS_TimerInfo getTimer() { return _m_timer; }
        public void setTimer(global::GC2GS.GC2GS_TimerInfo _value) { _m_timer = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_timer); }
    }

    public class GC2GS_100_023_AstrologyUpSucNoticeRes : _AALProtocolStructure
    {
        public GC2GS_100_023_AstrologyUpSucNoticeRes() : base(100, 23) { }
        private int _m_id;
        public int getId() { return _m_id; }
        public void setId(int _value) { _m_id = _value; }
        /// <summary>
        /// One int id is the whole body, the same layout as GC2GS_100_018 and GC2GS_100_021. Only
        /// the id pair distinguishes them.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_id); }
    }
}
