// The game protocol's messages in GC2GS.p100_NoticeOp: ids, fields, getters and setters, and their binary form (ALProtocolBuf).
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace GC2GS.p100_NoticeOp
{
    public class GC2GS_100_002_GainNewItemNotice : _AALProtocolStructure
    {
        /// <summary>
        /// Passes (100, 2) to the base. GC2GS_100_006 and GC2GS_100_005 below have the very same
        /// body, one list of GC2GS_ItemInfo, so a receiver can tell these three apart only by the
        /// id pair.
        /// </summary>
        public GC2GS_100_002_GainNewItemNotice() : base(100, 2) { }
        /// <summary>
        /// Starts as an empty list. Callers can fill it in place through getItemList().Add, because
        /// the getter returns this same instance rather than a copy.
        /// </summary>
        private List<global::GC2GS.GC2GS_ItemInfo> _m_itemList = new List<global::GC2GS.GC2GS_ItemInfo>();
        public List<global::GC2GS.GC2GS_ItemInfo> getItemList() { return _m_itemList; }
        public void setItemList(List<global::GC2GS.GC2GS_ItemInfo> _value) { _m_itemList = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_itemList); }
    }

    public class GC2GS_100_006_DeleteItemNotice : _AALProtocolStructure
    {
        public GC2GS_100_006_DeleteItemNotice() : base(100, 6) { }
        private List<global::GC2GS.GC2GS_ItemInfo> _m_itemList = new List<global::GC2GS.GC2GS_ItemInfo>();
        public List<global::GC2GS.GC2GS_ItemInfo> getItemList() { return _m_itemList; }
        public void setItemList(List<global::GC2GS.GC2GS_ItemInfo> _value) { _m_itemList = _value; }
        /// <summary>
        /// Same single list call as GC2GS_100_002. Changing the field in one of the three classes
        /// and not the others would make their layouts diverge.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_itemList); }
    }

    public class GC2GS_100_005_UserResNotice : _AALProtocolStructure
    {
        /// <summary>
        /// The classes are not in id order. The id pair (100, 5) comes from this constructor, not
        /// from where the class sits.
        /// </summary>
        public GC2GS_100_005_UserResNotice() : base(100, 5) { }
        private List<global::GC2GS.GC2GS_ItemInfo> _m_itemList = new List<global::GC2GS.GC2GS_ItemInfo>();
        public List<global::GC2GS.GC2GS_ItemInfo> getItemList() { return _m_itemList; }
        public void setItemList(List<global::GC2GS.GC2GS_ItemInfo> _value) { _m_itemList = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_itemList); }
    }

    public class GC2GS_100_024_DailyRecordNoticeRes : _AALProtocolStructure
    {
        public GC2GS_100_024_DailyRecordNoticeRes() : base(100, 24) { }
        /// <summary>
        /// A single GC2GS_RecordInfo that starts null. GC2GS_100_036 carries a list of the same
        /// type after an int.
        /// </summary>
        private global::GC2GS.GC2GS_RecordInfo _m_record;
        public global::GC2GS.GC2GS_RecordInfo getRecord() { return _m_record; }
        public void setRecord(global::GC2GS.GC2GS_RecordInfo _value) { _m_record = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_record); }
    }

    public class GC2GS_100_030_UpdateTaskNoticeRes : _AALProtocolStructure
    {
        public GC2GS_100_030_UpdateTaskNoticeRes() : base(100, 30) { }
        /// <summary>
        /// A single GC2GS_TaskInfo that starts null. GC2GS_100_044 and GC2GS_100_059 carry lists of
        /// the same type.
        /// </summary>
        private global::GC2GS.GC2GS_TaskInfo _m_newTaskInfo;
        public global::GC2GS.GC2GS_TaskInfo getNewTaskInfo() { return _m_newTaskInfo; }
        public void setNewTaskInfo(global::GC2GS.GC2GS_TaskInfo _value) { _m_newTaskInfo = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_newTaskInfo); }
    }

    public class GC2GS_100_031_UpdateActivityBoxNoticeRes : _AALProtocolStructure
    {
        public GC2GS_100_031_UpdateActivityBoxNoticeRes() : base(100, 31) { }
        /// <summary>
        /// Starts null, with no default instance, until setBoxInfo is called.
        /// </summary>
        private global::GC2GS.GC2GS_ActivityTaskBoxInfo _m_boxInfo;
        public global::GC2GS.GC2GS_ActivityTaskBoxInfo getBoxInfo() { return _m_boxInfo; }
        public void setBoxInfo(global::GC2GS.GC2GS_ActivityTaskBoxInfo _value) { _m_boxInfo = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_boxInfo); }
    }

    public class GC2GS_100_039_ChapterTaskInfoNoticeRes : _AALProtocolStructure
    {
        public GC2GS_100_039_ChapterTaskInfoNoticeRes() : base(100, 39) { }
        private int _m_chapterId;
        public int getChapterId() { return _m_chapterId; }
        public void setChapterId(int _value) { _m_chapterId = _value; }
        private int _m_rewardStage;
        public int getRewardStage() { return _m_rewardStage; }
        public void setRewardStage(int _value) { _m_rewardStage = _value; }
        /// <summary>
        /// Two ints: chapter id first, then reward stage. Both default to 0 in a new notice.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_chapterId); _buf.field(ref _m_rewardStage); }
    }

    public class GC2GS_100_044_MainLineTaskListNoticeRes : _AALProtocolStructure
    {
        public GC2GS_100_044_MainLineTaskListNoticeRes() : base(100, 44) { }
        /// <summary>
        /// An empty list by default. setTaskInfos stores the passed list itself, so the caller and
        /// the notice share one list.
        /// </summary>
        private List<global::GC2GS.GC2GS_TaskInfo> _m_taskInfos = new List<global::GC2GS.GC2GS_TaskInfo>();
        public List<global::GC2GS.GC2GS_TaskInfo> getTaskInfos() { return _m_taskInfos; }
        public void setTaskInfos(List<global::GC2GS.GC2GS_TaskInfo> _value) { _m_taskInfos = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_taskInfos); }
    }

    public class GC2GS_100_046_TaskActivityValueNoticeRes : _AALProtocolStructure
    {
        public GC2GS_100_046_TaskActivityValueNoticeRes() : base(100, 46) { }
        /// <summary>
        /// The activity value is a single int and the whole body of this notice.
        /// </summary>
        private int _m_activity;
        public int getActivity() { return _m_activity; }
        public void setActivity(int _value) { _m_activity = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_activity); }
    }

    public class GC2GS_100_059_ConquerTaskListNoticeRes : _AALProtocolStructure
    {
        public GC2GS_100_059_ConquerTaskListNoticeRes() : base(100, 59) { }
        /// <summary>
        /// Same element type as GC2GS_100_044 and the same one-list layout. Only the id pair (100,
        /// 59) versus (100, 44) distinguishes them.
        /// </summary>
        private List<global::GC2GS.GC2GS_TaskInfo> _m_taskList = new List<global::GC2GS.GC2GS_TaskInfo>();
        public List<global::GC2GS.GC2GS_TaskInfo> getTaskList() { return _m_taskList; }
        public void setTaskList(List<global::GC2GS.GC2GS_TaskInfo> _value) { _m_taskList = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_taskList); }
    }

    public class GC2GS_100_001_UpgradeSuccessNotify : _AALProtocolStructure
    {
        /// <summary>
        /// Passes (100, 1) to the base. GC2GS_100_007 has an identical body, one GC2GS_BldgInfo, so
        /// the id pair is the only difference between them.
        /// </summary>
        public GC2GS_100_001_UpgradeSuccessNotify() : base(100, 1) { }
        /// <summary>
        /// Starts null until setBldg is called. There is no default instance as there is for the
        /// list fields.
        /// </summary>
        private global::GC2GS.GC2GS_BldgInfo _m_bldg;
        public global::GC2GS.GC2GS_BldgInfo getBldg() { return _m_bldg; }
        public void setBldg(global::GC2GS.GC2GS_BldgInfo _value) { _m_bldg = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_bldg); }
    }

    public class GC2GS_100_007_CreateSuccessNotify : _AALProtocolStructure
    {
        public GC2GS_100_007_CreateSuccessNotify() : base(100, 7) { }
        private global::GC2GS.GC2GS_BldgInfo _m_bldg;
        public global::GC2GS.GC2GS_BldgInfo getBldg() { return _m_bldg; }
        public void setBldg(global::GC2GS.GC2GS_BldgInfo _value) { _m_bldg = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_bldg); }
    }

    public class GC2GS_100_028_TimerInfoNoticeRes : _AALProtocolStructure
    {
        public GC2GS_100_028_TimerInfoNoticeRes() : base(100, 28) { }
        /// <summary>
        /// A list of GC2GS_TimerInfo that is empty by default. GC2GS_100_019 sends a single timer
        /// of the same type instead.
        /// </summary>
        private List<global::GC2GS.GC2GS_TimerInfo> _m_timers = new List<global::GC2GS.GC2GS_TimerInfo>();
        public List<global::GC2GS.GC2GS_TimerInfo> getTimers() { return _m_timers; }
        public void setTimers(List<global::GC2GS.GC2GS_TimerInfo> _value) { _m_timers = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_timers); }
    }

    public class GC2GS_100_033_BldgPositionNoticeRes : _AALProtocolStructure
    {
        public GC2GS_100_033_BldgPositionNoticeRes() : base(100, 33) { }
        /// <summary>
        /// A list of the same GC2GS_BldgInfo type that GC2GS_100_001 and GC2GS_100_007 carry one at
        /// a time.
        /// </summary>
        private List<global::GC2GS.GC2GS_BldgInfo> _m_bldgs = new List<global::GC2GS.GC2GS_BldgInfo>();
        public List<global::GC2GS.GC2GS_BldgInfo> getBldgs() { return _m_bldgs; }
        public void setBldgs(List<global::GC2GS.GC2GS_BldgInfo> _value) { _m_bldgs = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_bldgs); }
    }

    public class GC2GS_100_034_AreaListNoticeRes : _AALProtocolStructure
    {
        public GC2GS_100_034_AreaListNoticeRes() : base(100, 34) { }
        /// <summary>
        /// Starts empty. The getter hands out this instance, so entries added through it become
        /// part of the notice.
        /// </summary>
        private List<global::GC2GS.GC2GS_AreaInfo> _m_areas = new List<global::GC2GS.GC2GS_AreaInfo>();
        public List<global::GC2GS.GC2GS_AreaInfo> getAreas() { return _m_areas; }
        public void setAreas(List<global::GC2GS.GC2GS_AreaInfo> _value) { _m_areas = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_areas); }
    }

    public class GC2GS_100_012_UserExpNotice : _AALProtocolStructure
    {
        public GC2GS_100_012_UserExpNotice() : base(100, 12) { }
        private int _m_level;
        public int getLevel() { return _m_level; }
        public void setLevel(int _value) { _m_level = _value; }
        private int _m_exp;
        public int getExp() { return _m_exp; }
        public void setExp(int _value) { _m_exp = _value; }
        /// <summary>
        /// Level is visited before exp, and both are ints, the same shape as the VIP notices.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_level); _buf.field(ref _m_exp); }
    }

    public class GC2GS_100_013_UserVipNotice : _AALProtocolStructure
    {
        public GC2GS_100_013_UserVipNotice() : base(100, 13) { }
        private int _m_vipLevel;
        public int getVipLevel() { return _m_vipLevel; }
        public void setVipLevel(int _value) { _m_vipLevel = _value; }
        private int _m_vipExp;
        public int getVipExp() { return _m_vipExp; }
        public void setVipExp(int _value) { _m_vipExp = _value; }
        /// <summary>
        /// Identical layout to GC2GS_100_057: VIP level then VIP exp as ints. Only the id pair
        /// differs.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_vipLevel); _buf.field(ref _m_vipExp); }
    }

    public class GC2GS_100_016_PlayerGuildIdChangeRes : _AALProtocolStructure
    {
        public GC2GS_100_016_PlayerGuildIdChangeRes() : base(100, 16) { }
        private long _m_guildId;
        public long getGuildId() { return _m_guildId; }
        public void setGuildId(long _value) { _m_guildId = _value; }
        /// <summary>
        /// Both strings start null in a new notice, while the two longs default to 0.
        /// </summary>
        private string _m_guildName;
        public string getGuildName() { return _m_guildName; }
        public void setGuildName(string _value) { _m_guildName = _value; }
        private string _m_guildCode;
        public string getGuildCode() { return _m_guildCode; }
        public void setGuildCode(string _value) { _m_guildCode = _value; }
        private long _m_nextJoinTime;
        public long getNextJoinTime() { return _m_nextJoinTime; }
        public void setNextJoinTime(long _value) { _m_nextJoinTime = _value; }
        /// <summary>
        /// Visited as long, string, string, long: guild id, name, code, then next join time. Both
        /// ends must read them in this order.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_guildId); _buf.field(ref _m_guildName); _buf.field(ref _m_guildCode); _buf.field(ref _m_nextJoinTime); }
    }

    public class GC2GS_100_022_PassiveEffectInfosNoticeRes : _AALProtocolStructure
    {
        public GC2GS_100_022_PassiveEffectInfosNoticeRes() : base(100, 22) { }
        /// <summary>
        /// An empty list of GC2GS_PassiveEffectInfo by default. The setter replaces it with the
        /// caller's own list.
        /// </summary>
        private List<global::GC2GS.GC2GS_PassiveEffectInfo> _m_effects = new List<global::GC2GS.GC2GS_PassiveEffectInfo>();
        public List<global::GC2GS.GC2GS_PassiveEffectInfo> getEffects() { return _m_effects; }
        public void setEffects(List<global::GC2GS.GC2GS_PassiveEffectInfo> _value) { _m_effects = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_effects); }
    }

    public class GC2GS_100_036_MilitaryRankNoticeRes : _AALProtocolStructure
    {
        public GC2GS_100_036_MilitaryRankNoticeRes() : base(100, 36) { }
        private int _m_exploitId;
        public int getExploitId() { return _m_exploitId; }
        public void setExploitId(int _value) { _m_exploitId = _value; }
        /// <summary>
        /// A list of GC2GS_RecordInfo, the same type that GC2GS_100_024 carries singly.
        /// </summary>
        private List<global::GC2GS.GC2GS_RecordInfo> _m_rankCounts = new List<global::GC2GS.GC2GS_RecordInfo>();
        public List<global::GC2GS.GC2GS_RecordInfo> getRankCounts() { return _m_rankCounts; }
        public void setRankCounts(List<global::GC2GS.GC2GS_RecordInfo> _value) { _m_rankCounts = _value; }
        /// <summary>
        /// The int exploit id is visited before the rank count list.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_exploitId); _buf.field(ref _m_rankCounts); }
    }

    public class GC2GS_100_020_ProsperityNoticeRes : _AALProtocolStructure
    {
        public GC2GS_100_020_ProsperityNoticeRes() : base(100, 20) { }
        private int _m_prosperity;
        public int getProsperity() { return _m_prosperity; }
        public void setProsperity(int _value) { _m_prosperity = _value; }
        private int _m_maxProsperity;
        public int getMaxProsperity() { return _m_maxProsperity; }
        public void setMaxProsperity(int _value) { _m_maxProsperity = _value; }
        /// <summary>
        /// This remaining time is a long, while the countdowns in GC2GS_100_014, 015, 025, 026 and
        /// 029 are int seconds.
        /// </summary>
        private long _m_remainTm;
        public long getRemainTm() { return _m_remainTm; }
        public void setRemainTm(long _value) { _m_remainTm = _value; }
        /// <summary>
        /// Two ints, prosperity and its maximum, then the long remaining time.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_prosperity); _buf.field(ref _m_maxProsperity); _buf.field(ref _m_remainTm); }
    }

    public class GC2GS_100_049_CastleExtinguishNoticeRes : _AALProtocolStructure
    {
        public GC2GS_100_049_CastleExtinguishNoticeRes() : base(100, 49) { }
        /// <summary>
        /// _fields visits nothing, so this notice has no body fields. Its id pair is the only
        /// content it carries.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_100_032_StrengthScoreNoticeRes : _AALProtocolStructure
    {
        public GC2GS_100_032_StrengthScoreNoticeRes() : base(100, 32) { }
        /// <summary>
        /// Power is a long, the same type as the power field of US2FS_TeamServerData.
        /// </summary>
        private long _m_power;
        public long getPower() { return _m_power; }
        public void setPower(long _value) { _m_power = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_power); }
    }

    public class GC2GS_100_014_EnergyNotice : _AALProtocolStructure
    {
        public GC2GS_100_014_EnergyNotice() : base(100, 14) { }
        private int _m_energy;
        public int getEnergy() { return _m_energy; }
        public void setEnergy(int _value) { _m_energy = _value; }
        private int _m_restoreSec;
        public int getRestoreSec() { return _m_restoreSec; }
        public void setRestoreSec(int _value) { _m_restoreSec = _value; }
        /// <summary>
        /// GC2GS_100_014, 015 and 029 share one shape: an int amount followed by an int restoreSec.
        /// Only the first field's name and the id pair differ.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_energy); _buf.field(ref _m_restoreSec); }
    }

    public class GC2GS_100_015_WarTokenNotice : _AALProtocolStructure
    {
        public GC2GS_100_015_WarTokenNotice() : base(100, 15) { }
        private int _m_warToken;
        public int getWarToken() { return _m_warToken; }
        public void setWarToken(int _value) { _m_warToken = _value; }
        private int _m_restoreSec;
        public int getRestoreSec() { return _m_restoreSec; }
        public void setRestoreSec(int _value) { _m_restoreSec = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_warToken); _buf.field(ref _m_restoreSec); }
    }

    public class GC2GS_100_029_HuntTokenNotice : _AALProtocolStructure
    {
        public GC2GS_100_029_HuntTokenNotice() : base(100, 29) { }
        private int _m_huntToken;
        public int getHuntToken() { return _m_huntToken; }
        public void setHuntToken(int _value) { _m_huntToken = _value; }
        private int _m_restoreSec;
        public int getRestoreSec() { return _m_restoreSec; }
        public void setRestoreSec(int _value) { _m_restoreSec = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_huntToken); _buf.field(ref _m_restoreSec); }
    }

    public class GC2GS_100_021_ScienceUpSucNoticeRes : _AALProtocolStructure
    {
        public GC2GS_100_021_ScienceUpSucNoticeRes() : base(100, 21) { }
        private int _m_id;
        public int getId() { return _m_id; }
        public void setId(int _value) { _m_id = _value; }
        /// <summary>
        /// One int id, the same body as GC2GS_100_018 and GC2GS_100_023.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_id); }
    }

    public class GC2GS_100_025_CrystalRestoreNoticeRes : _AALProtocolStructure
    {
        public GC2GS_100_025_CrystalRestoreNoticeRes() : base(100, 25) { }
        private int _m_remainSec;
        public int getRemainSec() { return _m_remainSec; }
        public void setRemainSec(int _value) { _m_remainSec = _value; }
        /// <summary>
        /// A single int of remaining seconds is the whole body.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_remainSec); }
    }

    public class GC2GS_100_026_CityWallRestoreNoticeRes : _AALProtocolStructure
    {
        public GC2GS_100_026_CityWallRestoreNoticeRes() : base(100, 26) { }
        private int _m_wallBlood;
        public int getWallBlood() { return _m_wallBlood; }
        public void setWallBlood(int _value) { _m_wallBlood = _value; }
        private int _m_remainSec;
        public int getRemainSec() { return _m_remainSec; }
        public void setRemainSec(int _value) { _m_remainSec = _value; }
        /// <summary>
        /// Wall blood is visited first, then the remaining seconds, both as ints.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_wallBlood); _buf.field(ref _m_remainSec); }
    }

    public class GC2GS_100_037_GarrisonInfoNoticeRes : _AALProtocolStructure
    {
        public GC2GS_100_037_GarrisonInfoNoticeRes() : base(100, 37) { }
        /// <summary>
        /// An empty list of GC2GS_GarrisonUserInfo by default. The setter stores the caller's list
        /// without copying it.
        /// </summary>
        private List<global::GC2GS.GC2GS_GarrisonUserInfo> _m_garrisonList = new List<global::GC2GS.GC2GS_GarrisonUserInfo>();
        public List<global::GC2GS.GC2GS_GarrisonUserInfo> getGarrisonList() { return _m_garrisonList; }
        public void setGarrisonList(List<global::GC2GS.GC2GS_GarrisonUserInfo> _value) { _m_garrisonList = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_garrisonList); }
    }

    public class GC2GS_100_043_UnlockTowerNoticeRes : _AALProtocolStructure
    {
        public GC2GS_100_043_UnlockTowerNoticeRes() : base(100, 43) { }
        private int _m_towerId;
        public int getTowerId() { return _m_towerId; }
        public void setTowerId(int _value) { _m_towerId = _value; }
        /// <summary>
        /// One int tower id is the whole body of this notice.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_towerId); }
    }
}
