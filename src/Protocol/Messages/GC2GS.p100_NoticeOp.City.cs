// The game protocol's messages in GC2GS.p100_NoticeOp for the soldier buildings and the ordnance: ids, fields, getters and setters, and their binary form (ALProtocolBuf).
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace GC2GS.p100_NoticeOp
{
    public class GC2GS_100_003_RecruitSucNotice : _AALProtocolStructure
    {
        /// <summary>
        /// Passes the base the pair (100, 3), the same numbers the class name carries. Each message
        /// class in GC2GS.p100_NoticeOp sets its own pair here, however the classes are ordered.
        /// </summary>
        public GC2GS_100_003_RecruitSucNotice() : base(100, 3) { }
        private long _m_bldgUid;
        public long getBldgUid() { return _m_bldgUid; }
        public void setBldgUid(long _value) { _m_bldgUid = _value; }
        private int _m_type;
        public int getType() { return _m_type; }
        public void setType(int _value) { _m_type = _value; }
        /// <summary>
        /// Recruit count as an int. A new notice holds 0 until setQuanity is called.
        /// </summary>
        private int _m_quanity;
        public int getQuanity() { return _m_quanity; }
        public void setQuanity(int _value) { _m_quanity = _value; }
        /// <summary>
        /// The buffer visits the building uid as a long, then type and quanity as ints. Each field
        /// is passed by ref, so the same call can either fill the field or take its value. Both
        /// ends must keep this order and these types.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_bldgUid); _buf.field(ref _m_type); _buf.field(ref _m_quanity); }
    }

    public class GC2GS_100_004_CureSucNotice : _AALProtocolStructure
    {
        public GC2GS_100_004_CureSucNotice() : base(100, 4) { }
        private long _m_bldgUid;
        public long getBldgUid() { return _m_bldgUid; }
        public void setBldgUid(long _value) { _m_bldgUid = _value; }
        /// <summary>
        /// Starts as an empty list, so a notice built without setSoldiers still holds a list. The
        /// getter hands out this same instance, so adding to it changes what the message carries.
        /// </summary>
        private List<global::GC2GS.GC2GS_SoldierInfo> _m_soldiers = new List<global::GC2GS.GC2GS_SoldierInfo>();
        public List<global::GC2GS.GC2GS_SoldierInfo> getSoldiers() { return _m_soldiers; }
        public void setSoldiers(List<global::GC2GS.GC2GS_SoldierInfo> _value) { _m_soldiers = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_bldgUid); _buf.field(ref _m_soldiers); }
    }

    public class GC2GS_100_018_ApparatusUpSucNoticeRes : _AALProtocolStructure
    {
        public GC2GS_100_018_ApparatusUpSucNoticeRes() : base(100, 18) { }
        private int _m_id;
        public int getId() { return _m_id; }
        public void setId(int _value) { _m_id = _value; }
        /// <summary>
        /// A single int id is the whole body. GC2GS_100_021 and GC2GS_100_023 have the same layout
        /// and differ only in their id pair.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_id); }
    }

    public class GC2GS_100_027_SoldierNoticeRes : _AALProtocolStructure
    {
        public GC2GS_100_027_SoldierNoticeRes() : base(100, 27) { }
        private List<global::GC2GS.GC2GS_SoldierInfo> _m_soldiers = new List<global::GC2GS.GC2GS_SoldierInfo>();
        public List<global::GC2GS.GC2GS_SoldierInfo> getSoldiers() { return _m_soldiers; }
        public void setSoldiers(List<global::GC2GS.GC2GS_SoldierInfo> _value) { _m_soldiers = _value; }
        private List<global::GC2GS.GC2GS_SoldierInfo> _m_woundedSoldiers = new List<global::GC2GS.GC2GS_SoldierInfo>();
        public List<global::GC2GS.GC2GS_SoldierInfo> getWoundedSoldiers() { return _m_woundedSoldiers; }
        public void setWoundedSoldiers(List<global::GC2GS.GC2GS_SoldierInfo> _value) { _m_woundedSoldiers = _value; }
        /// <summary>
        /// Both lists hold GC2GS_SoldierInfo, so only their position tells them apart. The first is
        /// filled into soldiers and the second into woundedSoldiers, and swapping the two calls
        /// would swap them on the receiving end.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_soldiers); _buf.field(ref _m_woundedSoldiers); }
    }
}
