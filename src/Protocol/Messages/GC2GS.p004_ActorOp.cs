// The game protocol's messages in GC2GS.p004_ActorOp: ids, fields, getters and setters, and their binary form (ALProtocolBuf).
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace GC2GS.p004_ActorOp
{
    /// <summary>
    /// The level-up request sends one actor id and an int exp amount; the reply under the same ids
    /// 4, 2 answers with a result code and a list of GC2GS_ActorExp.
    /// </summary>
    public class GC2GS_004_002_ActorLvlUp : _AALProtocolStructure
    {
        public GC2GS_004_002_ActorLvlUp() : base(4, 2) { }
        private int _m_actorId;
        public int getActorId() { return _m_actorId; }
        public void setActorId(int _value) { _m_actorId = _value; }
        private int _m_exp;
        public int getExp() { return _m_exp; }
        public void setExp(int _value) { _m_exp = _value; }
        /// <summary>
        /// actorId goes before exp in the binary form.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_actorId); _buf.field(ref _m_exp); }
    }

    /// <summary>
    /// Sends only the actorId; GC2GS_004_004_ActorSynthesisRes answers with a result code alone.
    /// </summary>
    public class GC2GS_004_004_ActorSynthesis : _AALProtocolStructure
    {
        public GC2GS_004_004_ActorSynthesis() : base(4, 4) { }
        private int _m_actorId;
        public int getActorId() { return _m_actorId; }
        public void setActorId(int _value) { _m_actorId = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_actorId); }
    }

    /// <summary>
    /// Sends actorId and an int index; the reply under 4, 5 carries grade and a full rune list
    /// instead of the index.
    /// </summary>
    public class GC2GS_004_005_ActorRune : _AALProtocolStructure
    {
        public GC2GS_004_005_ActorRune() : base(4, 5) { }
        private int _m_actorId;
        public int getActorId() { return _m_actorId; }
        public void setActorId(int _value) { _m_actorId = _value; }
        private int _m_index;
        public int getIndex() { return _m_index; }
        public void setIndex(int _value) { _m_index = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_actorId); _buf.field(ref _m_index); }
    }

    /// <summary>
    /// UpgradeStage and OneKeyUpgradeStage both send only an actorId and differ only in their ids,
    /// 4, 6 and 4, 7.
    /// </summary>
    public class GC2GS_004_006_ActorUpgradeStage : _AALProtocolStructure
    {
        public GC2GS_004_006_ActorUpgradeStage() : base(4, 6) { }
        private int _m_actorId;
        public int getActorId() { return _m_actorId; }
        public void setActorId(int _value) { _m_actorId = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_actorId); }
    }

    public class GC2GS_004_007_ActorOneKeyUpgradeStage : _AALProtocolStructure
    {
        public GC2GS_004_007_ActorOneKeyUpgradeStage() : base(4, 7) { }
        private int _m_actorId;
        public int getActorId() { return _m_actorId; }
        public void setActorId(int _value) { _m_actorId = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_actorId); }
    }

    /// <summary>
    /// Sends only the actorId; the new star level comes back in GC2GS_004_008_ActorStarRes.
    /// </summary>
    public class GC2GS_004_008_ActorStar : _AALProtocolStructure
    {
        public GC2GS_004_008_ActorStar() : base(4, 8) { }
        private int _m_actorId;
        public int getActorId() { return _m_actorId; }
        public void setActorId(int _value) { _m_actorId = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_actorId); }
    }

    /// <summary>
    /// Sends only the actorId.
    /// </summary>
    public class GC2GS_004_009_ActorRebirth : _AALProtocolStructure
    {
        public GC2GS_004_009_ActorRebirth() : base(4, 9) { }
        private int _m_actorId;
        public int getActorId() { return _m_actorId; }
        public void setActorId(int _value) { _m_actorId = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_actorId); }
    }

    public class GC2GS_004_010_ActorResolve : _AALProtocolStructure
    {
        public GC2GS_004_010_ActorResolve() : base(4, 10) { }
        /// <summary>
        /// The only request here that names several actors; it starts as an empty list, so sending
        /// it unset gives zero ids.
        /// </summary>
        private List<int> _m_actorIds = new List<int>();
        public List<int> getActorIds() { return _m_actorIds; }
        /// <summary>
        /// Stores the caller's list itself, so ids added to it later are part of the message.
        /// </summary>
        public void setActorIds(List<int> _value) { _m_actorIds = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_actorIds); }
    }

    /// <summary>
    /// Join and Remove share the layout actorId, index, under ids 4, 11 and 4, 12.
    /// </summary>
    public class GC2GS_004_011_ActorCastleJobJoin : _AALProtocolStructure
    {
        public GC2GS_004_011_ActorCastleJobJoin() : base(4, 11) { }
        private int _m_actorId;
        public int getActorId() { return _m_actorId; }
        public void setActorId(int _value) { _m_actorId = _value; }
        private int _m_index;
        public int getIndex() { return _m_index; }
        public void setIndex(int _value) { _m_index = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_actorId); _buf.field(ref _m_index); }
    }

    public class GC2GS_004_012_ActorCastleJobRemove : _AALProtocolStructure
    {
        public GC2GS_004_012_ActorCastleJobRemove() : base(4, 12) { }
        private int _m_actorId;
        public int getActorId() { return _m_actorId; }
        public void setActorId(int _value) { _m_actorId = _value; }
        private int _m_index;
        public int getIndex() { return _m_index; }
        public void setIndex(int _value) { _m_index = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_actorId); _buf.field(ref _m_index); }
    }

    /// <summary>
    /// Carries no resultCode and has no matching request class here; its ids, 4, 13, are used by no
    /// other class in these files.
    /// </summary>
    public class GC2GS_004_013_ActorInfoUpdateRes : _AALProtocolStructure
    {
        public GC2GS_004_013_ActorInfoUpdateRes() : base(4, 13) { }
        private int _m_actorId;
        public int getActorId() { return _m_actorId; }
        public void setActorId(int _value) { _m_actorId = _value; }
        private int _m_exp;
        public int getExp() { return _m_exp; }
        public void setExp(int _value) { _m_exp = _value; }
        private int _m_level;
        public int getLevel() { return _m_level; }
        public void setLevel(int _value) { _m_level = _value; }
        private int _m_starLevel;
        public int getStarLevel() { return _m_starLevel; }
        public void setStarLevel(int _value) { _m_starLevel = _value; }
        private int _m_grade;
        public int getGrade() { return _m_grade; }
        public void setGrade(int _value) { _m_grade = _value; }
        /// <summary>
        /// Despite its name this field is a single GC2GS_RuneInfo, not a list as in the 4, 5 to 4,
        /// 7 replies, and it stays null until setRuneInfoList is called.
        /// </summary>
        private global::GC2GS.GC2GS_RuneInfo _m_runeInfoList;
        public global::GC2GS.GC2GS_RuneInfo getRuneInfoList() { return _m_runeInfoList; }
        public void setRuneInfoList(global::GC2GS.GC2GS_RuneInfo _value) { _m_runeInfoList = _value; }
        /// <summary>
        /// Five ints in the order actorId, exp, level, starLevel, grade, then the rune info last.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_actorId); _buf.field(ref _m_exp); _buf.field(ref _m_level); _buf.field(ref _m_starLevel); _buf.field(ref _m_grade); _buf.field(ref _m_runeInfoList); }
    }

    /// <summary>
    /// Sends actorId and a single index, while GC2GS_004_014_ActorCastleJobExchangeRes returns
    /// fromIndex and toIndex.
    /// </summary>
    public class GC2GS_004_014_ActorCastleJobExchange : _AALProtocolStructure
    {
        public GC2GS_004_014_ActorCastleJobExchange() : base(4, 14) { }
        private int _m_actorId;
        public int getActorId() { return _m_actorId; }
        public void setActorId(int _value) { _m_actorId = _value; }
        private int _m_index;
        public int getIndex() { return _m_index; }
        public void setIndex(int _value) { _m_index = _value; }
        /// <summary>
        /// Same binary layout as Join and Remove, two ints, so the ids 4, 14 are the only thing
        /// that sets it apart from them.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_actorId); _buf.field(ref _m_index); }
    }
}
