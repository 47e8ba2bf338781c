// The game protocol's messages in GC2GS.p011_MailOp: ids, fields, getters and setters, and their binary form (ALProtocolBuf).
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace GC2GS.p011_MailOp
{
    public class GC2GS_011_008_MailContent : _AALProtocolStructure
    {
        /// <summary>
        /// Uses the pair (11, 8), so it follows the same 11-series numbering as the classes in
        /// GC2GS.p011_InteractionOp even though it sits in another namespace.
        /// </summary>
        public GC2GS_011_008_MailContent() : base(11, 8) { }
        private long _m_mailId;
        public long getMailId() { return _m_mailId; }
        public void setMailId(long _value) { _m_mailId = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_mailId); }
    }

    public class GC2GS_011_011_GetRevengeInfo : _AALProtocolStructure
    {
        public GC2GS_011_011_GetRevengeInfo() : base(11, 11) { }
        private long _m_mailId;
        public long getMailId() { return _m_mailId; }
        public void setMailId(long _value) { _m_mailId = _value; }
        /// <summary>
        /// As in MailContent, a single long mail id is the whole payload. It stays 0 until it is
        /// set or filled from the buffer.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_mailId); }
    }
}
