// The game protocol's messages in GC2GS.p011_InteractionOp: ids, fields, getters and setters, and their binary form (ALProtocolBuf).
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace GC2GS.p011_InteractionOp
{
    public class GC2GS_011_001_GainMailItem : _AALProtocolStructure
    {
        /// <summary>
        /// Passes the pair (11, 1) to the base. The same two numbers appear in the class name, and
        /// every class in this namespace uses 11 as the first.
        /// </summary>
        public GC2GS_011_001_GainMailItem() : base(11, 1) { }
        private long _m_mailId;
        public long getMailId() { return _m_mailId; }
        public void setMailId(long _value) { _m_mailId = _value; }
        /// <summary>
        /// Hands the single long to the buffer by reference, so the same call can write the id out
        /// or fill it in. A new instance holds 0 until it is set or filled.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_mailId); }
    }

    public class GC2GS_011_002_SendMail : _AALProtocolStructure
    {
        public GC2GS_011_002_SendMail() : base(11, 2) { }
        private string _m_receiverName;
        public string getReceiverName() { return _m_receiverName; }
        public void setReceiverName(string _value) { _m_receiverName = _value; }
        private string _m_title;
        public string getTitle() { return _m_title; }
        public void setTitle(string _value) { _m_title = _value; }
        private string _m_content;
        public string getContent() { return _m_content; }
        public void setContent(string _value) { _m_content = _value; }
        private int _m_type;
        public int getType() { return _m_type; }
        public void setType(int _value) { _m_type = _value; }
        /// <summary>
        /// The order of these four calls is the order of the fields in the binary form: receiver
        /// name, title, content, then type. Reordering them, or inserting a field between them,
        /// changes the layout the other side expects. The three strings start as null, not empty,
        /// until a setter or the buffer assigns them.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_receiverName); _buf.field(ref _m_title); _buf.field(ref _m_content); _buf.field(ref _m_type); }
    }

    public class GC2GS_011_003_ReadMail : _AALProtocolStructure
    {
        public GC2GS_011_003_ReadMail() : base(11, 3) { }
        /// <summary>
        /// Starts as an empty list rather than null, so a new message carries zero ids unless some
        /// are added.
        /// </summary>
        private List<long> _m_mailIds = new List<long>();
        /// <summary>
        /// Returns the live list, not a copy, so adding to it changes what this message sends.
        /// </summary>
        public List<long> getMailIds() { return _m_mailIds; }
        /// <summary>
        /// Keeps the caller's list by reference, replacing the empty default.
        /// </summary>
        public void setMailIds(List<long> _value) { _m_mailIds = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_mailIds); }
    }

    public class GC2GS_011_004_DelMail : _AALProtocolStructure
    {
        public GC2GS_011_004_DelMail() : base(11, 4) { }
        /// <summary>
        /// As in ReadMail, the list starts empty, and the getter and setter share the same instance
        /// with the caller.
        /// </summary>
        private List<long> _m_mailIds = new List<long>();
        public List<long> getMailIds() { return _m_mailIds; }
        public void setMailIds(List<long> _value) { _m_mailIds = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_mailIds); }
    }

    public class GC2GS_011_005_CollectMail : _AALProtocolStructure
    {
        public GC2GS_011_005_CollectMail() : base(11, 5) { }
        private long _m_mailId;
        public long getMailId() { return _m_mailId; }
        public void setMailId(long _value) { _m_mailId = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_mailId); }
    }

    public class GC2GS_011_006_MailList : _AALProtocolStructure
    {
        public GC2GS_011_006_MailList() : base(11, 6) { }
        /// <summary>
        /// No fields: the message is only its id pair (11, 6), so the binary form carries no
        /// payload.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_011_007_CancelCollectMail : _AALProtocolStructure
    {
        public GC2GS_011_007_CancelCollectMail() : base(11, 7) { }
        private long _m_mailId;
        public long getMailId() { return _m_mailId; }
        public void setMailId(long _value) { _m_mailId = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_mailId); }
    }

    public class GC2GS_011_010_OneKeyGainMailItem : _AALProtocolStructure
    {
        public GC2GS_011_010_OneKeyGainMailItem() : base(11, 10) { }
        private List<long> _m_mailIds = new List<long>();
        public List<long> getMailIds() { return _m_mailIds; }
        public void setMailIds(List<long> _value) { _m_mailIds = _value; }
        /// <summary>
        /// The whole id list goes through one field call, as in ReadMail and DelMail.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_mailIds); }
    }

    public class GC2GS_011_012_ShareWarReport : _AALProtocolStructure
    {
        public GC2GS_011_012_ShareWarReport() : base(11, 12) { }
        private int _m_channel;
        public int getChannel() { return _m_channel; }
        public void setChannel(int _value) { _m_channel = _value; }
        private long _m_mailId;
        public long getMailId() { return _m_mailId; }
        public void setMailId(long _value) { _m_mailId = _value; }
        private string _m_text;
        public string getText() { return _m_text; }
        public void setText(string _value) { _m_text = _value; }
        /// <summary>
        /// Channel (int) goes first, then the mail id (long), then the text string. Because the
        /// types differ, this order is part of the layout.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_channel); _buf.field(ref _m_mailId); _buf.field(ref _m_text); }
    }

    public class GC2GS_011_013_GetShareWarReport : _AALProtocolStructure
    {
        public GC2GS_011_013_GetShareWarReport() : base(11, 13) { }
        private long _m_uid;
        public long getUid() { return _m_uid; }
        public void setUid(long _value) { _m_uid = _value; }
        private long _m_mailId;
        public long getMailId() { return _m_mailId; }
        public void setMailId(long _value) { _m_mailId = _value; }
        /// <summary>
        /// Two longs in the order uid, then mail id. Both have the same type, so swapping the calls
        /// would silently swap the two values when they are read back.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_uid); _buf.field(ref _m_mailId); }
    }
}
