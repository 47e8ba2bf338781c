// The game protocol's messages in GC2GS.p023_TimerOp: ids, fields, getters and setters, and their binary form (ALProtocolBuf).
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace GC2GS.p023_TimerOp
{
    /// <summary>
    /// The three timer speed-ups all use 23 as the first id and differ in the second: 1 here, 2 for
    /// the free one, 3 for the one with an item.
    /// </summary>
    public class GC2GS_023_001_TimerCrystalSpeedUp : _AALProtocolStructure
    {
        public GC2GS_023_001_TimerCrystalSpeedUp() : base(23, 1) { }
        private int _m_timerType;
        public int getTimerType() { return _m_timerType; }
        public void setTimerType(int _value) { _m_timerType = _value; }
        private long _m_objectId;
        public long getObjectId() { return _m_objectId; }
        public void setObjectId(long _value) { _m_objectId = _value; }
        /// <summary>
        /// timerType (an int) goes first, then objectId (a long). The object id is wider than the
        /// int ids used in most other messages here.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_timerType); _buf.field(ref _m_objectId); }
    }

    public class GC2GS_023_002_TimerFreeSpeedUp : _AALProtocolStructure
    {
        public GC2GS_023_002_TimerFreeSpeedUp() : base(23, 2) { }
        private int _m_timerType;
        public int getTimerType() { return _m_timerType; }
        public void setTimerType(int _value) { _m_timerType = _value; }
        private long _m_objectId;
        public long getObjectId() { return _m_objectId; }
        public void setObjectId(long _value) { _m_objectId = _value; }
        /// <summary>
        /// Identical body to TimerCrystalSpeedUp; only the pair (23, 2) distinguishes the two.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_timerType); _buf.field(ref _m_objectId); }
    }

    public class GC2GS_023_003_TimerItemSpeedUp : _AALProtocolStructure
    {
        public GC2GS_023_003_TimerItemSpeedUp() : base(23, 3) { }
        private int _m_timerType;
        public int getTimerType() { return _m_timerType; }
        public void setTimerType(int _value) { _m_timerType = _value; }
        private long _m_objectId;
        public long getObjectId() { return _m_objectId; }
        public void setObjectId(long _value) { _m_objectId = _value; }
        private int _m_itemId;
        public int getItemId() { return _m_itemId; }
        public void setItemId(int _value) { _m_itemId = _value; }
        private int _m_num;
        public int getNum() { return _m_num; }
        public void setNum(int _value) { _m_num = _value; }
        /// <summary>
        /// The shared timerType and objectId prefix comes first, then itemId and num. The first two
        /// fields line up with those of the other two timer messages.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_timerType); _buf.field(ref _m_objectId); _buf.field(ref _m_itemId); _buf.field(ref _m_num); }
    }
}
