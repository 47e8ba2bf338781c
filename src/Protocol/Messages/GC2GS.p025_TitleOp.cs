// The game protocol's messages in GC2GS.p025_TitleOp: ids, fields, getters and setters, and their binary form (ALProtocolBuf).
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace GC2GS
{
    /// <summary>
    /// 一个王国头衔与持有它的玩家（titleId 为 GrandMapTitle 表的 Id；uid 为 0 时空缺）；cdSec 为还要多久才能再授予
    /// </summary>
    public class GC2GS_TitleInfo : _AALProtocolStructure
    {
        /// <summary>
        /// titleId comes first on the wire. Together with uid it says which title is held by whom;
        /// the fields after uid describe the holder.
        /// </summary>
        private int _m_titleId;
        public int getTitleId() { return _m_titleId; }
        public void setTitleId(int _value) { _m_titleId = _value; }
        private long _m_uid;
        public long getUid() { return _m_uid; }
        public void setUid(long _value) { _m_uid = _value; }
        /// <summary>
        /// The three string fields, name, guildCode and guildName, start null until set, while the
        /// numeric fields start at 0.
        /// </summary>
        private string _m_name;
        public string getName() { return _m_name; }
        public void setName(string _value) { _m_name = _value; }
        private int _m_icon;
        public int getIcon() { return _m_icon; }
        public void setIcon(int _value) { _m_icon = _value; }
        private int _m_level;
        public int getLevel() { return _m_level; }
        public void setLevel(int _value) { _m_level = _value; }
        /// <summary>
        /// power is a long, wider than the int icon and level beside it.
        /// </summary>
        private long _m_power;
        public long getPower() { return _m_power; }
        public void setPower(long _value) { _m_power = _value; }
        private long _m_guildId;
        public long getGuildId() { return _m_guildId; }
        public void setGuildId(long _value) { _m_guildId = _value; }
        private string _m_guildCode;
        public string getGuildCode() { return _m_guildCode; }
        public void setGuildCode(string _value) { _m_guildCode = _value; }
        private string _m_guildName;
        public string getGuildName() { return _m_guildName; }
        public void setGuildName(string _value) { _m_guildName = _value; }
        /// <summary>
        /// cdSec is the last field in the layout.
        /// </summary>
        private int _m_cdSec;
        public int getCdSec() { return _m_cdSec; }
        public void setCdSec(int _value) { _m_cdSec = _value; }
        /// <summary>
        /// Ten fields in declaration order. This structure is embedded in TitleInfoRes's list and
        /// as the single title of the cancel, grant, add and delete messages, so changing its
        /// layout changes all of them.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_titleId); _buf.field(ref _m_uid); _buf.field(ref _m_name); _buf.field(ref _m_icon); _buf.field(ref _m_level); _buf.field(ref _m_power); _buf.field(ref _m_guildId); _buf.field(ref _m_guildCode); _buf.field(ref _m_guildName); _buf.field(ref _m_cdSec); }
    }
}

