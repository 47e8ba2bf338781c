// The game protocol's structures used by the activity messages (GC2GS.p028_ActivityOp): fields, getters and setters, and their binary form (ALProtocolBuf).
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace GC2GS
{
    /// <summary>
    /// A nested structure: it passes no orders to the base, so both read as 0. On the wire it is
    /// three 4-byte ints, three 8-byte times and one flag byte, 37 bytes after its marker.
    /// </summary>
    public class GC2GS_ActivitySummaryInfo : _AALProtocolStructure
    {
        private int _m_activityId;
        public int getActivityId() { return _m_activityId; }
        public void setActivityId(int _value) { _m_activityId = _value; }
        private int _m_activityType;
        public int getActivityType() { return _m_activityType; }
        public void setActivityType(int _value) { _m_activityType = _value; }
        private int _m_definiteId;
        public int getDefiniteId() { return _m_definiteId; }
        public void setDefiniteId(int _value) { _m_definiteId = _value; }
        /// <summary>
        /// Times are 8-byte longs, big-endian like every integer here.
        /// </summary>
        private long _m_noticeTime;
        public long getNoticeTime() { return _m_noticeTime; }
        public void setNoticeTime(long _value) { _m_noticeTime = _value; }
        private long _m_beginTime;
        public long getBeginTime() { return _m_beginTime; }
        public void setBeginTime(long _value) { _m_beginTime = _value; }
        private long _m_endTime;
        public long getEndTime() { return _m_endTime; }
        public void setEndTime(long _value) { _m_endTime = _value; }
        /// <summary>
        /// _m_isClick is one byte; any nonzero byte reads as true.
        /// </summary>
        private bool _m_isClick;
        public bool getIsClick() { return _m_isClick; }
        public void setIsClick(bool _value) { _m_isClick = _value; }
        /// <summary>
        /// This call order is the wire order for both reading and writing; moving or inserting a
        /// field changes the layout, and the other side must list the same fields in the same
        /// order.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_activityId); _buf.field(ref _m_activityType); _buf.field(ref _m_definiteId); _buf.field(ref _m_noticeTime); _buf.field(ref _m_beginTime); _buf.field(ref _m_endTime); _buf.field(ref _m_isClick); }
    }

    /// <summary>
    /// Also nested with orders 0; its fields take 4 + 8 + 8 = 20 bytes.
    /// </summary>
    public class GC2GS_ActivityAltarInfo : _AALProtocolStructure
    {
        private int _m_altarId;
        public int getAltarId() { return _m_altarId; }
        public void setAltarId(int _value) { _m_altarId = _value; }
        private long _m_beginTime;
        public long getBeginTime() { return _m_beginTime; }
        public void setBeginTime(long _value) { _m_beginTime = _value; }
        private long _m_endTime;
        public long getEndTime() { return _m_endTime; }
        public void setEndTime(long _value) { _m_endTime = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_altarId); _buf.field(ref _m_beginTime); _buf.field(ref _m_endTime); }
    }
}
