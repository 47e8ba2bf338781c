// The game protocol's messages in GC2GS.p026_ArenaOp: ids, fields, getters and setters, and their binary form (ALProtocolBuf).
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace GC2GS.p026_ArenaOp
{
    /// <summary>
    /// Request with no payload under (26, 1). Its _fields visits no field, so within this class
    /// only the id pair from the constructor distinguishes it.
    /// </summary>
    public class GC2GS_026_001_GetOpponentList : _AALProtocolStructure
    {
        public GC2GS_026_001_GetOpponentList() : base(26, 1) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    /// <summary>
    /// Request (26, 2) carrying one long uid. Its answer, GC2GS_026_002_QueryDefineTeamRes, is
    /// declared right below among the messages rather than with the other answers, and reuses the
    /// same pair.
    /// </summary>
    public class GC2GS_026_002_QueryDefineTeam : _AALProtocolStructure
    {
        public GC2GS_026_002_QueryDefineTeam() : base(26, 2) { }
        private long _m_uid;
        public long getUid() { return _m_uid; }
        public void setUid(long _value) { _m_uid = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_uid); }
    }

    /// <summary>
    /// Answer describing a player's defending team: profile values, the hero list, halos, two skill
    /// ids and an ordnance type. Both strings start null, while the two lists start empty.
    /// </summary>
    public class GC2GS_026_002_QueryDefineTeamRes : _AALProtocolStructure
    {
        public GC2GS_026_002_QueryDefineTeamRes() : base(26, 2) { }
        private int _m_level;
        public int getLevel() { return _m_level; }
        public void setLevel(int _value) { _m_level = _value; }
        private string _m_name;
        public string getName() { return _m_name; }
        public void setName(string _value) { _m_name = _value; }
        private string _m_guildName;
        public string getGuildName() { return _m_guildName; }
        public void setGuildName(string _value) { _m_guildName = _value; }
        private long _m_uid;
        public long getUid() { return _m_uid; }
        public void setUid(long _value) { _m_uid = _value; }
        private long _m_power;
        public long getPower() { return _m_power; }
        public void setPower(long _value) { _m_power = _value; }
        private int _m_troops;
        public int getTroops() { return _m_troops; }
        public void setTroops(int _value) { _m_troops = _value; }
        private int _m_icon;
        public int getIcon() { return _m_icon; }
        public void setIcon(int _value) { _m_icon = _value; }
        private List<global::GC2GS.GC2GS_Arena1DefineHeroInfo> _m_heroInfo = new List<global::GC2GS.GC2GS_Arena1DefineHeroInfo>();
        public List<global::GC2GS.GC2GS_Arena1DefineHeroInfo> getHeroInfo() { return _m_heroInfo; }
        public void setHeroInfo(List<global::GC2GS.GC2GS_Arena1DefineHeroInfo> _value) { _m_heroInfo = _value; }
        private List<int> _m_halos = new List<int>();
        public List<int> getHalos() { return _m_halos; }
        public void setHalos(List<int> _value) { _m_halos = _value; }
        private int _m_skillOne;
        public int getSkillOne() { return _m_skillOne; }
        public void setSkillOne(int _value) { _m_skillOne = _value; }
        private int _m_skillTwo;
        public int getSkillTwo() { return _m_skillTwo; }
        public void setSkillTwo(int _value) { _m_skillTwo = _value; }
        private int _m_ordnanceType;
        public int getOrdnanceType() { return _m_ordnanceType; }
        public void setOrdnanceType(int _value) { _m_ordnanceType = _value; }
        /// <summary>
        /// Twelve fields in binary order. Here uid sits fourth, after level, name and guildName,
        /// not first as in the request, so code reading this layout must not assume the request's
        /// order.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_level); _buf.field(ref _m_name); _buf.field(ref _m_guildName); _buf.field(ref _m_uid); _buf.field(ref _m_power); _buf.field(ref _m_troops); _buf.field(ref _m_icon); _buf.field(ref _m_heroInfo); _buf.field(ref _m_halos); _buf.field(ref _m_skillOne); _buf.field(ref _m_skillTwo); _buf.field(ref _m_ordnanceType); }
    }

    /// <summary>
    /// Sends a single bool under (26, 3), and the matching answer echoes the same field.
    /// </summary>
    public class GC2GS_026_003_SetSkipBattleProcess : _AALProtocolStructure
    {
        public GC2GS_026_003_SetSkipBattleProcess() : base(26, 3) { }
        private bool _m_skip;
        public bool getSkip() { return _m_skip; }
        public void setSkip(bool _value) { _m_skip = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_skip); }
    }

    /// <summary>
    /// Request (26, 4) naming an opponent by rank and uid, visited in that order; the answer
    /// reverses nothing, it reports the new rank and rankChange.
    /// </summary>
    public class GC2GS_026_004_DoBattle : _AALProtocolStructure
    {
        public GC2GS_026_004_DoBattle() : base(26, 4) { }
        private int _m_rank;
        public int getRank() { return _m_rank; }
        public void setRank(int _value) { _m_rank = _value; }
        private long _m_uid;
        public long getUid() { return _m_uid; }
        public void setUid(long _value) { _m_uid = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_rank); _buf.field(ref _m_uid); }
    }

    /// <summary>
    /// Request (26, 5) holding a page number. Nothing here limits its range, so zero or negative
    /// values pass through unchanged.
    /// </summary>
    public class GC2GS_026_005_GetBattleRecordList : _AALProtocolStructure
    {
        public GC2GS_026_005_GetBattleRecordList() : base(26, 5) { }
        private int _m_page;
        public int getPage() { return _m_page; }
        public void setPage(int _value) { _m_page = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_page); }
    }

    /// <summary>
    /// No payload, only the id pair (26, 6); the answer returns the challenge and reset counters.
    /// </summary>
    public class GC2GS_026_006_ResetChallengeTimes : _AALProtocolStructure
    {
        public GC2GS_026_006_ResetChallengeTimes() : base(26, 6) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    /// <summary>
    /// No payload, only the id pair (26, 7); the answer returns the item list.
    /// </summary>
    public class GC2GS_026_007_ReceiveReward : _AALProtocolStructure
    {
        public GC2GS_026_007_ReceiveReward() : base(26, 7) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    /// <summary>
    /// No payload, only the id pair (26, 8); the answer returns the owner's rank and the rank list.
    /// </summary>
    public class GC2GS_026_008_GetRankList : _AALProtocolStructure
    {
        public GC2GS_026_008_GetRankList() : base(26, 8) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    /// <summary>
    /// Request (26, 10) holding the long record id, with the same name and type as the first field
    /// of its answer.
    /// </summary>
    public class GC2GS_026_010_GetBattleOutline : _AALProtocolStructure
    {
        public GC2GS_026_010_GetBattleOutline() : base(26, 10) { }
        private long _m_recordId;
        public long getRecordId() { return _m_recordId; }
        public void setRecordId(long _value) { _m_recordId = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_recordId); }
    }
}
