// The game protocol's chat messages the server sends in GC2GS.p018_ChatOp (results and the chat notice): ids, fields, getters and setters, and their binary form (ALProtocolBuf).
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace GC2GS.p018_ChatOp
{
    /// <summary>
    /// Shares the pair (18, 1) with GC2GS_018_001_ChatSend, the request it answers. Only the class
    /// chosen by the receiving side, not the numbers, tells the two apart.
    /// </summary>
    public class GC2GS_018_001_ChatSendRes : _AALProtocolStructure
    {
        public GC2GS_018_001_ChatSendRes() : base(18, 1) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        /// <summary>
        /// The result code is the only field. A new instance holds 0 until setResultCode is called,
        /// because int fields start at zero.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); }
    }

    public class GC2GS_018_002_ChatNotice : _AALProtocolStructure
    {
        public GC2GS_018_002_ChatNotice() : base(18, 2) { }
        /// <summary>
        /// Starts null, unlike the list fields in these messages, which start empty. Only
        /// setChatInfo gives it a value.
        /// </summary>
        private global::GC2GS.GC2GS_ChatInfo _m_chatInfo;
        public global::GC2GS.GC2GS_ChatInfo getChatInfo() { return _m_chatInfo; }
        public void setChatInfo(global::GC2GS.GC2GS_ChatInfo _value) { _m_chatInfo = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_chatInfo); }
    }

    public class GC2GS_018_003_BlacklistRes : _AALProtocolStructure
    {
        public GC2GS_018_003_BlacklistRes() : base(18, 3) { }
        /// <summary>
        /// Starts as an empty list, so a result with no entries needs no setter call. getPlayerList
        /// returns this same list, and setPlayerList stores the caller's list itself, not a copy,
        /// so later changes to either list show up in the message.
        /// </summary>
        private List<global::GC2GS.GC2GS_PlayerSimpleInfo> _m_playerList = new List<global::GC2GS.GC2GS_PlayerSimpleInfo>();
        public List<global::GC2GS.GC2GS_PlayerSimpleInfo> getPlayerList() { return _m_playerList; }
        public void setPlayerList(List<global::GC2GS.GC2GS_PlayerSimpleInfo> _value) { _m_playerList = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_playerList); }
    }

    public class GC2GS_018_004_BlacklistAddRes : _AALProtocolStructure
    {
        public GC2GS_018_004_BlacklistAddRes() : base(18, 4) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        private global::GC2GS.GC2GS_PlayerSimpleInfo _m_playerInfo;
        public global::GC2GS.GC2GS_PlayerSimpleInfo getPlayerInfo() { return _m_playerInfo; }
        public void setPlayerInfo(global::GC2GS.GC2GS_PlayerSimpleInfo _value) { _m_playerInfo = _value; }
        /// <summary>
        /// The result code goes before the player info, in declaration order. The added player
        /// travels as a whole GC2GS_PlayerSimpleInfo, which starts null.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_playerInfo); }
    }

    public class GC2GS_018_005_BlacklistDelRes : _AALProtocolStructure
    {
        public GC2GS_018_005_BlacklistDelRes() : base(18, 5) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        private long _m_uid;
        public long getUid() { return _m_uid; }
        public void setUid(long _value) { _m_uid = _value; }
        /// <summary>
        /// The removed entry is named only by a long uid, not by a player info as in the add
        /// result. The result code comes first on the wire.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_uid); }
    }
}
