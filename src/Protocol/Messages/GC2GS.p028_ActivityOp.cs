// The game protocol's messages in GC2GS.p028_ActivityOp: ids, fields, getters and setters, and their binary form (ALProtocolBuf).
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace GC2GS.p028_ActivityOp
{
    public class GC2GS_028_001_ActivitySummaryInfo : _AALProtocolStructure
    {
        /// <summary>
        /// Each class in this namespace passes 28 as the first base argument and a second number of
        /// its own (1, 2, 3, 6 and so on). Two messages with the same pair in one direction could
        /// not be told apart by number alone.
        /// </summary>
        public GC2GS_028_001_ActivitySummaryInfo() : base(28, 1) { }
        /// <summary>
        /// The body is empty: this request is nothing but its id pair, so the kind of message is
        /// all the other side receives.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_028_002_ActicityInfernalInfo : _AALProtocolStructure
    {
        public GC2GS_028_002_ActicityInfernalInfo() : base(28, 2) { }
        /// <summary>
        /// Like 28/1, this carries no body and is known only by its pair (28, 2).
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_028_003_ActicitySingleInfo : _AALProtocolStructure
    {
        public GC2GS_028_003_ActicitySingleInfo() : base(28, 3) { }
        /// <summary>
        /// This also has no body. Any detail of which activity is meant cannot be sent, unlike the
        /// 28/6 message that follows.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_028_006_ActicityClick : _AALProtocolStructure
    {
        public GC2GS_028_006_ActicityClick() : base(28, 6) { }
        /// <summary>
        /// This defaults to 0 until setActivityId is called, so a click sent without setting it
        /// names activity 0.
        /// </summary>
        private int _m_activityId;
        public int getActivityId() { return _m_activityId; }
        public void setActivityId(int _value) { _m_activityId = _value; }
        /// <summary>
        /// The single int is the whole body. The reader finds it by position alone, so a new field
        /// has to be added after it to keep old readers working.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_activityId); }
    }

    public class GC2GS_028_007_ActicityHuntInfo : _AALProtocolStructure
    {
        public GC2GS_028_007_ActicityHuntInfo() : base(28, 7) { }
        /// <summary>
        /// This has no body, the same as 28/1 to 28/3.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_028_008_ActicityRank : _AALProtocolStructure
    {
        /// <summary>
        /// The shape is the same as 28/6 (one int activity id), and only the second number differs.
        /// Copying the class without changing that number would make the two indistinguishable.
        /// </summary>
        public GC2GS_028_008_ActicityRank() : base(28, 8) { }
        private int _m_activityId;
        public int getActivityId() { return _m_activityId; }
        public void setActivityId(int _value) { _m_activityId = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_activityId); }
    }

    public class GC2GS_028_009_ActicityCommomInfo : _AALProtocolStructure
    {
        /// <summary>
        /// This has the same one-int body as 28/6 and 28/8.
        /// </summary>
        public GC2GS_028_009_ActicityCommomInfo() : base(28, 9) { }
        private int _m_activityId;
        public int getActivityId() { return _m_activityId; }
        public void setActivityId(int _value) { _m_activityId = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_activityId); }
    }

    public class GC2GS_028_010_ActicityTaskProgressInfo : _AALProtocolStructure
    {
        public GC2GS_028_010_ActicityTaskProgressInfo() : base(28, 10) { }
        private int _m_activityId;
        public int getActivityId() { return _m_activityId; }
        public void setActivityId(int _value) { _m_activityId = _value; }
        /// <summary>
        /// The activity id is the whole body, the same as the other activity-id messages in this
        /// namespace.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_activityId); }
    }

    public class GC2GS_028_012_ActicityOnlineTotalReward : _AALProtocolStructure
    {
        public GC2GS_028_012_ActicityOnlineTotalReward() : base(28, 12) { }
        /// <summary>
        /// This starts at 0. An unset index sends 0, which the other side cannot tell apart from a
        /// deliberate 0.
        /// </summary>
        private int _m_index;
        public int getIndex() { return _m_index; }
        public void setIndex(int _value) { _m_index = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_index); }
    }

    public class GC2GS_028_013_ActicityDayLoginReward : _AALProtocolStructure
    {
        public GC2GS_028_013_ActicityDayLoginReward() : base(28, 13) { }
        /// <summary>
        /// This defaults to 0 until setDay is called.
        /// </summary>
        private int _m_day;
        public int getDay() { return _m_day; }
        public void setDay(int _value) { _m_day = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_day); }
    }

    public class GC2GS_028_014_ActicityPanelInfo : _AALProtocolStructure
    {
        public GC2GS_028_014_ActicityPanelInfo() : base(28, 14) { }
        private int _m_activityId;
        public int getActivityId() { return _m_activityId; }
        public void setActivityId(int _value) { _m_activityId = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_activityId); }
    }

    public class GC2GS_028_015_ActivityAltarHero : _AALProtocolStructure
    {
        public GC2GS_028_015_ActivityAltarHero() : base(28, 15) { }
        /// <summary>
        /// A byte holds 0 to 255. Casting a larger int in C#'s default unchecked context keeps only
        /// the low eight bits, so (byte)300 becomes 44 without any error.
        /// </summary>
        private byte _m_altarType;
        public byte getAltarType() { return _m_altarType; }
        public void setAltarType(byte _value) { _m_altarType = _value; }
        private int _m_drawTimes;
        public int getDrawTimes() { return _m_drawTimes; }
        public void setDrawTimes(int _value) { _m_drawTimes = _value; }
        /// <summary>
        /// The altar type goes first and the draw times second. The reader takes them in this same
        /// order, so swapping the two calls would read the int's data as the type.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_altarType); _buf.field(ref _m_drawTimes); }
    }

    public class GC2GS_028_019_ActicityFestivalExchangeItem : _AALProtocolStructure
    {
        public GC2GS_028_019_ActicityFestivalExchangeItem() : base(28, 19) { }
        /// <summary>
        /// The index is the only field. It defaults to 0 when not set.
        /// </summary>
        private int _m_index;
        public int getIndex() { return _m_index; }
        public void setIndex(int _value) { _m_index = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_index); }
    }

    public class GC2GS_028_021_ActicityFestivalShopBuy : _AALProtocolStructure
    {
        public GC2GS_028_021_ActicityFestivalShopBuy() : base(28, 21) { }
        /// <summary>
        /// This uses the same one-int layout as 28/19 under its own number, 21.
        /// </summary>
        private int _m_index;
        public int getIndex() { return _m_index; }
        public void setIndex(int _value) { _m_index = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_index); }
    }

    public class GC2GS_028_022_ActivityAltarFetch : _AALProtocolStructure
    {
        public GC2GS_028_022_ActivityAltarFetch() : base(28, 22) { }
        /// <summary>
        /// The index defaults to 0 and is the whole body.
        /// </summary>
        private int _m_index;
        public int getIndex() { return _m_index; }
        public void setIndex(int _value) { _m_index = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_index); }
    }

    public class GC2GS_028_024_ActicityGuildRank : _AALProtocolStructure
    {
        public GC2GS_028_024_ActicityGuildRank() : base(28, 24) { }
        private int _m_activityId;
        public int getActivityId() { return _m_activityId; }
        public void setActivityId(int _value) { _m_activityId = _value; }
        /// <summary>
        /// The body is one int activity id, the same as 28/8 but under number 24.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_activityId); }
    }
}
