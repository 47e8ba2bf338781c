// The game protocol's messages in GC2GS.p003_BldgOp.Extra: ids, fields, getters and setters, and their binary form (ALProtocolBuf).
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace GC2GS.p003_BldgOp.Extra
{
    public class GC2GS_Astrology_Feature : _AALProtocolStructure
    {
        /// <summary>
        /// Starts as an empty list rather than null, so getSkill on a fresh object returns a list
        /// that can be added to at once.
        /// </summary>
        private List<int> _m_skill = new List<int>();
        public List<int> getSkill() { return _m_skill; }
        /// <summary>
        /// Stores the caller's list itself, not a copy, so later changes to that list show here; a
        /// null argument is stored as given.
        /// </summary>
        public void setSkill(List<int> _value) { _m_skill = _value; }
        /// <summary>
        /// Passes the field by ref, so the buffer can read it or assign it in place; this one call
        /// is the whole binary form of the structure.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_skill); }
    }

    /// <summary>
    /// Wraps one GC2GS_RecruitingInfo; like the other Feature classes here, its base constructor is
    /// given no pair of ids.
    /// </summary>
    public class GC2GS_Barracks_Feature : _AALProtocolStructure
    {
        /// <summary>
        /// Unlike the list fields, this reference starts null and stays null until
        /// setRecruitingInfo is called.
        /// </summary>
        private global::GC2GS.GC2GS_RecruitingInfo _m_recruitingInfo;
        public global::GC2GS.GC2GS_RecruitingInfo getRecruitingInfo() { return _m_recruitingInfo; }
        public void setRecruitingInfo(global::GC2GS.GC2GS_RecruitingInfo _value) { _m_recruitingInfo = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_recruitingInfo); }
    }

    public class GC2GS_Castle_Feature : _AALProtocolStructure
    {
        private int _m_prosperity;
        public int getProsperity() { return _m_prosperity; }
        public void setProsperity(int _value) { _m_prosperity = _value; }
        private int _m_maxProsperity;
        public int getMaxProsperity() { return _m_maxProsperity; }
        public void setMaxProsperity(int _value) { _m_maxProsperity = _value; }
        private long _m_remainTm;
        public long getRemainTm() { return _m_remainTm; }
        public void setRemainTm(long _value) { _m_remainTm = _value; }
        /// <summary>
        /// The calls set the binary order: prosperity, then maxProsperity, then the long remainTm;
        /// swapping two calls changes the bytes even though the field set is the same.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_prosperity); _buf.field(ref _m_maxProsperity); _buf.field(ref _m_remainTm); }
    }

    public class GC2GS_CityWall_Feature : _AALProtocolStructure
    {
        /// <summary>
        /// Both fields of this structure are plain ints that default to 0 until set.
        /// </summary>
        private int _m_wallBlood;
        public int getWallBlood() { return _m_wallBlood; }
        public void setWallBlood(int _value) { _m_wallBlood = _value; }
        private int _m_towerId;
        public int getTowerId() { return _m_towerId; }
        public void setTowerId(int _value) { _m_towerId = _value; }
        /// <summary>
        /// wallBlood goes out before towerId; a reader must take them in that order.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_wallBlood); _buf.field(ref _m_towerId); }
    }

    public class GC2GS_Hospital_Feature : _AALProtocolStructure
    {
        /// <summary>
        /// getCuringWoundedInfo returns this live list, so items added through the getter are part
        /// of the structure the next time _fields runs.
        /// </summary>
        private List<global::GC2GS.GC2GS_SoldierInfo> _m_curingWoundedInfo = new List<global::GC2GS.GC2GS_SoldierInfo>();
        public List<global::GC2GS.GC2GS_SoldierInfo> getCuringWoundedInfo() { return _m_curingWoundedInfo; }
        public void setCuringWoundedInfo(List<global::GC2GS.GC2GS_SoldierInfo> _value) { _m_curingWoundedInfo = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_curingWoundedInfo); }
    }

    public class GC2GS_Institute_Feature : _AALProtocolStructure
    {
        /// <summary>
        /// Same shape as GC2GS_Astrology_Feature and GC2GS_Ordnance_Feature: one list of int and
        /// nothing else.
        /// </summary>
        private List<int> _m_sciences = new List<int>();
        public List<int> getSciences() { return _m_sciences; }
        public void setSciences(List<int> _value) { _m_sciences = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_sciences); }
    }

    public class GC2GS_Ordnance_Feature : _AALProtocolStructure
    {
        private List<int> _m_apparatuses = new List<int>();
        public List<int> getApparatuses() { return _m_apparatuses; }
        public void setApparatuses(List<int> _value) { _m_apparatuses = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_apparatuses); }
    }

    public class GC2GS_RsBldg_Feature : _AALProtocolStructure
    {
        /// <summary>
        /// The only float field in these structures; the ref argument is a float, so overload
        /// resolution picks the float form of field.
        /// </summary>
        private float _m_preRs;
        public float getPreRs() { return _m_preRs; }
        public void setPreRs(float _value) { _m_preRs = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_preRs); }
    }
}
