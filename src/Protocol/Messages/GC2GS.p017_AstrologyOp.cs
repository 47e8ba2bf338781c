// The game protocol's messages in GC2GS.p017_AstrologyOp: ids, fields, getters and setters, and their binary form (ALProtocolBuf).
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace GC2GS.p017_AstrologyOp
{
    /// <summary>
    /// Built with the pair (17, 1), which the constructor passes to the base and the class name
    /// repeats. The two int fields, id and type, are the whole body.
    /// </summary>
    public class GC2GS_017_001_UpAstrologySkill : _AALProtocolStructure
    {
        public GC2GS_017_001_UpAstrologySkill() : base(17, 1) { }
        private int _m_id;
        public int getId() { return _m_id; }
        public void setId(int _value) { _m_id = _value; }
        private int _m_type;
        public int getType() { return _m_type; }
        public void setType(int _value) { _m_type = _value; }
        /// <summary>
        /// The order of these calls is the binary layout: id first, then type. Each field is passed
        /// by ref, so the same method can fill it when a buffer is read. Reordering the calls
        /// changes what the other side sees.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_id); _buf.field(ref _m_type); }
    }

    public class GC2GS_017_002_SpeedUpAstrologySkill : _AALProtocolStructure
    {
        public GC2GS_017_002_SpeedUpAstrologySkill() : base(17, 2) { }
        /// <summary>
        /// An int, like every field of this message.
        /// </summary>
        private int _m_skillId;
        public int getSkillId() { return _m_skillId; }
        public void setSkillId(int _value) { _m_skillId = _value; }
        private int _m_speedType;
        public int getSpeedType() { return _m_speedType; }
        public void setSpeedType(int _value) { _m_speedType = _value; }
        private int _m_itemId;
        public int getItemId() { return _m_itemId; }
        public void setItemId(int _value) { _m_itemId = _value; }
        private int _m_num;
        public int getNum() { return _m_num; }
        public void setNum(int _value) { _m_num = _value; }
        /// <summary>
        /// The wire order is skillId, speedType, itemId, num, four ints in declaration order.
        /// GC2GS_019_002_SpeedRestoreWall has the same four-int shape, with a wall id in the first
        /// place.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_skillId); _buf.field(ref _m_speedType); _buf.field(ref _m_itemId); _buf.field(ref _m_num); }
    }

    public class GC2GS_017_003_CancelAstrologySkill : _AALProtocolStructure
    {
        public GC2GS_017_003_CancelAstrologySkill() : base(17, 3) { }
        /// <summary>
        /// The only field, an int id, is read and written by a single call.
        /// </summary>
        private int _m_id;
        public int getId() { return _m_id; }
        public void setId(int _value) { _m_id = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_id); }
    }

    public class GC2GS_017_004_AstrologySkillInfos : _AALProtocolStructure
    {
        public GC2GS_017_004_AstrologySkillInfos() : base(17, 4) { }
        /// <summary>
        /// No field is written, so the message type alone is the whole request.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { }
    }
}
