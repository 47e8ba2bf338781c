// The game protocol's messages in GC2GS.p008_TeamOp: ids, fields, getters and setters, and their binary form (ALProtocolBuf).
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace GC2GS.p008_TeamOp
{
    /// <summary>
    /// Request under (8, 2) whose body is empty; _fields adds nothing, so the message is its pair
    /// alone.
    /// </summary>
    public class GC2GS_008_002_TeamSetting : _AALProtocolStructure
    {
        public GC2GS_008_002_TeamSetting() : base(8, 2) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    /// <summary>
    /// Carries teamId, slot and heroId under (8, 3); its answer GC2GS_008_003_TeamIntoBattleRes
    /// shares the pair.
    /// </summary>
    public class GC2GS_008_003_TeamIntoBattle : _AALProtocolStructure
    {
        public GC2GS_008_003_TeamIntoBattle() : base(8, 3) { }
        private int _m_teamId;
        public int getTeamId() { return _m_teamId; }
        public void setTeamId(int _value) { _m_teamId = _value; }
        private int _m_slot;
        public int getSlot() { return _m_slot; }
        public void setSlot(int _value) { _m_slot = _value; }
        private int _m_heroId;
        public int getHeroId() { return _m_heroId; }
        public void setHeroId(int _value) { _m_heroId = _value; }
        /// <summary>
        /// The order teamId, slot, heroId is the layout; all three are ints, so a swap would not
        /// fail to read, it would just hand the wrong number to each field.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_teamId); _buf.field(ref _m_slot); _buf.field(ref _m_heroId); }
    }

    /// <summary>
    /// Under (8, 4), heroId is dropped: only teamId and slot, in that order.
    /// </summary>
    public class GC2GS_008_004_TeamOutBattle : _AALProtocolStructure
    {
        public GC2GS_008_004_TeamOutBattle() : base(8, 4) { }
        private int _m_teamId;
        public int getTeamId() { return _m_teamId; }
        public void setTeamId(int _value) { _m_teamId = _value; }
        private int _m_slot;
        public int getSlot() { return _m_slot; }
        public void setSlot(int _value) { _m_slot = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_teamId); _buf.field(ref _m_slot); }
    }

    /// <summary>
    /// (8, 5) here and (8, 6) below have empty bodies, so neither request names a team, though
    /// GC2GS_008_005_TeamOrdnanceIntoBattleRes and GC2GS_008_006_TeamOrdnanceOutBattleRes still
    /// carry a teamId.
    /// </summary>
    public class GC2GS_008_005_TeamOrdnanceIntoBattle : _AALProtocolStructure
    {
        public GC2GS_008_005_TeamOrdnanceIntoBattle() : base(8, 5) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_008_006_TeamOrdnanceOutBattle : _AALProtocolStructure
    {
        public GC2GS_008_006_TeamOrdnanceOutBattle() : base(8, 6) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_008_007_TeamExchange : _AALProtocolStructure
    {
        public GC2GS_008_007_TeamExchange() : base(8, 7) { }
        private int _m_fromSlot;
        public int getFromSlot() { return _m_fromSlot; }
        public void setFromSlot(int _value) { _m_fromSlot = _value; }
        private int _m_toSlot;
        public int getToSlot() { return _m_toSlot; }
        public void setToSlot(int _value) { _m_toSlot = _value; }
        private int _m_teamId;
        public int getTeamId() { return _m_teamId; }
        public void setTeamId(int _value) { _m_teamId = _value; }
        /// <summary>
        /// Unlike the other team requests, teamId comes last here, after fromSlot and toSlot; keep
        /// that order when copying a layout from a neighbour.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_fromSlot); _buf.field(ref _m_toSlot); _buf.field(ref _m_teamId); }
    }

    /// <summary>
    /// Under (8, 8): a teamId and an isFill flag.
    /// </summary>
    public class GC2GS_008_008_TeamAutoAllocation : _AALProtocolStructure
    {
        public GC2GS_008_008_TeamAutoAllocation() : base(8, 8) { }
        private int _m_teamId;
        public int getTeamId() { return _m_teamId; }
        public void setTeamId(int _value) { _m_teamId = _value; }
        /// <summary>
        /// The only bool in these team messages; it starts false, so a request sent without
        /// setIsFill carries false.
        /// </summary>
        private bool _m_isFill;
        public bool getIsFill() { return _m_isFill; }
        public void setIsFill(bool _value) { _m_isFill = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_teamId); _buf.field(ref _m_isFill); }
    }

    /// <summary>
    /// Under (8, 10): teamId, slot, then skillId, the same shape as (8, 3) with a skillId in place
    /// of the heroId.
    /// </summary>
    public class GC2GS_008_010_TeamPutOnSkill : _AALProtocolStructure
    {
        public GC2GS_008_010_TeamPutOnSkill() : base(8, 10) { }
        private int _m_teamId;
        public int getTeamId() { return _m_teamId; }
        public void setTeamId(int _value) { _m_teamId = _value; }
        private int _m_slot;
        public int getSlot() { return _m_slot; }
        public void setSlot(int _value) { _m_slot = _value; }
        private int _m_skillId;
        public int getSkillId() { return _m_skillId; }
        public void setSkillId(int _value) { _m_skillId = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_teamId); _buf.field(ref _m_slot); _buf.field(ref _m_skillId); }
    }

    /// <summary>
    /// (8, 11) is (8, 10) without skillId, just as (8, 4) is (8, 3) without heroId.
    /// </summary>
    public class GC2GS_008_011_TeamPutDownSkill : _AALProtocolStructure
    {
        public GC2GS_008_011_TeamPutDownSkill() : base(8, 11) { }
        private int _m_teamId;
        public int getTeamId() { return _m_teamId; }
        public void setTeamId(int _value) { _m_teamId = _value; }
        private int _m_slot;
        public int getSlot() { return _m_slot; }
        public void setSlot(int _value) { _m_slot = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_teamId); _buf.field(ref _m_slot); }
    }

    /// <summary>
    /// Under (8, 13), the body is a single teamId.
    /// </summary>
    public class GC2GS_008_013_TeamProperty : _AALProtocolStructure
    {
        public GC2GS_008_013_TeamProperty() : base(8, 13) { }
        private int _m_teamId;
        public int getTeamId() { return _m_teamId; }
        public void setTeamId(int _value) { _m_teamId = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_teamId); }
    }

    /// <summary>
    /// The answers from here on share their pairs with the requests above, (8, 3), (8, 4), (8, 7),
    /// (8, 8) and (8, 13), and all carry resultCode then teamId.
    /// </summary>
    public class GC2GS_008_003_TeamIntoBattleRes : _AALProtocolStructure
    {
        public GC2GS_008_003_TeamIntoBattleRes() : base(8, 3) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        private int _m_teamId;
        public int getTeamId() { return _m_teamId; }
        public void setTeamId(int _value) { _m_teamId = _value; }
        /// <summary>
        /// Both ints default to zero when their setters are not called, so an answer sent unset
        /// reads as code 0 for team 0.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_teamId); }
    }

    public class GC2GS_008_004_TeamOutBattleRes : _AALProtocolStructure
    {
        public GC2GS_008_004_TeamOutBattleRes() : base(8, 4) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        private int _m_teamId;
        public int getTeamId() { return _m_teamId; }
        public void setTeamId(int _value) { _m_teamId = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_teamId); }
    }

    /// <summary>
    /// Answer under (8, 7): the request sent two slots and a teamId, but only the code and the
    /// teamId come back.
    /// </summary>
    public class GC2GS_008_007_TeamExchangeRes : _AALProtocolStructure
    {
        public GC2GS_008_007_TeamExchangeRes() : base(8, 7) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        private int _m_teamId;
        public int getTeamId() { return _m_teamId; }
        public void setTeamId(int _value) { _m_teamId = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_teamId); }
    }

    /// <summary>
    /// Answer under (8, 8); the isFill flag is not sent back.
    /// </summary>
    public class GC2GS_008_008_TeamAutoAllocationRes : _AALProtocolStructure
    {
        public GC2GS_008_008_TeamAutoAllocationRes() : base(8, 8) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        private int _m_teamId;
        public int getTeamId() { return _m_teamId; }
        public void setTeamId(int _value) { _m_teamId = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_teamId); }
    }

    /// <summary>
    /// Answer under (8, 13) with the same two ints.
    /// </summary>
    public class GC2GS_008_013_TeamPropertyRes : _AALProtocolStructure
    {
        public GC2GS_008_013_TeamPropertyRes() : base(8, 13) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        private int _m_teamId;
        public int getTeamId() { return _m_teamId; }
        public void setTeamId(int _value) { _m_teamId = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_teamId); }
    }

    /// <summary>
    /// Under (8, 9): a list of GC2GS_BattleTeamInfo and nothing else, so no resultCode is sent with
    /// it.
    /// </summary>
    public class GC2GS_008_009_TeamInfoUpdate : _AALProtocolStructure
    {
        public GC2GS_008_009_TeamInfoUpdate() : base(8, 9) { }
        /// <summary>
        /// Starts as an empty list, so a new update can be filled through getTeams().Add; setTeams
        /// keeps the caller's list object itself.
        /// </summary>
        private List<global::GC2GS.GC2GS_BattleTeamInfo> _m_teams = new List<global::GC2GS.GC2GS_BattleTeamInfo>();
        public List<global::GC2GS.GC2GS_BattleTeamInfo> getTeams() { return _m_teams; }
        public void setTeams(List<global::GC2GS.GC2GS_BattleTeamInfo> _value) { _m_teams = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_teams); }
    }
}