namespace GC2GS.p025_TitleOp
{
    public class GC2GS_025_001_TitleInfo : _AALProtocolStructure
    {
        /// <summary>
        /// Request paired with TitleInfoRes under (25, 1); it carries only the int serverId.
        /// </summary>
        public GC2GS_025_001_TitleInfo() : base(25, 1) { }
        private int _m_serverId;
        public int getServerId() { return _m_serverId; }
        public void setServerId(int _value) { _m_serverId = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_serverId); }
    }

    public class GC2GS_025_001_TitleInfoRes : _AALProtocolStructure
    {
        public GC2GS_025_001_TitleInfoRes() : base(25, 1) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        /// <summary>
        /// Starts empty. getTitles returns this list, and setTitles stores the caller's list
        /// without copying.
        /// </summary>
        private List<global::GC2GS.GC2GS_TitleInfo> _m_titles = new List<global::GC2GS.GC2GS_TitleInfo>();
        public List<global::GC2GS.GC2GS_TitleInfo> getTitles() { return _m_titles; }
        public void setTitles(List<global::GC2GS.GC2GS_TitleInfo> _value) { _m_titles = _value; }
        private string _m_announcement;
        public string getAnnouncement() { return _m_announcement; }
        public void setAnnouncement(string _value) { _m_announcement = _value; }
        /// <summary>
        /// The result code comes first, then the titles, then the announcement string, so one reply
        /// carries both the title list and the announcement text.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_titles); _buf.field(ref _m_announcement); }
    }

    public class GC2GS_025_002_TitleAnnouncementUpdate : _AALProtocolStructure
    {
        public GC2GS_025_002_TitleAnnouncementUpdate() : base(25, 2) { }
        private int _m_serverId;
        public int getServerId() { return _m_serverId; }
        public void setServerId(int _value) { _m_serverId = _value; }
        private string _m_announcement;
        public string getAnnouncement() { return _m_announcement; }
        public void setAnnouncement(string _value) { _m_announcement = _value; }
        /// <summary>
        /// serverId goes before announcement. The reply, TitleAnnouncementUpdateRes, sends an
        /// announcement string back.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_serverId); _buf.field(ref _m_announcement); }
    }

    public class GC2GS_025_002_TitleAnnouncementUpdateRes : _AALProtocolStructure
    {
        public GC2GS_025_002_TitleAnnouncementUpdateRes() : base(25, 2) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        private string _m_announcement;
        public string getAnnouncement() { return _m_announcement; }
        public void setAnnouncement(string _value) { _m_announcement = _value; }
        /// <summary>
        /// The result code, then the announcement, which starts null until set.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_announcement); }
    }

    public class GC2GS_025_003_TitleGrantCancel : _AALProtocolStructure
    {
        public GC2GS_025_003_TitleGrantCancel() : base(25, 3) { }
        private int _m_serverId;
        public int getServerId() { return _m_serverId; }
        public void setServerId(int _value) { _m_serverId = _value; }
        private int _m_titleId;
        public int getTitleId() { return _m_titleId; }
        public void setTitleId(int _value) { _m_titleId = _value; }
        /// <summary>
        /// serverId, then titleId. No uid is sent, so the title id alone picks the title to cancel.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_serverId); _buf.field(ref _m_titleId); }
    }

    public class GC2GS_025_003_TitleGrantCancelRes : _AALProtocolStructure
    {
        public GC2GS_025_003_TitleGrantCancelRes() : base(25, 3) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        private global::GC2GS.GC2GS_TitleInfo _m_title;
        public global::GC2GS.GC2GS_TitleInfo getTitle() { return _m_title; }
        public void setTitle(global::GC2GS.GC2GS_TitleInfo _value) { _m_title = _value; }
        /// <summary>
        /// After the result code, the reply returns the affected title as a GC2GS_TitleInfo, which
        /// starts null.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_title); }
    }

    public class GC2GS_025_004_TitleSelectPlayer : _AALProtocolStructure
    {
        public GC2GS_025_004_TitleSelectPlayer() : base(25, 4) { }
        private int _m_serverId;
        public int getServerId() { return _m_serverId; }
        public void setServerId(int _value) { _m_serverId = _value; }
        private string _m_name;
        public string getName() { return _m_name; }
        public void setName(string _value) { _m_name = _value; }
        /// <summary>
        /// A string name paired with serverId. The matches come back as a list of
        /// GC2GS_PlayerSimpleInfo in TitleSelectPlayerRes.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_serverId); _buf.field(ref _m_name); }
    }

    public class GC2GS_025_004_TitleSelectPlayerRes : _AALProtocolStructure
    {
        public GC2GS_025_004_TitleSelectPlayerRes() : base(25, 4) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        private List<global::GC2GS.GC2GS_PlayerSimpleInfo> _m_players = new List<global::GC2GS.GC2GS_PlayerSimpleInfo>();
        public List<global::GC2GS.GC2GS_PlayerSimpleInfo> getPlayers() { return _m_players; }
        public void setPlayers(List<global::GC2GS.GC2GS_PlayerSimpleInfo> _value) { _m_players = _value; }
        /// <summary>
        /// The result code precedes the players list, which starts empty and is stored by reference
        /// by its setter.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_players); }
    }

    public class GC2GS_025_005_TitleGrantPlayer : _AALProtocolStructure
    {
        public GC2GS_025_005_TitleGrantPlayer() : base(25, 5) { }
        private int _m_serverId;
        public int getServerId() { return _m_serverId; }
        public void setServerId(int _value) { _m_serverId = _value; }
        private long _m_uid;
        public long getUid() { return _m_uid; }
        public void setUid(long _value) { _m_uid = _value; }
        private int _m_titleId;
        public int getTitleId() { return _m_titleId; }
        public void setTitleId(int _value) { _m_titleId = _value; }
        /// <summary>
        /// The wire order is serverId, titleId, uid, which differs from the declaration order
        /// serverId, uid, titleId. Reading and writing follow this call order, so keep the calls as
        /// they are, not the field order.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_serverId); _buf.field(ref _m_titleId); _buf.field(ref _m_uid); }
    }

    public class GC2GS_025_005_TitleGrantPlayerRes : _AALProtocolStructure
    {
        public GC2GS_025_005_TitleGrantPlayerRes() : base(25, 5) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        private global::GC2GS.GC2GS_TitleInfo _m_title;
        public global::GC2GS.GC2GS_TitleInfo getTitle() { return _m_title; }
        public void setTitle(global::GC2GS.GC2GS_TitleInfo _value) { _m_title = _value; }
        /// <summary>
        /// Same reply shape as TitleGrantCancelRes: a result code, then one GC2GS_TitleInfo.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_title); }
    }

    public class GC2GS_025_006_TitleGrantGuild : _AALProtocolStructure
    {
        public GC2GS_025_006_TitleGrantGuild() : base(25, 6) { }
        private int _m_serverId;
        public int getServerId() { return _m_serverId; }
        public void setServerId(int _value) { _m_serverId = _value; }
        private long _m_guildId;
        public long getGuildId() { return _m_guildId; }
        public void setGuildId(long _value) { _m_guildId = _value; }
        private int _m_titleId;
        public int getTitleId() { return _m_titleId; }
        public void setTitleId(int _value) { _m_titleId = _value; }
        /// <summary>
        /// Same ordering as TitleGrantPlayer: serverId, titleId, guildId on the wire, although
        /// guildId is declared before titleId.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_serverId); _buf.field(ref _m_titleId); _buf.field(ref _m_guildId); }
    }

    public class GC2GS_025_006_TitleGrantGuildRes : _AALProtocolStructure
    {
        public GC2GS_025_006_TitleGrantGuildRes() : base(25, 6) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        private global::GC2GS.GC2GS_TitleInfo _m_title;
        public global::GC2GS.GC2GS_TitleInfo getTitle() { return _m_title; }
        public void setTitle(global::GC2GS.GC2GS_TitleInfo _value) { _m_title = _value; }
        /// <summary>
        /// Same reply shape as the player grant, told apart only by (25, 6).
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_title); }
    }

    /// <summary>
    /// 通知：有头衔授予了（国王换人时为第一个头衔）
    /// </summary>
    public class GC2GS_025_007_TitleAddRes : _AALProtocolStructure
    {
        public GC2GS_025_007_TitleAddRes() : base(25, 7) { }
        private global::GC2GS.GC2GS_TitleInfo _m_title;
        public global::GC2GS.GC2GS_TitleInfo getTitle() { return _m_title; }
        public void setTitle(global::GC2GS.GC2GS_TitleInfo _value) { _m_title = _value; }
        /// <summary>
        /// Unlike the grant replies, this notice carries no result code, only the title.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_title); }
    }

    /// <summary>
    /// 通知：有头衔收回了
    /// </summary>
    public class GC2GS_025_008_TitleDelRes : _AALProtocolStructure
    {
        public GC2GS_025_008_TitleDelRes() : base(25, 8) { }
        private global::GC2GS.GC2GS_TitleInfo _m_title;
        public global::GC2GS.GC2GS_TitleInfo getTitle() { return _m_title; }
        public void setTitle(global::GC2GS.GC2GS_TitleInfo _value) { _m_title = _value; }
        /// <summary>
        /// Same body as TitleAddRes; only (25, 8) tells a removal from an addition.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_title); }
    }
}
