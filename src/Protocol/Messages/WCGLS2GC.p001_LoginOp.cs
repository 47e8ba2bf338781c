// The game protocol's messages in WCGLS2GC.p001_LoginOp: ids, fields, getters and setters, and their binary form (ALProtocolBuf).
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace WCGLS2GC.p001_LoginOp
{
    public class WCGLS2GC_001_001_RetBasicInfo : _AALProtocolStructure
    {
        /// <summary>
        /// Ids 1 and 1, as in WCGGS2GC.p001_BasicOp, but this message carries only the uid and no
        /// serverTime, so the two don't share a layout.
        /// </summary>
        public WCGLS2GC_001_001_RetBasicInfo() : base(1, 1) { }
        private long _m_uid;
        public long getUid() { return _m_uid; }
        public void setUid(long _value) { _m_uid = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_uid); }
    }

    public class WCGLS2GC_001_002_RetEnterGame : _AALProtocolStructure
    {
        public WCGLS2GC_001_002_RetEnterGame() : base(1, 2) { }
        private string _m_gsIp;
        public string getGsIp() { return _m_gsIp; }
        public void setGsIp(string _value) { _m_gsIp = _value; }
        private int _m_gsPort;
        public int getGsPort() { return _m_gsPort; }
        public void setGsPort(int _value) { _m_gsPort = _value; }
        private string _m_loginKey;
        public string getLoginKey() { return _m_loginKey; }
        public void setLoginKey(string _value) { _m_loginKey = _value; }
        /// <summary>
        /// The wire order is gsIp, gsPort, loginKey. The port is a plain int with no range check,
        /// and the reader must take the three fields in this same order.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_gsIp); _buf.field(ref _m_gsPort); _buf.field(ref _m_loginKey); }
    }
}
