// The game protocol's messages in GC2GS.p016_LevelOp: ids, fields, getters and setters, and their binary form (ALProtocolBuf).
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace GC2GS.p016_LevelOp
{
    public class GC2GS_016_001_LevelList : _AALProtocolStructure
    {
        public GC2GS_016_001_LevelList() : base(16, 1) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_016_001_LevelListRes : _AALProtocolStructure
    {
        public GC2GS_016_001_LevelListRes() : base(16, 1) { }
        /// <summary>
        /// Starts empty, as does the chapter list below, so a fresh message always has two non-null
        /// lists.
        /// </summary>
        private List<global::GC2GS.GC2GS_LevelInfo> _m_levelInfos = new List<global::GC2GS.GC2GS_LevelInfo>();
        public List<global::GC2GS.GC2GS_LevelInfo> getLevelInfos() { return _m_levelInfos; }
        public void setLevelInfos(List<global::GC2GS.GC2GS_LevelInfo> _value) { _m_levelInfos = _value; }
        private List<global::GC2GS.GC2GS_RewardChapter> _m_rewardChapter = new List<global::GC2GS.GC2GS_RewardChapter>();
        public List<global::GC2GS.GC2GS_RewardChapter> getRewardChapter() { return _m_rewardChapter; }
        public void setRewardChapter(List<global::GC2GS.GC2GS_RewardChapter> _value) { _m_rewardChapter = _value; }
        /// <summary>
        /// Level infos are written first, then reward chapters. There is no result code.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_levelInfos); _buf.field(ref _m_rewardChapter); }
    }

    public class GC2GS_016_002_LevelSweep : _AALProtocolStructure
    {
        public GC2GS_016_002_LevelSweep() : base(16, 2) { }
        private int _m_refId;
        public int getRefId() { return _m_refId; }
        public void setRefId(int _value) { _m_refId = _value; }
        /// <summary>
        /// The number of times to sweep, sent after refId.
        /// </summary>
        private int _m_times;
        public int getTimes() { return _m_times; }
        public void setTimes(int _value) { _m_times = _value; }
        /// <summary>
        /// The order is refId then times. For setRefId(101) and setTimes(3), the buffer handles 101
        /// and then 3.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_refId); _buf.field(ref _m_times); }
    }

    public class GC2GS_016_002_LevelSweepRes : _AALProtocolStructure
    {
        public GC2GS_016_002_LevelSweepRes() : base(16, 2) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        /// <summary>
        /// The entries here are GC2GS_ItemGroup, while prizeExt below holds GC2GS_ItemInfo, so the
        /// two lists are not interchangeable.
        /// </summary>
        private List<global::GC2GS.GC2GS_ItemGroup> _m_prize = new List<global::GC2GS.GC2GS_ItemGroup>();
        public List<global::GC2GS.GC2GS_ItemGroup> getPrize() { return _m_prize; }
        public void setPrize(List<global::GC2GS.GC2GS_ItemGroup> _value) { _m_prize = _value; }
        private List<global::GC2GS.GC2GS_ItemInfo> _m_prizeExt = new List<global::GC2GS.GC2GS_ItemInfo>();
        public List<global::GC2GS.GC2GS_ItemInfo> getPrizeExt() { return _m_prizeExt; }
        public void setPrizeExt(List<global::GC2GS.GC2GS_ItemInfo> _value) { _m_prizeExt = _value; }
        /// <summary>
        /// The order is resultCode, prize, prizeExt.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_prize); _buf.field(ref _m_prizeExt); }
    }

    public class GC2GS_016_003_LevelFetch : _AALProtocolStructure
    {
        public GC2GS_016_003_LevelFetch() : base(16, 3) { }
        private int _m_dungeonsType;
        public int getDungeonsType() { return _m_dungeonsType; }
        public void setDungeonsType(int _value) { _m_dungeonsType = _value; }
        private int _m_chapterId;
        public int getChapterId() { return _m_chapterId; }
        public void setChapterId(int _value) { _m_chapterId = _value; }
        private int _m_index;
        public int getIndex() { return _m_index; }
        public void setIndex(int _value) { _m_index = _value; }
        /// <summary>
        /// Three ints in the order dungeonsType, chapterId, index. Because the types match,
        /// swapping any two calls would go unnoticed.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_dungeonsType); _buf.field(ref _m_chapterId); _buf.field(ref _m_index); }
    }

    public class GC2GS_016_003_LevelFetchRes : _AALProtocolStructure
    {
        public GC2GS_016_003_LevelFetchRes() : base(16, 3) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        private List<global::GC2GS.GC2GS_ItemInfo> _m_itemList = new List<global::GC2GS.GC2GS_ItemInfo>();
        public List<global::GC2GS.GC2GS_ItemInfo> getItemList() { return _m_itemList; }
        public void setItemList(List<global::GC2GS.GC2GS_ItemInfo> _value) { _m_itemList = _value; }
        /// <summary>
        /// The result code comes first, then the fetched items.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_itemList); }
    }

    public class GC2GS_016_004_LevelEnter : _AALProtocolStructure
    {
        public GC2GS_016_004_LevelEnter() : base(16, 4) { }
        /// <summary>
        /// No fields; the id pair (16, 4) is the whole message.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_016_005_LevelInfoUpdateRes : _AALProtocolStructure
    {
        public GC2GS_016_005_LevelInfoUpdateRes() : base(16, 5) { }
        /// <summary>
        /// Starts null, unlike the list fields, until setLevel is called or the buffer fills it.
        /// </summary>
        private global::GC2GS.GC2GS_LevelInfo _m_level;
        public global::GC2GS.GC2GS_LevelInfo getLevel() { return _m_level; }
        public void setLevel(global::GC2GS.GC2GS_LevelInfo _value) { _m_level = _value; }
        /// <summary>
        /// The single GC2GS_LevelInfo is the whole body.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_level); }
    }

    public class GC2GS_016_006_LevelCommit : _AALProtocolStructure
    {
        public GC2GS_016_006_LevelCommit() : base(16, 6) { }
        private int _m_fightResult;
        public int getFightResult() { return _m_fightResult; }
        public void setFightResult(int _value) { _m_fightResult = _value; }
        private int _m_star;
        public int getStar() { return _m_star; }
        public void setStar(int _value) { _m_star = _value; }
        private int _m_refId;
        public int getRefId() { return _m_refId; }
        public void setRefId(int _value) { _m_refId = _value; }
        private int _m_teamId;
        public int getTeamId() { return _m_teamId; }
        public void setTeamId(int _value) { _m_teamId = _value; }
        /// <summary>
        /// Hero and enemy use the same element type, GC2GS_ActorAttrCheck. Only their position in
        /// _fields separates them.
        /// </summary>
        private List<global::GC2GS.GC2GS_ActorAttrCheck> _m_hero = new List<global::GC2GS.GC2GS_ActorAttrCheck>();
        public List<global::GC2GS.GC2GS_ActorAttrCheck> getHero() { return _m_hero; }
        public void setHero(List<global::GC2GS.GC2GS_ActorAttrCheck> _value) { _m_hero = _value; }
        private List<global::GC2GS.GC2GS_ActorAttrCheck> _m_enemy = new List<global::GC2GS.GC2GS_ActorAttrCheck>();
        public List<global::GC2GS.GC2GS_ActorAttrCheck> getEnemy() { return _m_enemy; }
        public void setEnemy(List<global::GC2GS.GC2GS_ActorAttrCheck> _value) { _m_enemy = _value; }
        /// <summary>
        /// Four ints come first in the order fightResult, star, refId, teamId, then the hero list,
        /// then the enemy list. Swapping the two list calls would swap the sides with no type
        /// mismatch.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_fightResult); _buf.field(ref _m_star); _buf.field(ref _m_refId); _buf.field(ref _m_teamId); _buf.field(ref _m_hero); _buf.field(ref _m_enemy); }
    }

    public class GC2GS_016_006_LevelCommitRes : _AALProtocolStructure
    {
        public GC2GS_016_006_LevelCommitRes() : base(16, 6) { }
        /// <summary>
        /// firstPass and prize are both GC2GS_ItemInfo lists, and each starts empty.
        /// </summary>
        private List<global::GC2GS.GC2GS_ItemInfo> _m_firstPass = new List<global::GC2GS.GC2GS_ItemInfo>();
        public List<global::GC2GS.GC2GS_ItemInfo> getFirstPass() { return _m_firstPass; }
        public void setFirstPass(List<global::GC2GS.GC2GS_ItemInfo> _value) { _m_firstPass = _value; }
        private List<global::GC2GS.GC2GS_ItemInfo> _m_prize = new List<global::GC2GS.GC2GS_ItemInfo>();
        public List<global::GC2GS.GC2GS_ItemInfo> getPrize() { return _m_prize; }
        public void setPrize(List<global::GC2GS.GC2GS_ItemInfo> _value) { _m_prize = _value; }
        /// <summary>
        /// This list holds GC2GS_ActorExp entries.
        /// </summary>
        private List<global::GC2GS.GC2GS_ActorExp> _m_infoList = new List<global::GC2GS.GC2GS_ActorExp>();
        public List<global::GC2GS.GC2GS_ActorExp> getInfoList() { return _m_infoList; }
        public void setInfoList(List<global::GC2GS.GC2GS_ActorExp> _value) { _m_infoList = _value; }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        /// <summary>
        /// The result code is written last, after the three lists. Other Res classes in these files
        /// put it first, so a reader of this message must take it at the end.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_firstPass); _buf.field(ref _m_prize); _buf.field(ref _m_infoList); _buf.field(ref _m_resultCode); }
    }

    public class GC2GS_016_007_LevelRewardChapterUpdateRes : _AALProtocolStructure
    {
        public GC2GS_016_007_LevelRewardChapterUpdateRes() : base(16, 7) { }
        /// <summary>
        /// Starts null until set; it holds one GC2GS_RewardChapter, where
        /// GC2GS_016_001_LevelListRes carries a list of them.
        /// </summary>
        private global::GC2GS.GC2GS_RewardChapter _m_rewardChapter;
        public global::GC2GS.GC2GS_RewardChapter getRewardChapter() { return _m_rewardChapter; }
        public void setRewardChapter(global::GC2GS.GC2GS_RewardChapter _value) { _m_rewardChapter = _value; }
        /// <summary>
        /// The single chapter object is the whole body.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_rewardChapter); }
    }
}
