// The game protocol's answers in GC2GS.p026_ArenaOp (the arena): ids, fields, getters and setters, and their binary form (ALProtocolBuf).
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace GC2GS.p026_ArenaOp
{
    /// <summary>
    /// Shares the id pair (26, 1) with GC2GS_026_001_GetOpponentList, which is declared with the
    /// messages. The two classes differ only in payload, not in id, so a change to the pair must be
    /// made in both.
    /// </summary>
    public class GC2GS_026_001_GetOpponentListRes : _AALProtocolStructure
    {
        /// <summary>
        /// The first number matches the p026 in the namespace, and the second matches the 001 in
        /// the class name. Keep both in step with the name when renaming.
        /// </summary>
        public GC2GS_026_001_GetOpponentListRes() : base(26, 1) { }
        private int _m_rank;
        public int getRank() { return _m_rank; }
        public void setRank(int _value) { _m_rank = _value; }
        private int _m_challengeTimes;
        public int getChallengeTimes() { return _m_challengeTimes; }
        public void setChallengeTimes(int _value) { _m_challengeTimes = _value; }
        private int _m_resetTimes;
        public int getResetTimes() { return _m_resetTimes; }
        public void setResetTimes(int _value) { _m_resetTimes = _value; }
        private bool _m_skipBattle;
        public bool getSkipBattle() { return _m_skipBattle; }
        public void setSkipBattle(bool _value) { _m_skipBattle = _value; }
        private bool _m_canReceiveReward;
        public bool getCanReceiveReward() { return _m_canReceiveReward; }
        public void setCanReceiveReward(bool _value) { _m_canReceiveReward = _value; }
        /// <summary>
        /// Starts as an empty list, so a fresh instance never holds null here unless
        /// setOpponentList is given null. The setter stores the caller's list itself, not a copy,
        /// and the getter hands out the live list, so edits through either one change this message.
        /// </summary>
        private List<global::GC2GS.GC2GS_Arena1OpponestInfo> _m_opponentList = new List<global::GC2GS.GC2GS_Arena1OpponestInfo>();
        public List<global::GC2GS.GC2GS_Arena1OpponestInfo> getOpponentList() { return _m_opponentList; }
        public void setOpponentList(List<global::GC2GS.GC2GS_Arena1OpponestInfo> _value) { _m_opponentList = _value; }
        /// <summary>
        /// Visits the six fields in a fixed order: rank, challengeTimes, resetTimes, skipBattle,
        /// canReceiveReward, opponentList. Each is passed by ref, so the buffer can fill the field
        /// as well as take its value. This order is the binary layout, so adding, removing or
        /// reordering a call changes what the other side must expect.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_rank); _buf.field(ref _m_challengeTimes); _buf.field(ref _m_resetTimes); _buf.field(ref _m_skipBattle); _buf.field(ref _m_canReceiveReward); _buf.field(ref _m_opponentList); }
    }

    /// <summary>
    /// Echoes the one bool that GC2GS_026_003_SetSkipBattleProcess sends, under the same id pair
    /// (26, 3) and in the same single position.
    /// </summary>
    public class GC2GS_026_003_SetSkipBattleProcessRes : _AALProtocolStructure
    {
        public GC2GS_026_003_SetSkipBattleProcessRes() : base(26, 3) { }
        private bool _m_skip;
        public bool getSkip() { return _m_skip; }
        public void setSkip(bool _value) { _m_skip = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_skip); }
    }

    /// <summary>
    /// Result of a DoBattle request (26, 4). It carries outcome flags, rank figures, the opponent's
    /// display values, ids for the fight and its record, the rewarded items and raw record bytes.
    /// </summary>
    public class GC2GS_026_004_DoBattleRes : _AALProtocolStructure
    {
        public GC2GS_026_004_DoBattleRes() : base(26, 4) { }
        private bool _m_win;
        public bool getWin() { return _m_win; }
        public void setWin(bool _value) { _m_win = _value; }
        private bool _m_first;
        public bool getFirst() { return _m_first; }
        public void setFirst(bool _value) { _m_first = _value; }
        private int _m_rank;
        public int getRank() { return _m_rank; }
        public void setRank(int _value) { _m_rank = _value; }
        private int _m_rankChange;
        public int getRankChange() { return _m_rankChange; }
        public void setRankChange(int _value) { _m_rankChange = _value; }
        private int _m_enemyRank;
        public int getEnemyRank() { return _m_enemyRank; }
        public void setEnemyRank(int _value) { _m_enemyRank = _value; }
        /// <summary>
        /// Unlike the lists, this string has no initializer, so it stays null until setEnemyName is
        /// called.
        /// </summary>
        private string _m_enemyName;
        public string getEnemyName() { return _m_enemyName; }
        public void setEnemyName(string _value) { _m_enemyName = _value; }
        private int _m_enemyIcon;
        public int getEnemyIcon() { return _m_enemyIcon; }
        public void setEnemyIcon(int _value) { _m_enemyIcon = _value; }
        /// <summary>
        /// Declared as int here, while the 026/010 outline messages carry their recordId as a long.
        /// </summary>
        private int _m_recordId;
        public int getRecordId() { return _m_recordId; }
        public void setRecordId(int _value) { _m_recordId = _value; }
        private int _m_fightId;
        public int getFightId() { return _m_fightId; }
        public void setFightId(int _value) { _m_fightId = _value; }
        private List<global::GC2GS.GC2GS_ItemInfo> _m_itemReward = new List<global::GC2GS.GC2GS_ItemInfo>();
        public List<global::GC2GS.GC2GS_ItemInfo> getItemReward() { return _m_itemReward; }
        public void setItemReward(List<global::GC2GS.GC2GS_ItemInfo> _value) { _m_itemReward = _value; }
        /// <summary>
        /// Raw bytes held as a List&lt;byte&gt;. This class never interprets them; it only stores
        /// them and hands them to the buffer as one list field.
        /// </summary>
        private List<byte> _m_battleRecord = new List<byte>();
        public List<byte> getBattleRecord() { return _m_battleRecord; }
        public void setBattleRecord(List<byte> _value) { _m_battleRecord = _value; }
        /// <summary>
        /// Eleven fields in binary order, with the two lists last after all scalar values and the
        /// enemy name. A new field placed anywhere but the end shifts everything after it.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_win); _buf.field(ref _m_first); _buf.field(ref _m_rank); _buf.field(ref _m_rankChange); _buf.field(ref _m_enemyRank); _buf.field(ref _m_enemyName); _buf.field(ref _m_enemyIcon); _buf.field(ref _m_recordId); _buf.field(ref _m_fightId); _buf.field(ref _m_itemReward); _buf.field(ref _m_battleRecord); }
    }

    /// <summary>
    /// Answer for GetBattleRecordList (26, 5). The request carries only a page number and this
    /// answer only the record list, so the page is not echoed back.
    /// </summary>
    public class GC2GS_026_005_GetBattleRecordListRes : _AALProtocolStructure
    {
        public GC2GS_026_005_GetBattleRecordListRes() : base(26, 5) { }
        private List<global::GC2GS.GC2GS_ArenaBattleRecordInfo> _m_recordList = new List<global::GC2GS.GC2GS_ArenaBattleRecordInfo>();
        public List<global::GC2GS.GC2GS_ArenaBattleRecordInfo> getRecordList() { return _m_recordList; }
        public void setRecordList(List<global::GC2GS.GC2GS_ArenaBattleRecordInfo> _value) { _m_recordList = _value; }
        /// <summary>
        /// A single list field. An answer with no records still passes the empty list created by
        /// the initializer.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_recordList); }
    }

    /// <summary>
    /// Answer to the payload-free ResetChallengeTimes request (26, 6). It carries the same two
    /// counters that GetOpponentListRes holds, in the same relative order.
    /// </summary>
    public class GC2GS_026_006_ResetChallengeTimesRes : _AALProtocolStructure
    {
        public GC2GS_026_006_ResetChallengeTimesRes() : base(26, 6) { }
        private int _m_challengeTimes;
        public int getChallengeTimes() { return _m_challengeTimes; }
        public void setChallengeTimes(int _value) { _m_challengeTimes = _value; }
        private int _m_resetTimes;
        public int getResetTimes() { return _m_resetTimes; }
        public void setResetTimes(int _value) { _m_resetTimes = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_challengeTimes); _buf.field(ref _m_resetTimes); }
    }

    /// <summary>
    /// Answer to the empty ReceiveReward request (26, 7); only the granted items come back.
    /// </summary>
    public class GC2GS_026_007_ReceiveRewardRes : _AALProtocolStructure
    {
        public GC2GS_026_007_ReceiveRewardRes() : base(26, 7) { }
        private List<global::GC2GS.GC2GS_ItemInfo> _m_itemList = new List<global::GC2GS.GC2GS_ItemInfo>();
        public List<global::GC2GS.GC2GS_ItemInfo> getItemList() { return _m_itemList; }
        public void setItemList(List<global::GC2GS.GC2GS_ItemInfo> _value) { _m_itemList = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_itemList); }
    }

    /// <summary>
    /// Answer for GetRankList (26, 8). It holds the player's own rank and a list of entries of the
    /// same GC2GS_Arena1OpponestInfo type as the opponent list in 026/001.
    /// </summary>
    public class GC2GS_026_008_GetRankListRes : _AALProtocolStructure
    {
        public GC2GS_026_008_GetRankListRes() : base(26, 8) { }
        private int _m_ownerRank;
        public int getOwnerRank() { return _m_ownerRank; }
        public void setOwnerRank(int _value) { _m_ownerRank = _value; }
        private List<global::GC2GS.GC2GS_Arena1OpponestInfo> _m_rankList = new List<global::GC2GS.GC2GS_Arena1OpponestInfo>();
        public List<global::GC2GS.GC2GS_Arena1OpponestInfo> getRankList() { return _m_rankList; }
        public void setRankList(List<global::GC2GS.GC2GS_Arena1OpponestInfo> _value) { _m_rankList = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_ownerRank); _buf.field(ref _m_rankList); }
    }

    /// <summary>
    /// Carries a single rank under id pair (26, 9), with nothing else in its payload.
    /// </summary>
    public class GC2GS_026_009_NoticeRankChangeRes : _AALProtocolStructure
    {
        public GC2GS_026_009_NoticeRankChangeRes() : base(26, 9) { }
        private int _m_rank;
        public int getRank() { return _m_rank; }
        public void setRank(int _value) { _m_rank = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_rank); }
    }

    /// <summary>
    /// Answer for GetBattleOutline (26, 10). The request sends a long recordId, and this answer
    /// repeats a long recordId as its first field, followed by two separate byte lists.
    /// </summary>
    public class GC2GS_026_010_GetBattleOutlineRes : _AALProtocolStructure
    {
        public GC2GS_026_010_GetBattleOutlineRes() : base(26, 10) { }
        private long _m_recordId;
        public long getRecordId() { return _m_recordId; }
        public void setRecordId(long _value) { _m_recordId = _value; }
        private List<byte> _m_mailDataRecord = new List<byte>();
        public List<byte> getMailDataRecord() { return _m_mailDataRecord; }
        public void setMailDataRecord(List<byte> _value) { _m_mailDataRecord = _value; }
        private List<byte> _m_battleRecord = new List<byte>();
        public List<byte> getBattleRecord() { return _m_battleRecord; }
        public void setBattleRecord(List<byte> _value) { _m_battleRecord = _value; }
        /// <summary>
        /// The id comes first, then the two byte lists back to back. This class does no length
        /// handling or parsing of the bytes itself.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_recordId); _buf.field(ref _m_mailDataRecord); _buf.field(ref _m_battleRecord); }
    }
}
