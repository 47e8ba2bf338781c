// The game protocol's messages in GC2GS.p031_SpyOp: ids, fields, getters and setters, and their binary form (ALProtocolBuf).
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace GC2GS.p031_SpyOp
{
    /// <summary>
    /// This structure has no constructor passing ids. It appears as an element of SpyInfoRes's list
    /// and as the body of DoSpyRes, SpeedUpSpyRes and SpyInfoNotify, so a change here changes all
    /// four.
    /// </summary>
    public class SpyInfo : _AALProtocolStructure
    {
        /// <summary>
        /// The id is a long, the same type as the spy id that SpeedUpSpy sends.
        /// </summary>
        private long _m_id;
        public long getId() { return _m_id; }
        public void setId(long _value) { _m_id = _value; }
        /// <summary>
        /// The total and completed values are both longs and both default to 0 until set.
        /// </summary>
        private long _m_totalValue;
        public long getTotalValue() { return _m_totalValue; }
        public void setTotalValue(long _value) { _m_totalValue = _value; }
        private long _m_completedValue;
        public long getCompletedValue() { return _m_completedValue; }
        public void setCompletedValue(long _value) { _m_completedValue = _value; }
        /// <summary>
        /// The stage start and end are sent as longs exactly as set. Nothing here converts or
        /// checks them.
        /// </summary>
        private long _m_stageStartTime;
        public long getStageStartTime() { return _m_stageStartTime; }
        public void setStageStartTime(long _value) { _m_stageStartTime = _value; }
        private long _m_stageEndTime;
        public long getStageEndTime() { return _m_stageEndTime; }
        public void setStageEndTime(long _value) { _m_stageEndTime = _value; }
        /// <summary>
        /// The coordinates here are ints, while DoSpy, SelectSpyTarget and their answers carry
        /// float x and y. A float passed into setX has to be converted by the caller first.
        /// </summary>
        private int _m_x;
        public int getX() { return _m_x; }
        public void setX(int _value) { _m_x = _value; }
        private int _m_y;
        public int getY() { return _m_y; }
        public void setY(int _value) { _m_y = _value; }
        /// <summary>
        /// This defaults to 0 until set.
        /// </summary>
        private int _m_speedUpTimes;
        public int getSpeedUpTimes() { return _m_speedUpTimes; }
        public void setSpeedUpTimes(int _value) { _m_speedUpTimes = _value; }
        /// <summary>
        /// This writes eight fields in a fixed order: five longs (id, total, completed, start, end)
        /// and then three ints (x, y, speed-ups). Readers depend on exactly this sequence.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_id); _buf.field(ref _m_totalValue); _buf.field(ref _m_completedValue); _buf.field(ref _m_stageStartTime); _buf.field(ref _m_stageEndTime); _buf.field(ref _m_x); _buf.field(ref _m_y); _buf.field(ref _m_speedUpTimes); }
    }

    /// <summary>
    /// Like SpyInfo, this has no ids of its own. It travels in SpyInfoRes's second list and in
    /// SpiedInfoNotify.
    /// </summary>
    public class SpiedInfo : _AALProtocolStructure
    {
        private long _m_id;
        public long getId() { return _m_id; }
        public void setId(long _value) { _m_id = _value; }
        /// <summary>
        /// The remaining time is a long here. SpyInfo instead carries a start and an end.
        /// </summary>
        private long _m_remainingTime;
        public long getRemainingTime() { return _m_remainingTime; }
        public void setRemainingTime(long _value) { _m_remainingTime = _value; }
        private long _m_totalValue;
        public long getTotalValue() { return _m_totalValue; }
        public void setTotalValue(long _value) { _m_totalValue = _value; }
        private long _m_completedValue;
        public long getCompletedValue() { return _m_completedValue; }
        public void setCompletedValue(long _value) { _m_completedValue = _value; }
        private int _m_x;
        public int getX() { return _m_x; }
        public void setX(int _value) { _m_x = _value; }
        private int _m_y;
        public int getY() { return _m_y; }
        public void setY(int _value) { _m_y = _value; }
        /// <summary>
        /// This is a long kept apart from id. It is the watcher's own value, while id is the
        /// entry's.
        /// </summary>
        private long _m_spyUid;
        public long getSpyUid() { return _m_spyUid; }
        public void setSpyUid(long _value) { _m_spyUid = _value; }
        /// <summary>
        /// This string starts as null, as does spyGuildCode, until a setter is called.
        /// </summary>
        private string _m_spyName;
        public string getSpyName() { return _m_spyName; }
        public void setSpyName(string _value) { _m_spyName = _value; }
        private int _m_level;
        public int getLevel() { return _m_level; }
        public void setLevel(int _value) { _m_level = _value; }
        private int _m_spyIcon;
        public int getSpyIcon() { return _m_spyIcon; }
        public void setSpyIcon(int _value) { _m_spyIcon = _value; }
        private string _m_spyGuildCode;
        public string getSpyGuildCode() { return _m_spyGuildCode; }
        public void setSpyGuildCode(string _value) { _m_spyGuildCode = _value; }
        /// <summary>
        /// This writes eleven fields. Two strings sit among them: the name after spyUid and the
        /// guild code at the end. Inserting a field anywhere shifts every field that follows it for
        /// the reader.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_id); _buf.field(ref _m_remainingTime); _buf.field(ref _m_totalValue); _buf.field(ref _m_completedValue); _buf.field(ref _m_x); _buf.field(ref _m_y); _buf.field(ref _m_spyUid); _buf.field(ref _m_spyName); _buf.field(ref _m_level); _buf.field(ref _m_spyIcon); _buf.field(ref _m_spyGuildCode); }
    }

    public class GC2GS_031_001_SpyInfo : _AALProtocolStructure
    {
        public GC2GS_031_001_SpyInfo() : base(31, 1) { }
        /// <summary>
        /// This has no body, and it shares (31, 1) with SpyInfoRes.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_031_001_SpyInfoRes : _AALProtocolStructure
    {
        public GC2GS_031_001_SpyInfoRes() : base(31, 1) { }
        /// <summary>
        /// Both lists start empty. An answer built without the setters still writes two empty
        /// lists, spies first.
        /// </summary>
        private List<SpyInfo> _m_spyInfoList = new List<SpyInfo>();
        public List<SpyInfo> getSpyInfoList() { return _m_spyInfoList; }
        public void setSpyInfoList(List<SpyInfo> _value) { _m_spyInfoList = _value; }
        private List<SpiedInfo> _m_spiedInfoList = new List<SpiedInfo>();
        public List<SpiedInfo> getSpiedInfoList() { return _m_spiedInfoList; }
        public void setSpiedInfoList(List<SpiedInfo> _value) { _m_spiedInfoList = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_spyInfoList); _buf.field(ref _m_spiedInfoList); }
    }

    public class GC2GS_031_002_DoSpy : _AALProtocolStructure
    {
        public GC2GS_031_002_DoSpy() : base(31, 2) { }
        /// <summary>
        /// The coordinates are floats, not the ints that SpyInfo uses.
        /// </summary>
        private float _m_x;
        public float getX() { return _m_x; }
        public void setX(float _value) { _m_x = _value; }
        private float _m_y;
        public float getY() { return _m_y; }
        public void setY(float _value) { _m_y = _value; }
        /// <summary>
        /// This is x then y, the same two-float layout as SelectSpyTarget.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_x); _buf.field(ref _m_y); }
    }

    public class GC2GS_031_004_SpeedUpSpy : _AALProtocolStructure
    {
        public GC2GS_031_004_SpeedUpSpy() : base(31, 4) { }
        /// <summary>
        /// This must match a SpyInfo id, which is a long. It defaults to 0 when not set.
        /// </summary>
        private long _m_spyId;
        public long getSpyId() { return _m_spyId; }
        public void setSpyId(long _value) { _m_spyId = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_spyId); }
    }

    public class GC2GS_031_005_SelectSpyTarget : _AALProtocolStructure
    {
        /// <summary>
        /// This shares (31, 5) with SelectSpyTargetRes. The same two-float body follows.
        /// </summary>
        public GC2GS_031_005_SelectSpyTarget() : base(31, 5) { }
        private float _m_x;
        public float getX() { return _m_x; }
        public void setX(float _value) { _m_x = _value; }
        private float _m_y;
        public float getY() { return _m_y; }
        public void setY(float _value) { _m_y = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_x); _buf.field(ref _m_y); }
    }

    public class GC2GS_031_005_SelectSpyTargetRes : _AALProtocolStructure
    {
        /// <summary>
        /// The answer keeps the request's pair (31, 5), and it begins with the same x and y fields.
        /// </summary>
        public GC2GS_031_005_SelectSpyTargetRes() : base(31, 5) { }
        private float _m_x;
        public float getX() { return _m_x; }
        public void setX(float _value) { _m_x = _value; }
        private float _m_y;
        public float getY() { return _m_y; }
        public void setY(float _value) { _m_y = _value; }
        /// <summary>
        /// This starts as false, as the level and time below start at 0 until set.
        /// </summary>
        private bool _m_isShieldOpen;
        public bool getIsShieldOpen() { return _m_isShieldOpen; }
        public void setIsShieldOpen(bool _value) { _m_isShieldOpen = _value; }
        private int _m_insightEyeLvl;
        public int getInsightEyeLvl() { return _m_insightEyeLvl; }
        public void setInsightEyeLvl(int _value) { _m_insightEyeLvl = _value; }
        private int _m_spySpendTimeSec;
        public int getSpySpendTimeSec() { return _m_spySpendTimeSec; }
        public void setSpySpendTimeSec(int _value) { _m_spySpendTimeSec = _value; }
        /// <summary>
        /// The order is x, y, the shield flag, the eye level, then the seconds. The first two
        /// floats lay out the same way as the request's body.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_x); _buf.field(ref _m_y); _buf.field(ref _m_isShieldOpen); _buf.field(ref _m_insightEyeLvl); _buf.field(ref _m_spySpendTimeSec); }
    }

    public class GC2GS_031_002_DoSpyRes : _AALProtocolStructure
    {
        public GC2GS_031_002_DoSpyRes() : base(31, 2) { }
        /// <summary>
        /// This is created as an empty SpyInfo, not null. An answer sent without setSpyInfo writes
        /// a SpyInfo whose fields are all 0.
        /// </summary>
        private SpyInfo _m_spyInfo = new SpyInfo();
        public SpyInfo getSpyInfo() { return _m_spyInfo; }
        public void setSpyInfo(SpyInfo _value) { _m_spyInfo = _value; }
        /// <summary>
        /// The body is exactly one SpyInfo in its eight-field layout.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_spyInfo); }
    }

    public class GC2GS_031_003_SpiedInfoNotify : _AALProtocolStructure
    {
        public GC2GS_031_003_SpiedInfoNotify() : base(31, 3) { }
        /// <summary>
        /// This starts as a fresh SpiedInfo with zero numbers and null strings.
        /// </summary>
        private SpiedInfo _m_spiedInfo = new SpiedInfo();
        public SpiedInfo getSpiedInfo() { return _m_spiedInfo; }
        public void setSpiedInfo(SpiedInfo _value) { _m_spiedInfo = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_spiedInfo); }
    }

    public class GC2GS_031_004_SpeedUpSpyRes : _AALProtocolStructure
    {
        public GC2GS_031_004_SpeedUpSpyRes() : base(31, 4) { }
        /// <summary>
        /// This starts as an empty SpyInfo, the same as in DoSpyRes. The two answers share one
        /// layout under different pairs.
        /// </summary>
        private SpyInfo _m_spyInfo = new SpyInfo();
        public SpyInfo getSpyInfo() { return _m_spyInfo; }
        public void setSpyInfo(SpyInfo _value) { _m_spyInfo = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_spyInfo); }
    }

    public class GC2GS_031_006_SpyInfoNotify : _AALProtocolStructure
    {
        public GC2GS_031_006_SpyInfoNotify() : base(31, 6) { }
        /// <summary>
        /// This is the same single-SpyInfo body again, this time under (31, 6).
        /// </summary>
        private SpyInfo _m_spyInfo = new SpyInfo();
        public SpyInfo getSpyInfo() { return _m_spyInfo; }
        public void setSpyInfo(SpyInfo _value) { _m_spyInfo = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_spyInfo); }
    }

    public class GC2GS_031_007_BeSpiedBroadcastNotify : _AALProtocolStructure
    {
        public GC2GS_031_007_BeSpiedBroadcastNotify() : base(31, 7) { }
        /// <summary>
        /// This defaults to 0. Its values are not listed here.
        /// </summary>
        private int _m_targetType;
        public int getTargetType() { return _m_targetType; }
        public void setTargetType(int _value) { _m_targetType = _value; }
        private float _m_x;
        public float getX() { return _m_x; }
        public void setX(float _value) { _m_x = _value; }
        private float _m_y;
        public float getY() { return _m_y; }
        public void setY(float _value) { _m_y = _value; }
        /// <summary>
        /// The int target type is written first, then float x and float y.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_targetType); _buf.field(ref _m_x); _buf.field(ref _m_y); }
    }
}
