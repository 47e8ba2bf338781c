// The game protocol's messages in GC2GS.p015_StudyOp: ids, fields, getters and setters, and their binary form (ALProtocolBuf).
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace GC2GS.p015_StudyOp
{
    public class GC2GS_015_001_UpScience : _AALProtocolStructure
    {
        public GC2GS_015_001_UpScience() : base(15, 1) { }
        private int _m_id;
        public int getId() { return _m_id; }
        public void setId(int _value) { _m_id = _value; }
        /// <summary>
        /// The id and the type are both ints, so only their order tells them apart.
        /// </summary>
        private int _m_type;
        public int getType() { return _m_type; }
        public void setType(int _value) { _m_type = _value; }
        /// <summary>
        /// The order is id then type. For setId(7) and setType(2), the buffer handles 7 and then 2.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_id); _buf.field(ref _m_type); }
    }

    public class GC2GS_015_001_UpScienceRes : _AALProtocolStructure
    {
        public GC2GS_015_001_UpScienceRes() : base(15, 1) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        private int _m_id;
        public int getId() { return _m_id; }
        public void setId(int _value) { _m_id = _value; }
        private int _m_type;
        public int getType() { return _m_type; }
        public void setType(int _value) { _m_type = _value; }
        /// <summary>
        /// Puts the result code first, then echoes id and type in the request's order.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_id); _buf.field(ref _m_type); }
    }

    public class GC2GS_015_002_SpeedUpScience : _AALProtocolStructure
    {
        public GC2GS_015_002_SpeedUpScience() : base(15, 2) { }
        private int _m_scienceId;
        public int getScienceId() { return _m_scienceId; }
        public void setScienceId(int _value) { _m_scienceId = _value; }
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
        /// The order is scienceId, speedType, itemId, num. All four are ints, so the call order
        /// alone fixes which value is which.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_scienceId); _buf.field(ref _m_speedType); _buf.field(ref _m_itemId); _buf.field(ref _m_num); }
    }

    public class GC2GS_015_003_CancelUpScience : _AALProtocolStructure
    {
        public GC2GS_015_003_CancelUpScience() : base(15, 3) { }
        private int _m_id;
        public int getId() { return _m_id; }
        public void setId(int _value) { _m_id = _value; }
        /// <summary>
        /// The body is a single int id.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_id); }
    }

    public class GC2GS_015_004_ScienceInfos : _AALProtocolStructure
    {
        public GC2GS_015_004_ScienceInfos() : base(15, 4) { }
        /// <summary>
        /// No fields; the list comes back in GC2GS_015_004_ScienceInfosRes.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_015_004_ScienceInfosRes : _AALProtocolStructure
    {
        public GC2GS_015_004_ScienceInfosRes() : base(15, 4) { }
        /// <summary>
        /// A list of plain ints rather than info objects. It starts empty, so getSciences never
        /// returns null on a fresh message.
        /// </summary>
        private List<int> _m_sciences = new List<int>();
        public List<int> getSciences() { return _m_sciences; }
        public void setSciences(List<int> _value) { _m_sciences = _value; }
        /// <summary>
        /// The list is the whole body, with no result code.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_sciences); }
    }
}
