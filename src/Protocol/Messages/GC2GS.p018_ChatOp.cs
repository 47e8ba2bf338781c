// The game protocol's messages in GC2GS.p018_ChatOp: ids, fields, getters and setters, and their binary form (ALProtocolBuf).
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace GC2GS.p018_ChatOp
{
    /// <summary>
    /// The request that GC2GS_018_001_ChatSendRes answers under the same pair (18, 1).
    /// </summary>
    public class GC2GS_018_001_ChatSend : _AALProtocolStructure
    {
        public GC2GS_018_001_ChatSend() : base(18, 1) { }
        private int _m_channel;
        public int getChannel() { return _m_channel; }
        public void setChannel(int _value) { _m_channel = _value; }
        /// <summary>
        /// Starts null until setContent is called, while the two int fields start at 0.
        /// </summary>
        private string _m_content;
        public string getContent() { return _m_content; }
        public void setContent(string _value) { _m_content = _value; }
        private int _m_targetId;
        public int getTargetId() { return _m_targetId; }
        public void setTargetId(int _value) { _m_targetId = _value; }
        /// <summary>
        /// The layout is channel, content, targetId: an int, a string and an int, with the string
        /// placed between the two ints.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_channel); _buf.field(ref _m_content); _buf.field(ref _m_targetId); }
    }

    public class GC2GS_018_003_Blacklist : _AALProtocolStructure
    {
        public GC2GS_018_003_Blacklist() : base(18, 3) { }
        /// <summary>
        /// Writes no fields; the message type alone asks for the list that comes back in
        /// GC2GS_018_003_BlacklistRes.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_018_004_BlacklistAdd : _AALProtocolStructure
    {
        public GC2GS_018_004_BlacklistAdd() : base(18, 4) { }
        private long _m_uid;
        public long getUid() { return _m_uid; }
        public void setUid(long _value) { _m_uid = _value; }
        /// <summary>
        /// The uid is a long, the same width as the uid in GC2GS_018_005_BlacklistDelRes and in
        /// GC2GS_TitleInfo.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_uid); }
    }

    public class GC2GS_018_005_BlacklistDel : _AALProtocolStructure
    {
        public GC2GS_018_005_BlacklistDel() : base(18, 5) { }
        private long _m_uid;
        public long getUid() { return _m_uid; }
        public void setUid(long _value) { _m_uid = _value; }
        /// <summary>
        /// Same body as BlacklistAdd; only the second id, 5 instead of 4, tells removal from
        /// addition.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_uid); }
    }

    public class GC2GS_018_007_TextTranslation : _AALProtocolStructure
    {
        public GC2GS_018_007_TextTranslation() : base(18, 7) { }
        private string _m_text;
        public string getText() { return _m_text; }
        public void setText(string _value) { _m_text = _value; }
        /// <summary>
        /// text is the only field and starts null.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_text); }
    }
}
