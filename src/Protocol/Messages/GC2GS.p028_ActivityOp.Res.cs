// The game protocol's answers in GC2GS.p028_ActivityOp (activities): ids, fields, getters and setters, and their binary form (ALProtocolBuf).
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace GC2GS.p028_ActivityOp
{
    /// <summary>
    /// Answer (28, 1) with the full list of GC2GS_ActivitySummaryInfo entries. By contrast, 028/004
    /// and 028/017 each send one entry of that type, and 028/005 names one only by an int
    /// activityType.
    /// </summary>
    public class GC2GS_028_001_ActivitySummaryInfoRes : _AALProtocolStructure
    {
        public GC2GS_028_001_ActivitySummaryInfoRes() : base(28, 1) { }
        private List<global::GC2GS.GC2GS_ActivitySummaryInfo> _m_activityList = new List<global::GC2GS.GC2GS_ActivitySummaryInfo>();
        public List<global::GC2GS.GC2GS_ActivitySummaryInfo> getActivityList() { return _m_activityList; }
        public void setActivityList(List<global::GC2GS.GC2GS_ActivitySummaryInfo> _value) { _m_activityList = _value; }
        /// <summary>
        /// Single list field; an empty list is still passed when no entries were added.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_activityList); }
    }

    /// <summary>
    /// Answer (28, 2) with integral then rewardId, the same order and types as 028/003. The two
    /// classes differ only in their id pair, so its second number is what tells them apart.
    /// </summary>
    public class GC2GS_028_002_ActicityInfernalInfoRes : _AALProtocolStructure
    {
        public GC2GS_028_002_ActicityInfernalInfoRes() : base(28, 2) { }
        private int _m_integral;
        public int getIntegral() { return _m_integral; }
        public void setIntegral(int _value) { _m_integral = _value; }
        private int _m_rewardId;
        public int getRewardId() { return _m_rewardId; }
        public void setRewardId(int _value) { _m_rewardId = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_integral); _buf.field(ref _m_rewardId); }
    }

    /// <summary>
    /// Same two fields, integral and rewardId, as 028/002, under (28, 3).
    /// </summary>
    public class GC2GS_028_003_ActicitySingleInfoRes : _AALProtocolStructure
    {
        public GC2GS_028_003_ActicitySingleInfoRes() : base(28, 3) { }
        private int _m_integral;
        public int getIntegral() { return _m_integral; }
        public void setIntegral(int _value) { _m_integral = _value; }
        private int _m_rewardId;
        public int getRewardId() { return _m_rewardId; }
        public void setRewardId(int _value) { _m_rewardId = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_integral); _buf.field(ref _m_rewardId); }
    }

    /// <summary>
    /// Answer (28, 4) carrying one GC2GS_ActivitySummaryInfo instead of a list.
    /// </summary>
    public class GC2GS_028_004_ActicitySummaryInfoAddRes : _AALProtocolStructure
    {
        public GC2GS_028_004_ActicitySummaryInfoAddRes() : base(28, 4) { }
        /// <summary>
        /// No initializer, so a fresh instance holds null here until setActivityInfo is called.
        /// Unlike the list fields, nothing creates a default object.
        /// </summary>
        private global::GC2GS.GC2GS_ActivitySummaryInfo _m_activityInfo;
        public global::GC2GS.GC2GS_ActivitySummaryInfo getActivityInfo() { return _m_activityInfo; }
        public void setActivityInfo(global::GC2GS.GC2GS_ActivitySummaryInfo _value) { _m_activityInfo = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_activityInfo); }
    }

    /// <summary>
    /// Answer (28, 5) holding only an activityType as an int, while 028/004 sends a whole summary
    /// entry.
    /// </summary>
    public class GC2GS_028_005_ActicitySummaryInfoDelRes : _AALProtocolStructure
    {
        public GC2GS_028_005_ActicitySummaryInfoDelRes() : base(28, 5) { }
        private int _m_activityType;
        public int getActivityType() { return _m_activityType; }
        public void setActivityType(int _value) { _m_activityType = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_activityType); }
    }

    /// <summary>
    /// Answer (28, 6) with a single activityId as its whole payload.
    /// </summary>
    public class GC2GS_028_006_ActicityClickRes : _AALProtocolStructure
    {
        public GC2GS_028_006_ActicityClickRes() : base(28, 6) { }
        private int _m_activityId;
        public int getActivityId() { return _m_activityId; }
        public void setActivityId(int _value) { _m_activityId = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_activityId); }
    }

    /// <summary>
    /// Answer (28, 7) with integral, rank and rewardId, visited in that order. 028/014 holds the
    /// same three, in the same order, after an activityId.
    /// </summary>
    public class GC2GS_028_007_ActicityHuntInfoRes : _AALProtocolStructure
    {
        public GC2GS_028_007_ActicityHuntInfoRes() : base(28, 7) { }
        private int _m_integral;
        public int getIntegral() { return _m_integral; }
        public void setIntegral(int _value) { _m_integral = _value; }
        private int _m_rank;
        public int getRank() { return _m_rank; }
        public void setRank(int _value) { _m_rank = _value; }
        private int _m_rewardId;
        public int getRewardId() { return _m_rewardId; }
        public void setRewardId(int _value) { _m_rewardId = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_integral); _buf.field(ref _m_rank); _buf.field(ref _m_rewardId); }
    }

    /// <summary>
    /// Answer (28, 8): the owner's rank, then a list of GC2GS_PlayerRankInfo. 028/024 has the same
    /// shape with GC2GS_GuildRankInfo entries.
    /// </summary>
    public class GC2GS_028_008_ActicityRankRes : _AALProtocolStructure
    {
        public GC2GS_028_008_ActicityRankRes() : base(28, 8) { }
        private int _m_ownerRank;
        public int getOwnerRank() { return _m_ownerRank; }
        public void setOwnerRank(int _value) { _m_ownerRank = _value; }
        private List<global::GC2GS.GC2GS_PlayerRankInfo> _m_recordList = new List<global::GC2GS.GC2GS_PlayerRankInfo>();
        public List<global::GC2GS.GC2GS_PlayerRankInfo> getRecordList() { return _m_recordList; }
        public void setRecordList(List<global::GC2GS.GC2GS_PlayerRankInfo> _value) { _m_recordList = _value; }
        /// <summary>
        /// The owner rank goes before the list, so a reader gets the single value first even when
        /// the list is empty.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_ownerRank); _buf.field(ref _m_recordList); }
    }

    /// <summary>
    /// Answer (28, 9). It puts activityType first, then the integral and rewardId pair seen in
    /// 028/002 and 028/003.
    /// </summary>
    public class GC2GS_028_009_ActicityCommomInfoRes : _AALProtocolStructure
    {
        public GC2GS_028_009_ActicityCommomInfoRes() : base(28, 9) { }
        private int _m_activityType;
        public int getActivityType() { return _m_activityType; }
        public void setActivityType(int _value) { _m_activityType = _value; }
        private int _m_integral;
        public int getIntegral() { return _m_integral; }
        public void setIntegral(int _value) { _m_integral = _value; }
        private int _m_rewardId;
        public int getRewardId() { return _m_rewardId; }
        public void setRewardId(int _value) { _m_rewardId = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_activityType); _buf.field(ref _m_integral); _buf.field(ref _m_rewardId); }
    }

    /// <summary>
    /// Answer (28, 10) with an activityType and an int list in progressList. The list is stored as
    /// given, and nothing ties its length to any other value.
    /// </summary>
    public class GC2GS_028_010_ActicityTaskProgressInfoRes : _AALProtocolStructure
    {
        public GC2GS_028_010_ActicityTaskProgressInfoRes() : base(28, 10) { }
        private int _m_activityType;
        public int getActivityType() { return _m_activityType; }
        public void setActivityType(int _value) { _m_activityType = _value; }
        private List<int> _m_progressList = new List<int>();
        public List<int> getProgressList() { return _m_progressList; }
        public void setProgressList(List<int> _value) { _m_progressList = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_activityType); _buf.field(ref _m_progressList); }
    }

    /// <summary>
    /// Answer (28, 11) with four fields: onlineRewardIndex, onlineRewardTime as a long, loginDays
    /// and the loginRewardState list.
    /// </summary>
    public class GC2GS_028_011_NoticeActicityOnlineAndLoginInfoRes : _AALProtocolStructure
    {
        public GC2GS_028_011_NoticeActicityOnlineAndLoginInfoRes() : base(28, 11) { }
        private int _m_onlineRewardIndex;
        public int getOnlineRewardIndex() { return _m_onlineRewardIndex; }
        public void setOnlineRewardIndex(int _value) { _m_onlineRewardIndex = _value; }
        private long _m_onlineRewardTime;
        public long getOnlineRewardTime() { return _m_onlineRewardTime; }
        public void setOnlineRewardTime(long _value) { _m_onlineRewardTime = _value; }
        private int _m_loginDays;
        public int getLoginDays() { return _m_loginDays; }
        public void setLoginDays(int _value) { _m_loginDays = _value; }
        private List<int> _m_loginRewardState = new List<int>();
        public List<int> getLoginRewardState() { return _m_loginRewardState; }
        public void setLoginRewardState(List<int> _value) { _m_loginRewardState = _value; }
        /// <summary>
        /// The first two fields repeat the layout of 028/012, and the state list matches the one in
        /// 028/013. A type change to either shared part has to be carried into those classes as
        /// well.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_onlineRewardIndex); _buf.field(ref _m_onlineRewardTime); _buf.field(ref _m_loginDays); _buf.field(ref _m_loginRewardState); }
    }

    /// <summary>
    /// Answer (28, 12) with only the online reward index and the long time, in the same order as
    /// the first two fields of 028/011.
    /// </summary>
    public class GC2GS_028_012_ActicityOnlineTotalRewardRes : _AALProtocolStructure
    {
        public GC2GS_028_012_ActicityOnlineTotalRewardRes() : base(28, 12) { }
        private int _m_onlineRewardIndex;
        public int getOnlineRewardIndex() { return _m_onlineRewardIndex; }
        public void setOnlineRewardIndex(int _value) { _m_onlineRewardIndex = _value; }
        private long _m_onlineRewardTime;
        public long getOnlineRewardTime() { return _m_onlineRewardTime; }
        public void setOnlineRewardTime(long _value) { _m_onlineRewardTime = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_onlineRewardIndex); _buf.field(ref _m_onlineRewardTime); }
    }

    /// <summary>
    /// Answer (28, 13): a day number, then the loginRewardState list of the same List&lt;int&gt;
    /// type that 028/011 sends.
    /// </summary>
    public class GC2GS_028_013_ActicityDayLoginRewardRes : _AALProtocolStructure
    {
        public GC2GS_028_013_ActicityDayLoginRewardRes() : base(28, 13) { }
        private int _m_day;
        public int getDay() { return _m_day; }
        public void setDay(int _value) { _m_day = _value; }
        private List<int> _m_loginRewardState = new List<int>();
        public List<int> getLoginRewardState() { return _m_loginRewardState; }
        public void setLoginRewardState(List<int> _value) { _m_loginRewardState = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_day); _buf.field(ref _m_loginRewardState); }
    }

    /// <summary>
    /// Answer (28, 14): activityId, integral, rank and rewardId, visited in that order, all as
    /// ints.
    /// </summary>
    public class GC2GS_028_014_ActicityPanelInfoRes : _AALProtocolStructure
    {
        public GC2GS_028_014_ActicityPanelInfoRes() : base(28, 14) { }
        private int _m_activityId;
        public int getActivityId() { return _m_activityId; }
        public void setActivityId(int _value) { _m_activityId = _value; }
        private int _m_integral;
        public int getIntegral() { return _m_integral; }
        public void setIntegral(int _value) { _m_integral = _value; }
        private int _m_rank;
        public int getRank() { return _m_rank; }
        public void setRank(int _value) { _m_rank = _value; }
        private int _m_rewardId;
        public int getRewardId() { return _m_rewardId; }
        public void setRewardId(int _value) { _m_rewardId = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_activityId); _buf.field(ref _m_integral); _buf.field(ref _m_rank); _buf.field(ref _m_rewardId); }
    }

    /// <summary>
    /// Answer (28, 15): a doorType int, then the item list, using the GC2GS_ItemInfo type that the
    /// arena and altar answers also use.
    /// </summary>
    public class GC2GS_028_015_ActivityAltarHeroRes : _AALProtocolStructure
    {
        public GC2GS_028_015_ActivityAltarHeroRes() : base(28, 15) { }
        private int _m_doorType;
        public int getDoorType() { return _m_doorType; }
        public void setDoorType(int _value) { _m_doorType = _value; }
        private List<global::GC2GS.GC2GS_ItemInfo> _m_itemList = new List<global::GC2GS.GC2GS_ItemInfo>();
        public List<global::GC2GS.GC2GS_ItemInfo> getItemList() { return _m_itemList; }
        public void setItemList(List<global::GC2GS.GC2GS_ItemInfo> _value) { _m_itemList = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_doorType); _buf.field(ref _m_itemList); }
    }

    /// <summary>
    /// Answer (28, 16): drawDoorType, a list of GC2GS_ActivityAltarInfo entries, and a
    /// doorStateList of ints. 028/022 sends a doorStateList of the same type.
    /// </summary>
    public class GC2GS_028_016_ActivityAltarInfoRes : _AALProtocolStructure
    {
        public GC2GS_028_016_ActivityAltarInfoRes() : base(28, 16) { }
        private int _m_drawDoorType;
        public int getDrawDoorType() { return _m_drawDoorType; }
        public void setDrawDoorType(int _value) { _m_drawDoorType = _value; }
        private List<global::GC2GS.GC2GS_ActivityAltarInfo> _m_altarList = new List<global::GC2GS.GC2GS_ActivityAltarInfo>();
        public List<global::GC2GS.GC2GS_ActivityAltarInfo> getAltarList() { return _m_altarList; }
        public void setAltarList(List<global::GC2GS.GC2GS_ActivityAltarInfo> _value) { _m_altarList = _value; }
        private List<int> _m_doorStateList = new List<int>();
        public List<int> getDoorStateList() { return _m_doorStateList; }
        public void setDoorStateList(List<int> _value) { _m_doorStateList = _value; }
        /// <summary>
        /// Three fields in binary order, with the int first and the two lists, of different element
        /// types, after it.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_drawDoorType); _buf.field(ref _m_altarList); _buf.field(ref _m_doorStateList); }
    }

    /// <summary>
    /// Answer (28, 17) with the same single-entry shape as 028/004; only the id pair differs.
    /// </summary>
    public class GC2GS_028_017_ActicitySummaryInfoUpdateRes : _AALProtocolStructure
    {
        public GC2GS_028_017_ActicitySummaryInfoUpdateRes() : base(28, 17) { }
        /// <summary>
        /// Null until set, like the matching field in 028/004, since it has no initializer.
        /// </summary>
        private global::GC2GS.GC2GS_ActivitySummaryInfo _m_activityInfo;
        public global::GC2GS.GC2GS_ActivitySummaryInfo getActivityInfo() { return _m_activityInfo; }
        public void setActivityInfo(global::GC2GS.GC2GS_ActivitySummaryInfo _value) { _m_activityInfo = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_activityInfo); }
    }

    /// <summary>
    /// Answer (28, 18): exchangeRefId, then the list of exchanged counts. 028/019 sends one index
    /// and count pair, and 028/020 and 028/021 use the same pattern for the shop.
    /// </summary>
    public class GC2GS_028_018_ActicityFestivalExchangePanelInfoRes : _AALProtocolStructure
    {
        public GC2GS_028_018_ActicityFestivalExchangePanelInfoRes() : base(28, 18) { }
        private int _m_exchangeRefId;
        public int getExchangeRefId() { return _m_exchangeRefId; }
        public void setExchangeRefId(int _value) { _m_exchangeRefId = _value; }
        private List<int> _m_exchangedTimesList = new List<int>();
        public List<int> getExchangedTimesList() { return _m_exchangedTimesList; }
        public void setExchangedTimesList(List<int> _value) { _m_exchangedTimesList = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_exchangeRefId); _buf.field(ref _m_exchangedTimesList); }
    }

    /// <summary>
    /// Answer (28, 19) with index then exchangedTimes. Nothing here checks index against the length
    /// of the list sent in 028/018.
    /// </summary>
    public class GC2GS_028_019_ActicityFestivalExchangeItemRes : _AALProtocolStructure
    {
        public GC2GS_028_019_ActicityFestivalExchangeItemRes() : base(28, 19) { }
        private int _m_index;
        public int getIndex() { return _m_index; }
        public void setIndex(int _value) { _m_index = _value; }
        private int _m_exchangedTimes;
        public int getExchangedTimes() { return _m_exchangedTimes; }
        public void setExchangedTimes(int _value) { _m_exchangedTimes = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_index); _buf.field(ref _m_exchangedTimes); }
    }

    /// <summary>
    /// Answer (28, 20): shopRefId, then buyTimesList, in the same shape as 028/018.
    /// </summary>
    public class GC2GS_028_020_ActicityFestivalShopPanelInfoRes : _AALProtocolStructure
    {
        public GC2GS_028_020_ActicityFestivalShopPanelInfoRes() : base(28, 20) { }
        private int _m_shopRefId;
        public int getShopRefId() { return _m_shopRefId; }
        public void setShopRefId(int _value) { _m_shopRefId = _value; }
        private List<int> _m_buyTimesList = new List<int>();
        public List<int> getBuyTimesList() { return _m_buyTimesList; }
        public void setBuyTimesList(List<int> _value) { _m_buyTimesList = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_shopRefId); _buf.field(ref _m_buyTimesList); }
    }

    /// <summary>
    /// Answer (28, 21) with index then buyTimes, in the same shape as 028/019, and with no range
    /// check on index.
    /// </summary>
    public class GC2GS_028_021_ActicityFestivalShopBuyRes : _AALProtocolStructure
    {
        public GC2GS_028_021_ActicityFestivalShopBuyRes() : base(28, 21) { }
        private int _m_index;
        public int getIndex() { return _m_index; }
        public void setIndex(int _value) { _m_index = _value; }
        private int _m_buyTimes;
        public int getBuyTimes() { return _m_buyTimes; }
        public void setBuyTimes(int _value) { _m_buyTimes = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_index); _buf.field(ref _m_buyTimes); }
    }

    /// <summary>
    /// Answer (28, 22): an index, then a full doorStateList of the same type that 028/016 sends,
    /// rather than a single changed state.
    /// </summary>
    public class GC2GS_028_022_ActivityAltarFetchRes : _AALProtocolStructure
    {
        public GC2GS_028_022_ActivityAltarFetchRes() : base(28, 22) { }
        private int _m_index;
        public int getIndex() { return _m_index; }
        public void setIndex(int _value) { _m_index = _value; }
        private List<int> _m_doorStateList = new List<int>();
        public List<int> getDoorStateList() { return _m_doorStateList; }
        public void setDoorStateList(List<int> _value) { _m_doorStateList = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_index); _buf.field(ref _m_doorStateList); }
    }

    /// <summary>
    /// Answer (28, 23) with score then rewardId, both ints.
    /// </summary>
    public class GC2GS_028_023_ActicityAltarScoreInfoRes : _AALProtocolStructure
    {
        public GC2GS_028_023_ActicityAltarScoreInfoRes() : base(28, 23) { }
        private int _m_score;
        public int getScore() { return _m_score; }
        public void setScore(int _value) { _m_score = _value; }
        private int _m_rewardId;
        public int getRewardId() { return _m_rewardId; }
        public void setRewardId(int _value) { _m_rewardId = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_score); _buf.field(ref _m_rewardId); }
    }

    /// <summary>
    /// Answer (28, 24): the owner's rank, then a list of GC2GS_GuildRankInfo, shaped like 028/008.
    /// </summary>
    public class GC2GS_028_024_ActicityGuildRankRes : _AALProtocolStructure
    {
        public GC2GS_028_024_ActicityGuildRankRes() : base(28, 24) { }
        private int _m_ownerRank;
        public int getOwnerRank() { return _m_ownerRank; }
        public void setOwnerRank(int _value) { _m_ownerRank = _value; }
        private List<global::GC2GS.GC2GS_GuildRankInfo> _m_recordList = new List<global::GC2GS.GC2GS_GuildRankInfo>();
        public List<global::GC2GS.GC2GS_GuildRankInfo> getRecordList() { return _m_recordList; }
        public void setRecordList(List<global::GC2GS.GC2GS_GuildRankInfo> _value) { _m_recordList = _value; }
        /// <summary>
        /// The owner rank is visited before the list, as in 028/008, so the two answers share one
        /// layout apart from the entry type.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_ownerRank); _buf.field(ref _m_recordList); }
    }
}
