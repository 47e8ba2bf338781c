// The game protocol's messages in WCGGS2GC.p001_BasicOp: ids, fields, getters and setters, and their binary form (ALProtocolBuf).
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace WCGGS2GC.p001_BasicOp
{
    public class WCGGS2GC_001_001_RetBasicInfo : _AALProtocolStructure
    {
        /// <summary>
        /// Ids 1 and 1 repeat those of the empty request in WCGGC2LS.p001_BasicOp, so only the
        /// namespace keeps the two apart.
        /// </summary>
        public WCGGS2GC_001_001_RetBasicInfo() : base(1, 1) { }
        private long _m_uid;
        public long getUid() { return _m_uid; }
        public void setUid(long _value) { _m_uid = _value; }
        private long _m_serverTime;
        public long getServerTime() { return _m_serverTime; }
        public void setServerTime(long _value) { _m_serverTime = _value; }
        /// <summary>
        /// The order of the field calls is the binary layout: uid first, then serverTime, each a
        /// long. Swapping or inserting a call changes what the other side reads.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_uid); _buf.field(ref _m_serverTime); }
    }

    public class WCGGS2GC_001_003_RetReloginKey : _AALProtocolStructure
    {
        public WCGGS2GC_001_003_RetReloginKey() : base(1, 3) { }
        private string _m_reloginKey;
        public string getReloginKey() { return _m_reloginKey; }
        public void setReloginKey(string _value) { _m_reloginKey = _value; }
        /// <summary>
        /// The whole body is the relogin key string. Any field added later has to go after it, on
        /// both sides, so the layout stays readable.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_reloginKey); }
    }
}
