// The game protocol's messages in GC2GS: ids, fields, getters and setters, and their binary form (ALProtocolBuf).
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace GC2GS
{
    /// <summary>
    /// Its name starts with CG2GS, unlike the GC2GS names around it, and GC2GS_WorldCityInfo keeps
    /// a list of it. It declares no constructor, so only the base class's parameterless constructor
    /// runs and no id pair is passed, unlike the reply types built with base(1, 19) and the like.
    /// The same is true of every type in this namespace.
    /// </summary>
    public class CG2GS_WorldCityGridGuildId : _AALProtocolStructure
    {
        private int _m_gridIndex;
        public int getGridIndex() { return _m_gridIndex; }
        public void setGridIndex(int _value) { _m_gridIndex = _value; }
        /// <summary>
        /// A long, while the two fields around it are ints; the buffer is handed each field as its
        /// own type, so changing a type here changes the binary form as well as the getter and
        /// setter.
        /// </summary>
        private long _m_guildId;
        public long getGuildId() { return _m_guildId; }
        public void setGuildId(long _value) { _m_guildId = _value; }
        /// <summary>
        /// The name is used as it stands; the getter and setter carry the same spelling, so
        /// renaming one without the others breaks callers.
        /// </summary>
        private int _m_garrrisonCount;
        public int getGarrrisonCount() { return _m_garrrisonCount; }
        public void setGarrrisonCount(int _value) { _m_garrrisonCount = _value; }
        /// <summary>
        /// Hands gridIndex, guildId and garrrisonCount to the buffer in that order, each by ref so
        /// the buffer can assign it.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_gridIndex); _buf.field(ref _m_guildId); _buf.field(ref _m_garrrisonCount); }
    }

    /// <summary>
    /// Two ints, boxId and boxStage, with no constructor and no checks; both start at 0.
    /// </summary>
    public class GC2GS_ActivityTaskBoxInfo : _AALProtocolStructure
    {
        private int _m_boxId;
        public int getBoxId() { return _m_boxId; }
        public void setBoxId(int _value) { _m_boxId = _value; }
        private int _m_boxStage;
        public int getBoxStage() { return _m_boxStage; }
        public void setBoxStage(int _value) { _m_boxStage = _value; }
        /// <summary>
        /// boxId goes to the buffer before boxStage; the order of these calls, not the order of the
        /// declarations, is what the buffer sees.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_boxId); _buf.field(ref _m_boxStage); }
    }

    /// <summary>
    /// Pairs an int actorId with a list of GC2GS_AttrValue, each of which has its own _fields with
    /// an int and a float.
    /// </summary>
    public class GC2GS_ActorAttrCheck : _AALProtocolStructure
    {
        private int _m_actorId;
        public int getActorId() { return _m_actorId; }
        public void setActorId(int _value) { _m_actorId = _value; }
        /// <summary>
        /// Starts as an empty list, so an unset instance carries no attribute entries rather than
        /// null.
        /// </summary>
        private List<global::GC2GS.GC2GS_AttrValue> _m_attrs = new List<global::GC2GS.GC2GS_AttrValue>();
        /// <summary>
        /// Returns the live list; adding a GC2GS_AttrValue to the result changes what _fields hands
        /// to the buffer next time.
        /// </summary>
        public List<global::GC2GS.GC2GS_AttrValue> getAttrs() { return _m_attrs; }
        /// <summary>
        /// Keeps the caller's list by reference, so later changes the caller makes to that list
        /// show through getAttrs.
        /// </summary>
        public void setAttrs(List<global::GC2GS.GC2GS_AttrValue> _value) { _m_attrs = _value; }
        /// <summary>
        /// actorId first, then the whole list; how the buffer writes the element count is up to
        /// ALProtocolBuf.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_actorId); _buf.field(ref _m_attrs); }
    }

    /// <summary>
    /// Five ints, with now and pre values for level and exp stored side by side. Nothing here
    /// relates them: nowLevel 5 with preLevel 7 is kept exactly as set, and no difference is worked
    /// out.
    /// </summary>
    public class GC2GS_ActorExp : _AALProtocolStructure
    {
        private int _m_actorItemId;
        public int getActorItemId() { return _m_actorItemId; }
        public void setActorItemId(int _value) { _m_actorItemId = _value; }
        private int _m_nowLevel;
        public int getNowLevel() { return _m_nowLevel; }
        public void setNowLevel(int _value) { _m_nowLevel = _value; }
        private int _m_nowExp;
        public int getNowExp() { return _m_nowExp; }
        public void setNowExp(int _value) { _m_nowExp = _value; }
        /// <summary>
        /// preLevel and preExp come after the now pair in _fields, so the two pairs cannot be
        /// swapped without changing the binary form.
        /// </summary>
        private int _m_preLevel;
        public int getPreLevel() { return _m_preLevel; }
        public void setPreLevel(int _value) { _m_preLevel = _value; }
        private int _m_preExp;
        public int getPreExp() { return _m_preExp; }
        public void setPreExp(int _value) { _m_preExp = _value; }
        /// <summary>
        /// Order is actorItemId, nowLevel, nowExp, preLevel, preExp.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_actorItemId); _buf.field(ref _m_nowLevel); _buf.field(ref _m_nowExp); _buf.field(ref _m_preLevel); _buf.field(ref _m_preExp); }
    }

    /// <summary>
    /// Mixes four ints, a list of GC2GS_RuneInfo, another int and a list of long. Both lists start
    /// empty, so an instance that only gets setRefId called still carries two zero-length lists.
    /// </summary>
    public class GC2GS_ActorInfo : _AALProtocolStructure
    {
        private int _m_refId;
        public int getRefId() { return _m_refId; }
        public void setRefId(int _value) { _m_refId = _value; }
        private int _m_level;
        public int getLevel() { return _m_level; }
        public void setLevel(int _value) { _m_level = _value; }
        private int _m_exp;
        public int getExp() { return _m_exp; }
        public void setExp(int _value) { _m_exp = _value; }
        private int _m_grade;
        public int getGrade() { return _m_grade; }
        public void setGrade(int _value) { _m_grade = _value; }
        /// <summary>
        /// Each element is a GC2GS_RuneInfo, which holds a single int itemId.
        /// </summary>
        private List<global::GC2GS.GC2GS_RuneInfo> _m_runeList = new List<global::GC2GS.GC2GS_RuneInfo>();
        public List<global::GC2GS.GC2GS_RuneInfo> getRuneList() { return _m_runeList; }
        public void setRuneList(List<global::GC2GS.GC2GS_RuneInfo> _value) { _m_runeList = _value; }
        private int _m_starLevel;
        public int getStarLevel() { return _m_starLevel; }
        public void setStarLevel(int _value) { _m_starLevel = _value; }
        /// <summary>
        /// A list of long here, while GC2GS_EquipInfo holds a single long under the same equipSid
        /// name; the two are different fields of different types.
        /// </summary>
        private List<long> _m_equipSid = new List<long>();
        public List<long> getEquipSid() { return _m_equipSid; }
        public void setEquipSid(List<long> _value) { _m_equipSid = _value; }
        /// <summary>
        /// The rune list sits between grade and starLevel in the call order, so a scalar field
        /// added after grade must not be placed after the list by mistake, or the layout no longer
        /// matches the other end.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_refId); _buf.field(ref _m_level); _buf.field(ref _m_exp); _buf.field(ref _m_grade); _buf.field(ref _m_runeList); _buf.field(ref _m_starLevel); _buf.field(ref _m_equipSid); }
    }

    /// <summary>
    /// Three ints: actorId, quanity and type. The names are used as written; getQuanity and
    /// setQuanity keep the same spelling.
    /// </summary>
    public class GC2GS_ActorSoldierInfo : _AALProtocolStructure
    {
        private int _m_actorId;
        public int getActorId() { return _m_actorId; }
        public void setActorId(int _value) { _m_actorId = _value; }
        private int _m_quanity;
        public int getQuanity() { return _m_quanity; }
        public void setQuanity(int _value) { _m_quanity = _value; }
        private int _m_type;
        public int getType() { return _m_type; }
        public void setType(int _value) { _m_type = _value; }
        /// <summary>
        /// actorId, quanity, type, in that order.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_actorId); _buf.field(ref _m_quanity); _buf.field(ref _m_type); }
    }

    /// <summary>
    /// Seven ints and nothing else, so every field starts at 0 and no field can be null.
    /// </summary>
    public class GC2GS_Arena1DefineHeroInfo : _AALProtocolStructure
    {
        private int _m_level;
        public int getLevel() { return _m_level; }
        public void setLevel(int _value) { _m_level = _value; }
        private int _m_star;
        public int getStar() { return _m_star; }
        public void setStar(int _value) { _m_star = _value; }
        /// <summary>
        /// heroId is the third field here, after level and star, not the first.
        /// </summary>
        private int _m_heroId;
        public int getHeroId() { return _m_heroId; }
        public void setHeroId(int _value) { _m_heroId = _value; }
        private int _m_rank;
        public int getRank() { return _m_rank; }
        public void setRank(int _value) { _m_rank = _value; }
        private int _m_soldierType;
        public int getSoldierType() { return _m_soldierType; }
        public void setSoldierType(int _value) { _m_soldierType = _value; }
        private int _m_soldierLevel;
        public int getSoldierLevel() { return _m_soldierLevel; }
        public void setSoldierLevel(int _value) { _m_soldierLevel = _value; }
        private int _m_soldierNum;
        public int getSoldierNum() { return _m_soldierNum; }
        public void setSoldierNum(int _value) { _m_soldierNum = _value; }
        /// <summary>
        /// Order is level, star, heroId, rank, soldierType, soldierLevel, soldierNum; the three
        /// soldier values stay together at the end.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_level); _buf.field(ref _m_star); _buf.field(ref _m_heroId); _buf.field(ref _m_rank); _buf.field(ref _m_soldierType); _buf.field(ref _m_soldierLevel); _buf.field(ref _m_soldierNum); }
    }

    /// <summary>
    /// Four ints, two strings and a long. The strings start as null, because C# gives string fields
    /// no other default, whereas the list fields in other types here start empty.
    /// </summary>
    public class GC2GS_Arena1OpponestInfo : _AALProtocolStructure
    {
        private int _m_icon;
        public int getIcon() { return _m_icon; }
        public void setIcon(int _value) { _m_icon = _value; }
        private int _m_level;
        public int getLevel() { return _m_level; }
        public void setLevel(int _value) { _m_level = _value; }
        private int _m_power;
        public int getPower() { return _m_power; }
        public void setPower(int _value) { _m_power = _value; }
        private int _m_rank;
        public int getRank() { return _m_rank; }
        public void setRank(int _value) { _m_rank = _value; }
        /// <summary>
        /// Null until setGuildCode is called; what the buffer does with a null string is not
        /// decided in this class.
        /// </summary>
        private string _m_guildCode;
        public string getGuildCode() { return _m_guildCode; }
        public void setGuildCode(string _value) { _m_guildCode = _value; }
        private string _m_name;
        public string getName() { return _m_name; }
        public void setName(string _value) { _m_name = _value; }
        /// <summary>
        /// uid is a long and comes last in _fields, after both strings.
        /// </summary>
        private long _m_uid;
        public long getUid() { return _m_uid; }
        public void setUid(long _value) { _m_uid = _value; }
        /// <summary>
        /// Order is icon, level, power, rank, guildCode, name, uid.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_icon); _buf.field(ref _m_level); _buf.field(ref _m_power); _buf.field(ref _m_rank); _buf.field(ref _m_guildCode); _buf.field(ref _m_name); _buf.field(ref _m_uid); }
    }

    /// <summary>
    /// Ten fields of four kinds: a string, ints, two longs and two bools. It is the longest type
    /// here that holds no nested type and no list.
    /// </summary>
    public class GC2GS_ArenaBattleRecordInfo : _AALProtocolStructure
    {
        private string _m_eName;
        public string getEName() { return _m_eName; }
        public void setEName(string _value) { _m_eName = _value; }
        private int _m_eLevel;
        public int getELevel() { return _m_eLevel; }
        public void setELevel(int _value) { _m_eLevel = _value; }
        /// <summary>
        /// tm is a long; the class does not say what unit it counts in, and it stores any value it
        /// is given.
        /// </summary>
        private long _m_tm;
        public long getTm() { return _m_tm; }
        public void setTm(long _value) { _m_tm = _value; }
        private int _m_rankChange;
        public int getRankChange() { return _m_rankChange; }
        public void setRankChange(int _value) { _m_rankChange = _value; }
        private int _m_eIcon;
        public int getEIcon() { return _m_eIcon; }
        public void setEIcon(int _value) { _m_eIcon = _value; }
        private long _m_eUid;
        public long getEUid() { return _m_eUid; }
        public void setEUid(long _value) { _m_eUid = _value; }
        /// <summary>
        /// win and attack are separate bools, so all four combinations can be set; nothing here
        /// ties one to the other.
        /// </summary>
        private bool _m_win;
        public bool getWin() { return _m_win; }
        public void setWin(bool _value) { _m_win = _value; }
        private bool _m_attack;
        public bool getAttack() { return _m_attack; }
        public void setAttack(bool _value) { _m_attack = _value; }
        /// <summary>
        /// id and fightId are both ints and sit last in _fields, after the two bools.
        /// </summary>
        private int _m_id;
        public int getId() { return _m_id; }
        public void setId(int _value) { _m_id = _value; }
        private int _m_fightId;
        public int getFightId() { return _m_fightId; }
        public void setFightId(int _value) { _m_fightId = _value; }
        /// <summary>
        /// Order is eName, eLevel, tm, rankChange, eIcon, eUid, win, attack, id, fightId.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_eName); _buf.field(ref _m_eLevel); _buf.field(ref _m_tm); _buf.field(ref _m_rankChange); _buf.field(ref _m_eIcon); _buf.field(ref _m_eUid); _buf.field(ref _m_win); _buf.field(ref _m_attack); _buf.field(ref _m_id); _buf.field(ref _m_fightId); }
    }

    /// <summary>
    /// An int attribute type paired with a float value; GC2GS_ActorAttrCheck holds a list of these.
    /// </summary>
    public class GC2GS_AttrValue : _AALProtocolStructure
    {
        private int _m_attributeType;
        public int getAttributeType() { return _m_attributeType; }
        public void setAttributeType(int _value) { _m_attributeType = _value; }
        /// <summary>
        /// A float, so a value such as 0.1 is kept only to float precision.
        /// </summary>
        private float _m_value;
        public float getValue() { return _m_value; }
        public void setValue(float _value) { _m_value = _value; }
        /// <summary>
        /// attributeType first, then the float value.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_attributeType); _buf.field(ref _m_value); }
    }

    /// <summary>
    /// Four ints of position and level data, a long uid and a list of bytes.
    /// </summary>
    public class GC2GS_BldgInfo : _AALProtocolStructure
    {
        private long _m_uid;
        public long getUid() { return _m_uid; }
        public void setUid(long _value) { _m_uid = _value; }
        private int _m_id;
        public int getId() { return _m_id; }
        public void setId(int _value) { _m_id = _value; }
        private int _m_level;
        public int getLevel() { return _m_level; }
        public void setLevel(int _value) { _m_level = _value; }
        private int _m_mapId;
        public int getMapId() { return _m_mapId; }
        public void setMapId(int _value) { _m_mapId = _value; }
        private int _m_posX;
        public int getPosX() { return _m_posX; }
        public void setPosX(int _value) { _m_posX = _value; }
        private int _m_posZ;
        public int getPosZ() { return _m_posZ; }
        public void setPosZ(int _value) { _m_posZ = _value; }
        /// <summary>
        /// A List&lt;byte&gt;, not a byte array; it starts empty and the setter keeps whatever list
        /// is passed.
        /// </summary>
        private List<byte> _m_feature = new List<byte>();
        public List<byte> getFeature() { return _m_feature; }
        public void setFeature(List<byte> _value) { _m_feature = _value; }
        /// <summary>
        /// Order is uid, id, level, mapId, posX, posZ, feature; the byte list comes last.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_uid); _buf.field(ref _m_id); _buf.field(ref _m_level); _buf.field(ref _m_mapId); _buf.field(ref _m_posX); _buf.field(ref _m_posZ); _buf.field(ref _m_feature); }
    }

    /// <summary>
    /// Holds an int type, a nested GC2GS_PositionInfo, a long bId and a string name.
    /// </summary>
    public class GC2GS_BookmarkInfo : _AALProtocolStructure
    {
        private int _m_type;
        public int getType() { return _m_type; }
        public void setType(int _value) { _m_type = _value; }
        /// <summary>
        /// Starts null, unlike the list fields in this namespace, which start empty; a
        /// GC2GS_PositionInfo has to be set before it can carry x, y and serverId.
        /// </summary>
        private global::GC2GS.GC2GS_PositionInfo _m_pos;
        public global::GC2GS.GC2GS_PositionInfo getPos() { return _m_pos; }
        public void setPos(global::GC2GS.GC2GS_PositionInfo _value) { _m_pos = _value; }
        private long _m_bId;
        public long getBId() { return _m_bId; }
        public void setBId(long _value) { _m_bId = _value; }
        private string _m_name;
        public string getName() { return _m_name; }
        public void setName(string _value) { _m_name = _value; }
        /// <summary>
        /// type, pos, bId, name, in that order; pos is handed over as the whole nested type.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_type); _buf.field(ref _m_pos); _buf.field(ref _m_bId); _buf.field(ref _m_name); }
    }

    /// <summary>
    /// Two ints, chapterId and rewardStage, both 0 until set.
    /// </summary>
    public class GC2GS_ChapterTaskInfo : _AALProtocolStructure
    {
        private int _m_chapterId;
        public int getChapterId() { return _m_chapterId; }
        public void setChapterId(int _value) { _m_chapterId = _value; }
        private int _m_rewardStage;
        public int getRewardStage() { return _m_rewardStage; }
        public void setRewardStage(int _value) { _m_rewardStage = _value; }
        /// <summary>
        /// chapterId then rewardStage.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_chapterId); _buf.field(ref _m_rewardStage); }
    }

    /// <summary>
    /// Combines a nested GC2GS_PlayerSimpleInfo, a list of strings, a string and two ints.
    /// </summary>
    public class GC2GS_ChatInfo : _AALProtocolStructure
    {
        /// <summary>
        /// Null until setUserInfo is called; the nested type has its own fourteen fields.
        /// </summary>
        private global::GC2GS.GC2GS_PlayerSimpleInfo _m_userInfo;
        public global::GC2GS.GC2GS_PlayerSimpleInfo getUserInfo() { return _m_userInfo; }
        public void setUserInfo(global::GC2GS.GC2GS_PlayerSimpleInfo _value) { _m_userInfo = _value; }
        /// <summary>
        /// Starts empty; the getter returns the live list and the setter keeps the caller's list,
        /// so after setArgs(l) and then l.Add("x"), getArgs() returns l with "x" in it.
        /// </summary>
        private List<string> _m_args = new List<string>();
        public List<string> getArgs() { return _m_args; }
        public void setArgs(List<string> _value) { _m_args = _value; }
        private string _m_content;
        public string getContent() { return _m_content; }
        public void setContent(string _value) { _m_content = _value; }
        private int _m_chatType;
        public int getChatType() { return _m_chatType; }
        public void setChatType(int _value) { _m_chatType = _value; }
        private int _m_expressionId;
        public int getExpressionId() { return _m_expressionId; }
        public void setExpressionId(int _value) { _m_expressionId = _value; }
        /// <summary>
        /// Order is userInfo, args, content, chatType, expressionId; the nested type goes first.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_userInfo); _buf.field(ref _m_args); _buf.field(ref _m_content); _buf.field(ref _m_chatType); _buf.field(ref _m_expressionId); }
    }

    /// <summary>
    /// Two ints and two strings; both strings start null.
    /// </summary>
    public class GC2GS_CityScience : _AALProtocolStructure
    {
        private int _m_cityId;
        public int getCityId() { return _m_cityId; }
        public void setCityId(int _value) { _m_cityId = _value; }
        private int _m_level;
        public int getLevel() { return _m_level; }
        public void setLevel(int _value) { _m_level = _value; }
        private string _m_guildName;
        public string getGuildName() { return _m_guildName; }
        public void setGuildName(string _value) { _m_guildName = _value; }
        private string _m_guildCode;
        public string getGuildCode() { return _m_guildCode; }
        public void setGuildCode(string _value) { _m_guildCode = _value; }
        /// <summary>
        /// cityId, level, guildName, guildCode, in that order; GC2GS_CityScience puts guildName
        /// before guildCode, while GC2GS_GuildBase puts guildCode after guildName as well but with
        /// other fields between.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_cityId); _buf.field(ref _m_level); _buf.field(ref _m_guildName); _buf.field(ref _m_guildCode); }
    }

    /// <summary>
    /// A long equipSid and four ints.
    /// </summary>
    public class GC2GS_EquipInfo : _AALProtocolStructure
    {
        private long _m_equipSid;
        public long getEquipSid() { return _m_equipSid; }
        public void setEquipSid(long _value) { _m_equipSid = _value; }
        private int _m_refId;
        public int getRefId() { return _m_refId; }
        public void setRefId(int _value) { _m_refId = _value; }
        private int _m_strengthenLv;
        public int getStrengthenLv() { return _m_strengthenLv; }
        public void setStrengthenLv(int _value) { _m_strengthenLv = _value; }
        private int _m_starLv;
        public int getStarLv() { return _m_starLv; }
        public void setStarLv(int _value) { _m_starLv = _value; }
        /// <summary>
        /// ownerActorId is an int, while the equipSid that comes first in _fields is a long.
        /// </summary>
        private int _m_ownerActorId;
        public int getOwnerActorId() { return _m_ownerActorId; }
        public void setOwnerActorId(int _value) { _m_ownerActorId = _value; }
        /// <summary>
        /// Order is equipSid, refId, strengthenLv, starLv, ownerActorId.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_equipSid); _buf.field(ref _m_refId); _buf.field(ref _m_strengthenLv); _buf.field(ref _m_starLv); _buf.field(ref _m_ownerActorId); }
    }

    /// <summary>
    /// Nine ints. soldiers and soldiersMax are stored separately and nothing here keeps soldiers at
    /// or below soldiersMax; soldiers 120 with soldiersMax 100 is stored as set.
    /// </summary>
    public class GC2GS_GarrisonActorInfo : _AALProtocolStructure
    {
        private int _m_soldiers;
        public int getSoldiers() { return _m_soldiers; }
        public void setSoldiers(int _value) { _m_soldiers = _value; }
        private int _m_actorItemId;
        public int getActorItemId() { return _m_actorItemId; }
        public void setActorItemId(int _value) { _m_actorItemId = _value; }
        private int _m_grade;
        public int getGrade() { return _m_grade; }
        public void setGrade(int _value) { _m_grade = _value; }
        private int _m_level;
        public int getLevel() { return _m_level; }
        public void setLevel(int _value) { _m_level = _value; }
        private int _m_starLevel;
        public int getStarLevel() { return _m_starLevel; }
        public void setStarLevel(int _value) { _m_starLevel = _value; }
        private int _m_soldierType;
        public int getSoldierType() { return _m_soldierType; }
        public void setSoldierType(int _value) { _m_soldierType = _value; }
        private int _m_soldierLevel;
        public int getSoldierLevel() { return _m_soldierLevel; }
        public void setSoldierLevel(int _value) { _m_soldierLevel = _value; }
        /// <summary>
        /// soldiersMax sits eighth in _fields, far from soldiers, which is first.
        /// </summary>
        private int _m_soldiersMax;
        public int getSoldiersMax() { return _m_soldiersMax; }
        public void setSoldiersMax(int _value) { _m_soldiersMax = _value; }
        private int _m_pos;
        public int getPos() { return _m_pos; }
        public void setPos(int _value) { _m_pos = _value; }
        /// <summary>
        /// Order is soldiers, actorItemId, grade, level, starLevel, soldierType, soldierLevel,
        /// soldiersMax, pos.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_soldiers); _buf.field(ref _m_actorItemId); _buf.field(ref _m_grade); _buf.field(ref _m_level); _buf.field(ref _m_starLevel); _buf.field(ref _m_soldierType); _buf.field(ref _m_soldierLevel); _buf.field(ref _m_soldiersMax); _buf.field(ref _m_pos); }
    }

    /// <summary>
    /// A list of GC2GS_GarrisonActorInfo, six ints, a list of ints, a long power, a string name, a
    /// long uid and an int teamId.
    /// </summary>
    public class GC2GS_GarrisonUserInfo : _AALProtocolStructure
    {
        /// <summary>
        /// Starts empty; each element carries the nine ints of GC2GS_GarrisonActorInfo.
        /// </summary>
        private List<global::GC2GS.GC2GS_GarrisonActorInfo> _m_garrisonTeam = new List<global::GC2GS.GC2GS_GarrisonActorInfo>();
        public List<global::GC2GS.GC2GS_GarrisonActorInfo> getGarrisonTeam() { return _m_garrisonTeam; }
        public void setGarrisonTeam(List<global::GC2GS.GC2GS_GarrisonActorInfo> _value) { _m_garrisonTeam = _value; }
        private int _m_ordnanceType;
        public int getOrdnanceType() { return _m_ordnanceType; }
        public void setOrdnanceType(int _value) { _m_ordnanceType = _value; }
        private int _m_ordnanceLevel;
        public int getOrdnanceLevel() { return _m_ordnanceLevel; }
        public void setOrdnanceLevel(int _value) { _m_ordnanceLevel = _value; }
        /// <summary>
        /// Skill ids and their levels are kept as two pairs, one and two; nothing here checks that
        /// a level is set only when its skill is.
        /// </summary>
        private int _m_skillOne;
        public int getSkillOne() { return _m_skillOne; }
        public void setSkillOne(int _value) { _m_skillOne = _value; }
        private int _m_skillOneLv;
        public int getSkillOneLv() { return _m_skillOneLv; }
        public void setSkillOneLv(int _value) { _m_skillOneLv = _value; }
        private int _m_skillTwo;
        public int getSkillTwo() { return _m_skillTwo; }
        public void setSkillTwo(int _value) { _m_skillTwo = _value; }
        private int _m_skillTwoLv;
        public int getSkillTwoLv() { return _m_skillTwoLv; }
        public void setSkillTwoLv(int _value) { _m_skillTwoLv = _value; }
        /// <summary>
        /// Halos is a list of int, starting empty; GC2GS_BattleTeamInfo has a list of the same name
        /// and type.
        /// </summary>
        private List<int> _m_halos = new List<int>();
        public List<int> getHalos() { return _m_halos; }
        public void setHalos(List<int> _value) { _m_halos = _value; }
        /// <summary>
        /// power is a long here, while GC2GS_WorldCityGridGarrisonUser holds power as an int.
        /// </summary>
        private long _m_power;
        public long getPower() { return _m_power; }
        public void setPower(long _value) { _m_power = _value; }
        private string _m_name;
        public string getName() { return _m_name; }
        public void setName(string _value) { _m_name = _value; }
        private long _m_uid;
        public long getUid() { return _m_uid; }
        public void setUid(long _value) { _m_uid = _value; }
        private int _m_teamId;
        public int getTeamId() { return _m_teamId; }
        public void setTeamId(int _value) { _m_teamId = _value; }
        /// <summary>
        /// The team list goes first and the halos list eighth; order is garrisonTeam, ordnanceType,
        /// ordnanceLevel, skillOne, skillOneLv, skillTwo, skillTwoLv, halos, power, name, uid,
        /// teamId.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_garrisonTeam); _buf.field(ref _m_ordnanceType); _buf.field(ref _m_ordnanceLevel); _buf.field(ref _m_skillOne); _buf.field(ref _m_skillOneLv); _buf.field(ref _m_skillTwo); _buf.field(ref _m_skillTwoLv); _buf.field(ref _m_halos); _buf.field(ref _m_power); _buf.field(ref _m_name); _buf.field(ref _m_uid); _buf.field(ref _m_teamId); }
    }

    /// <summary>
    /// Twelve fields: six with an atk prefix, then six with a def prefix, each set being icon,
    /// name, vip level, guild code, guild name and level. The four strings on each side start null.
    /// </summary>
    public class GC2GS_GatherAtkBattle_Lose_Content : _AALProtocolStructure
    {
        private int _m_atkIcon;
        public int getAtkIcon() { return _m_atkIcon; }
        public void setAtkIcon(int _value) { _m_atkIcon = _value; }
        private string _m_atkName;
        public string getAtkName() { return _m_atkName; }
        public void setAtkName(string _value) { _m_atkName = _value; }
        private int _m_atkVipLvl;
        public int getAtkVipLvl() { return _m_atkVipLvl; }
        public void setAtkVipLvl(int _value) { _m_atkVipLvl = _value; }
        private string _m_atkGuildCode;
        public string getAtkGuildCode() { return _m_atkGuildCode; }
        public void setAtkGuildCode(string _value) { _m_atkGuildCode = _value; }
        private string _m_atkGuildName;
        public string getAtkGuildName() { return _m_atkGuildName; }
        public void setAtkGuildName(string _value) { _m_atkGuildName = _value; }
        private int _m_atkLvl;
        public int getAtkLvl() { return _m_atkLvl; }
        public void setAtkLvl(int _value) { _m_atkLvl = _value; }
        private int _m_defIcon;
        public int getDefIcon() { return _m_defIcon; }
        public void setDefIcon(int _value) { _m_defIcon = _value; }
        private string _m_defName;
        public string getDefName() { return _m_defName; }
        public void setDefName(string _value) { _m_defName = _value; }
        private int _m_defVipLvl;
        public int getDefVipLvl() { return _m_defVipLvl; }
        public void setDefVipLvl(int _value) { _m_defVipLvl = _value; }
        private string _m_defGuildCode;
        public string getDefGuildCode() { return _m_defGuildCode; }
        public void setDefGuildCode(string _value) { _m_defGuildCode = _value; }
        private string _m_defGuildName;
        public string getDefGuildName() { return _m_defGuildName; }
        public void setDefGuildName(string _value) { _m_defGuildName = _value; }
        private int _m_defLvl;
        public int getDefLvl() { return _m_defLvl; }
        public void setDefLvl(int _value) { _m_defLvl = _value; }
        /// <summary>
        /// All six atk fields go to the buffer before any def field, in the order icon, name,
        /// vipLvl, guildCode, guildName, lvl for each side.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_atkIcon); _buf.field(ref _m_atkName); _buf.field(ref _m_atkVipLvl); _buf.field(ref _m_atkGuildCode); _buf.field(ref _m_atkGuildName); _buf.field(ref _m_atkLvl); _buf.field(ref _m_defIcon); _buf.field(ref _m_defName); _buf.field(ref _m_defVipLvl); _buf.field(ref _m_defGuildCode); _buf.field(ref _m_defGuildName); _buf.field(ref _m_defLvl); }
    }

    /// <summary>
    /// Field for field the same as GC2GS_GatherAtkBattle_Lose_Content, with the same names, types
    /// and _fields order; only the class name tells them apart.
    /// </summary>
    public class GC2GS_GatherAtkBattle_WinBack_Content : _AALProtocolStructure
    {
        private int _m_atkIcon;
        public int getAtkIcon() { return _m_atkIcon; }
        public void setAtkIcon(int _value) { _m_atkIcon = _value; }
        private string _m_atkName;
        public string getAtkName() { return _m_atkName; }
        public void setAtkName(string _value) { _m_atkName = _value; }
        private int _m_atkVipLvl;
        public int getAtkVipLvl() { return _m_atkVipLvl; }
        public void setAtkVipLvl(int _value) { _m_atkVipLvl = _value; }
        private string _m_atkGuildCode;
        public string getAtkGuildCode() { return _m_atkGuildCode; }
        public void setAtkGuildCode(string _value) { _m_atkGuildCode = _value; }
        private string _m_atkGuildName;
        public string getAtkGuildName() { return _m_atkGuildName; }
        public void setAtkGuildName(string _value) { _m_atkGuildName = _value; }
        private int _m_atkLvl;
        public int getAtkLvl() { return _m_atkLvl; }
        public void setAtkLvl(int _value) { _m_atkLvl = _value; }
        private int _m_defIcon;
        public int getDefIcon() { return _m_defIcon; }
        public void setDefIcon(int _value) { _m_defIcon = _value; }
        private string _m_defName;
        public string getDefName() { return _m_defName; }
        public void setDefName(string _value) { _m_defName = _value; }
        private int _m_defVipLvl;
        public int getDefVipLvl() { return _m_defVipLvl; }
        public void setDefVipLvl(int _value) { _m_defVipLvl = _value; }
        private string _m_defGuildCode;
        public string getDefGuildCode() { return _m_defGuildCode; }
        public void setDefGuildCode(string _value) { _m_defGuildCode = _value; }
        private string _m_defGuildName;
        public string getDefGuildName() { return _m_defGuildName; }
        public void setDefGuildName(string _value) { _m_defGuildName = _value; }
        private int _m_defLvl;
        public int getDefLvl() { return _m_defLvl; }
        public void setDefLvl(int _value) { _m_defLvl = _value; }
        /// <summary>
        /// Same call order as GC2GS_GatherAtkBattle_Lose_Content, so the two have the same binary
        /// form.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_atkIcon); _buf.field(ref _m_atkName); _buf.field(ref _m_atkVipLvl); _buf.field(ref _m_atkGuildCode); _buf.field(ref _m_atkGuildName); _buf.field(ref _m_atkLvl); _buf.field(ref _m_defIcon); _buf.field(ref _m_defName); _buf.field(ref _m_defVipLvl); _buf.field(ref _m_defGuildCode); _buf.field(ref _m_defGuildName); _buf.field(ref _m_defLvl); }
    }

    /// <summary>
    /// Again the twelve-field atk and def layout; no field here differs from the Lose and WinBack
    /// types above.
    /// </summary>
    public class GC2GS_GatherAtkBattle_Win_Content : _AALProtocolStructure
    {
        private int _m_atkIcon;
        public int getAtkIcon() { return _m_atkIcon; }
        public void setAtkIcon(int _value) { _m_atkIcon = _value; }
        private string _m_atkName;
        public string getAtkName() { return _m_atkName; }
        public void setAtkName(string _value) { _m_atkName = _value; }
        private int _m_atkVipLvl;
        public int getAtkVipLvl() { return _m_atkVipLvl; }
        public void setAtkVipLvl(int _value) { _m_atkVipLvl = _value; }
        private string _m_atkGuildCode;
        public string getAtkGuildCode() { return _m_atkGuildCode; }
        public void setAtkGuildCode(string _value) { _m_atkGuildCode = _value; }
        private string _m_atkGuildName;
        public string getAtkGuildName() { return _m_atkGuildName; }
        public void setAtkGuildName(string _value) { _m_atkGuildName = _value; }
        private int _m_atkLvl;
        public int getAtkLvl() { return _m_atkLvl; }
        public void setAtkLvl(int _value) { _m_atkLvl = _value; }
        private int _m_defIcon;
        public int getDefIcon() { return _m_defIcon; }
        public void setDefIcon(int _value) { _m_defIcon = _value; }
        private string _m_defName;
        public string getDefName() { return _m_defName; }
        public void setDefName(string _value) { _m_defName = _value; }
        private int _m_defVipLvl;
        public int getDefVipLvl() { return _m_defVipLvl; }
        public void setDefVipLvl(int _value) { _m_defVipLvl = _value; }
        private string _m_defGuildCode;
        public string getDefGuildCode() { return _m_defGuildCode; }
        public void setDefGuildCode(string _value) { _m_defGuildCode = _value; }
        private string _m_defGuildName;
        public string getDefGuildName() { return _m_defGuildName; }
        public void setDefGuildName(string _value) { _m_defGuildName = _value; }
        private int _m_defLvl;
        public int getDefLvl() { return _m_defLvl; }
        public void setDefLvl(int _value) { _m_defLvl = _value; }
        /// <summary>
        /// atkIcon through atkLvl, then defIcon through defLvl.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_atkIcon); _buf.field(ref _m_atkName); _buf.field(ref _m_atkVipLvl); _buf.field(ref _m_atkGuildCode); _buf.field(ref _m_atkGuildName); _buf.field(ref _m_atkLvl); _buf.field(ref _m_defIcon); _buf.field(ref _m_defName); _buf.field(ref _m_defVipLvl); _buf.field(ref _m_defGuildCode); _buf.field(ref _m_defGuildName); _buf.field(ref _m_defLvl); }
    }

    /// <summary>
    /// Same twelve fields as the GatherAtkBattle types; the name differs only in GatherAtked
    /// against GatherAtk.
    /// </summary>
    public class GC2GS_GatherAtkedBattle_Lose_Content : _AALProtocolStructure
    {
        private int _m_atkIcon;
        public int getAtkIcon() { return _m_atkIcon; }
        public void setAtkIcon(int _value) { _m_atkIcon = _value; }
        private string _m_atkName;
        public string getAtkName() { return _m_atkName; }
        public void setAtkName(string _value) { _m_atkName = _value; }
        private int _m_atkVipLvl;
        public int getAtkVipLvl() { return _m_atkVipLvl; }
        public void setAtkVipLvl(int _value) { _m_atkVipLvl = _value; }
        private string _m_atkGuildCode;
        public string getAtkGuildCode() { return _m_atkGuildCode; }
        public void setAtkGuildCode(string _value) { _m_atkGuildCode = _value; }
        private string _m_atkGuildName;
        public string getAtkGuildName() { return _m_atkGuildName; }
        public void setAtkGuildName(string _value) { _m_atkGuildName = _value; }
        private int _m_atkLvl;
        public int getAtkLvl() { return _m_atkLvl; }
        public void setAtkLvl(int _value) { _m_atkLvl = _value; }
        private int _m_defIcon;
        public int getDefIcon() { return _m_defIcon; }
        public void setDefIcon(int _value) { _m_defIcon = _value; }
        private string _m_defName;
        public string getDefName() { return _m_defName; }
        public void setDefName(string _value) { _m_defName = _value; }
        private int _m_defVipLvl;
        public int getDefVipLvl() { return _m_defVipLvl; }
        public void setDefVipLvl(int _value) { _m_defVipLvl = _value; }
        private string _m_defGuildCode;
        public string getDefGuildCode() { return _m_defGuildCode; }
        public void setDefGuildCode(string _value) { _m_defGuildCode = _value; }
        private string _m_defGuildName;
        public string getDefGuildName() { return _m_defGuildName; }
        public void setDefGuildName(string _value) { _m_defGuildName = _value; }
        private int _m_defLvl;
        public int getDefLvl() { return _m_defLvl; }
        public void setDefLvl(int _value) { _m_defLvl = _value; }
        /// <summary>
        /// Same order as every twelve-field type in this namespace: the six atk fields, then the
        /// six def fields.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_atkIcon); _buf.field(ref _m_atkName); _buf.field(ref _m_atkVipLvl); _buf.field(ref _m_atkGuildCode); _buf.field(ref _m_atkGuildName); _buf.field(ref _m_atkLvl); _buf.field(ref _m_defIcon); _buf.field(ref _m_defName); _buf.field(ref _m_defVipLvl); _buf.field(ref _m_defGuildCode); _buf.field(ref _m_defGuildName); _buf.field(ref _m_defLvl); }
    }

    /// <summary>
    /// The twelve-field layout once more; the atk and def prefixes stay the same whichever of these
    /// types is used.
    /// </summary>
    public class GC2GS_GatherAtkedBattle_WinBack_Content : _AALProtocolStructure
    {
        private int _m_atkIcon;
        public int getAtkIcon() { return _m_atkIcon; }
        public void setAtkIcon(int _value) { _m_atkIcon = _value; }
        private string _m_atkName;
        public string getAtkName() { return _m_atkName; }
        public void setAtkName(string _value) { _m_atkName = _value; }
        private int _m_atkVipLvl;
        public int getAtkVipLvl() { return _m_atkVipLvl; }
        public void setAtkVipLvl(int _value) { _m_atkVipLvl = _value; }
        private string _m_atkGuildCode;
        public string getAtkGuildCode() { return _m_atkGuildCode; }
        public void setAtkGuildCode(string _value) { _m_atkGuildCode = _value; }
        private string _m_atkGuildName;
        public string getAtkGuildName() { return _m_atkGuildName; }
        public void setAtkGuildName(string _value) { _m_atkGuildName = _value; }
        private int _m_atkLvl;
        public int getAtkLvl() { return _m_atkLvl; }
        public void setAtkLvl(int _value) { _m_atkLvl = _value; }
        private int _m_defIcon;
        public int getDefIcon() { return _m_defIcon; }
        public void setDefIcon(int _value) { _m_defIcon = _value; }
        private string _m_defName;
        public string getDefName() { return _m_defName; }
        public void setDefName(string _value) { _m_defName = _value; }
        private int _m_defVipLvl;
        public int getDefVipLvl() { return _m_defVipLvl; }
        public void setDefVipLvl(int _value) { _m_defVipLvl = _value; }
        private string _m_defGuildCode;
        public string getDefGuildCode() { return _m_defGuildCode; }
        public void setDefGuildCode(string _value) { _m_defGuildCode = _value; }
        private string _m_defGuildName;
        public string getDefGuildName() { return _m_defGuildName; }
        public void setDefGuildName(string _value) { _m_defGuildName = _value; }
        private int _m_defLvl;
        public int getDefLvl() { return _m_defLvl; }
        public void setDefLvl(int _value) { _m_defLvl = _value; }
        /// <summary>
        /// atk fields first, def fields second, each side as icon, name, vipLvl, guildCode,
        /// guildName, lvl.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_atkIcon); _buf.field(ref _m_atkName); _buf.field(ref _m_atkVipLvl); _buf.field(ref _m_atkGuildCode); _buf.field(ref _m_atkGuildName); _buf.field(ref _m_atkLvl); _buf.field(ref _m_defIcon); _buf.field(ref _m_defName); _buf.field(ref _m_defVipLvl); _buf.field(ref _m_defGuildCode); _buf.field(ref _m_defGuildName); _buf.field(ref _m_defLvl); }
    }

    /// <summary>
    /// The last of the six Gather types, with the same twelve fields.
    /// </summary>
    public class GC2GS_GatherAtkedBattle_Win_Content : _AALProtocolStructure
    {
        private int _m_atkIcon;
        public int getAtkIcon() { return _m_atkIcon; }
        public void setAtkIcon(int _value) { _m_atkIcon = _value; }
        private string _m_atkName;
        public string getAtkName() { return _m_atkName; }
        public void setAtkName(string _value) { _m_atkName = _value; }
        private int _m_atkVipLvl;
        public int getAtkVipLvl() { return _m_atkVipLvl; }
        public void setAtkVipLvl(int _value) { _m_atkVipLvl = _value; }
        private string _m_atkGuildCode;
        public string getAtkGuildCode() { return _m_atkGuildCode; }
        public void setAtkGuildCode(string _value) { _m_atkGuildCode = _value; }
        private string _m_atkGuildName;
        public string getAtkGuildName() { return _m_atkGuildName; }
        public void setAtkGuildName(string _value) { _m_atkGuildName = _value; }
        private int _m_atkLvl;
        public int getAtkLvl() { return _m_atkLvl; }
        public void setAtkLvl(int _value) { _m_atkLvl = _value; }
        private int _m_defIcon;
        public int getDefIcon() { return _m_defIcon; }
        public void setDefIcon(int _value) { _m_defIcon = _value; }
        private string _m_defName;
        public string getDefName() { return _m_defName; }
        public void setDefName(string _value) { _m_defName = _value; }
        private int _m_defVipLvl;
        public int getDefVipLvl() { return _m_defVipLvl; }
        public void setDefVipLvl(int _value) { _m_defVipLvl = _value; }
        private string _m_defGuildCode;
        public string getDefGuildCode() { return _m_defGuildCode; }
        public void setDefGuildCode(string _value) { _m_defGuildCode = _value; }
        private string _m_defGuildName;
        public string getDefGuildName() { return _m_defGuildName; }
        public void setDefGuildName(string _value) { _m_defGuildName = _value; }
        private int _m_defLvl;
        public int getDefLvl() { return _m_defLvl; }
        public void setDefLvl(int _value) { _m_defLvl = _value; }
        /// <summary>
        /// Same twelve calls in the same order as the other Gather types.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_atkIcon); _buf.field(ref _m_atkName); _buf.field(ref _m_atkVipLvl); _buf.field(ref _m_atkGuildCode); _buf.field(ref _m_atkGuildName); _buf.field(ref _m_atkLvl); _buf.field(ref _m_defIcon); _buf.field(ref _m_defName); _buf.field(ref _m_defVipLvl); _buf.field(ref _m_defGuildCode); _buf.field(ref _m_defGuildName); _buf.field(ref _m_defLvl); }
    }

    /// <summary>
    /// A single int giftId; the smallest type here besides GC2GS_RuneInfo.
    /// </summary>
    public class GC2GS_GiftInfo : _AALProtocolStructure
    {
        private int _m_giftId;
        public int getGiftId() { return _m_giftId; }
        public void setGiftId(int _value) { _m_giftId = _value; }
        /// <summary>
        /// Hands giftId to the buffer by ref.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_giftId); }
    }

    /// <summary>
    /// A nested GC2GS_GuildBase followed by an int state.
    /// </summary>
    public class GC2GS_GuildApplyStateList : _AALProtocolStructure
    {
        /// <summary>
        /// Null until set, unlike list fields; the nested type carries sixteen fields of its own.
        /// </summary>
        private global::GC2GS.GC2GS_GuildBase _m_guildBase;
        public global::GC2GS.GC2GS_GuildBase getGuildBase() { return _m_guildBase; }
        public void setGuildBase(global::GC2GS.GC2GS_GuildBase _value) { _m_guildBase = _value; }
        private int _m_state;
        public int getState() { return _m_state; }
        public void setState(int _value) { _m_state = _value; }
        /// <summary>
        /// guildBase first, then state.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_guildBase); _buf.field(ref _m_state); }
    }

    /// <summary>
    /// Sixteen fields: a long guildId, ints, six strings, a long guildForce and a long
    /// presidentUid. GC2GS_GuildApplyStateList, GC2GS_GuildInternalInfo and GC2GS_GuildInvite each
    /// nest one of these.
    /// </summary>
    public class GC2GS_GuildBase : _AALProtocolStructure
    {
        private long _m_guildId;
        public long getGuildId() { return _m_guildId; }
        public void setGuildId(long _value) { _m_guildId = _value; }
        private int _m_serverId;
        public int getServerId() { return _m_serverId; }
        public void setServerId(int _value) { _m_serverId = _value; }
        private string _m_guildName;
        public string getGuildName() { return _m_guildName; }
        public void setGuildName(string _value) { _m_guildName = _value; }
        private string _m_guildCode;
        public string getGuildCode() { return _m_guildCode; }
        public void setGuildCode(string _value) { _m_guildCode = _value; }
        private int _m_guildLevel;
        public int getGuildLevel() { return _m_guildLevel; }
        public void setGuildLevel(int _value) { _m_guildLevel = _value; }
        /// <summary>
        /// guildForce is a long, while guildLevel and guildMember around it are ints.
        /// </summary>
        private long _m_guildForce;
        public long getGuildForce() { return _m_guildForce; }
        public void setGuildForce(long _value) { _m_guildForce = _value; }
        private int _m_guildMember;
        public int getGuildMember() { return _m_guildMember; }
        public void setGuildMember(int _value) { _m_guildMember = _value; }
        private string _m_flagInfo;
        public string getFlagInfo() { return _m_flagInfo; }
        public void setFlagInfo(string _value) { _m_flagInfo = _value; }
        private string _m_guildLang;
        public string getGuildLang() { return _m_guildLang; }
        public void setGuildLang(string _value) { _m_guildLang = _value; }
        private int _m_occupyCity;
        public int getOccupyCity() { return _m_occupyCity; }
        public void setOccupyCity(int _value) { _m_occupyCity = _value; }
        /// <summary>
        /// occupyCity and occupyCityLimit are separate ints, and nothing keeps the first at or
        /// below the second.
        /// </summary>
        private int _m_occupyCityLimit;
        public int getOccupyCityLimit() { return _m_occupyCityLimit; }
        public void setOccupyCityLimit(int _value) { _m_occupyCityLimit = _value; }
        /// <summary>
        /// The name is used as it stands; GC2GS_GuildInternalInfo has a guildInternalAnnouce with
        /// the same spelling.
        /// </summary>
        private string _m_guildExternalAnnouce;
        public string getGuildExternalAnnouce() { return _m_guildExternalAnnouce; }
        public void setGuildExternalAnnouce(string _value) { _m_guildExternalAnnouce = _value; }
        private int _m_applyMode;
        public int getApplyMode() { return _m_applyMode; }
        public void setApplyMode(int _value) { _m_applyMode = _value; }
        private int _m_guildProsperity;
        public int getGuildProsperity() { return _m_guildProsperity; }
        public void setGuildProsperity(int _value) { _m_guildProsperity = _value; }
        private long _m_presidentUid;
        public long getPresidentUid() { return _m_presidentUid; }
        public void setPresidentUid(long _value) { _m_presidentUid = _value; }
        private string _m_presidentName;
        public string getPresidentName() { return _m_presidentName; }
        public void setPresidentName(string _value) { _m_presidentName = _value; }
        /// <summary>
        /// Order is guildId, serverId, guildName, guildCode, guildLevel, guildForce, guildMember,
        /// flagInfo, guildLang, occupyCity, occupyCityLimit, guildExternalAnnouce, applyMode,
        /// guildProsperity, presidentUid, presidentName.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_guildId); _buf.field(ref _m_serverId); _buf.field(ref _m_guildName); _buf.field(ref _m_guildCode); _buf.field(ref _m_guildLevel); _buf.field(ref _m_guildForce); _buf.field(ref _m_guildMember); _buf.field(ref _m_flagInfo); _buf.field(ref _m_guildLang); _buf.field(ref _m_occupyCity); _buf.field(ref _m_occupyCityLimit); _buf.field(ref _m_guildExternalAnnouce); _buf.field(ref _m_applyMode); _buf.field(ref _m_guildProsperity); _buf.field(ref _m_presidentUid); _buf.field(ref _m_presidentName); }
    }

    /// <summary>
    /// A long sid, five ints, a long ownGuildId and a bool isAbandon.
    /// </summary>
    public class GC2GS_GuildCityInfo : _AALProtocolStructure
    {
        private long _m_sid;
        public long getSid() { return _m_sid; }
        public void setSid(long _value) { _m_sid = _value; }
        private int _m_serverId;
        public int getServerId() { return _m_serverId; }
        public void setServerId(int _value) { _m_serverId = _value; }
        private int _m_cityId;
        public int getCityId() { return _m_cityId; }
        public void setCityId(int _value) { _m_cityId = _value; }
        private int _m_level;
        public int getLevel() { return _m_level; }
        public void setLevel(int _value) { _m_level = _value; }
        private int _m_state;
        public int getState() { return _m_state; }
        public void setState(int _value) { _m_state = _value; }
        /// <summary>
        /// stateRemain is an int kept next to state; nothing here counts it down.
        /// </summary>
        private int _m_stateRemain;
        public int getStateRemain() { return _m_stateRemain; }
        public void setStateRemain(int _value) { _m_stateRemain = _value; }
        private long _m_ownGuildId;
        public long getOwnGuildId() { return _m_ownGuildId; }
        public void setOwnGuildId(long _value) { _m_ownGuildId = _value; }
        private bool _m_isAbandon;
        public bool getIsAbandon() { return _m_isAbandon; }
        public void setIsAbandon(bool _value) { _m_isAbandon = _value; }
        /// <summary>
        /// Order is sid, serverId, cityId, level, state, stateRemain, ownGuildId, isAbandon.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_sid); _buf.field(ref _m_serverId); _buf.field(ref _m_cityId); _buf.field(ref _m_level); _buf.field(ref _m_state); _buf.field(ref _m_stateRemain); _buf.field(ref _m_ownGuildId); _buf.field(ref _m_isAbandon); }
    }

    /// <summary>
    /// Two ints and a list of ints named stage.
    /// </summary>
    public class GC2GS_GuildGoalInfo : _AALProtocolStructure
    {
        private int _m_refId;
        public int getRefId() { return _m_refId; }
        public void setRefId(int _value) { _m_refId = _value; }
        private int _m_taskValue;
        public int getTaskValue() { return _m_taskValue; }
        public void setTaskValue(int _value) { _m_taskValue = _value; }
        /// <summary>
        /// Starts empty and is shared by reference through the getter and setter.
        /// </summary>
        private List<int> _m_stage = new List<int>();
        public List<int> getStage() { return _m_stage; }
        public void setStage(List<int> _value) { _m_stage = _value; }
        /// <summary>
        /// refId, taskValue, then the stage list.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_refId); _buf.field(ref _m_taskValue); _buf.field(ref _m_stage); }
    }

    /// <summary>
    /// Five ints, a long and a string; the long sid is fifth, between maxHelpTimes and icon.
    /// </summary>
    public class GC2GS_GuildHelp : _AALProtocolStructure
    {
        private int _m_type;
        public int getType() { return _m_type; }
        public void setType(int _value) { _m_type = _value; }
        private int _m_refId;
        public int getRefId() { return _m_refId; }
        public void setRefId(int _value) { _m_refId = _value; }
        /// <summary>
        /// helpTimes and maxHelpTimes are independent ints; helpTimes 6 with maxHelpTimes 5 is
        /// stored as set.
        /// </summary>
        private int _m_helpTimes;
        public int getHelpTimes() { return _m_helpTimes; }
        public void setHelpTimes(int _value) { _m_helpTimes = _value; }
        private int _m_maxHelpTimes;
        public int getMaxHelpTimes() { return _m_maxHelpTimes; }
        public void setMaxHelpTimes(int _value) { _m_maxHelpTimes = _value; }
        private long _m_sid;
        public long getSid() { return _m_sid; }
        public void setSid(long _value) { _m_sid = _value; }
        private int _m_icon;
        public int getIcon() { return _m_icon; }
        public void setIcon(int _value) { _m_icon = _value; }
        private string _m_playerName;
        public string getPlayerName() { return _m_playerName; }
        public void setPlayerName(string _value) { _m_playerName = _value; }
        /// <summary>
        /// Order is type, refId, helpTimes, maxHelpTimes, sid, icon, playerName.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_type); _buf.field(ref _m_refId); _buf.field(ref _m_helpTimes); _buf.field(ref _m_maxHelpTimes); _buf.field(ref _m_sid); _buf.field(ref _m_icon); _buf.field(ref _m_playerName); }
    }

    /// <summary>
    /// Wraps a GC2GS_GuildBase with an int experience and a string announce.
    /// </summary>
    public class GC2GS_GuildInternalInfo : _AALProtocolStructure
    {
        /// <summary>
        /// Null until set.
        /// </summary>
        private global::GC2GS.GC2GS_GuildBase _m_guildBase;
        public global::GC2GS.GC2GS_GuildBase getGuildBase() { return _m_guildBase; }
        public void setGuildBase(global::GC2GS.GC2GS_GuildBase _value) { _m_guildBase = _value; }
        private int _m_guildExperience;
        public int getGuildExperience() { return _m_guildExperience; }
        public void setGuildExperience(int _value) { _m_guildExperience = _value; }
        private string _m_guildInternalAnnouce;
        public string getGuildInternalAnnouce() { return _m_guildInternalAnnouce; }
        public void setGuildInternalAnnouce(string _value) { _m_guildInternalAnnouce = _value; }
        /// <summary>
        /// guildBase, guildExperience, guildInternalAnnouce, in that order.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_guildBase); _buf.field(ref _m_guildExperience); _buf.field(ref _m_guildInternalAnnouce); }
    }

    /// <summary>
    /// A GC2GS_GuildBase and a long expiredTime; nothing here compares expiredTime to the clock.
    /// </summary>
    public class GC2GS_GuildInvite : _AALProtocolStructure
    {
        private global::GC2GS.GC2GS_GuildBase _m_guildBase;
        public global::GC2GS.GC2GS_GuildBase getGuildBase() { return _m_guildBase; }
        public void setGuildBase(global::GC2GS.GC2GS_GuildBase _value) { _m_guildBase = _value; }
        private long _m_expiredTime;
        public long getExpiredTime() { return _m_expiredTime; }
        public void setExpiredTime(long _value) { _m_expiredTime = _value; }
        /// <summary>
        /// guildBase first, then expiredTime.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_guildBase); _buf.field(ref _m_expiredTime); }
    }

    /// <summary>
    /// A nested GC2GS_MemberBasicInfo and four more fields: a long joinTime and three ints.
    /// </summary>
    public class GC2GS_GuildMemberInfo : _AALProtocolStructure
    {
        /// <summary>
        /// Null until setMember is called.
        /// </summary>
        private global::GC2GS.GC2GS_MemberBasicInfo _m_member;
        public global::GC2GS.GC2GS_MemberBasicInfo getMember() { return _m_member; }
        public void setMember(global::GC2GS.GC2GS_MemberBasicInfo _value) { _m_member = _value; }
        private long _m_joinTime;
        public long getJoinTime() { return _m_joinTime; }
        public void setJoinTime(long _value) { _m_joinTime = _value; }
        private int _m_guildJob;
        public int getGuildJob() { return _m_guildJob; }
        public void setGuildJob(int _value) { _m_guildJob = _value; }
        /// <summary>
        /// donate and todayDonate are separate ints; nothing here keeps todayDonate at or below
        /// donate.
        /// </summary>
        private int _m_donate;
        public int getDonate() { return _m_donate; }
        public void setDonate(int _value) { _m_donate = _value; }
        private int _m_todayDonate;
        public int getTodayDonate() { return _m_todayDonate; }
        public void setTodayDonate(int _value) { _m_todayDonate = _value; }
        /// <summary>
        /// Order is member, joinTime, guildJob, donate, todayDonate.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_member); _buf.field(ref _m_joinTime); _buf.field(ref _m_guildJob); _buf.field(ref _m_donate); _buf.field(ref _m_todayDonate); }
    }

    /// <summary>
    /// An int rank, three strings and two ints; unlike GC2GS_PlayerRankInfo it carries flagInfo and
    /// level.
    /// </summary>
    public class GC2GS_GuildRankInfo : _AALProtocolStructure
    {
        private int _m_rank;
        public int getRank() { return _m_rank; }
        public void setRank(int _value) { _m_rank = _value; }
        private string _m_guildCode;
        public string getGuildCode() { return _m_guildCode; }
        public void setGuildCode(string _value) { _m_guildCode = _value; }
        private string _m_guildName;
        public string getGuildName() { return _m_guildName; }
        public void setGuildName(string _value) { _m_guildName = _value; }
        private string _m_flagInfo;
        public string getFlagInfo() { return _m_flagInfo; }
        public void setFlagInfo(string _value) { _m_flagInfo = _value; }
        private int _m_level;
        public int getLevel() { return _m_level; }
        public void setLevel(int _value) { _m_level = _value; }
        private int _m_value;
        public int getValue() { return _m_value; }
        public void setValue(int _value) { _m_value = _value; }
        /// <summary>
        /// Order is rank, guildCode, guildName, flagInfo, level, value.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_rank); _buf.field(ref _m_guildCode); _buf.field(ref _m_guildName); _buf.field(ref _m_flagInfo); _buf.field(ref _m_level); _buf.field(ref _m_value); }
    }

    /// <summary>
    /// The twelve-field atk and def layout, the same as the Gather types.
    /// </summary>
    public class GC2GS_HitCityFightMail : _AALProtocolStructure
    {
        private int _m_atkIcon;
        public int getAtkIcon() { return _m_atkIcon; }
        public void setAtkIcon(int _value) { _m_atkIcon = _value; }
        private string _m_atkName;
        public string getAtkName() { return _m_atkName; }
        public void setAtkName(string _value) { _m_atkName = _value; }
        private int _m_atkVipLvl;
        public int getAtkVipLvl() { return _m_atkVipLvl; }
        public void setAtkVipLvl(int _value) { _m_atkVipLvl = _value; }
        private string _m_atkGuildCode;
        public string getAtkGuildCode() { return _m_atkGuildCode; }
        public void setAtkGuildCode(string _value) { _m_atkGuildCode = _value; }
        private string _m_atkGuildName;
        public string getAtkGuildName() { return _m_atkGuildName; }
        public void setAtkGuildName(string _value) { _m_atkGuildName = _value; }
        private int _m_atkLvl;
        public int getAtkLvl() { return _m_atkLvl; }
        public void setAtkLvl(int _value) { _m_atkLvl = _value; }
        private int _m_defIcon;
        public int getDefIcon() { return _m_defIcon; }
        public void setDefIcon(int _value) { _m_defIcon = _value; }
        private string _m_defName;
        public string getDefName() { return _m_defName; }
        public void setDefName(string _value) { _m_defName = _value; }
        private int _m_defVipLvl;
        public int getDefVipLvl() { return _m_defVipLvl; }
        public void setDefVipLvl(int _value) { _m_defVipLvl = _value; }
        private string _m_defGuildCode;
        public string getDefGuildCode() { return _m_defGuildCode; }
        public void setDefGuildCode(string _value) { _m_defGuildCode = _value; }
        private string _m_defGuildName;
        public string getDefGuildName() { return _m_defGuildName; }
        public void setDefGuildName(string _value) { _m_defGuildName = _value; }
        private int _m_defLvl;
        public int getDefLvl() { return _m_defLvl; }
        public void setDefLvl(int _value) { _m_defLvl = _value; }
        /// <summary>
        /// Same twelve calls in the same order as those types.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_atkIcon); _buf.field(ref _m_atkName); _buf.field(ref _m_atkVipLvl); _buf.field(ref _m_atkGuildCode); _buf.field(ref _m_atkGuildName); _buf.field(ref _m_atkLvl); _buf.field(ref _m_defIcon); _buf.field(ref _m_defName); _buf.field(ref _m_defVipLvl); _buf.field(ref _m_defGuildCode); _buf.field(ref _m_defGuildName); _buf.field(ref _m_defLvl); }
    }

    /// <summary>
    /// Holds only a list of GC2GS_ItemInfo, which starts empty.
    /// </summary>
    public class GC2GS_ItemGroup : _AALProtocolStructure
    {
        /// <summary>
        /// Each element carries an int itemId and an int quanity.
        /// </summary>
        private List<global::GC2GS.GC2GS_ItemInfo> _m_itemList = new List<global::GC2GS.GC2GS_ItemInfo>();
        public List<global::GC2GS.GC2GS_ItemInfo> getItemList() { return _m_itemList; }
        public void setItemList(List<global::GC2GS.GC2GS_ItemInfo> _value) { _m_itemList = _value; }
        /// <summary>
        /// Hands the whole list to the buffer in one call.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_itemList); }
    }

    /// <summary>
    /// Two ints, itemId and quanity; the name quanity is used as it stands.
    /// </summary>
    public class GC2GS_ItemInfo : _AALProtocolStructure
    {
        private int _m_itemId;
        public int getItemId() { return _m_itemId; }
        public void setItemId(int _value) { _m_itemId = _value; }
        private int _m_quanity;
        public int getQuanity() { return _m_quanity; }
        public void setQuanity(int _value) { _m_quanity = _value; }
        /// <summary>
        /// itemId then quanity.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_itemId); _buf.field(ref _m_quanity); }
    }

    /// <summary>
    /// Four ints: refId, star, useTime and attempts.
    /// </summary>
    public class GC2GS_LevelInfo : _AALProtocolStructure
    {
        private int _m_refId;
        public int getRefId() { return _m_refId; }
        public void setRefId(int _value) { _m_refId = _value; }
        private int _m_star;
        public int getStar() { return _m_star; }
        public void setStar(int _value) { _m_star = _value; }
        private int _m_useTime;
        public int getUseTime() { return _m_useTime; }
        public void setUseTime(int _value) { _m_useTime = _value; }
        private int _m_attempts;
        public int getAttempts() { return _m_attempts; }
        public void setAttempts(int _value) { _m_attempts = _value; }
        /// <summary>
        /// Order is refId, star, useTime, attempts.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_refId); _buf.field(ref _m_star); _buf.field(ref _m_useTime); _buf.field(ref _m_attempts); }
    }

    /// <summary>
    /// The twelve-field atk and def layout again.
    /// </summary>
    public class GC2GS_MarchCastleMail : _AALProtocolStructure
    {
        private int _m_atkIcon;
        public int getAtkIcon() { return _m_atkIcon; }
        public void setAtkIcon(int _value) { _m_atkIcon = _value; }
        private string _m_atkName;
        public string getAtkName() { return _m_atkName; }
        public void setAtkName(string _value) { _m_atkName = _value; }
        private int _m_atkVipLvl;
        public int getAtkVipLvl() { return _m_atkVipLvl; }
        public void setAtkVipLvl(int _value) { _m_atkVipLvl = _value; }
        private string _m_atkGuildCode;
        public string getAtkGuildCode() { return _m_atkGuildCode; }
        public void setAtkGuildCode(string _value) { _m_atkGuildCode = _value; }
        private string _m_atkGuildName;
        public string getAtkGuildName() { return _m_atkGuildName; }
        public void setAtkGuildName(string _value) { _m_atkGuildName = _value; }
        private int _m_atkLvl;
        public int getAtkLvl() { return _m_atkLvl; }
        public void setAtkLvl(int _value) { _m_atkLvl = _value; }
        private int _m_defIcon;
        public int getDefIcon() { return _m_defIcon; }
        public void setDefIcon(int _value) { _m_defIcon = _value; }
        private string _m_defName;
        public string getDefName() { return _m_defName; }
        public void setDefName(string _value) { _m_defName = _value; }
        private int _m_defVipLvl;
        public int getDefVipLvl() { return _m_defVipLvl; }
        public void setDefVipLvl(int _value) { _m_defVipLvl = _value; }
        private string _m_defGuildCode;
        public string getDefGuildCode() { return _m_defGuildCode; }
        public void setDefGuildCode(string _value) { _m_defGuildCode = _value; }
        private string _m_defGuildName;
        public string getDefGuildName() { return _m_defGuildName; }
        public void setDefGuildName(string _value) { _m_defGuildName = _value; }
        private int _m_defLvl;
        public int getDefLvl() { return _m_defLvl; }
        public void setDefLvl(int _value) { _m_defLvl = _value; }
        /// <summary>
        /// atk fields then def fields, the same as GC2GS_HitCityFightMail.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_atkIcon); _buf.field(ref _m_atkName); _buf.field(ref _m_atkVipLvl); _buf.field(ref _m_atkGuildCode); _buf.field(ref _m_atkGuildName); _buf.field(ref _m_atkLvl); _buf.field(ref _m_defIcon); _buf.field(ref _m_defName); _buf.field(ref _m_defVipLvl); _buf.field(ref _m_defGuildCode); _buf.field(ref _m_defGuildName); _buf.field(ref _m_defLvl); }
    }

    /// <summary>
    /// An int type, a list of strings and a string content; the same three field kinds that
    /// GC2GS_ChatInfo carries after its userInfo.
    /// </summary>
    public class GC2GS_MarqueeInfo : _AALProtocolStructure
    {
        private int _m_type;
        public int getType() { return _m_type; }
        public void setType(int _value) { _m_type = _value; }
        /// <summary>
        /// Starts empty; shared by reference through getArgs and setArgs.
        /// </summary>
        private List<string> _m_args = new List<string>();
        public List<string> getArgs() { return _m_args; }
        public void setArgs(List<string> _value) { _m_args = _value; }
        private string _m_content;
        public string getContent() { return _m_content; }
        public void setContent(string _value) { _m_content = _value; }
        /// <summary>
        /// Order is type, args, content.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_type); _buf.field(ref _m_args); _buf.field(ref _m_content); }
    }

    /// <summary>
    /// Thirteen fields: a long uid, ints, a string name, and longs for force, feats and fightPower.
    /// GC2GS_GuildMemberInfo nests one of these.
    /// </summary>
    public class GC2GS_MemberBasicInfo : _AALProtocolStructure
    {
        private long _m_uid;
        public long getUid() { return _m_uid; }
        public void setUid(long _value) { _m_uid = _value; }
        private int _m_serverId;
        public int getServerId() { return _m_serverId; }
        public void setServerId(int _value) { _m_serverId = _value; }
        private string _m_name;
        public string getName() { return _m_name; }
        public void setName(string _value) { _m_name = _value; }
        private int _m_level;
        public int getLevel() { return _m_level; }
        public void setLevel(int _value) { _m_level = _value; }
        private long _m_force;
        public long getForce() { return _m_force; }
        public void setForce(long _value) { _m_force = _value; }
        /// <summary>
        /// x and y are ints here, while GC2GS_WorldCityUserInfo stores its position as floats.
        /// </summary>
        private int _m_x;
        public int getX() { return _m_x; }
        public void setX(int _value) { _m_x = _value; }
        private int _m_y;
        public int getY() { return _m_y; }
        public void setY(int _value) { _m_y = _value; }
        /// <summary>
        /// lastOnlineTime is an int, while other times in this namespace, such as tm and joinTime,
        /// are longs.
        /// </summary>
        private int _m_lastOnlineTime;
        public int getLastOnlineTime() { return _m_lastOnlineTime; }
        public void setLastOnlineTime(int _value) { _m_lastOnlineTime = _value; }
        private int _m_icon;
        public int getIcon() { return _m_icon; }
        public void setIcon(int _value) { _m_icon = _value; }
        private int _m_mainCityLevel;
        public int getMainCityLevel() { return _m_mainCityLevel; }
        public void setMainCityLevel(int _value) { _m_mainCityLevel = _value; }
        private int _m_militaryRank;
        public int getMilitaryRank() { return _m_militaryRank; }
        public void setMilitaryRank(int _value) { _m_militaryRank = _value; }
        private long _m_feats;
        public long getFeats() { return _m_feats; }
        public void setFeats(long _value) { _m_feats = _value; }
        /// <summary>
        /// fightPower is a long here but an int in GC2GS_PlayerSimpleInfo.
        /// </summary>
        private long _m_fightPower;
        public long getFightPower() { return _m_fightPower; }
        public void setFightPower(long _value) { _m_fightPower = _value; }
        /// <summary>
        /// Order is uid, serverId, name, level, force, x, y, lastOnlineTime, icon, mainCityLevel,
        /// militaryRank, feats, fightPower.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_uid); _buf.field(ref _m_serverId); _buf.field(ref _m_name); _buf.field(ref _m_level); _buf.field(ref _m_force); _buf.field(ref _m_x); _buf.field(ref _m_y); _buf.field(ref _m_lastOnlineTime); _buf.field(ref _m_icon); _buf.field(ref _m_mainCityLevel); _buf.field(ref _m_militaryRank); _buf.field(ref _m_feats); _buf.field(ref _m_fightPower); }
    }

    /// <summary>
    /// Only the six atk fields and no def fields, so its binary form is the first half of the
    /// twelve-field types.
    /// </summary>
    public class GC2GS_MobBattle_Lose_Content : _AALProtocolStructure
    {
        private int _m_atkIcon;
        public int getAtkIcon() { return _m_atkIcon; }
        public void setAtkIcon(int _value) { _m_atkIcon = _value; }
        private string _m_atkName;
        public string getAtkName() { return _m_atkName; }
        public void setAtkName(string _value) { _m_atkName = _value; }
        private int _m_atkVipLvl;
        public int getAtkVipLvl() { return _m_atkVipLvl; }
        public void setAtkVipLvl(int _value) { _m_atkVipLvl = _value; }
        private string _m_atkGuildCode;
        public string getAtkGuildCode() { return _m_atkGuildCode; }
        public void setAtkGuildCode(string _value) { _m_atkGuildCode = _value; }
        private string _m_atkGuildName;
        public string getAtkGuildName() { return _m_atkGuildName; }
        public void setAtkGuildName(string _value) { _m_atkGuildName = _value; }
        private int _m_atkLvl;
        public int getAtkLvl() { return _m_atkLvl; }
        public void setAtkLvl(int _value) { _m_atkLvl = _value; }
        /// <summary>
        /// atkIcon, atkName, atkVipLvl, atkGuildCode, atkGuildName, atkLvl.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_atkIcon); _buf.field(ref _m_atkName); _buf.field(ref _m_atkVipLvl); _buf.field(ref _m_atkGuildCode); _buf.field(ref _m_atkGuildName); _buf.field(ref _m_atkLvl); }
    }

    /// <summary>
    /// Same six atk fields as GC2GS_MobBattle_Lose_Content.
    /// </summary>
    public class GC2GS_MobBattle_Win_Content : _AALProtocolStructure
    {
        private int _m_atkIcon;
        public int getAtkIcon() { return _m_atkIcon; }
        public void setAtkIcon(int _value) { _m_atkIcon = _value; }
        private string _m_atkName;
        public string getAtkName() { return _m_atkName; }
        public void setAtkName(string _value) { _m_atkName = _value; }
        private int _m_atkVipLvl;
        public int getAtkVipLvl() { return _m_atkVipLvl; }
        public void setAtkVipLvl(int _value) { _m_atkVipLvl = _value; }
        private string _m_atkGuildCode;
        public string getAtkGuildCode() { return _m_atkGuildCode; }
        public void setAtkGuildCode(string _value) { _m_atkGuildCode = _value; }
        private string _m_atkGuildName;
        public string getAtkGuildName() { return _m_atkGuildName; }
        public void setAtkGuildName(string _value) { _m_atkGuildName = _value; }
        private int _m_atkLvl;
        public int getAtkLvl() { return _m_atkLvl; }
        public void setAtkLvl(int _value) { _m_atkLvl = _value; }
        /// <summary>
        /// Same six calls in the same order.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_atkIcon); _buf.field(ref _m_atkName); _buf.field(ref _m_atkVipLvl); _buf.field(ref _m_atkGuildCode); _buf.field(ref _m_atkGuildName); _buf.field(ref _m_atkLvl); }
    }

    /// <summary>
    /// Twenty-two fields: floats for positions and speed, longs for a start time, uid and guildId,
    /// ints for types, ids and counts, and four strings.
    /// </summary>
    public class GC2GS_MyWorldMarchInfo : _AALProtocolStructure
    {
        /// <summary>
        /// targetX and targetY are floats, not ints as in GC2GS_PositionInfo.
        /// </summary>
        private float _m_targetX;
        public float getTargetX() { return _m_targetX; }
        public void setTargetX(float _value) { _m_targetX = _value; }
        private float _m_targetY;
        public float getTargetY() { return _m_targetY; }
        public void setTargetY(float _value) { _m_targetY = _value; }
        private int _m_stageType;
        public int getStageType() { return _m_stageType; }
        public void setStageType(int _value) { _m_stageType = _value; }
        private float _m_cityX;
        public float getCityX() { return _m_cityX; }
        public void setCityX(float _value) { _m_cityX = _value; }
        private float _m_cityY;
        public float getCityY() { return _m_cityY; }
        public void setCityY(float _value) { _m_cityY = _value; }
        private float _m_stageStartX;
        public float getStageStartX() { return _m_stageStartX; }
        public void setStageStartX(float _value) { _m_stageStartX = _value; }
        private float _m_stageStartY;
        public float getStageStartY() { return _m_stageStartY; }
        public void setStageStartY(float _value) { _m_stageStartY = _value; }
        /// <summary>
        /// stageStartTm is a long kept together with stageStartX, stageStartY and stageSpeed;
        /// nothing here works a current position out of them.
        /// </summary>
        private long _m_stageStartTm;
        public long getStageStartTm() { return _m_stageStartTm; }
        public void setStageStartTm(long _value) { _m_stageStartTm = _value; }
        private float _m_stageSpeed;
        public float getStageSpeed() { return _m_stageSpeed; }
        public void setStageSpeed(float _value) { _m_stageSpeed = _value; }
        private long _m_uid;
        public long getUid() { return _m_uid; }
        public void setUid(long _value) { _m_uid = _value; }
        private int _m_teamId;
        public int getTeamId() { return _m_teamId; }
        public void setTeamId(int _value) { _m_teamId = _value; }
        private int _m_targetTypeId;
        public int getTargetTypeId() { return _m_targetTypeId; }
        public void setTargetTypeId(int _value) { _m_targetTypeId = _value; }
        private int _m_targetId;
        public int getTargetId() { return _m_targetId; }
        public void setTargetId(int _value) { _m_targetId = _value; }
        /// <summary>
        /// extraData and extraData2 are plain strings, both null until set.
        /// </summary>
        private string _m_extraData;
        public string getExtraData() { return _m_extraData; }
        public void setExtraData(string _value) { _m_extraData = _value; }
        private string _m_extraData2;
        public string getExtraData2() { return _m_extraData2; }
        public void setExtraData2(string _value) { _m_extraData2 = _value; }
        private string _m_guildCode;
        public string getGuildCode() { return _m_guildCode; }
        public void setGuildCode(string _value) { _m_guildCode = _value; }
        private string _m_name;
        public string getName() { return _m_name; }
        public void setName(string _value) { _m_name = _value; }
        private int _m_marchType;
        public int getMarchType() { return _m_marchType; }
        public void setMarchType(int _value) { _m_marchType = _value; }
        private int _m_acceleCount;
        public int getAcceleCount() { return _m_acceleCount; }
        public void setAcceleCount(int _value) { _m_acceleCount = _value; }
        private int _m_fightResult;
        public int getFightResult() { return _m_fightResult; }
        public void setFightResult(int _value) { _m_fightResult = _value; }
        private long _m_guildId;
        public long getGuildId() { return _m_guildId; }
        public void setGuildId(long _value) { _m_guildId = _value; }
        private int _m_icon;
        public int getIcon() { return _m_icon; }
        public void setIcon(int _value) { _m_icon = _value; }
        /// <summary>
        /// Order is targetX, targetY, stageType, cityX, cityY, stageStartX, stageStartY,
        /// stageStartTm, stageSpeed, uid, teamId, targetTypeId, targetId, extraData, extraData2,
        /// guildCode, name, marchType, acceleCount, fightResult, guildId, icon.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_targetX); _buf.field(ref _m_targetY); _buf.field(ref _m_stageType); _buf.field(ref _m_cityX); _buf.field(ref _m_cityY); _buf.field(ref _m_stageStartX); _buf.field(ref _m_stageStartY); _buf.field(ref _m_stageStartTm); _buf.field(ref _m_stageSpeed); _buf.field(ref _m_uid); _buf.field(ref _m_teamId); _buf.field(ref _m_targetTypeId); _buf.field(ref _m_targetId); _buf.field(ref _m_extraData); _buf.field(ref _m_extraData2); _buf.field(ref _m_guildCode); _buf.field(ref _m_name); _buf.field(ref _m_marchType); _buf.field(ref _m_acceleCount); _buf.field(ref _m_fightResult); _buf.field(ref _m_guildId); _buf.field(ref _m_icon); }
    }

    /// <summary>
    /// An int rank, a string playerName and an int damage; GC2GS_RampartRankInfo has the same three
    /// fields.
    /// </summary>
    public class GC2GS_NpcRankInfo : _AALProtocolStructure
    {
        private int _m_rank;
        public int getRank() { return _m_rank; }
        public void setRank(int _value) { _m_rank = _value; }
        private string _m_playerName;
        public string getPlayerName() { return _m_playerName; }
        public void setPlayerName(string _value) { _m_playerName = _value; }
        private int _m_damage;
        public int getDamage() { return _m_damage; }
        public void setDamage(int _value) { _m_damage = _value; }
        /// <summary>
        /// rank, playerName, damage.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_rank); _buf.field(ref _m_playerName); _buf.field(ref _m_damage); }
    }

    /// <summary>
    /// The twelve-field atk and def layout.
    /// </summary>
    public class GC2GS_PCAtkedBattle_Lose_Content : _AALProtocolStructure
    {
        private int _m_atkIcon;
        public int getAtkIcon() { return _m_atkIcon; }
        public void setAtkIcon(int _value) { _m_atkIcon = _value; }
        private string _m_atkName;
        public string getAtkName() { return _m_atkName; }
        public void setAtkName(string _value) { _m_atkName = _value; }
        private int _m_atkVipLvl;
        public int getAtkVipLvl() { return _m_atkVipLvl; }
        public void setAtkVipLvl(int _value) { _m_atkVipLvl = _value; }
        private string _m_atkGuildCode;
        public string getAtkGuildCode() { return _m_atkGuildCode; }
        public void setAtkGuildCode(string _value) { _m_atkGuildCode = _value; }
        private string _m_atkGuildName;
        public string getAtkGuildName() { return _m_atkGuildName; }
        public void setAtkGuildName(string _value) { _m_atkGuildName = _value; }
        private int _m_atkLvl;
        public int getAtkLvl() { return _m_atkLvl; }
        public void setAtkLvl(int _value) { _m_atkLvl = _value; }
        private int _m_defIcon;
        public int getDefIcon() { return _m_defIcon; }
        public void setDefIcon(int _value) { _m_defIcon = _value; }
        private string _m_defName;
        public string getDefName() { return _m_defName; }
        public void setDefName(string _value) { _m_defName = _value; }
        private int _m_defVipLvl;
        public int getDefVipLvl() { return _m_defVipLvl; }
        public void setDefVipLvl(int _value) { _m_defVipLvl = _value; }
        private string _m_defGuildCode;
        public string getDefGuildCode() { return _m_defGuildCode; }
        public void setDefGuildCode(string _value) { _m_defGuildCode = _value; }
        private string _m_defGuildName;
        public string getDefGuildName() { return _m_defGuildName; }
        public void setDefGuildName(string _value) { _m_defGuildName = _value; }
        private int _m_defLvl;
        public int getDefLvl() { return _m_defLvl; }
        public void setDefLvl(int _value) { _m_defLvl = _value; }
        /// <summary>
        /// atk fields first, then def fields.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_atkIcon); _buf.field(ref _m_atkName); _buf.field(ref _m_atkVipLvl); _buf.field(ref _m_atkGuildCode); _buf.field(ref _m_atkGuildName); _buf.field(ref _m_atkLvl); _buf.field(ref _m_defIcon); _buf.field(ref _m_defName); _buf.field(ref _m_defVipLvl); _buf.field(ref _m_defGuildCode); _buf.field(ref _m_defGuildName); _buf.field(ref _m_defLvl); }
    }

    /// <summary>
    /// Same twelve fields as GC2GS_PCAtkedBattle_Lose_Content.
    /// </summary>
    public class GC2GS_PCAtkedBattle_Win_Content : _AALProtocolStructure
    {
        private int _m_atkIcon;
        public int getAtkIcon() { return _m_atkIcon; }
        public void setAtkIcon(int _value) { _m_atkIcon = _value; }
        private string _m_atkName;
        public string getAtkName() { return _m_atkName; }
        public void setAtkName(string _value) { _m_atkName = _value; }
        private int _m_atkVipLvl;
        public int getAtkVipLvl() { return _m_atkVipLvl; }
        public void setAtkVipLvl(int _value) { _m_atkVipLvl = _value; }
        private string _m_atkGuildCode;
        public string getAtkGuildCode() { return _m_atkGuildCode; }
        public void setAtkGuildCode(string _value) { _m_atkGuildCode = _value; }
        private string _m_atkGuildName;
        public string getAtkGuildName() { return _m_atkGuildName; }
        public void setAtkGuildName(string _value) { _m_atkGuildName = _value; }
        private int _m_atkLvl;
        public int getAtkLvl() { return _m_atkLvl; }
        public void setAtkLvl(int _value) { _m_atkLvl = _value; }
        private int _m_defIcon;
        public int getDefIcon() { return _m_defIcon; }
        public void setDefIcon(int _value) { _m_defIcon = _value; }
        private string _m_defName;
        public string getDefName() { return _m_defName; }
        public void setDefName(string _value) { _m_defName = _value; }
        private int _m_defVipLvl;
        public int getDefVipLvl() { return _m_defVipLvl; }
        public void setDefVipLvl(int _value) { _m_defVipLvl = _value; }
        private string _m_defGuildCode;
        public string getDefGuildCode() { return _m_defGuildCode; }
        public void setDefGuildCode(string _value) { _m_defGuildCode = _value; }
        private string _m_defGuildName;
        public string getDefGuildName() { return _m_defGuildName; }
        public void setDefGuildName(string _value) { _m_defGuildName = _value; }
        private int _m_defLvl;
        public int getDefLvl() { return _m_defLvl; }
        public void setDefLvl(int _value) { _m_defLvl = _value; }
        /// <summary>
        /// Same order as the other twelve-field types.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_atkIcon); _buf.field(ref _m_atkName); _buf.field(ref _m_atkVipLvl); _buf.field(ref _m_atkGuildCode); _buf.field(ref _m_atkGuildName); _buf.field(ref _m_atkLvl); _buf.field(ref _m_defIcon); _buf.field(ref _m_defName); _buf.field(ref _m_defVipLvl); _buf.field(ref _m_defGuildCode); _buf.field(ref _m_defGuildName); _buf.field(ref _m_defLvl); }
    }

    /// <summary>
    /// Twelve-field atk and def layout.
    /// </summary>
    public class GC2GS_PCBattle_Lose_Content : _AALProtocolStructure
    {
        private int _m_atkIcon;
        public int getAtkIcon() { return _m_atkIcon; }
        public void setAtkIcon(int _value) { _m_atkIcon = _value; }
        private string _m_atkName;
        public string getAtkName() { return _m_atkName; }
        public void setAtkName(string _value) { _m_atkName = _value; }
        private int _m_atkVipLvl;
        public int getAtkVipLvl() { return _m_atkVipLvl; }
        public void setAtkVipLvl(int _value) { _m_atkVipLvl = _value; }
        private string _m_atkGuildCode;
        public string getAtkGuildCode() { return _m_atkGuildCode; }
        public void setAtkGuildCode(string _value) { _m_atkGuildCode = _value; }
        private string _m_atkGuildName;
        public string getAtkGuildName() { return _m_atkGuildName; }
        public void setAtkGuildName(string _value) { _m_atkGuildName = _value; }
        private int _m_atkLvl;
        public int getAtkLvl() { return _m_atkLvl; }
        public void setAtkLvl(int _value) { _m_atkLvl = _value; }
        private int _m_defIcon;
        public int getDefIcon() { return _m_defIcon; }
        public void setDefIcon(int _value) { _m_defIcon = _value; }
        private string _m_defName;
        public string getDefName() { return _m_defName; }
        public void setDefName(string _value) { _m_defName = _value; }
        private int _m_defVipLvl;
        public int getDefVipLvl() { return _m_defVipLvl; }
        public void setDefVipLvl(int _value) { _m_defVipLvl = _value; }
        private string _m_defGuildCode;
        public string getDefGuildCode() { return _m_defGuildCode; }
        public void setDefGuildCode(string _value) { _m_defGuildCode = _value; }
        private string _m_defGuildName;
        public string getDefGuildName() { return _m_defGuildName; }
        public void setDefGuildName(string _value) { _m_defGuildName = _value; }
        private int _m_defLvl;
        public int getDefLvl() { return _m_defLvl; }
        public void setDefLvl(int _value) { _m_defLvl = _value; }
        /// <summary>
        /// atk then def, six fields each.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_atkIcon); _buf.field(ref _m_atkName); _buf.field(ref _m_atkVipLvl); _buf.field(ref _m_atkGuildCode); _buf.field(ref _m_atkGuildName); _buf.field(ref _m_atkLvl); _buf.field(ref _m_defIcon); _buf.field(ref _m_defName); _buf.field(ref _m_defVipLvl); _buf.field(ref _m_defGuildCode); _buf.field(ref _m_defGuildName); _buf.field(ref _m_defLvl); }
    }

    /// <summary>
    /// Same twelve fields as GC2GS_PCBattle_Lose_Content.
    /// </summary>
    public class GC2GS_PCBattle_Win_Content : _AALProtocolStructure
    {
        private int _m_atkIcon;
        public int getAtkIcon() { return _m_atkIcon; }
        public void setAtkIcon(int _value) { _m_atkIcon = _value; }
        private string _m_atkName;
        public string getAtkName() { return _m_atkName; }
        public void setAtkName(string _value) { _m_atkName = _value; }
        private int _m_atkVipLvl;
        public int getAtkVipLvl() { return _m_atkVipLvl; }
        public void setAtkVipLvl(int _value) { _m_atkVipLvl = _value; }
        private string _m_atkGuildCode;
        public string getAtkGuildCode() { return _m_atkGuildCode; }
        public void setAtkGuildCode(string _value) { _m_atkGuildCode = _value; }
        private string _m_atkGuildName;
        public string getAtkGuildName() { return _m_atkGuildName; }
        public void setAtkGuildName(string _value) { _m_atkGuildName = _value; }
        private int _m_atkLvl;
        public int getAtkLvl() { return _m_atkLvl; }
        public void setAtkLvl(int _value) { _m_atkLvl = _value; }
        private int _m_defIcon;
        public int getDefIcon() { return _m_defIcon; }
        public void setDefIcon(int _value) { _m_defIcon = _value; }
        private string _m_defName;
        public string getDefName() { return _m_defName; }
        public void setDefName(string _value) { _m_defName = _value; }
        private int _m_defVipLvl;
        public int getDefVipLvl() { return _m_defVipLvl; }
        public void setDefVipLvl(int _value) { _m_defVipLvl = _value; }
        private string _m_defGuildCode;
        public string getDefGuildCode() { return _m_defGuildCode; }
        public void setDefGuildCode(string _value) { _m_defGuildCode = _value; }
        private string _m_defGuildName;
        public string getDefGuildName() { return _m_defGuildName; }
        public void setDefGuildName(string _value) { _m_defGuildName = _value; }
        private int _m_defLvl;
        public int getDefLvl() { return _m_defLvl; }
        public void setDefLvl(int _value) { _m_defLvl = _value; }
        /// <summary>
        /// Same twelve calls.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_atkIcon); _buf.field(ref _m_atkName); _buf.field(ref _m_atkVipLvl); _buf.field(ref _m_atkGuildCode); _buf.field(ref _m_atkGuildName); _buf.field(ref _m_atkLvl); _buf.field(ref _m_defIcon); _buf.field(ref _m_defName); _buf.field(ref _m_defVipLvl); _buf.field(ref _m_defGuildCode); _buf.field(ref _m_defGuildName); _buf.field(ref _m_defLvl); }
    }

    /// <summary>
    /// Twelve-field atk and def layout.
    /// </summary>
    public class GC2GS_PCGarAtkedBattle_Lose_Content : _AALProtocolStructure
    {
        private int _m_atkIcon;
        public int getAtkIcon() { return _m_atkIcon; }
        public void setAtkIcon(int _value) { _m_atkIcon = _value; }
        private string _m_atkName;
        public string getAtkName() { return _m_atkName; }
        public void setAtkName(string _value) { _m_atkName = _value; }
        private int _m_atkVipLvl;
        public int getAtkVipLvl() { return _m_atkVipLvl; }
        public void setAtkVipLvl(int _value) { _m_atkVipLvl = _value; }
        private string _m_atkGuildCode;
        public string getAtkGuildCode() { return _m_atkGuildCode; }
        public void setAtkGuildCode(string _value) { _m_atkGuildCode = _value; }
        private string _m_atkGuildName;
        public string getAtkGuildName() { return _m_atkGuildName; }
        public void setAtkGuildName(string _value) { _m_atkGuildName = _value; }
        private int _m_atkLvl;
        public int getAtkLvl() { return _m_atkLvl; }
        public void setAtkLvl(int _value) { _m_atkLvl = _value; }
        private int _m_defIcon;
        public int getDefIcon() { return _m_defIcon; }
        public void setDefIcon(int _value) { _m_defIcon = _value; }
        private string _m_defName;
        public string getDefName() { return _m_defName; }
        public void setDefName(string _value) { _m_defName = _value; }
        private int _m_defVipLvl;
        public int getDefVipLvl() { return _m_defVipLvl; }
        public void setDefVipLvl(int _value) { _m_defVipLvl = _value; }
        private string _m_defGuildCode;
        public string getDefGuildCode() { return _m_defGuildCode; }
        public void setDefGuildCode(string _value) { _m_defGuildCode = _value; }
        private string _m_defGuildName;
        public string getDefGuildName() { return _m_defGuildName; }
        public void setDefGuildName(string _value) { _m_defGuildName = _value; }
        private int _m_defLvl;
        public int getDefLvl() { return _m_defLvl; }
        public void setDefLvl(int _value) { _m_defLvl = _value; }
        /// <summary>
        /// Same order as the other PC types.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_atkIcon); _buf.field(ref _m_atkName); _buf.field(ref _m_atkVipLvl); _buf.field(ref _m_atkGuildCode); _buf.field(ref _m_atkGuildName); _buf.field(ref _m_atkLvl); _buf.field(ref _m_defIcon); _buf.field(ref _m_defName); _buf.field(ref _m_defVipLvl); _buf.field(ref _m_defGuildCode); _buf.field(ref _m_defGuildName); _buf.field(ref _m_defLvl); }
    }

    /// <summary>
    /// Same twelve fields as GC2GS_PCGarAtkedBattle_Lose_Content.
    /// </summary>
    public class GC2GS_PCGarAtkedBattle_Win_Content : _AALProtocolStructure
    {
        private int _m_atkIcon;
        public int getAtkIcon() { return _m_atkIcon; }
        public void setAtkIcon(int _value) { _m_atkIcon = _value; }
        private string _m_atkName;
        public string getAtkName() { return _m_atkName; }
        public void setAtkName(string _value) { _m_atkName = _value; }
        private int _m_atkVipLvl;
        public int getAtkVipLvl() { return _m_atkVipLvl; }
        public void setAtkVipLvl(int _value) { _m_atkVipLvl = _value; }
        private string _m_atkGuildCode;
        public string getAtkGuildCode() { return _m_atkGuildCode; }
        public void setAtkGuildCode(string _value) { _m_atkGuildCode = _value; }
        private string _m_atkGuildName;
        public string getAtkGuildName() { return _m_atkGuildName; }
        public void setAtkGuildName(string _value) { _m_atkGuildName = _value; }
        private int _m_atkLvl;
        public int getAtkLvl() { return _m_atkLvl; }
        public void setAtkLvl(int _value) { _m_atkLvl = _value; }
        private int _m_defIcon;
        public int getDefIcon() { return _m_defIcon; }
        public void setDefIcon(int _value) { _m_defIcon = _value; }
        private string _m_defName;
        public string getDefName() { return _m_defName; }
        public void setDefName(string _value) { _m_defName = _value; }
        private int _m_defVipLvl;
        public int getDefVipLvl() { return _m_defVipLvl; }
        public void setDefVipLvl(int _value) { _m_defVipLvl = _value; }
        private string _m_defGuildCode;
        public string getDefGuildCode() { return _m_defGuildCode; }
        public void setDefGuildCode(string _value) { _m_defGuildCode = _value; }
        private string _m_defGuildName;
        public string getDefGuildName() { return _m_defGuildName; }
        public void setDefGuildName(string _value) { _m_defGuildName = _value; }
        private int _m_defLvl;
        public int getDefLvl() { return _m_defLvl; }
        public void setDefLvl(int _value) { _m_defLvl = _value; }
        /// <summary>
        /// atk fields, then def fields.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_atkIcon); _buf.field(ref _m_atkName); _buf.field(ref _m_atkVipLvl); _buf.field(ref _m_atkGuildCode); _buf.field(ref _m_atkGuildName); _buf.field(ref _m_atkLvl); _buf.field(ref _m_defIcon); _buf.field(ref _m_defName); _buf.field(ref _m_defVipLvl); _buf.field(ref _m_defGuildCode); _buf.field(ref _m_defGuildName); _buf.field(ref _m_defLvl); }
    }

    /// <summary>
    /// Twelve-field atk and def layout.
    /// </summary>
    public class GC2GS_PCGarBattle_Lose_Content : _AALProtocolStructure
    {
        private int _m_atkIcon;
        public int getAtkIcon() { return _m_atkIcon; }
        public void setAtkIcon(int _value) { _m_atkIcon = _value; }
        private string _m_atkName;
        public string getAtkName() { return _m_atkName; }
        public void setAtkName(string _value) { _m_atkName = _value; }
        private int _m_atkVipLvl;
        public int getAtkVipLvl() { return _m_atkVipLvl; }
        public void setAtkVipLvl(int _value) { _m_atkVipLvl = _value; }
        private string _m_atkGuildCode;
        public string getAtkGuildCode() { return _m_atkGuildCode; }
        public void setAtkGuildCode(string _value) { _m_atkGuildCode = _value; }
        private string _m_atkGuildName;
        public string getAtkGuildName() { return _m_atkGuildName; }
        public void setAtkGuildName(string _value) { _m_atkGuildName = _value; }
        private int _m_atkLvl;
        public int getAtkLvl() { return _m_atkLvl; }
        public void setAtkLvl(int _value) { _m_atkLvl = _value; }
        private int _m_defIcon;
        public int getDefIcon() { return _m_defIcon; }
        public void setDefIcon(int _value) { _m_defIcon = _value; }
        private string _m_defName;
        public string getDefName() { return _m_defName; }
        public void setDefName(string _value) { _m_defName = _value; }
        private int _m_defVipLvl;
        public int getDefVipLvl() { return _m_defVipLvl; }
        public void setDefVipLvl(int _value) { _m_defVipLvl = _value; }
        private string _m_defGuildCode;
        public string getDefGuildCode() { return _m_defGuildCode; }
        public void setDefGuildCode(string _value) { _m_defGuildCode = _value; }
        private string _m_defGuildName;
        public string getDefGuildName() { return _m_defGuildName; }
        public void setDefGuildName(string _value) { _m_defGuildName = _value; }
        private int _m_defLvl;
        public int getDefLvl() { return _m_defLvl; }
        public void setDefLvl(int _value) { _m_defLvl = _value; }
        /// <summary>
        /// Same twelve calls in the same order.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_atkIcon); _buf.field(ref _m_atkName); _buf.field(ref _m_atkVipLvl); _buf.field(ref _m_atkGuildCode); _buf.field(ref _m_atkGuildName); _buf.field(ref _m_atkLvl); _buf.field(ref _m_defIcon); _buf.field(ref _m_defName); _buf.field(ref _m_defVipLvl); _buf.field(ref _m_defGuildCode); _buf.field(ref _m_defGuildName); _buf.field(ref _m_defLvl); }
    }

    /// <summary>
    /// Same twelve fields as GC2GS_PCGarBattle_Lose_Content.
    /// </summary>
    public class GC2GS_PCGarBattle_Win_Content : _AALProtocolStructure
    {
        private int _m_atkIcon;
        public int getAtkIcon() { return _m_atkIcon; }
        public void setAtkIcon(int _value) { _m_atkIcon = _value; }
        private string _m_atkName;
        public string getAtkName() { return _m_atkName; }
        public void setAtkName(string _value) { _m_atkName = _value; }
        private int _m_atkVipLvl;
        public int getAtkVipLvl() { return _m_atkVipLvl; }
        public void setAtkVipLvl(int _value) { _m_atkVipLvl = _value; }
        private string _m_atkGuildCode;
        public string getAtkGuildCode() { return _m_atkGuildCode; }
        public void setAtkGuildCode(string _value) { _m_atkGuildCode = _value; }
        private string _m_atkGuildName;
        public string getAtkGuildName() { return _m_atkGuildName; }
        public void setAtkGuildName(string _value) { _m_atkGuildName = _value; }
        private int _m_atkLvl;
        public int getAtkLvl() { return _m_atkLvl; }
        public void setAtkLvl(int _value) { _m_atkLvl = _value; }
        private int _m_defIcon;
        public int getDefIcon() { return _m_defIcon; }
        public void setDefIcon(int _value) { _m_defIcon = _value; }
        private string _m_defName;
        public string getDefName() { return _m_defName; }
        public void setDefName(string _value) { _m_defName = _value; }
        private int _m_defVipLvl;
        public int getDefVipLvl() { return _m_defVipLvl; }
        public void setDefVipLvl(int _value) { _m_defVipLvl = _value; }
        private string _m_defGuildCode;
        public string getDefGuildCode() { return _m_defGuildCode; }
        public void setDefGuildCode(string _value) { _m_defGuildCode = _value; }
        private string _m_defGuildName;
        public string getDefGuildName() { return _m_defGuildName; }
        public void setDefGuildName(string _value) { _m_defGuildName = _value; }
        private int _m_defLvl;
        public int getDefLvl() { return _m_defLvl; }
        public void setDefLvl(int _value) { _m_defLvl = _value; }
        /// <summary>
        /// atk first, def second.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_atkIcon); _buf.field(ref _m_atkName); _buf.field(ref _m_atkVipLvl); _buf.field(ref _m_atkGuildCode); _buf.field(ref _m_atkGuildName); _buf.field(ref _m_atkLvl); _buf.field(ref _m_defIcon); _buf.field(ref _m_defName); _buf.field(ref _m_defVipLvl); _buf.field(ref _m_defGuildCode); _buf.field(ref _m_defGuildName); _buf.field(ref _m_defLvl); }
    }

    /// <summary>
    /// An int rank, two strings and an int value; unlike GC2GS_GuildRankInfo it has no guildCode,
    /// flagInfo or level.
    /// </summary>
    public class GC2GS_PlayerRankInfo : _AALProtocolStructure
    {
        private int _m_rank;
        public int getRank() { return _m_rank; }
        public void setRank(int _value) { _m_rank = _value; }
        private string _m_name;
        public string getName() { return _m_name; }
        public void setName(string _value) { _m_name = _value; }
        private string _m_guildName;
        public string getGuildName() { return _m_guildName; }
        public void setGuildName(string _value) { _m_guildName = _value; }
        private int _m_value;
        public int getValue() { return _m_value; }
        public void setValue(int _value) { _m_value = _value; }
        /// <summary>
        /// rank, name, guildName, value.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_rank); _buf.field(ref _m_name); _buf.field(ref _m_guildName); _buf.field(ref _m_value); }
    }

    /// <summary>
    /// Fourteen fields naming a player: a long uid, ints, a long guildId, strings and a long time.
    /// GC2GS_ChatInfo nests one of these.
    /// </summary>
    public class GC2GS_PlayerSimpleInfo : _AALProtocolStructure
    {
        private long _m_playerUid;
        public long getPlayerUid() { return _m_playerUid; }
        public void setPlayerUid(long _value) { _m_playerUid = _value; }
        private string _m_playerName;
        public string getPlayerName() { return _m_playerName; }
        public void setPlayerName(string _value) { _m_playerName = _value; }
        private int _m_icon;
        public int getIcon() { return _m_icon; }
        public void setIcon(int _value) { _m_icon = _value; }
        private int _m_server;
        public int getServer() { return _m_server; }
        public void setServer(int _value) { _m_server = _value; }
        private int _m_level;
        public int getLevel() { return _m_level; }
        public void setLevel(int _value) { _m_level = _value; }
        /// <summary>
        /// fightPower is an int here, while GC2GS_MemberBasicInfo holds it as a long.
        /// </summary>
        private int _m_fightPower;
        public int getFightPower() { return _m_fightPower; }
        public void setFightPower(int _value) { _m_fightPower = _value; }
        private int _m_vipLevel;
        public int getVipLevel() { return _m_vipLevel; }
        public void setVipLevel(int _value) { _m_vipLevel = _value; }
        private int _m_posX;
        public int getPosX() { return _m_posX; }
        public void setPosX(int _value) { _m_posX = _value; }
        private int _m_posY;
        public int getPosY() { return _m_posY; }
        public void setPosY(int _value) { _m_posY = _value; }
        private long _m_guildId;
        public long getGuildId() { return _m_guildId; }
        public void setGuildId(long _value) { _m_guildId = _value; }
        private string _m_guildCode;
        public string getGuildCode() { return _m_guildCode; }
        public void setGuildCode(string _value) { _m_guildCode = _value; }
        private string _m_guildName;
        public string getGuildName() { return _m_guildName; }
        public void setGuildName(string _value) { _m_guildName = _value; }
        /// <summary>
        /// time is a long; the class does not say what unit it counts in.
        /// </summary>
        private long _m_time;
        public long getTime() { return _m_time; }
        public void setTime(long _value) { _m_time = _value; }
        private int _m_militaryRank;
        public int getMilitaryRank() { return _m_militaryRank; }
        public void setMilitaryRank(int _value) { _m_militaryRank = _value; }
        /// <summary>
        /// Order is playerUid, playerName, icon, server, level, fightPower, vipLevel, posX, posY,
        /// guildId, guildCode, guildName, time, militaryRank.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_playerUid); _buf.field(ref _m_playerName); _buf.field(ref _m_icon); _buf.field(ref _m_server); _buf.field(ref _m_level); _buf.field(ref _m_fightPower); _buf.field(ref _m_vipLevel); _buf.field(ref _m_posX); _buf.field(ref _m_posY); _buf.field(ref _m_guildId); _buf.field(ref _m_guildCode); _buf.field(ref _m_guildName); _buf.field(ref _m_time); _buf.field(ref _m_militaryRank); }
    }

    /// <summary>
    /// Three ints, x, y and serverId; GC2GS_BookmarkInfo nests one.
    /// </summary>
    public class GC2GS_PositionInfo : _AALProtocolStructure
    {
        private int _m_x;
        public int getX() { return _m_x; }
        public void setX(int _value) { _m_x = _value; }
        private int _m_y;
        public int getY() { return _m_y; }
        public void setY(int _value) { _m_y = _value; }
        private int _m_serverId;
        public int getServerId() { return _m_serverId; }
        public void setServerId(int _value) { _m_serverId = _value; }
        /// <summary>
        /// x, y, serverId.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_x); _buf.field(ref _m_y); _buf.field(ref _m_serverId); }
    }

    /// <summary>
    /// A long taskSid, an int state, a list of ints and an int taskRefId.
    /// </summary>
    public class GC2GS_PubTask : _AALProtocolStructure
    {
        private long _m_taskSid;
        public long getTaskSid() { return _m_taskSid; }
        public void setTaskSid(long _value) { _m_taskSid = _value; }
        private int _m_state;
        public int getState() { return _m_state; }
        public void setState(int _value) { _m_state = _value; }
        /// <summary>
        /// Starts empty and is shared by reference.
        /// </summary>
        private List<int> _m_actorRef = new List<int>();
        public List<int> getActorRef() { return _m_actorRef; }
        public void setActorRef(List<int> _value) { _m_actorRef = _value; }
        private int _m_taskRefId;
        public int getTaskRefId() { return _m_taskRefId; }
        public void setTaskRefId(int _value) { _m_taskRefId = _value; }
        /// <summary>
        /// The list sits third in the order, between state and taskRefId.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_taskSid); _buf.field(ref _m_state); _buf.field(ref _m_actorRef); _buf.field(ref _m_taskRefId); }
    }

    /// <summary>
    /// The same three fields in the same order as GC2GS_NpcRankInfo.
    /// </summary>
    public class GC2GS_RampartRankInfo : _AALProtocolStructure
    {
        private int _m_rank;
        public int getRank() { return _m_rank; }
        public void setRank(int _value) { _m_rank = _value; }
        private string _m_playerName;
        public string getPlayerName() { return _m_playerName; }
        public void setPlayerName(string _value) { _m_playerName = _value; }
        private int _m_damage;
        public int getDamage() { return _m_damage; }
        public void setDamage(int _value) { _m_damage = _value; }
        /// <summary>
        /// rank, playerName, damage.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_rank); _buf.field(ref _m_playerName); _buf.field(ref _m_damage); }
    }

    /// <summary>
    /// Two ints, counterType and count.
    /// </summary>
    public class GC2GS_RecordInfo : _AALProtocolStructure
    {
        private int _m_counterType;
        public int getCounterType() { return _m_counterType; }
        public void setCounterType(int _value) { _m_counterType = _value; }
        private int _m_count;
        public int getCount() { return _m_count; }
        public void setCount(int _value) { _m_count = _value; }
        /// <summary>
        /// counterType then count.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_counterType); _buf.field(ref _m_count); }
    }

    /// <summary>
    /// An int type and an int quanity, the same as GC2GS_SoldierInfo.
    /// </summary>
    public class GC2GS_RecruitingInfo : _AALProtocolStructure
    {
        private int _m_type;
        public int getType() { return _m_type; }
        public void setType(int _value) { _m_type = _value; }
        private int _m_quanity;
        public int getQuanity() { return _m_quanity; }
        public void setQuanity(int _value) { _m_quanity = _value; }
        /// <summary>
        /// type then quanity.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_type); _buf.field(ref _m_quanity); }
    }

    /// <summary>
    /// A long uid, two ints and two strings.
    /// </summary>
    public class GC2GS_RevengeMail_Title : _AALProtocolStructure
    {
        private long _m_uid;
        public long getUid() { return _m_uid; }
        public void setUid(long _value) { _m_uid = _value; }
        private int _m_icon;
        public int getIcon() { return _m_icon; }
        public void setIcon(int _value) { _m_icon = _value; }
        private int _m_level;
        public int getLevel() { return _m_level; }
        public void setLevel(int _value) { _m_level = _value; }
        private string _m_guildCode;
        public string getGuildCode() { return _m_guildCode; }
        public void setGuildCode(string _value) { _m_guildCode = _value; }
        private string _m_name;
        public string getName() { return _m_name; }
        public void setName(string _value) { _m_name = _value; }
        /// <summary>
        /// Order is uid, icon, level, guildCode, name.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_uid); _buf.field(ref _m_icon); _buf.field(ref _m_level); _buf.field(ref _m_guildCode); _buf.field(ref _m_name); }
    }

    /// <summary>
    /// Two ints and a list of ints named fetchState.
    /// </summary>
    public class GC2GS_RewardChapter : _AALProtocolStructure
    {
        private int _m_chapterId;
        public int getChapterId() { return _m_chapterId; }
        public void setChapterId(int _value) { _m_chapterId = _value; }
        private int _m_dungeonsType;
        public int getDungeonsType() { return _m_dungeonsType; }
        public void setDungeonsType(int _value) { _m_dungeonsType = _value; }
        /// <summary>
        /// Starts empty; shared by reference.
        /// </summary>
        private List<int> _m_fetchState = new List<int>();
        public List<int> getFetchState() { return _m_fetchState; }
        public void setFetchState(List<int> _value) { _m_fetchState = _value; }
        /// <summary>
        /// chapterId, dungeonsType, then the list.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_chapterId); _buf.field(ref _m_dungeonsType); _buf.field(ref _m_fetchState); }
    }

    /// <summary>
    /// One int itemId; GC2GS_ActorInfo keeps a list of these.
    /// </summary>
    public class GC2GS_RuneInfo : _AALProtocolStructure
    {
        private int _m_itemId;
        public int getItemId() { return _m_itemId; }
        public void setItemId(int _value) { _m_itemId = _value; }
        /// <summary>
        /// Hands itemId to the buffer.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_itemId); }
    }

    /// <summary>
    /// A long uid, an int icon and two strings.
    /// </summary>
    public class GC2GS_ScoutResourcepointBeSpied_Title : _AALProtocolStructure
    {
        private long _m_uid;
        public long getUid() { return _m_uid; }
        public void setUid(long _value) { _m_uid = _value; }
        private int _m_icon;
        public int getIcon() { return _m_icon; }
        public void setIcon(int _value) { _m_icon = _value; }
        private string _m_name;
        public string getName() { return _m_name; }
        public void setName(string _value) { _m_name = _value; }
        private string _m_guildCode;
        public string getGuildCode() { return _m_guildCode; }
        public void setGuildCode(string _value) { _m_guildCode = _value; }
        /// <summary>
        /// uid, icon, name, guildCode.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_uid); _buf.field(ref _m_icon); _buf.field(ref _m_name); _buf.field(ref _m_guildCode); }
    }

    /// <summary>
    /// The same four fields in the same order as GC2GS_ScoutResourcepointBeSpied_Title.
    /// </summary>
    public class GC2GS_ScoutTerritoryBeSpied_Title : _AALProtocolStructure
    {
        private long _m_uid;
        public long getUid() { return _m_uid; }
        public void setUid(long _value) { _m_uid = _value; }
        private int _m_icon;
        public int getIcon() { return _m_icon; }
        public void setIcon(int _value) { _m_icon = _value; }
        private string _m_name;
        public string getName() { return _m_name; }
        public void setName(string _value) { _m_name = _value; }
        private string _m_guildCode;
        public string getGuildCode() { return _m_guildCode; }
        public void setGuildCode(string _value) { _m_guildCode = _value; }
        /// <summary>
        /// Same four calls.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_uid); _buf.field(ref _m_icon); _buf.field(ref _m_name); _buf.field(ref _m_guildCode); }
    }

    /// <summary>
    /// Two ints, type and quanity.
    /// </summary>
    public class GC2GS_SoldierInfo : _AALProtocolStructure
    {
        private int _m_type;
        public int getType() { return _m_type; }
        public void setType(int _value) { _m_type = _value; }
        private int _m_quanity;
        public int getQuanity() { return _m_quanity; }
        public void setQuanity(int _value) { _m_quanity = _value; }
        /// <summary>
        /// type then quanity.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_type); _buf.field(ref _m_quanity); }
    }

    /// <summary>
    /// Two ints, strengthType and score.
    /// </summary>
    public class GC2GS_StrengthScoreInfo : _AALProtocolStructure
    {
        private int _m_strengthType;
        public int getStrengthType() { return _m_strengthType; }
        public void setStrengthType(int _value) { _m_strengthType = _value; }
        private int _m_score;
        public int getScore() { return _m_score; }
        public void setScore(int _value) { _m_score = _value; }
        /// <summary>
        /// strengthType then score.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_strengthType); _buf.field(ref _m_score); }
    }

    /// <summary>
    /// Four ints. progress and finishValue are separate, so progress 12 with finishValue 10 is
    /// stored as set.
    /// </summary>
    public class GC2GS_TaskInfo : _AALProtocolStructure
    {
        private int _m_taskId;
        public int getTaskId() { return _m_taskId; }
        public void setTaskId(int _value) { _m_taskId = _value; }
        private int _m_taskStage;
        public int getTaskStage() { return _m_taskStage; }
        public void setTaskStage(int _value) { _m_taskStage = _value; }
        private int _m_progress;
        public int getProgress() { return _m_progress; }
        public void setProgress(int _value) { _m_progress = _value; }
        private int _m_finishValue;
        public int getFinishValue() { return _m_finishValue; }
        public void setFinishValue(int _value) { _m_finishValue = _value; }
        /// <summary>
        /// taskId, taskStage, progress, finishValue.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_taskId); _buf.field(ref _m_taskStage); _buf.field(ref _m_progress); _buf.field(ref _m_finishValue); }
    }

    /// <summary>
    /// An int timerType, a long objectId, an int remainSec, a long totalTm and an int groupUp.
    /// </summary>
    public class GC2GS_TimerInfo : _AALProtocolStructure
    {
        private int _m_timerType;
        public int getTimerType() { return _m_timerType; }
        public void setTimerType(int _value) { _m_timerType = _value; }
        private long _m_objectId;
        public long getObjectId() { return _m_objectId; }
        public void setObjectId(long _value) { _m_objectId = _value; }
        /// <summary>
        /// remainSec is an int, while totalTm is a long; nothing here keeps one at or below the
        /// other.
        /// </summary>
        private int _m_remainSec;
        public int getRemainSec() { return _m_remainSec; }
        public void setRemainSec(int _value) { _m_remainSec = _value; }
        private long _m_totalTm;
        public long getTotalTm() { return _m_totalTm; }
        public void setTotalTm(long _value) { _m_totalTm = _value; }
        private int _m_groupUp;
        public int getGroupUp() { return _m_groupUp; }
        public void setGroupUp(int _value) { _m_groupUp = _value; }
        /// <summary>
        /// Order is timerType, objectId, remainSec, totalTm, groupUp.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_timerType); _buf.field(ref _m_objectId); _buf.field(ref _m_remainSec); _buf.field(ref _m_totalTm); _buf.field(ref _m_groupUp); }
    }

    /// <summary>
    /// Twelve-field atk and def layout.
    /// </summary>
    public class GC2GS_WCAtkedBattleLose_Content : _AALProtocolStructure
    {
        private int _m_atkIcon;
        public int getAtkIcon() { return _m_atkIcon; }
        public void setAtkIcon(int _value) { _m_atkIcon = _value; }
        private string _m_atkName;
        public string getAtkName() { return _m_atkName; }
        public void setAtkName(string _value) { _m_atkName = _value; }
        private int _m_atkVipLvl;
        public int getAtkVipLvl() { return _m_atkVipLvl; }
        public void setAtkVipLvl(int _value) { _m_atkVipLvl = _value; }
        private string _m_atkGuildCode;
        public string getAtkGuildCode() { return _m_atkGuildCode; }
        public void setAtkGuildCode(string _value) { _m_atkGuildCode = _value; }
        private string _m_atkGuildName;
        public string getAtkGuildName() { return _m_atkGuildName; }
        public void setAtkGuildName(string _value) { _m_atkGuildName = _value; }
        private int _m_atkLvl;
        public int getAtkLvl() { return _m_atkLvl; }
        public void setAtkLvl(int _value) { _m_atkLvl = _value; }
        private int _m_defIcon;
        public int getDefIcon() { return _m_defIcon; }
        public void setDefIcon(int _value) { _m_defIcon = _value; }
        private string _m_defName;
        public string getDefName() { return _m_defName; }
        public void setDefName(string _value) { _m_defName = _value; }
        private int _m_defVipLvl;
        public int getDefVipLvl() { return _m_defVipLvl; }
        public void setDefVipLvl(int _value) { _m_defVipLvl = _value; }
        private string _m_defGuildCode;
        public string getDefGuildCode() { return _m_defGuildCode; }
        public void setDefGuildCode(string _value) { _m_defGuildCode = _value; }
        private string _m_defGuildName;
        public string getDefGuildName() { return _m_defGuildName; }
        public void setDefGuildName(string _value) { _m_defGuildName = _value; }
        private int _m_defLvl;
        public int getDefLvl() { return _m_defLvl; }
        public void setDefLvl(int _value) { _m_defLvl = _value; }
        /// <summary>
        /// atk fields then def fields.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_atkIcon); _buf.field(ref _m_atkName); _buf.field(ref _m_atkVipLvl); _buf.field(ref _m_atkGuildCode); _buf.field(ref _m_atkGuildName); _buf.field(ref _m_atkLvl); _buf.field(ref _m_defIcon); _buf.field(ref _m_defName); _buf.field(ref _m_defVipLvl); _buf.field(ref _m_defGuildCode); _buf.field(ref _m_defGuildName); _buf.field(ref _m_defLvl); }
    }

    /// <summary>
    /// Same twelve fields as GC2GS_WCAtkedBattleLose_Content.
    /// </summary>
    public class GC2GS_WCAtkedBattleWin_Content : _AALProtocolStructure
    {
        private int _m_atkIcon;
        public int getAtkIcon() { return _m_atkIcon; }
        public void setAtkIcon(int _value) { _m_atkIcon = _value; }
        private string _m_atkName;
        public string getAtkName() { return _m_atkName; }
        public void setAtkName(string _value) { _m_atkName = _value; }
        private int _m_atkVipLvl;
        public int getAtkVipLvl() { return _m_atkVipLvl; }
        public void setAtkVipLvl(int _value) { _m_atkVipLvl = _value; }
        private string _m_atkGuildCode;
        public string getAtkGuildCode() { return _m_atkGuildCode; }
        public void setAtkGuildCode(string _value) { _m_atkGuildCode = _value; }
        private string _m_atkGuildName;
        public string getAtkGuildName() { return _m_atkGuildName; }
        public void setAtkGuildName(string _value) { _m_atkGuildName = _value; }
        private int _m_atkLvl;
        public int getAtkLvl() { return _m_atkLvl; }
        public void setAtkLvl(int _value) { _m_atkLvl = _value; }
        private int _m_defIcon;
        public int getDefIcon() { return _m_defIcon; }
        public void setDefIcon(int _value) { _m_defIcon = _value; }
        private string _m_defName;
        public string getDefName() { return _m_defName; }
        public void setDefName(string _value) { _m_defName = _value; }
        private int _m_defVipLvl;
        public int getDefVipLvl() { return _m_defVipLvl; }
        public void setDefVipLvl(int _value) { _m_defVipLvl = _value; }
        private string _m_defGuildCode;
        public string getDefGuildCode() { return _m_defGuildCode; }
        public void setDefGuildCode(string _value) { _m_defGuildCode = _value; }
        private string _m_defGuildName;
        public string getDefGuildName() { return _m_defGuildName; }
        public void setDefGuildName(string _value) { _m_defGuildName = _value; }
        private int _m_defLvl;
        public int getDefLvl() { return _m_defLvl; }
        public void setDefLvl(int _value) { _m_defLvl = _value; }
        /// <summary>
        /// Same order.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_atkIcon); _buf.field(ref _m_atkName); _buf.field(ref _m_atkVipLvl); _buf.field(ref _m_atkGuildCode); _buf.field(ref _m_atkGuildName); _buf.field(ref _m_atkLvl); _buf.field(ref _m_defIcon); _buf.field(ref _m_defName); _buf.field(ref _m_defVipLvl); _buf.field(ref _m_defGuildCode); _buf.field(ref _m_defGuildName); _buf.field(ref _m_defLvl); }
    }

    /// <summary>
    /// Only the six atk fields, like GC2GS_MobBattle_Lose_Content.
    /// </summary>
    public class GC2GS_WCNpcBattleLose_Army_Content : _AALProtocolStructure
    {
        private int _m_atkIcon;
        public int getAtkIcon() { return _m_atkIcon; }
        public void setAtkIcon(int _value) { _m_atkIcon = _value; }
        private string _m_atkName;
        public string getAtkName() { return _m_atkName; }
        public void setAtkName(string _value) { _m_atkName = _value; }
        private int _m_atkVipLvl;
        public int getAtkVipLvl() { return _m_atkVipLvl; }
        public void setAtkVipLvl(int _value) { _m_atkVipLvl = _value; }
        private string _m_atkGuildCode;
        public string getAtkGuildCode() { return _m_atkGuildCode; }
        public void setAtkGuildCode(string _value) { _m_atkGuildCode = _value; }
        private string _m_atkGuildName;
        public string getAtkGuildName() { return _m_atkGuildName; }
        public void setAtkGuildName(string _value) { _m_atkGuildName = _value; }
        private int _m_atkLvl;
        public int getAtkLvl() { return _m_atkLvl; }
        public void setAtkLvl(int _value) { _m_atkLvl = _value; }
        /// <summary>
        /// atkIcon through atkLvl.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_atkIcon); _buf.field(ref _m_atkName); _buf.field(ref _m_atkVipLvl); _buf.field(ref _m_atkGuildCode); _buf.field(ref _m_atkGuildName); _buf.field(ref _m_atkLvl); }
    }

    /// <summary>
    /// Same six atk fields.
    /// </summary>
    public class GC2GS_WCNpcBattleWin_Army_Content : _AALProtocolStructure
    {
        private int _m_atkIcon;
        public int getAtkIcon() { return _m_atkIcon; }
        public void setAtkIcon(int _value) { _m_atkIcon = _value; }
        private string _m_atkName;
        public string getAtkName() { return _m_atkName; }
        public void setAtkName(string _value) { _m_atkName = _value; }
        private int _m_atkVipLvl;
        public int getAtkVipLvl() { return _m_atkVipLvl; }
        public void setAtkVipLvl(int _value) { _m_atkVipLvl = _value; }
        private string _m_atkGuildCode;
        public string getAtkGuildCode() { return _m_atkGuildCode; }
        public void setAtkGuildCode(string _value) { _m_atkGuildCode = _value; }
        private string _m_atkGuildName;
        public string getAtkGuildName() { return _m_atkGuildName; }
        public void setAtkGuildName(string _value) { _m_atkGuildName = _value; }
        private int _m_atkLvl;
        public int getAtkLvl() { return _m_atkLvl; }
        public void setAtkLvl(int _value) { _m_atkLvl = _value; }
        /// <summary>
        /// Same six calls.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_atkIcon); _buf.field(ref _m_atkName); _buf.field(ref _m_atkVipLvl); _buf.field(ref _m_atkGuildCode); _buf.field(ref _m_atkGuildName); _buf.field(ref _m_atkLvl); }
    }

    /// <summary>
    /// Twelve-field atk and def layout, unlike the six-field Npc types beside it.
    /// </summary>
    public class GC2GS_WCPlayerBattleLose_Army_Content : _AALProtocolStructure
    {
        private int _m_atkIcon;
        public int getAtkIcon() { return _m_atkIcon; }
        public void setAtkIcon(int _value) { _m_atkIcon = _value; }
        private string _m_atkName;
        public string getAtkName() { return _m_atkName; }
        public void setAtkName(string _value) { _m_atkName = _value; }
        private int _m_atkVipLvl;
        public int getAtkVipLvl() { return _m_atkVipLvl; }
        public void setAtkVipLvl(int _value) { _m_atkVipLvl = _value; }
        private string _m_atkGuildCode;
        public string getAtkGuildCode() { return _m_atkGuildCode; }
        public void setAtkGuildCode(string _value) { _m_atkGuildCode = _value; }
        private string _m_atkGuildName;
        public string getAtkGuildName() { return _m_atkGuildName; }
        public void setAtkGuildName(string _value) { _m_atkGuildName = _value; }
        private int _m_atkLvl;
        public int getAtkLvl() { return _m_atkLvl; }
        public void setAtkLvl(int _value) { _m_atkLvl = _value; }
        private int _m_defIcon;
        public int getDefIcon() { return _m_defIcon; }
        public void setDefIcon(int _value) { _m_defIcon = _value; }
        private string _m_defName;
        public string getDefName() { return _m_defName; }
        public void setDefName(string _value) { _m_defName = _value; }
        private int _m_defVipLvl;
        public int getDefVipLvl() { return _m_defVipLvl; }
        public void setDefVipLvl(int _value) { _m_defVipLvl = _value; }
        private string _m_defGuildCode;
        public string getDefGuildCode() { return _m_defGuildCode; }
        public void setDefGuildCode(string _value) { _m_defGuildCode = _value; }
        private string _m_defGuildName;
        public string getDefGuildName() { return _m_defGuildName; }
        public void setDefGuildName(string _value) { _m_defGuildName = _value; }
        private int _m_defLvl;
        public int getDefLvl() { return _m_defLvl; }
        public void setDefLvl(int _value) { _m_defLvl = _value; }
        /// <summary>
        /// atk then def.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_atkIcon); _buf.field(ref _m_atkName); _buf.field(ref _m_atkVipLvl); _buf.field(ref _m_atkGuildCode); _buf.field(ref _m_atkGuildName); _buf.field(ref _m_atkLvl); _buf.field(ref _m_defIcon); _buf.field(ref _m_defName); _buf.field(ref _m_defVipLvl); _buf.field(ref _m_defGuildCode); _buf.field(ref _m_defGuildName); _buf.field(ref _m_defLvl); }
    }

    /// <summary>
    /// Same twelve fields as GC2GS_WCPlayerBattleLose_Army_Content.
    /// </summary>
    public class GC2GS_WCPlayerBattleWin_Army_Content : _AALProtocolStructure
    {
        private int _m_atkIcon;
        public int getAtkIcon() { return _m_atkIcon; }
        public void setAtkIcon(int _value) { _m_atkIcon = _value; }
        private string _m_atkName;
        public string getAtkName() { return _m_atkName; }
        public void setAtkName(string _value) { _m_atkName = _value; }
        private int _m_atkVipLvl;
        public int getAtkVipLvl() { return _m_atkVipLvl; }
        public void setAtkVipLvl(int _value) { _m_atkVipLvl = _value; }
        private string _m_atkGuildCode;
        public string getAtkGuildCode() { return _m_atkGuildCode; }
        public void setAtkGuildCode(string _value) { _m_atkGuildCode = _value; }
        private string _m_atkGuildName;
        public string getAtkGuildName() { return _m_atkGuildName; }
        public void setAtkGuildName(string _value) { _m_atkGuildName = _value; }
        private int _m_atkLvl;
        public int getAtkLvl() { return _m_atkLvl; }
        public void setAtkLvl(int _value) { _m_atkLvl = _value; }
        private int _m_defIcon;
        public int getDefIcon() { return _m_defIcon; }
        public void setDefIcon(int _value) { _m_defIcon = _value; }
        private string _m_defName;
        public string getDefName() { return _m_defName; }
        public void setDefName(string _value) { _m_defName = _value; }
        private int _m_defVipLvl;
        public int getDefVipLvl() { return _m_defVipLvl; }
        public void setDefVipLvl(int _value) { _m_defVipLvl = _value; }
        private string _m_defGuildCode;
        public string getDefGuildCode() { return _m_defGuildCode; }
        public void setDefGuildCode(string _value) { _m_defGuildCode = _value; }
        private string _m_defGuildName;
        public string getDefGuildName() { return _m_defGuildName; }
        public void setDefGuildName(string _value) { _m_defGuildName = _value; }
        private int _m_defLvl;
        public int getDefLvl() { return _m_defLvl; }
        public void setDefLvl(int _value) { _m_defLvl = _value; }
        /// <summary>
        /// Same twelve calls.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_atkIcon); _buf.field(ref _m_atkName); _buf.field(ref _m_atkVipLvl); _buf.field(ref _m_atkGuildCode); _buf.field(ref _m_atkGuildName); _buf.field(ref _m_atkLvl); _buf.field(ref _m_defIcon); _buf.field(ref _m_defName); _buf.field(ref _m_defVipLvl); _buf.field(ref _m_defGuildCode); _buf.field(ref _m_defGuildName); _buf.field(ref _m_defLvl); }
    }

    /// <summary>
    /// An int awardIndex, a long uid and two strings.
    /// </summary>
    public class GC2GS_WorldCityAward : _AALProtocolStructure
    {
        private int _m_awardIndex;
        public int getAwardIndex() { return _m_awardIndex; }
        public void setAwardIndex(int _value) { _m_awardIndex = _value; }
        private long _m_uid;
        public long getUid() { return _m_uid; }
        public void setUid(long _value) { _m_uid = _value; }
        private string _m_playerName;
        public string getPlayerName() { return _m_playerName; }
        public void setPlayerName(string _value) { _m_playerName = _value; }
        private string _m_guildCode;
        public string getGuildCode() { return _m_guildCode; }
        public void setGuildCode(string _value) { _m_guildCode = _value; }
        /// <summary>
        /// awardIndex, uid, playerName, guildCode.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_awardIndex); _buf.field(ref _m_uid); _buf.field(ref _m_playerName); _buf.field(ref _m_guildCode); }
    }

    /// <summary>
    /// Two ints, a long guildId, three strings and an int cityState.
    /// </summary>
    public class GC2GS_WorldCityBriefInfo : _AALProtocolStructure
    {
        private int _m_cityId;
        public int getCityId() { return _m_cityId; }
        public void setCityId(int _value) { _m_cityId = _value; }
        private int _m_level;
        public int getLevel() { return _m_level; }
        public void setLevel(int _value) { _m_level = _value; }
        private long _m_guildId;
        public long getGuildId() { return _m_guildId; }
        public void setGuildId(long _value) { _m_guildId = _value; }
        private string _m_guildCode;
        public string getGuildCode() { return _m_guildCode; }
        public void setGuildCode(string _value) { _m_guildCode = _value; }
        private string _m_guildName;
        public string getGuildName() { return _m_guildName; }
        public void setGuildName(string _value) { _m_guildName = _value; }
        private string _m_flagInfo;
        public string getFlagInfo() { return _m_flagInfo; }
        public void setFlagInfo(string _value) { _m_flagInfo = _value; }
        private int _m_cityState;
        public int getCityState() { return _m_cityState; }
        public void setCityState(int _value) { _m_cityState = _value; }
        /// <summary>
        /// Order is cityId, level, guildId, guildCode, guildName, flagInfo, cityState.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_cityId); _buf.field(ref _m_level); _buf.field(ref _m_guildId); _buf.field(ref _m_guildCode); _buf.field(ref _m_guildName); _buf.field(ref _m_flagInfo); _buf.field(ref _m_cityState); }
    }

    /// <summary>
    /// A long uid, a string name and an int power.
    /// </summary>
    public class GC2GS_WorldCityGridGarrisonUser : _AALProtocolStructure
    {
        private long _m_uid;
        public long getUid() { return _m_uid; }
        public void setUid(long _value) { _m_uid = _value; }
        private string _m_name;
        public string getName() { return _m_name; }
        public void setName(string _value) { _m_name = _value; }
        /// <summary>
        /// power is an int here, while GC2GS_GarrisonUserInfo holds it as a long.
        /// </summary>
        private int _m_power;
        public int getPower() { return _m_power; }
        public void setPower(int _value) { _m_power = _value; }
        /// <summary>
        /// uid, name, power.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_uid); _buf.field(ref _m_name); _buf.field(ref _m_power); }
    }

    /// <summary>
    /// Ten fields ending in a list of CG2GS_WorldCityGridGuildId.
    /// </summary>
    public class GC2GS_WorldCityInfo : _AALProtocolStructure
    {
        private int _m_cityId;
        public int getCityId() { return _m_cityId; }
        public void setCityId(int _value) { _m_cityId = _value; }
        private int _m_state;
        public int getState() { return _m_state; }
        public void setState(int _value) { _m_state = _value; }
        private int _m_level;
        public int getLevel() { return _m_level; }
        public void setLevel(int _value) { _m_level = _value; }
        private int _m_exp;
        public int getExp() { return _m_exp; }
        public void setExp(int _value) { _m_exp = _value; }
        private long _m_ownGuildId;
        public long getOwnGuildId() { return _m_ownGuildId; }
        public void setOwnGuildId(long _value) { _m_ownGuildId = _value; }
        private string _m_guildCode;
        public string getGuildCode() { return _m_guildCode; }
        public void setGuildCode(string _value) { _m_guildCode = _value; }
        private string _m_guildName;
        public string getGuildName() { return _m_guildName; }
        public void setGuildName(string _value) { _m_guildName = _value; }
        /// <summary>
        /// rampartsDamage is an int; nothing here limits its range.
        /// </summary>
        private int _m_rampartsDamage;
        public int getRampartsDamage() { return _m_rampartsDamage; }
        public void setRampartsDamage(int _value) { _m_rampartsDamage = _value; }
        private int _m_stateRemain;
        public int getStateRemain() { return _m_stateRemain; }
        public void setStateRemain(int _value) { _m_stateRemain = _value; }
        /// <summary>
        /// Starts empty; each element carries gridIndex, guildId and garrrisonCount.
        /// </summary>
        private List<global::GC2GS.CG2GS_WorldCityGridGuildId> _m_gridInfoList = new List<global::GC2GS.CG2GS_WorldCityGridGuildId>();
        public List<global::GC2GS.CG2GS_WorldCityGridGuildId> getGridInfoList() { return _m_gridInfoList; }
        public void setGridInfoList(List<global::GC2GS.CG2GS_WorldCityGridGuildId> _value) { _m_gridInfoList = _value; }
        /// <summary>
        /// The list goes last, after stateRemain.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_cityId); _buf.field(ref _m_state); _buf.field(ref _m_level); _buf.field(ref _m_exp); _buf.field(ref _m_ownGuildId); _buf.field(ref _m_guildCode); _buf.field(ref _m_guildName); _buf.field(ref _m_rampartsDamage); _buf.field(ref _m_stateRemain); _buf.field(ref _m_gridInfoList); }
    }

    /// <summary>
    /// A long guildId, two strings, a long uid, an int castleLevel and float positions.
    /// </summary>
    public class GC2GS_WorldCityUserInfo : _AALProtocolStructure
    {
        private long _m_guildId;
        public long getGuildId() { return _m_guildId; }
        public void setGuildId(long _value) { _m_guildId = _value; }
        private string _m_guildCode;
        public string getGuildCode() { return _m_guildCode; }
        public void setGuildCode(string _value) { _m_guildCode = _value; }
        private string _m_name;
        public string getName() { return _m_name; }
        public void setName(string _value) { _m_name = _value; }
        private long _m_uid;
        public long getUid() { return _m_uid; }
        public void setUid(long _value) { _m_uid = _value; }
        private int _m_castleLevel;
        public int getCastleLevel() { return _m_castleLevel; }
        public void setCastleLevel(int _value) { _m_castleLevel = _value; }
        /// <summary>
        /// posX and posY are floats here, where GC2GS_PlayerSimpleInfo and GC2GS_BldgInfo use ints.
        /// </summary>
        private float _m_posX;
        public float getPosX() { return _m_posX; }
        public void setPosX(float _value) { _m_posX = _value; }
        private float _m_posY;
        public float getPosY() { return _m_posY; }
        public void setPosY(float _value) { _m_posY = _value; }
        /// <summary>
        /// Order is guildId, guildCode, name, uid, castleLevel, posX, posY.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_guildId); _buf.field(ref _m_guildCode); _buf.field(ref _m_name); _buf.field(ref _m_uid); _buf.field(ref _m_castleLevel); _buf.field(ref _m_posX); _buf.field(ref _m_posY); }
    }

    /// <summary>
    /// An int teamId, an int hadVisitSec and two floats.
    /// </summary>
    public class GC2GS_WorldCityVisitTeamInfo : _AALProtocolStructure
    {
        private int _m_teamId;
        public int getTeamId() { return _m_teamId; }
        public void setTeamId(int _value) { _m_teamId = _value; }
        private int _m_hadVisitSec;
        public int getHadVisitSec() { return _m_hadVisitSec; }
        public void setHadVisitSec(int _value) { _m_hadVisitSec = _value; }
        /// <summary>
        /// curProgress and expectProgress are separate floats; nothing here keeps one at or below
        /// the other.
        /// </summary>
        private float _m_curProgress;
        public float getCurProgress() { return _m_curProgress; }
        public void setCurProgress(float _value) { _m_curProgress = _value; }
        private float _m_expectProgress;
        public float getExpectProgress() { return _m_expectProgress; }
        public void setExpectProgress(float _value) { _m_expectProgress = _value; }
        /// <summary>
        /// teamId, hadVisitSec, curProgress, expectProgress.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_teamId); _buf.field(ref _m_hadVisitSec); _buf.field(ref _m_curProgress); _buf.field(ref _m_expectProgress); }
    }

    /// <summary>
    /// Two ints and a float value.
    /// </summary>
    public class GC2GS_PassiveEffectInfo : _AALProtocolStructure
    {
        private int _m_effectType;
        public int getEffectType() { return _m_effectType; }
        public void setEffectType(int _value) { _m_effectType = _value; }
        private int _m_valueType;
        public int getValueType() { return _m_valueType; }
        public void setValueType(int _value) { _m_valueType = _value; }
        private float _m_value;
        public float getValue() { return _m_value; }
        public void setValue(float _value) { _m_value = _value; }
        /// <summary>
        /// effectType, valueType, value.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_effectType); _buf.field(ref _m_valueType); _buf.field(ref _m_value); }
    }

    /// <summary>
    /// Two ints, areaId and state.
    /// </summary>
    public class GC2GS_AreaInfo : _AALProtocolStructure
    {
        private int _m_areaId;
        public int getAreaId() { return _m_areaId; }
        public void setAreaId(int _value) { _m_areaId = _value; }
        private int _m_state;
        public int getState() { return _m_state; }
        public void setState(int _value) { _m_state = _value; }
        /// <summary>
        /// areaId then state.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_areaId); _buf.field(ref _m_state); }
    }

    /// <summary>
    /// Four ints; the name armyQuanity is used as it stands.
    /// </summary>
    public class GC2GS_TeamHeroInfo : _AALProtocolStructure
    {
        private int _m_heroId;
        public int getHeroId() { return _m_heroId; }
        public void setHeroId(int _value) { _m_heroId = _value; }
        private int _m_armyType;
        public int getArmyType() { return _m_armyType; }
        public void setArmyType(int _value) { _m_armyType = _value; }
        private int _m_armyQuanity;
        public int getArmyQuanity() { return _m_armyQuanity; }
        public void setArmyQuanity(int _value) { _m_armyQuanity = _value; }
        private int _m_soldierStrengthenLv;
        public int getSoldierStrengthenLv() { return _m_soldierStrengthenLv; }
        public void setSoldierStrengthenLv(int _value) { _m_soldierStrengthenLv = _value; }
        /// <summary>
        /// heroId, armyType, armyQuanity, soldierStrengthenLv.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_heroId); _buf.field(ref _m_armyType); _buf.field(ref _m_armyQuanity); _buf.field(ref _m_soldierStrengthenLv); }
    }

    /// <summary>
    /// An int index, a long fightingPower, a list of GC2GS_TeamHeroInfo, three ints, a list of
    /// ints, more ints and a bool.
    /// </summary>
    public class GC2GS_BattleTeamInfo : _AALProtocolStructure
    {
        private int _m_index;
        public int getIndex() { return _m_index; }
        public void setIndex(int _value) { _m_index = _value; }
        private long _m_fightingPower;
        public long getFightingPower() { return _m_fightingPower; }
        public void setFightingPower(long _value) { _m_fightingPower = _value; }
        /// <summary>
        /// Starts empty; each element carries four ints.
        /// </summary>
        private List<global::GC2GS.GC2GS_TeamHeroInfo> _m_heroes = new List<global::GC2GS.GC2GS_TeamHeroInfo>();
        public List<global::GC2GS.GC2GS_TeamHeroInfo> getHeroes() { return _m_heroes; }
        public void setHeroes(List<global::GC2GS.GC2GS_TeamHeroInfo> _value) { _m_heroes = _value; }
        private int _m_ordnanceId;
        public int getOrdnanceId() { return _m_ordnanceId; }
        public void setOrdnanceId(int _value) { _m_ordnanceId = _value; }
        private int _m_marchingStatus;
        public int getMarchingStatus() { return _m_marchingStatus; }
        public void setMarchingStatus(int _value) { _m_marchingStatus = _value; }
        /// <summary>
        /// Starts empty, like the halos list in GC2GS_GarrisonUserInfo.
        /// </summary>
        private List<int> _m_halos = new List<int>();
        public List<int> getHalos() { return _m_halos; }
        public void setHalos(List<int> _value) { _m_halos = _value; }
        private int _m_warSkill1;
        public int getWarSkill1() { return _m_warSkill1; }
        public void setWarSkill1(int _value) { _m_warSkill1 = _value; }
        private int _m_warSkill2;
        public int getWarSkill2() { return _m_warSkill2; }
        public void setWarSkill2(int _value) { _m_warSkill2 = _value; }
        private bool _m_isAutoBattleArmy;
        public bool getIsAutoBattleArmy() { return _m_isAutoBattleArmy; }
        public void setIsAutoBattleArmy(bool _value) { _m_isAutoBattleArmy = _value; }
        /// <summary>
        /// Order is index, fightingPower, heroes, ordnanceId, marchingStatus, halos, warSkill1,
        /// warSkill2, isAutoBattleArmy.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_index); _buf.field(ref _m_fightingPower); _buf.field(ref _m_heroes); _buf.field(ref _m_ordnanceId); _buf.field(ref _m_marchingStatus); _buf.field(ref _m_halos); _buf.field(ref _m_warSkill1); _buf.field(ref _m_warSkill2); _buf.field(ref _m_isAutoBattleArmy); }
    }
}
