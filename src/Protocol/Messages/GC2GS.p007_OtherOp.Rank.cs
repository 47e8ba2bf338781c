// The game protocol's server rankings in GC2GS.p007_OtherOp (the players' and the guilds' leaderboards) and their rows: ids, fields, getters and setters, and their binary form (ALProtocolBuf).
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace GC2GS
{
    /// <summary>
    /// One row of the players' leaderboard; it has no constructor of its own, so unlike the
    /// messages it passes no (group, id) pair to the base, and it travels as an element of
    /// GC2GS_007_004_PlayerRankRes's list.
    /// </summary>
    public class GC2GS_RankPlayerInfo : _AALProtocolStructure
    {
        /// <summary>
        /// uid, and further down value and power, are longs, while rank, icon and level are ints;
        /// each width must match what the other side reads at that spot.
        /// </summary>
        private long _m_uid;
        public long getUid() { return _m_uid; }
        public void setUid(long _value) { _m_uid = _value; }
        private int _m_rank;
        public int getRank() { return _m_rank; }
        public void setRank(int _value) { _m_rank = _value; }
        /// <summary>
        /// The three strings start null and stay null unless their setters are called.
        /// </summary>
        private string _m_name;
        public string getName() { return _m_name; }
        public void setName(string _value) { _m_name = _value; }
        private string _m_guildCode;
        public string getGuildCode() { return _m_guildCode; }
        public void setGuildCode(string _value) { _m_guildCode = _value; }
        private string _m_guildName;
        public string getGuildName() { return _m_guildName; }
        public void setGuildName(string _value) { _m_guildName = _value; }
        private int _m_icon;
        public int getIcon() { return _m_icon; }
        public void setIcon(int _value) { _m_icon = _value; }
        private int _m_level;
        public int getLevel() { return _m_level; }
        public void setLevel(int _value) { _m_level = _value; }
        private long _m_value;
        public long getValue() { return _m_value; }
        public void setValue(long _value) { _m_value = _value; }
        private long _m_power;
        public long getPower() { return _m_power; }
        public void setPower(long _value) { _m_power = _value; }
        /// <summary>
        /// Nine fields in a fixed order: uid, rank, name, guildCode, guildName, icon, level, value,
        /// power. A field added to the row has to be added here too, at the same spot on both
        /// sides, or every later field shifts.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_uid); _buf.field(ref _m_rank); _buf.field(ref _m_name); _buf.field(ref _m_guildCode); _buf.field(ref _m_guildName); _buf.field(ref _m_icon); _buf.field(ref _m_level); _buf.field(ref _m_value); _buf.field(ref _m_power); }
    }

    /// <summary>
    /// One row of the guilds' leaderboard, built like GC2GS_RankPlayerInfo with no pair of its own;
    /// it starts with the long guildSid where the player row has a uid.
    /// </summary>
    public class GC2GS_RankGuildInfo : _AALProtocolStructure
    {
        private long _m_guildSid;
        public long getGuildSid() { return _m_guildSid; }
        public void setGuildSid(long _value) { _m_guildSid = _value; }
        private int _m_rank;
        public int getRank() { return _m_rank; }
        public void setRank(int _value) { _m_rank = _value; }
        private string _m_guildCode;
        public string getGuildCode() { return _m_guildCode; }
        public void setGuildCode(string _value) { _m_guildCode = _value; }
        private string _m_guildName;
        public string getGuildName() { return _m_guildName; }
        public void setGuildName(string _value) { _m_guildName = _value; }
        /// <summary>
        /// flagInfo is passed through as one string; nothing here splits or parses it.
        /// </summary>
        private string _m_flagInfo;
        public string getFlagInfo() { return _m_flagInfo; }
        public void setFlagInfo(string _value) { _m_flagInfo = _value; }
        private int _m_guildLevel;
        public int getGuildLevel() { return _m_guildLevel; }
        public void setGuildLevel(int _value) { _m_guildLevel = _value; }
        private long _m_value;
        public long getValue() { return _m_value; }
        public void setValue(long _value) { _m_value = _value; }
        private long _m_guildProsperity;
        public long getGuildProsperity() { return _m_guildProsperity; }
        public void setGuildProsperity(long _value) { _m_guildProsperity = _value; }
        /// <summary>
        /// Eight fields in this order: guildSid, rank, guildCode, guildName, flagInfo, guildLevel,
        /// value, guildProsperity, with the two longs last.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_guildSid); _buf.field(ref _m_rank); _buf.field(ref _m_guildCode); _buf.field(ref _m_guildName); _buf.field(ref _m_flagInfo); _buf.field(ref _m_guildLevel); _buf.field(ref _m_value); _buf.field(ref _m_guildProsperity); }
    }
}

namespace GC2GS.p007_OtherOp
{
    /// <summary>
    /// Answer to GC2GS_007_004_PlayerRank and sharing its pair (7, 4); it carries a rankType like
    /// the request, plus ownerRank and the rows.
    /// </summary>
    public class GC2GS_007_004_PlayerRankRes : _AALProtocolStructure
    {
        public GC2GS_007_004_PlayerRankRes() : base(7, 4) { }
        private int _m_rankType;
        public int getRankType() { return _m_rankType; }
        public void setRankType(int _value) { _m_rankType = _value; }
        private int _m_ownerRank;
        public int getOwnerRank() { return _m_ownerRank; }
        public void setOwnerRank(int _value) { _m_ownerRank = _value; }
        /// <summary>
        /// Starts empty, so a new answer can be filled through getRankList().Add; the getter hands
        /// out the live list, and setRankList stores the given reference, not a copy.
        /// </summary>
        private List<global::GC2GS.GC2GS_RankPlayerInfo> _m_rankList = new List<global::GC2GS.GC2GS_RankPlayerInfo>();
        public List<global::GC2GS.GC2GS_RankPlayerInfo> getRankList() { return _m_rankList; }
        public void setRankList(List<global::GC2GS.GC2GS_RankPlayerInfo> _value) { _m_rankList = _value; }
        /// <summary>
        /// rankType, then ownerRank, then the list; the list goes last, after the two ints.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_rankType); _buf.field(ref _m_ownerRank); _buf.field(ref _m_rankList); }
    }

    /// <summary>
    /// Guild counterpart of the player answer under (7, 5): the same rankType and ownerRank header,
    /// with GC2GS_RankGuildInfo rows.
    /// </summary>
    public class GC2GS_007_005_GuildRankRes : _AALProtocolStructure
    {
        public GC2GS_007_005_GuildRankRes() : base(7, 5) { }
        private int _m_rankType;
        public int getRankType() { return _m_rankType; }
        public void setRankType(int _value) { _m_rankType = _value; }
        private int _m_ownerRank;
        public int getOwnerRank() { return _m_ownerRank; }
        public void setOwnerRank(int _value) { _m_ownerRank = _value; }
        /// <summary>
        /// Same rule as the player answer's list: it starts empty, and the getter and setter share
        /// the reference.
        /// </summary>
        private List<global::GC2GS.GC2GS_RankGuildInfo> _m_rankList = new List<global::GC2GS.GC2GS_RankGuildInfo>();
        public List<global::GC2GS.GC2GS_RankGuildInfo> getRankList() { return _m_rankList; }
        public void setRankList(List<global::GC2GS.GC2GS_RankGuildInfo> _value) { _m_rankList = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_rankType); _buf.field(ref _m_ownerRank); _buf.field(ref _m_rankList); }
    }
}
