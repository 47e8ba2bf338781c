// The team answers WCGGSMainDealer_008_CustomGameOp registers beside the managers' ones: result code and team.
using ALBasicProtocolPack;

namespace GC2GS.p008_TeamOp
{
    /// <summary>
    /// Answer under (8, 5), the pair of GC2GS_008_005_TeamOrdnanceIntoBattle, whose own body is
    /// empty; this answer adds a resultCode and a teamId.
    /// </summary>
    public class GC2GS_008_005_TeamOrdnanceIntoBattleRes : _AALProtocolStructure
    {
        public GC2GS_008_005_TeamOrdnanceIntoBattleRes() : base(8, 5) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        private int _m_teamId;
        public int getTeamId() { return _m_teamId; }
        public void setTeamId(int _value) { _m_teamId = _value; }
        /// <summary>
        /// resultCode is written before teamId, as in every team answer under GC2GS.p008_TeamOp, so
        /// all of them share one two-int layout.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_teamId); }
    }

    /// <summary>
    /// Answer under (8, 6) with the same resultCode-then-teamId body.
    /// </summary>
    public class GC2GS_008_006_TeamOrdnanceOutBattleRes : _AALProtocolStructure
    {
        public GC2GS_008_006_TeamOrdnanceOutBattleRes() : base(8, 6) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        private int _m_teamId;
        public int getTeamId() { return _m_teamId; }
        public void setTeamId(int _value) { _m_teamId = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_teamId); }
    }

    /// <summary>
    /// Answer under (8, 10) to GC2GS_008_010_TeamPutOnSkill, with the same two ints; the slot and
    /// skillId of the request do not come back.
    /// </summary>
    public class GC2GS_008_010_TeamPutOnSkillRes : _AALProtocolStructure
    {
        public GC2GS_008_010_TeamPutOnSkillRes() : base(8, 10) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        private int _m_teamId;
        public int getTeamId() { return _m_teamId; }
        public void setTeamId(int _value) { _m_teamId = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_teamId); }
    }

    /// <summary>
    /// Answer under (8, 11), again resultCode then teamId.
    /// </summary>
    public class GC2GS_008_011_TeamPutDownSkillRes : _AALProtocolStructure
    {
        public GC2GS_008_011_TeamPutDownSkillRes() : base(8, 11) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        private int _m_teamId;
        public int getTeamId() { return _m_teamId; }
        public void setTeamId(int _value) { _m_teamId = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_teamId); }
    }

    /// <summary>队伍战力变化</summary>
    public class GC2GS_008_012_TeamFightPowerRes : _AALProtocolStructure
    {
        /// <summary>
        /// Under (8, 12); it has no resultCode, and its body is an int teamId followed by a long
        /// fightingPower.
        /// </summary>
        public GC2GS_008_012_TeamFightPowerRes() : base(8, 12) { }
        private int _m_teamId;
        public int getTeamId() { return _m_teamId; }
        public void setTeamId(int _value) { _m_teamId = _value; }
        /// <summary>
        /// A long, so fighting power past the int range still fits; changing it to int would change
        /// the body's width.
        /// </summary>
        private long _m_fightingPower;
        public long getFightingPower() { return _m_fightingPower; }
        public void setFightingPower(long _value) { _m_fightingPower = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_teamId); _buf.field(ref _m_fightingPower); }
    }
}
