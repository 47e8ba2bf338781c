// The game protocol's messages in GC2GS.p007_OtherOp: ids, fields, getters and setters, and their binary form (ALProtocolBuf).
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace GC2GS.p007_OtherOp
{
    /// <summary>
    /// Sends one string under (7, 1); _m_cmd starts null until setCmd is called.
    /// </summary>
    public class GC2GS_007_001_Cmd : _AALProtocolStructure
    {
        public GC2GS_007_001_Cmd() : base(7, 1) { }
        private string _m_cmd;
        public string getCmd() { return _m_cmd; }
        public void setCmd(string _value) { _m_cmd = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_cmd); }
    }

    public class GC2GS_007_002_CheckName : _AALProtocolStructure
    {
        public GC2GS_007_002_CheckName() : base(7, 2) { }
        private int _m_type;
        public int getType() { return _m_type; }
        public void setType(int _value) { _m_type = _value; }
        private string _m_name;
        public string getName() { return _m_name; }
        public void setName(string _value) { _m_name = _value; }
        /// <summary>
        /// type goes before name, so the int is read first and the string second.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_type); _buf.field(ref _m_name); }
    }

    /// <summary>
    /// Request with an empty body under (7, 3); it shares the pair with
    /// GC2GS_007_003_DailyReocrdListRes, so the pair alone does not tell the request from its
    /// answer.
    /// </summary>
    public class GC2GS_007_003_DailyReocrdList : _AALProtocolStructure
    {
        public GC2GS_007_003_DailyReocrdList() : base(7, 3) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_007_003_DailyReocrdListRes : _AALProtocolStructure
    {
        public GC2GS_007_003_DailyReocrdListRes() : base(7, 3) { }
        /// <summary>
        /// A list of GC2GS_RecordInfo that starts empty, so an answer with no records still holds a
        /// list object; the setter keeps the passed reference.
        /// </summary>
        private List<global::GC2GS.GC2GS_RecordInfo> _m_recordList = new List<global::GC2GS.GC2GS_RecordInfo>();
        public List<global::GC2GS.GC2GS_RecordInfo> getRecordList() { return _m_recordList; }
        public void setRecordList(List<global::GC2GS.GC2GS_RecordInfo> _value) { _m_recordList = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_recordList); }
    }

    /// <summary>
    /// Shares (7, 4) with GC2GS_007_004_PlayerRankRes; its only field is the rankType, which the
    /// answer carries too.
    /// </summary>
    public class GC2GS_007_004_PlayerRank : _AALProtocolStructure
    {
        public GC2GS_007_004_PlayerRank() : base(7, 4) { }
        private int _m_rankType;
        public int getRankType() { return _m_rankType; }
        public void setRankType(int _value) { _m_rankType = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_rankType); }
    }

    /// <summary>
    /// Guild counterpart under (7, 5), again with rankType as the only field.
    /// </summary>
    public class GC2GS_007_005_GuildRank : _AALProtocolStructure
    {
        public GC2GS_007_005_GuildRank() : base(7, 5) { }
        private int _m_rankType;
        public int getRankType() { return _m_rankType; }
        public void setRankType(int _value) { _m_rankType = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_rankType); }
    }

    /// <summary>
    /// (7, 7) here and (7, 8) below have empty bodies, so each message is its pair alone.
    /// </summary>
    public class GC2GS_007_007_OneKeyBuyResource : _AALProtocolStructure
    {
        public GC2GS_007_007_OneKeyBuyResource() : base(7, 7) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_007_008_ContinueousLoginDay : _AALProtocolStructure
    {
        public GC2GS_007_008_ContinueousLoginDay() : base(7, 8) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }
}
