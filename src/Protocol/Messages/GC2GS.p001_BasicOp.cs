// The game protocol's messages in GC2GS.p001_BasicOp: ids, fields, getters and setters, and their binary form (ALProtocolBuf).
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace GC2GS.p001_BasicOp
{
    /// <summary>
    /// Request with no fields of its own, so a new instance needs no setup before use; the matching
    /// reply type is GC2GS_001_002_GetMyUserInfoRes, declared next.
    /// </summary>
    public class GC2GS_001_002_GetMyUserInfo : _AALProtocolStructure
    {
        /// <summary>
        /// Request and response both pass 1 and 2 to the base constructor, so these two numbers
        /// alone do not tell them apart. Keep the pair in step with the 001_002 in the class name
        /// and with the response type whenever either changes.
        /// </summary>
        public GC2GS_001_002_GetMyUserInfo() : base(1, 2) { }
        /// <summary>
        /// The empty override means this message adds no fields to its binary form; anything the
        /// base class writes is handled outside this method.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    /// <summary>
    /// Every member is a private field with a get/set pair and no other logic, so the only
    /// behaviour is in _fields at the bottom, which fixes the binary order of all 46 values.
    /// </summary>
    public class GC2GS_001_002_GetMyUserInfoRes : _AALProtocolStructure
    {
        public GC2GS_001_002_GetMyUserInfoRes() : base(1, 2) { }
        /// <summary>
        /// The order in which fields are declared here has no effect on the binary form; only the
        /// sequence of calls in _fields sets it. That sequence follows the declaration order, which
        /// makes the two easy to compare.
        /// </summary>
        private int _m_diamondBuy;
        public int getDiamondBuy() { return _m_diamondBuy; }
        public void setDiamondBuy(int _value) { _m_diamondBuy = _value; }
        private int _m_diamondFree;
        public int getDiamondFree() { return _m_diamondFree; }
        public void setDiamondFree(int _value) { _m_diamondFree = _value; }
        private int _m_gold;
        public int getGold() { return _m_gold; }
        public void setGold(int _value) { _m_gold = _value; }
        /// <summary>
        /// Each resource is sent as a plain value followed by its Safe counterpart (gold then
        /// goldSafe, grain then grainSafe, and so on), and _fields keeps that same alternating
        /// order.
        /// </summary>
        private int _m_goldSafe;
        public int getGoldSafe() { return _m_goldSafe; }
        public void setGoldSafe(int _value) { _m_goldSafe = _value; }
        private int _m_grain;
        public int getGrain() { return _m_grain; }
        public void setGrain(int _value) { _m_grain = _value; }
        private int _m_grainSafe;
        public int getGrainSafe() { return _m_grainSafe; }
        public void setGrainSafe(int _value) { _m_grainSafe = _value; }
        private int _m_iron;
        public int getIron() { return _m_iron; }
        public void setIron(int _value) { _m_iron = _value; }
        private int _m_ironSafe;
        public int getIronSafe() { return _m_ironSafe; }
        public void setIronSafe(int _value) { _m_ironSafe = _value; }
        private int _m_stone;
        public int getStone() { return _m_stone; }
        public void setStone(int _value) { _m_stone = _value; }
        private int _m_stoneSafe;
        public int getStoneSafe() { return _m_stoneSafe; }
        public void setStoneSafe(int _value) { _m_stoneSafe = _value; }
        private int _m_wood;
        public int getWood() { return _m_wood; }
        public void setWood(int _value) { _m_wood = _value; }
        private int _m_woodSafe;
        public int getWoodSafe() { return _m_woodSafe; }
        public void setWoodSafe(int _value) { _m_woodSafe = _value; }
        private int _m_energy;
        public int getEnergy() { return _m_energy; }
        public void setEnergy(int _value) { _m_energy = _value; }
        private int _m_expStive;
        public int getExpStive() { return _m_expStive; }
        public void setExpStive(int _value) { _m_expStive = _value; }
        private int _m_warToken;
        public int getWarToken() { return _m_warToken; }
        public void setWarToken(int _value) { _m_warToken = _value; }
        private int _m_huntToken;
        public int getHuntToken() { return _m_huntToken; }
        public void setHuntToken(int _value) { _m_huntToken = _value; }
        private int _m_guildCurrency;
        public int getGuildCurrency() { return _m_guildCurrency; }
        public void setGuildCurrency(int _value) { _m_guildCurrency = _value; }
        private int _m_medal;
        public int getMedal() { return _m_medal; }
        public void setMedal(int _value) { _m_medal = _value; }
        /// <summary>
        /// uid is a long while most of the values around it are int. The field overload is picked
        /// at compile time from the declared type, so changing a field between int and long changes
        /// which encoding ALProtocolBuf applies to that position.
        /// </summary>
        private long _m_uid;
        public long getUid() { return _m_uid; }
        public void setUid(long _value) { _m_uid = _value; }
        /// <summary>
        /// String fields start as null, unlike the two lists below, which start empty. What field
        /// does with a null string depends on ALProtocolBuf, so set names before the message is
        /// used.
        /// </summary>
        private string _m_name;
        public string getName() { return _m_name; }
        public void setName(string _value) { _m_name = _value; }
        private int _m_level;
        public int getLevel() { return _m_level; }
        public void setLevel(int _value) { _m_level = _value; }
        private int _m_exp;
        public int getExp() { return _m_exp; }
        public void setExp(int _value) { _m_exp = _value; }
        private int _m_vipLevel;
        public int getVipLevel() { return _m_vipLevel; }
        public void setVipLevel(int _value) { _m_vipLevel = _value; }
        private int _m_vipExp;
        public int getVipExp() { return _m_vipExp; }
        public void setVipExp(int _value) { _m_vipExp = _value; }
        private int _m_icon;
        public int getIcon() { return _m_icon; }
        public void setIcon(int _value) { _m_icon = _value; }
        /// <summary>
        /// power and topPower are long, so values beyond the int range survive the round trip; the
        /// other numeric stats here are int.
        /// </summary>
        private long _m_power;
        public long getPower() { return _m_power; }
        public void setPower(long _value) { _m_power = _value; }
        private long _m_topPower;
        public long getTopPower() { return _m_topPower; }
        public void setTopPower(long _value) { _m_topPower = _value; }
        private long _m_guildId;
        public long getGuildId() { return _m_guildId; }
        public void setGuildId(long _value) { _m_guildId = _value; }
        private string _m_guildName;
        public string getGuildName() { return _m_guildName; }
        public void setGuildName(string _value) { _m_guildName = _value; }
        private string _m_guildCode;
        public string getGuildCode() { return _m_guildCode; }
        public void setGuildCode(string _value) { _m_guildCode = _value; }
        private int _m_posX;
        public int getPosX() { return _m_posX; }
        public void setPosX(int _value) { _m_posX = _value; }
        private int _m_posY;
        public int getPosY() { return _m_posY; }
        public void setPosY(int _value) { _m_posY = _value; }
        private int _m_serverId;
        public int getServerId() { return _m_serverId; }
        public void setServerId(int _value) { _m_serverId = _value; }
        private int _m_renameTimes;
        public int getRenameTimes() { return _m_renameTimes; }
        public void setRenameTimes(int _value) { _m_renameTimes = _value; }
        /// <summary>
        /// firstBind and hintDailyLogin are the only bool fields in this message, so they go
        /// through the bool overload of field at their positions in the sequence.
        /// </summary>
        private bool _m_firstBind;
        public bool getFirstBind() { return _m_firstBind; }
        public void setFirstBind(bool _value) { _m_firstBind = _value; }
        private int _m_continuousLoginDays;
        public int getContinuousLoginDays() { return _m_continuousLoginDays; }
        public void setContinuousLoginDays(int _value) { _m_continuousLoginDays = _value; }
        private bool _m_hintDailyLogin;
        public bool getHintDailyLogin() { return _m_hintDailyLogin; }
        public void setHintDailyLogin(bool _value) { _m_hintDailyLogin = _value; }
        /// <summary>
        /// nextGuildJoinTime is a long, like serverTime in GC2GS_001_005_GetServerTimeRes.
        /// </summary>
        private long _m_nextGuildJoinTime;
        public long getNextGuildJoinTime() { return _m_nextGuildJoinTime; }
        public void setNextGuildJoinTime(long _value) { _m_nextGuildJoinTime = _value; }
        private int _m_exploitId;
        public int getExploitId() { return _m_exploitId; }
        public void setExploitId(int _value) { _m_exploitId = _value; }
        private int _m_feats;
        public int getFeats() { return _m_feats; }
        public void setFeats(int _value) { _m_feats = _value; }
        private int _m_freeTime;
        public int getFreeTime() { return _m_freeTime; }
        public void setFreeTime(int _value) { _m_freeTime = _value; }
        private int _m_buildQueueNum;
        public int getBuildQueueNum() { return _m_buildQueueNum; }
        public void setBuildQueueNum(int _value) { _m_buildQueueNum = _value; }
        private int _m_scienceQueueNum;
        public int getScienceQueueNum() { return _m_scienceQueueNum; }
        public void setScienceQueueNum(int _value) { _m_scienceQueueNum = _value; }
        private int _m_armsBuildingNum;
        public int getArmsBuildingNum() { return _m_armsBuildingNum; }
        public void setArmsBuildingNum(int _value) { _m_armsBuildingNum = _value; }
        /// <summary>
        /// The list starts empty, so a freshly built response serializes an empty list rather than
        /// a null one. The setter stores the caller's reference without copying, and the getter
        /// returns the live list, so items added through either one change what _fields later
        /// sends.
        /// </summary>
        private List<int> _m_hitMonsterIds = new List<int>();
        public List<int> getHitMonsterIds() { return _m_hitMonsterIds; }
        public void setHitMonsterIds(List<int> _value) { _m_hitMonsterIds = _value; }
        /// <summary>
        /// Entries share the GC2GS_RecordInfo type with the single counter in
        /// GC2GS_001_015_CounterChangeResNotice. The global:: prefix starts lookup at the root
        /// namespace, so no nested namespace or type named GC2GS can capture the name.
        /// </summary>
        private List<global::GC2GS.GC2GS_RecordInfo> _m_counters = new List<global::GC2GS.GC2GS_RecordInfo>();
        public List<global::GC2GS.GC2GS_RecordInfo> getCounters() { return _m_counters; }
        public void setCounters(List<global::GC2GS.GC2GS_RecordInfo> _value) { _m_counters = _value; }
        /// <summary>
        /// Each call passes only a ref, with no name or tag, so a value's position in this sequence
        /// is the only thing tying it to its place in the binary form. The peer must use the same
        /// 46-step order: 18 resource and token ints, then uid through guildCode, then position and
        /// account values, then the two lists. Because every call takes a ref, the same sequence
        /// can both read values from the fields and write decoded values back into them, whichever
        /// ALProtocolBuf performs.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_diamondBuy); _buf.field(ref _m_diamondFree); _buf.field(ref _m_gold); _buf.field(ref _m_goldSafe); _buf.field(ref _m_grain); _buf.field(ref _m_grainSafe); _buf.field(ref _m_iron); _buf.field(ref _m_ironSafe); _buf.field(ref _m_stone); _buf.field(ref _m_stoneSafe); _buf.field(ref _m_wood); _buf.field(ref _m_woodSafe); _buf.field(ref _m_energy); _buf.field(ref _m_expStive); _buf.field(ref _m_warToken); _buf.field(ref _m_huntToken); _buf.field(ref _m_guildCurrency); _buf.field(ref _m_medal); _buf.field(ref _m_uid); _buf.field(ref _m_name); _buf.field(ref _m_level); _buf.field(ref _m_exp); _buf.field(ref _m_vipLevel); _buf.field(ref _m_vipExp); _buf.field(ref _m_icon); _buf.field(ref _m_power); _buf.field(ref _m_topPower); _buf.field(ref _m_guildId); _buf.field(ref _m_guildName); _buf.field(ref _m_guildCode); _buf.field(ref _m_posX); _buf.field(ref _m_posY); _buf.field(ref _m_serverId); _buf.field(ref _m_renameTimes); _buf.field(ref _m_firstBind); _buf.field(ref _m_continuousLoginDays); _buf.field(ref _m_hintDailyLogin); _buf.field(ref _m_nextGuildJoinTime); _buf.field(ref _m_exploitId); _buf.field(ref _m_feats); _buf.field(ref _m_freeTime); _buf.field(ref _m_buildQueueNum); _buf.field(ref _m_scienceQueueNum); _buf.field(ref _m_armsBuildingNum); _buf.field(ref _m_hitMonsterIds); _buf.field(ref _m_counters); }
    }

    /// <summary>
    /// Request with no fields of its own; it passes 1 and 5, matching
    /// GC2GS_001_005_GetServerTimeRes, which is declared further down in this file.
    /// </summary>
    public class GC2GS_001_005_GetServerTime : _AALProtocolStructure
    {
        public GC2GS_001_005_GetServerTime() : base(1, 5) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    /// <summary>
    /// The only value sent is a single long uid, which is encoded the same way as the uid in the
    /// response types.
    /// </summary>
    public class GC2GS_001_006_GetOtherBaseInfo : _AALProtocolStructure
    {
        public GC2GS_001_006_GetOtherBaseInfo() : base(1, 6) { }
        private long _m_uid;
        public long getUid() { return _m_uid; }
        public void setUid(long _value) { _m_uid = _value; }
        /// <summary>
        /// The body is just the uid, so a reader expecting more fields would misread the message.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_uid); }
    }

    /// <summary>
    /// Passes 1 and 8, the same numbers as GC2GS_001_008_GetOtherBaseByNameRes, and declares no
    /// fields, so its _fields body is empty.
    /// </summary>
    public class GC2GS_001_008_GetOtherBaseByName : _AALProtocolStructure
    {
        public GC2GS_001_008_GetOtherBaseByName() : base(1, 8) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    /// <summary>
    /// Holds the same ten fields, in the same _fields order, as GC2GS_001_006_GetOtherBaseInfoRes.
    /// The two bodies have an identical layout and differ only in the second number passed to the
    /// base constructor, 8 rather than 6.
    /// </summary>
    public class GC2GS_001_008_GetOtherBaseByNameRes : _AALProtocolStructure
    {
        public GC2GS_001_008_GetOtherBaseByNameRes() : base(1, 8) { }
        private int _m_result;
        public int getResult() { return _m_result; }
        public void setResult(int _value) { _m_result = _value; }
        private long _m_uid;
        public long getUid() { return _m_uid; }
        public void setUid(long _value) { _m_uid = _value; }
        private string _m_name;
        public string getName() { return _m_name; }
        public void setName(string _value) { _m_name = _value; }
        private int _m_level;
        public int getLevel() { return _m_level; }
        public void setLevel(int _value) { _m_level = _value; }
        private int _m_vipLevel;
        public int getVipLevel() { return _m_vipLevel; }
        public void setVipLevel(int _value) { _m_vipLevel = _value; }
        private int _m_icon;
        public int getIcon() { return _m_icon; }
        public void setIcon(int _value) { _m_icon = _value; }
        private long _m_power;
        public long getPower() { return _m_power; }
        public void setPower(long _value) { _m_power = _value; }
        private long _m_guildId;
        public long getGuildId() { return _m_guildId; }
        public void setGuildId(long _value) { _m_guildId = _value; }
        private string _m_guildName;
        public string getGuildName() { return _m_guildName; }
        public void setGuildName(string _value) { _m_guildName = _value; }
        private string _m_guildCode;
        public string getGuildCode() { return _m_guildCode; }
        public void setGuildCode(string _value) { _m_guildCode = _value; }
        /// <summary>
        /// result is serialized first, so a reader decodes it before the uid and the profile values
        /// that follow.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_result); _buf.field(ref _m_uid); _buf.field(ref _m_name); _buf.field(ref _m_level); _buf.field(ref _m_vipLevel); _buf.field(ref _m_icon); _buf.field(ref _m_power); _buf.field(ref _m_guildId); _buf.field(ref _m_guildName); _buf.field(ref _m_guildCode); }
    }

    /// <summary>
    /// Carries one int, the same shape that GC2GS_001_011_GetGuideInfoRes returns, so a value sent
    /// here and one read back there sit at the same single position.
    /// </summary>
    public class GC2GS_001_009_SetGuideInfo : _AALProtocolStructure
    {
        public GC2GS_001_009_SetGuideInfo() : base(1, 9) { }
        private int _m_info;
        public int getInfo() { return _m_info; }
        public void setInfo(int _value) { _m_info = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_info); }
    }

    /// <summary>
    /// The body is a single int result code, the same layout as GC2GS_001_010_SetLanguageTypeRes
    /// and GC2GS_001_014_SetFirstBindSucRes; the meaning of particular codes is not defined here.
    /// </summary>
    public class GC2GS_001_009_SetGuideInfoRes : _AALProtocolStructure
    {
        public GC2GS_001_009_SetGuideInfoRes() : base(1, 9) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); }
    }

    /// <summary>
    /// Request with no fields of its own; its reply is the single-int
    /// GC2GS_001_010_SetLanguageTypeRes below.
    /// </summary>
    public class GC2GS_001_010_SetLanguageType : _AALProtocolStructure
    {
        public GC2GS_001_010_SetLanguageType() : base(1, 10) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_001_010_SetLanguageTypeRes : _AALProtocolStructure
    {
        public GC2GS_001_010_SetLanguageTypeRes() : base(1, 10) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); }
    }

    /// <summary>
    /// Request with no fields of its own; it shares 1 and 11 with the response that carries the int
    /// info.
    /// </summary>
    public class GC2GS_001_011_GetGuideInfo : _AALProtocolStructure
    {
        public GC2GS_001_011_GetGuideInfo() : base(1, 11) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_001_011_GetGuideInfoRes : _AALProtocolStructure
    {
        public GC2GS_001_011_GetGuideInfoRes() : base(1, 11) { }
        private int _m_info;
        public int getInfo() { return _m_info; }
        public void setInfo(int _value) { _m_info = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_info); }
    }

    /// <summary>
    /// The only value sent is a string name, which starts as null until setName is called.
    /// </summary>
    public class GC2GS_001_012_UserName : _AALProtocolStructure
    {
        public GC2GS_001_012_UserName() : base(1, 12) { }
        private string _m_name;
        public string getName() { return _m_name; }
        public void setName(string _value) { _m_name = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_name); }
    }

    /// <summary>
    /// The reply to GC2GS_001_012_UserName, with three values in order: result code, new name and
    /// renameTimes. renameTimes is also one of the fields of GC2GS_001_002_GetMyUserInfoRes.
    /// </summary>
    public class GC2GS_001_012_UserNameRes : _AALProtocolStructure
    {
        public GC2GS_001_012_UserNameRes() : base(1, 12) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        private string _m_newName;
        public string getNewName() { return _m_newName; }
        public void setNewName(string _value) { _m_newName = _value; }
        private int _m_renameTimes;
        public int getRenameTimes() { return _m_renameTimes; }
        public void setRenameTimes(int _value) { _m_renameTimes = _value; }
        /// <summary>
        /// Order is resultCode, newName, renameTimes; the peer must read an int, then a string,
        /// then an int.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_newName); _buf.field(ref _m_renameTimes); }
    }

    /// <summary>
    /// Request with no fields of its own; its response returns a single int serverId, the same
    /// value type as serverId in GC2GS_001_002_GetMyUserInfoRes.
    /// </summary>
    public class GC2GS_001_013_GetServerInfo : _AALProtocolStructure
    {
        public GC2GS_001_013_GetServerInfo() : base(1, 13) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_001_013_GetServerInfoRes : _AALProtocolStructure
    {
        public GC2GS_001_013_GetServerInfoRes() : base(1, 13) { }
        private int _m_serverId;
        public int getServerId() { return _m_serverId; }
        public void setServerId(int _value) { _m_serverId = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_serverId); }
    }

    /// <summary>
    /// Request with no fields of its own; its reply is the single-int
    /// GC2GS_001_014_SetFirstBindSucRes.
    /// </summary>
    public class GC2GS_001_014_SetFirstBindSuc : _AALProtocolStructure
    {
        public GC2GS_001_014_SetFirstBindSuc() : base(1, 14) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_001_014_SetFirstBindSucRes : _AALProtocolStructure
    {
        public GC2GS_001_014_SetFirstBindSucRes() : base(1, 14) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); }
    }

    /// <summary>
    /// Shares the AccountInfo part of its name with GC2GS_001_021_AccountInfo but passes 18 rather
    /// than 21 to the base, so the two are separate message types. Neither declares any fields.
    /// </summary>
    public class GC2GS_001_018_AccountInfo : _AALProtocolStructure
    {
        public GC2GS_001_018_AccountInfo() : base(1, 18) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    /// <summary>
    /// Declares no fields, so the message consists only of whatever the base class contributes.
    /// </summary>
    public class GC2GS_001_019_NoticeServerGuide : _AALProtocolStructure
    {
        public GC2GS_001_019_NoticeServerGuide() : base(1, 19) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    /// <summary>
    /// Declares no fields; despite the name, no token value is stored or serialized by this class.
    /// </summary>
    public class GC2GS_001_020_SetGoogleToken : _AALProtocolStructure
    {
        public GC2GS_001_020_SetGoogleToken() : base(1, 20) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_001_021_AccountInfo : _AALProtocolStructure
    {
        public GC2GS_001_021_AccountInfo() : base(1, 21) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    /// <summary>
    /// The response to GC2GS_001_005_GetServerTime, declared apart from its request but tied to it
    /// by the same 1 and 5. Its body is one long serverTime; the unit of that value is not set by
    /// this class.
    /// </summary>
    public class GC2GS_001_005_GetServerTimeRes : _AALProtocolStructure
    {
        public GC2GS_001_005_GetServerTimeRes() : base(1, 5) { }
        private long _m_serverTime;
        public long getServerTime() { return _m_serverTime; }
        public void setServerTime(long _value) { _m_serverTime = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_serverTime); }
    }

    /// <summary>
    /// Has the same layout as GC2GS_001_008_GetOtherBaseByNameRes: the result int first, then uid,
    /// name, level, vipLevel, icon, power, guildId, guildName and guildCode.
    /// </summary>
    public class GC2GS_001_006_GetOtherBaseInfoRes : _AALProtocolStructure
    {
        public GC2GS_001_006_GetOtherBaseInfoRes() : base(1, 6) { }
        private int _m_result;
        public int getResult() { return _m_result; }
        public void setResult(int _value) { _m_result = _value; }
        private long _m_uid;
        public long getUid() { return _m_uid; }
        public void setUid(long _value) { _m_uid = _value; }
        private string _m_name;
        public string getName() { return _m_name; }
        public void setName(string _value) { _m_name = _value; }
        private int _m_level;
        public int getLevel() { return _m_level; }
        public void setLevel(int _value) { _m_level = _value; }
        private int _m_vipLevel;
        public int getVipLevel() { return _m_vipLevel; }
        public void setVipLevel(int _value) { _m_vipLevel = _value; }
        private int _m_icon;
        public int getIcon() { return _m_icon; }
        public void setIcon(int _value) { _m_icon = _value; }
        private long _m_power;
        public long getPower() { return _m_power; }
        public void setPower(long _value) { _m_power = _value; }
        private long _m_guildId;
        public long getGuildId() { return _m_guildId; }
        public void setGuildId(long _value) { _m_guildId = _value; }
        private string _m_guildName;
        public string getGuildName() { return _m_guildName; }
        public void setGuildName(string _value) { _m_guildName = _value; }
        private string _m_guildCode;
        public string getGuildCode() { return _m_guildCode; }
        public void setGuildCode(string _value) { _m_guildCode = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_result); _buf.field(ref _m_uid); _buf.field(ref _m_name); _buf.field(ref _m_level); _buf.field(ref _m_vipLevel); _buf.field(ref _m_icon); _buf.field(ref _m_power); _buf.field(ref _m_guildId); _buf.field(ref _m_guildName); _buf.field(ref _m_guildCode); }
    }

    /// <summary>
    /// Carries one GC2GS_RecordInfo, the same type as the entries in the counters list of
    /// GC2GS_001_002_GetMyUserInfoRes. Unlike that list, this field is not initialized, so it stays
    /// null until setCounter is called.
    /// </summary>
    public class GC2GS_001_015_CounterChangeResNotice : _AALProtocolStructure
    {
        public GC2GS_001_015_CounterChangeResNotice() : base(1, 15) { }
        private global::GC2GS.GC2GS_RecordInfo _m_counter;
        public global::GC2GS.GC2GS_RecordInfo getCounter() { return _m_counter; }
        public void setCounter(global::GC2GS.GC2GS_RecordInfo _value) { _m_counter = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_counter); }
    }

    /// <summary>
    /// The body is a single int reason. The meaning of particular reason values is not defined by
    /// this class, which only stores and serializes the number.
    /// </summary>
    public class GC2GS_001_016_ForceOfflineNoticeRes : _AALProtocolStructure
    {
        public GC2GS_001_016_ForceOfflineNoticeRes() : base(1, 16) { }
        private int _m_reason;
        public int getReason() { return _m_reason; }
        public void setReason(int _value) { _m_reason = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_reason); }
    }
}
