// The game protocol's GC2GS.p004_ActorOp answers (and the soldier request) for the hero sub dealers: ids, fields, getters and setters, and their binary form (ALProtocolBuf).
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace GC2GS.p004_ActorOp
{
    /// <summary>玩家拥有的英雄（登录后服务器推送）</summary>
    public class GC2GS_004_001_ActorListRes : _AALProtocolStructure
    {
        /// <summary>
        /// Passes 4 and 1, the numbers in the class name.
        /// </summary>
        public GC2GS_004_001_ActorListRes() : base(4, 1) { }
        /// <summary>
        /// Starts empty, so a reply built without setActors carries zero actors rather than null.
        /// </summary>
        private List<global::GC2GS.GC2GS_ActorInfo> _m_actors = new List<global::GC2GS.GC2GS_ActorInfo>();
        public List<global::GC2GS.GC2GS_ActorInfo> getActors() { return _m_actors; }
        public void setActors(List<global::GC2GS.GC2GS_ActorInfo> _value) { _m_actors = _value; }
        /// <summary>
        /// The single list is the whole payload; its elements are handled by the GC2GS_ActorInfo
        /// type.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_actors); }
    }

    /// <summary>
    /// The reply to ActorLvlUp (same ids 4, 2) returns a list of GC2GS_ActorExp, where the request
    /// sent one actorId and one exp.
    /// </summary>
    public class GC2GS_004_002_ActorLvlUpRes : _AALProtocolStructure
    {
        public GC2GS_004_002_ActorLvlUpRes() : base(4, 2) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        private List<global::GC2GS.GC2GS_ActorExp> _m_actorExp = new List<global::GC2GS.GC2GS_ActorExp>();
        public List<global::GC2GS.GC2GS_ActorExp> getActorExp() { return _m_actorExp; }
        public void setActorExp(List<global::GC2GS.GC2GS_ActorExp> _value) { _m_actorExp = _value; }
        /// <summary>
        /// As in every Res class in this file, resultCode comes first, before any other field.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_actorExp); }
    }

    /// <summary>
    /// A request that sits in this file, sharing ids 4, 3 with GC2GS_004_003_ActorSoldiersRes; it
    /// sends a team id plus a list of GC2GS_ActorSoldierInfo.
    /// </summary>
    public class GC2GS_004_003_ActorSoldiers : _AALProtocolStructure
    {
        public GC2GS_004_003_ActorSoldiers() : base(4, 3) { }
        private int _m_teamId;
        public int getTeamId() { return _m_teamId; }
        public void setTeamId(int _value) { _m_teamId = _value; }
        private List<global::GC2GS.GC2GS_ActorSoldierInfo> _m_soldiers = new List<global::GC2GS.GC2GS_ActorSoldierInfo>();
        public List<global::GC2GS.GC2GS_ActorSoldierInfo> getSoldiers() { return _m_soldiers; }
        public void setSoldiers(List<global::GC2GS.GC2GS_ActorSoldierInfo> _value) { _m_soldiers = _value; }
        /// <summary>
        /// teamId goes first, then the soldier list, which starts empty.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_teamId); _buf.field(ref _m_soldiers); }
    }

    /// <summary>
    /// Replies to ActorSoldiers by echoing only the teamId with a result code; the soldier list is
    /// not sent back.
    /// </summary>
    public class GC2GS_004_003_ActorSoldiersRes : _AALProtocolStructure
    {
        public GC2GS_004_003_ActorSoldiersRes() : base(4, 3) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        private int _m_teamId;
        public int getTeamId() { return _m_teamId; }
        public void setTeamId(int _value) { _m_teamId = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_teamId); }
    }

    /// <summary>
    /// Carries a result code alone; no actor id is echoed, unlike the Rune, Star, Rebirth and
    /// Resolve replies.
    /// </summary>
    public class GC2GS_004_004_ActorSynthesisRes : _AALProtocolStructure
    {
        public GC2GS_004_004_ActorSynthesisRes() : base(4, 4) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); }
    }

    /// <summary>
    /// RuneRes, UpgradeStageRes and OneKeyUpgradeStageRes share one layout: resultCode, actorId,
    /// grade, then a list of GC2GS_RuneInfo; only their ids, 4, 5, 4, 6 and 4, 7, differ.
    /// </summary>
    public class GC2GS_004_005_ActorRuneRes : _AALProtocolStructure
    {
        public GC2GS_004_005_ActorRuneRes() : base(4, 5) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        private int _m_actorId;
        public int getActorId() { return _m_actorId; }
        public void setActorId(int _value) { _m_actorId = _value; }
        private int _m_grade;
        public int getGrade() { return _m_grade; }
        public void setGrade(int _value) { _m_grade = _value; }
        /// <summary>
        /// Starts as an empty list, so a reply carrying only a failure code still has a list with
        /// zero runes.
        /// </summary>
        private List<global::GC2GS.GC2GS_RuneInfo> _m_runeInfoList = new List<global::GC2GS.GC2GS_RuneInfo>();
        public List<global::GC2GS.GC2GS_RuneInfo> getRuneInfoList() { return _m_runeInfoList; }
        public void setRuneInfoList(List<global::GC2GS.GC2GS_RuneInfo> _value) { _m_runeInfoList = _value; }
        /// <summary>
        /// Any change to this order must be made in all three classes with this layout to keep them
        /// alike.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_actorId); _buf.field(ref _m_grade); _buf.field(ref _m_runeInfoList); }
    }

    public class GC2GS_004_006_ActorUpgradeStageRes : _AALProtocolStructure
    {
        /// <summary>
        /// Ids 4, 6 match GC2GS_004_006_ActorUpgradeStage.
        /// </summary>
        public GC2GS_004_006_ActorUpgradeStageRes() : base(4, 6) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        private int _m_actorId;
        public int getActorId() { return _m_actorId; }
        public void setActorId(int _value) { _m_actorId = _value; }
        private int _m_grade;
        public int getGrade() { return _m_grade; }
        public void setGrade(int _value) { _m_grade = _value; }
        private List<global::GC2GS.GC2GS_RuneInfo> _m_runeInfoList = new List<global::GC2GS.GC2GS_RuneInfo>();
        public List<global::GC2GS.GC2GS_RuneInfo> getRuneInfoList() { return _m_runeInfoList; }
        public void setRuneInfoList(List<global::GC2GS.GC2GS_RuneInfo> _value) { _m_runeInfoList = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_actorId); _buf.field(ref _m_grade); _buf.field(ref _m_runeInfoList); }
    }

    public class GC2GS_004_007_ActorOneKeyUpgradeStageRes : _AALProtocolStructure
    {
        /// <summary>
        /// Ids 4, 7 match GC2GS_004_007_ActorOneKeyUpgradeStage, whose request, like the 4, 6 one,
        /// sends only an actorId.
        /// </summary>
        public GC2GS_004_007_ActorOneKeyUpgradeStageRes() : base(4, 7) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        private int _m_actorId;
        public int getActorId() { return _m_actorId; }
        public void setActorId(int _value) { _m_actorId = _value; }
        private int _m_grade;
        public int getGrade() { return _m_grade; }
        public void setGrade(int _value) { _m_grade = _value; }
        private List<global::GC2GS.GC2GS_RuneInfo> _m_runeInfoList = new List<global::GC2GS.GC2GS_RuneInfo>();
        public List<global::GC2GS.GC2GS_RuneInfo> getRuneInfoList() { return _m_runeInfoList; }
        public void setRuneInfoList(List<global::GC2GS.GC2GS_RuneInfo> _value) { _m_runeInfoList = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_actorId); _buf.field(ref _m_grade); _buf.field(ref _m_runeInfoList); }
    }

    /// <summary>
    /// Returns the actor's star level; the request GC2GS_004_008_ActorStar sends only the actorId.
    /// </summary>
    public class GC2GS_004_008_ActorStarRes : _AALProtocolStructure
    {
        public GC2GS_004_008_ActorStarRes() : base(4, 8) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        private int _m_actorId;
        public int getActorId() { return _m_actorId; }
        public void setActorId(int _value) { _m_actorId = _value; }
        private int _m_starLevel;
        public int getStarLevel() { return _m_starLevel; }
        public void setStarLevel(int _value) { _m_starLevel = _value; }
        /// <summary>
        /// Three ints in the order resultCode, actorId, starLevel.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_actorId); _buf.field(ref _m_starLevel); }
    }

    /// <summary>
    /// Rebirth and Resolve replies share the layout resultCode, actorId.
    /// </summary>
    public class GC2GS_004_009_ActorRebirthRes : _AALProtocolStructure
    {
        public GC2GS_004_009_ActorRebirthRes() : base(4, 9) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        private int _m_actorId;
        public int getActorId() { return _m_actorId; }
        public void setActorId(int _value) { _m_actorId = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_actorId); }
    }

    /// <summary>
    /// The Resolve reply holds one int actorId, while GC2GS_004_010_ActorResolve sends a list of
    /// ids.
    /// </summary>
    public class GC2GS_004_010_ActorResolveRes : _AALProtocolStructure
    {
        public GC2GS_004_010_ActorResolveRes() : base(4, 10) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        private int _m_actorId;
        public int getActorId() { return _m_actorId; }
        public void setActorId(int _value) { _m_actorId = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_actorId); }
    }

    /// <summary>
    /// Echoes the actorId and index sent in GC2GS_004_011_ActorCastleJobJoin, after the result
    /// code.
    /// </summary>
    public class GC2GS_004_011_ActorCastleJobJoinRes : _AALProtocolStructure
    {
        public GC2GS_004_011_ActorCastleJobJoinRes() : base(4, 11) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        private int _m_actorId;
        public int getActorId() { return _m_actorId; }
        public void setActorId(int _value) { _m_actorId = _value; }
        private int _m_index;
        public int getIndex() { return _m_index; }
        public void setIndex(int _value) { _m_index = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_actorId); _buf.field(ref _m_index); }
    }

    /// <summary>
    /// Same three-int layout as the Join reply, under ids 4, 12.
    /// </summary>
    public class GC2GS_004_012_ActorCastleJobRemoveRes : _AALProtocolStructure
    {
        public GC2GS_004_012_ActorCastleJobRemoveRes() : base(4, 12) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        private int _m_actorId;
        public int getActorId() { return _m_actorId; }
        public void setActorId(int _value) { _m_actorId = _value; }
        private int _m_index;
        public int getIndex() { return _m_index; }
        public void setIndex(int _value) { _m_index = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_actorId); _buf.field(ref _m_index); }
    }

    /// <summary>
    /// The request GC2GS_004_014_ActorCastleJobExchange sends one index, but this reply returns
    /// two, fromIndex and toIndex.
    /// </summary>
    public class GC2GS_004_014_ActorCastleJobExchangeRes : _AALProtocolStructure
    {
        public GC2GS_004_014_ActorCastleJobExchangeRes() : base(4, 14) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        private int _m_actorId;
        public int getActorId() { return _m_actorId; }
        public void setActorId(int _value) { _m_actorId = _value; }
        private int _m_fromIndex;
        public int getFromIndex() { return _m_fromIndex; }
        public void setFromIndex(int _value) { _m_fromIndex = _value; }
        private int _m_toIndex;
        public int getToIndex() { return _m_toIndex; }
        public void setToIndex(int _value) { _m_toIndex = _value; }
        /// <summary>
        /// Four ints in the order resultCode, actorId, fromIndex, toIndex.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_actorId); _buf.field(ref _m_fromIndex); _buf.field(ref _m_toIndex); }
    }
}
