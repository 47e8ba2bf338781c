// The game protocol's messages in GC2GS.p012_GarrisonTeamOp: ids, fields, getters and setters, and their binary form (ALProtocolBuf).
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace GC2GS.p012_GarrisonTeamOp
{
    public class GC2GS_012_001_GetGarrisonList : _AALProtocolStructure
    {
        public GC2GS_012_001_GetGarrisonList() : base(12, 1) { }
        /// <summary>
        /// Sends no fields; the id pair (12, 1) is the whole message.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_012_003_TeamRepatriated : _AALProtocolStructure
    {
        public GC2GS_012_003_TeamRepatriated() : base(12, 3) { }
        private long _m_uid;
        public long getUid() { return _m_uid; }
        public void setUid(long _value) { _m_uid = _value; }
        private int _m_teamId;
        public int getTeamId() { return _m_teamId; }
        public void setTeamId(int _value) { _m_teamId = _value; }
        /// <summary>
        /// Uid (long) is handled before team id (int), and the order of these calls fixes the
        /// binary layout.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_uid); _buf.field(ref _m_teamId); }
    }

    public class GC2GS_012_001_GetGarrisonListRes : _AALProtocolStructure
    {
        /// <summary>
        /// Passes the same pair (12, 1) as GetGarrisonList, so the id pair alone does not tell
        /// these two classes apart.
        /// </summary>
        public GC2GS_012_001_GetGarrisonListRes() : base(12, 1) { }
        /// <summary>
        /// Starts as an empty list, so a new message carries zero entries. The getter returns this
        /// same list, so entries added through it are the ones that get sent.
        /// </summary>
        private List<global::GC2GS.GC2GS_GarrisonUserInfo> _m_garrisonList = new List<global::GC2GS.GC2GS_GarrisonUserInfo>();
        public List<global::GC2GS.GC2GS_GarrisonUserInfo> getGarrisonList() { return _m_garrisonList; }
        public void setGarrisonList(List<global::GC2GS.GC2GS_GarrisonUserInfo> _value) { _m_garrisonList = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_garrisonList); }
    }

    public class GC2GS_012_003_TeamRepatriatedRes : _AALProtocolStructure
    {
        /// <summary>
        /// Shares the pair (12, 3) with TeamRepatriated, just as the garrison list pair is shared.
        /// </summary>
        public GC2GS_012_003_TeamRepatriatedRes() : base(12, 3) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); }
    }
}
