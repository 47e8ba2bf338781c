// The game protocol's messages in GC2GS.p005_WorldCityOp: ids, fields, getters and setters, and their binary form (ALProtocolBuf).
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace GC2GS.p005_WorldCityOp
{
    /// <summary>
    /// CityHegemonyState calls no id-taking base constructor, so it carries no message ids of its
    /// own. It appears in this namespace as the element type of
    /// GC2GS_005_053_GetCityHegemonyStateRes's state list, which makes its four fields the
    /// per-entry layout of that list. Its int fields start at 0 and hasGift starts at false until a
    /// setter runs.
    /// </summary>
    public class CityHegemonyState : _AALProtocolStructure
    {
        private int _m_areaType;
        public int getAreaType() { return _m_areaType; }
        public void setAreaType(int _value) { _m_areaType = _value; }
        private int _m_cityState;
        public int getCityState() { return _m_cityState; }
        public void setCityState(int _value) { _m_cityState = _value; }
        private int _m_remainCD;
        public int getRemainCD() { return _m_remainCD; }
        public void setRemainCD(int _value) { _m_remainCD = _value; }
        private bool _m_hasGift;
        public bool getHasGift() { return _m_hasGift; }
        public void setHasGift(bool _value) { _m_hasGift = _value; }
        /// <summary>
        /// The order of these calls is the only description of the encoded layout: areaType,
        /// cityState, remainCD, hasGift. Because each member is passed by ref, the buffer can
        /// assign it in place as well as read it. Reordering, inserting or removing a call changes
        /// the bytes of every list entry that embeds this structure.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_areaType); _buf.field(ref _m_cityState); _buf.field(ref _m_remainCD); _buf.field(ref _m_hasGift); }
    }

    /// <summary>
    /// Carries one int, areaId. It shares the id pair (5, 1) with GC2GS_005_001_LoadWorldCityRes,
    /// and that response also sends back an areaId as its first field.
    /// </summary>
    public class GC2GS_005_001_LoadWorldCity : _AALProtocolStructure
    {
        /// <summary>
        /// The pair passed to the base constructor is 5, which every message class in this
        /// namespace uses and which matches the p005 in its name, and then 1, which matches the 001
        /// in the class name. Each class below follows the same pattern.
        /// </summary>
        public GC2GS_005_001_LoadWorldCity() : base(5, 1) { }
        private int _m_areaId;
        public int getAreaId() { return _m_areaId; }
        public void setAreaId(int _value) { _m_areaId = _value; }
        /// <summary>
        /// A single field, so the encoded body is just areaId. A message that is never set sends 0.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_areaId); }
    }

    /// <summary>
    /// Requests a city position as two ints. The reply, GC2GS_005_002_MoveMyCityRes, declares the
    /// same pair (5, 2).
    /// </summary>
    public class GC2GS_005_002_MoveMyCity : _AALProtocolStructure
    {
        public GC2GS_005_002_MoveMyCity() : base(5, 2) { }
        private int _m_posX;
        public int getPosX() { return _m_posX; }
        public void setPosX(int _value) { _m_posX = _value; }
        private int _m_posY;
        public int getPosY() { return _m_posY; }
        public void setPosY(int _value) { _m_posY = _value; }
        /// <summary>
        /// posX is encoded before posY, and both are int. Messages elsewhere in this namespace send
        /// positions as float, so values cannot be copied between those setters without a
        /// conversion.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_posX); _buf.field(ref _m_posY); }
    }

    /// <summary>
    /// Prefixes the request's two coordinates with a resultCode. Its body is therefore resultCode,
    /// posX, posY: one int longer than the request, with the coordinates shifted by one position.
    /// </summary>
    public class GC2GS_005_002_MoveMyCityRes : _AALProtocolStructure
    {
        public GC2GS_005_002_MoveMyCityRes() : base(5, 2) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        private int _m_posX;
        public int getPosX() { return _m_posX; }
        public void setPosX(int _value) { _m_posX = _value; }
        private int _m_posY;
        public int getPosY() { return _m_posY; }
        public void setPosY(int _value) { _m_posY = _value; }
        /// <summary>
        /// The resultCode value is encoded first and comes through as a plain int. This class
        /// assigns no meaning to particular codes.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_posX); _buf.field(ref _m_posY); }
    }

    /// <summary>
    /// Sends teamId, posX, posY and resId as four ints in that order. Its reply,
    /// GC2GS_005_003_MarchCollectionRes, returns only resultCode and teamId, so the caller must
    /// keep the position and resId if it needs them after the reply.
    /// </summary>
    public class GC2GS_005_003_MarchCollection : _AALProtocolStructure
    {
        public GC2GS_005_003_MarchCollection() : base(5, 3) { }
        private int _m_teamId;
        public int getTeamId() { return _m_teamId; }
        public void setTeamId(int _value) { _m_teamId = _value; }
        private int _m_posX;
        public int getPosX() { return _m_posX; }
        public void setPosX(int _value) { _m_posX = _value; }
        private int _m_posY;
        public int getPosY() { return _m_posY; }
        public void setPosY(int _value) { _m_posY = _value; }
        private int _m_resId;
        public int getResId() { return _m_resId; }
        public void setResId(int _value) { _m_resId = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_teamId); _buf.field(ref _m_posX); _buf.field(ref _m_posY); _buf.field(ref _m_resId); }
    }

    /// <summary>
    /// Carries only a teamId under (5, 8). GC2GS_005_009_MarchAccelerate has the same one-int body,
    /// so only the second id tells the two apart.
    /// </summary>
    public class GC2GS_005_008_MarchCancle : _AALProtocolStructure
    {
        public GC2GS_005_008_MarchCancle() : base(5, 8) { }
        private int _m_teamId;
        public int getTeamId() { return _m_teamId; }
        public void setTeamId(int _value) { _m_teamId = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_teamId); }
    }

    /// <summary>
    /// Same single-teamId body as GC2GS_005_008_MarchCancle, distinguished only by the id 9.
    /// </summary>
    public class GC2GS_005_009_MarchAccelerate : _AALProtocolStructure
    {
        public GC2GS_005_009_MarchAccelerate() : base(5, 9) { }
        private int _m_teamId;
        public int getTeamId() { return _m_teamId; }
        public void setTeamId(int _value) { _m_teamId = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_teamId); }
    }

    /// <summary>
    /// The _fields override is empty, so the encoded message is just the pair (5, 10) with no body.
    /// </summary>
    public class GC2GS_005_010_MarchMoveCityRandomRes : _AALProtocolStructure
    {
        public GC2GS_005_010_MarchMoveCityRandomRes() : base(5, 10) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    /// <summary>
    /// Sends teamId, posX, posY as ints. Its layout matches the first three fields of
    /// GC2GS_005_003_MarchCollection, but without the trailing resId.
    /// </summary>
    public class GC2GS_005_011_MarchMonster : _AALProtocolStructure
    {
        public GC2GS_005_011_MarchMonster() : base(5, 11) { }
        private int _m_teamId;
        public int getTeamId() { return _m_teamId; }
        public void setTeamId(int _value) { _m_teamId = _value; }
        private int _m_posX;
        public int getPosX() { return _m_posX; }
        public void setPosX(int _value) { _m_posX = _value; }
        private int _m_posY;
        public int getPosY() { return _m_posY; }
        public void setPosY(int _value) { _m_posY = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_teamId); _buf.field(ref _m_posX); _buf.field(ref _m_posY); }
    }

    /// <summary>
    /// Targets an entity by a long targetUid and gives the position as float, unlike the int
    /// coordinates in GC2GS_005_002_MoveMyCity and GC2GS_005_011_MarchMonster. The wire layout is
    /// int, long, float, float.
    /// </summary>
    public class GC2GS_005_017_MarchHitCastle : _AALProtocolStructure
    {
        public GC2GS_005_017_MarchHitCastle() : base(5, 17) { }
        private int _m_teamId;
        public int getTeamId() { return _m_teamId; }
        public void setTeamId(int _value) { _m_teamId = _value; }
        private long _m_targetUid;
        public long getTargetUid() { return _m_targetUid; }
        public void setTargetUid(long _value) { _m_targetUid = _value; }
        /// <summary>
        /// float here rather than int, so fractional positions survive encoding. A caller holding
        /// int coordinates gets an implicit widening conversion when it calls setPosX.
        /// </summary>
        private float _m_posX;
        public float getPosX() { return _m_posX; }
        public void setPosX(float _value) { _m_posX = _value; }
        private float _m_posY;
        public float getPosY() { return _m_posY; }
        public void setPosY(float _value) { _m_posY = _value; }
        /// <summary>
        /// Order is teamId, targetUid, posX, posY. GC2GS_005_018_MarchGarrison repeats this exact
        /// order, so the two differ only by the second id.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_teamId); _buf.field(ref _m_targetUid); _buf.field(ref _m_posX); _buf.field(ref _m_posY); }
    }

    /// <summary>
    /// Same four fields, types and order as GC2GS_005_017_MarchHitCastle under (5, 18). Any change
    /// to one layout does not carry over to the other, because each class lists its own fields.
    /// </summary>
    public class GC2GS_005_018_MarchGarrison : _AALProtocolStructure
    {
        public GC2GS_005_018_MarchGarrison() : base(5, 18) { }
        private int _m_teamId;
        public int getTeamId() { return _m_teamId; }
        public void setTeamId(int _value) { _m_teamId = _value; }
        private long _m_targetUid;
        public long getTargetUid() { return _m_targetUid; }
        public void setTargetUid(long _value) { _m_targetUid = _value; }
        private float _m_posX;
        public float getPosX() { return _m_posX; }
        public void setPosX(float _value) { _m_posX = _value; }
        private float _m_posY;
        public float getPosY() { return _m_posY; }
        public void setPosY(float _value) { _m_posY = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_teamId); _buf.field(ref _m_targetUid); _buf.field(ref _m_posX); _buf.field(ref _m_posY); }
    }

    /// <summary>
    /// Carries no fields. Sending it transmits only the pair (5, 19).
    /// </summary>
    public class GC2GS_005_019_MarchDetection : _AALProtocolStructure
    {
        public GC2GS_005_019_MarchDetection() : base(5, 19) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    /// <summary>
    /// Sends teamId, cityId, gridId as ints. GC2GS_005_025_CityGridGarrison has an identical body,
    /// so 24 versus 25 is the only difference on the wire.
    /// </summary>
    public class GC2GS_005_024_CityGridAttack : _AALProtocolStructure
    {
        public GC2GS_005_024_CityGridAttack() : base(5, 24) { }
        private int _m_teamId;
        public int getTeamId() { return _m_teamId; }
        public void setTeamId(int _value) { _m_teamId = _value; }
        private int _m_cityId;
        public int getCityId() { return _m_cityId; }
        public void setCityId(int _value) { _m_cityId = _value; }
        private int _m_gridId;
        public int getGridId() { return _m_gridId; }
        public void setGridId(int _value) { _m_gridId = _value; }
        /// <summary>
        /// The three ints are encoded in the order teamId, cityId, gridId. This is the same order
        /// used by the garrison variant below.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_teamId); _buf.field(ref _m_cityId); _buf.field(ref _m_gridId); }
    }

    /// <summary>
    /// Identical layout to GC2GS_005_024_CityGridAttack. Its reply
    /// GC2GS_005_025_CityGridGarrisonRes also matches the attack reply field for field.
    /// </summary>
    public class GC2GS_005_025_CityGridGarrison : _AALProtocolStructure
    {
        public GC2GS_005_025_CityGridGarrison() : base(5, 25) { }
        private int _m_teamId;
        public int getTeamId() { return _m_teamId; }
        public void setTeamId(int _value) { _m_teamId = _value; }
        private int _m_cityId;
        public int getCityId() { return _m_cityId; }
        public void setCityId(int _value) { _m_cityId = _value; }
        private int _m_gridId;
        public int getGridId() { return _m_gridId; }
        public void setGridId(int _value) { _m_gridId = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_teamId); _buf.field(ref _m_cityId); _buf.field(ref _m_gridId); }
    }

    /// <summary>
    /// Identifies a grid by citySid plus index. These are two ints, encoded citySid first.
    /// </summary>
    public class GC2GS_005_026_GetCityGridInfo : _AALProtocolStructure
    {
        public GC2GS_005_026_GetCityGridInfo() : base(5, 26) { }
        private int _m_citySid;
        public int getCitySid() { return _m_citySid; }
        public void setCitySid(int _value) { _m_citySid = _value; }
        private int _m_index;
        public int getIndex() { return _m_index; }
        public void setIndex(int _value) { _m_index = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_citySid); _buf.field(ref _m_index); }
    }

    /// <summary>
    /// Reply under (5, 26). It returns guild details, an npcRemain count and a list of garrison
    /// entries.
    /// </summary>
    public class GC2GS_005_026_GetCityGridInfoRes : _AALProtocolStructure
    {
        public GC2GS_005_026_GetCityGridInfoRes() : base(5, 26) { }
        private long _m_guildId;
        public long getGuildId() { return _m_guildId; }
        public void setGuildId(long _value) { _m_guildId = _value; }
        /// <summary>
        /// Strings start as null until set. What the buffer writes for a null string is decided by
        /// ALProtocolBuf, not here.
        /// </summary>
        private string _m_guildName;
        public string getGuildName() { return _m_guildName; }
        public void setGuildName(string _value) { _m_guildName = _value; }
        private string _m_guildCode;
        public string getGuildCode() { return _m_guildCode; }
        public void setGuildCode(string _value) { _m_guildCode = _value; }
        private int _m_npcRemain;
        public int getNpcRemain() { return _m_npcRemain; }
        public void setNpcRemain(int _value) { _m_npcRemain = _value; }
        /// <summary>
        /// The list starts empty rather than null, so a reply whose list was never touched still
        /// holds a list object. The getter returns this same instance, so entries a caller adds to
        /// it are the ones encoded. setGarrisonList replaces the instance outright, and may store
        /// null.
        /// </summary>
        private List<global::GC2GS.GC2GS_WorldCityGridGarrisonUser> _m_garrisonList = new List<global::GC2GS.GC2GS_WorldCityGridGarrisonUser>();
        public List<global::GC2GS.GC2GS_WorldCityGridGarrisonUser> getGarrisonList() { return _m_garrisonList; }
        public void setGarrisonList(List<global::GC2GS.GC2GS_WorldCityGridGarrisonUser> _value) { _m_garrisonList = _value; }
        /// <summary>
        /// Encodes guildId, guildName, guildCode, npcRemain, garrisonList. Here the name comes
        /// before the code, whereas GC2GS_005_029_CityStateNoticeRes and
        /// GC2GS_005_040_GetCityFirstDamageRankRes put the code first, so each class must keep its
        /// own order.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_guildId); _buf.field(ref _m_guildName); _buf.field(ref _m_guildCode); _buf.field(ref _m_npcRemain); _buf.field(ref _m_garrisonList); }
    }

    /// <summary>
    /// Carries an owning guild id as long and a garrison count as int, under (5, 27).
    /// </summary>
    public class GC2GS_005_027_CityGridInfoNotice : _AALProtocolStructure
    {
        public GC2GS_005_027_CityGridInfoNotice() : base(5, 27) { }
        private long _m_ownGuildId;
        public long getOwnGuildId() { return _m_ownGuildId; }
        public void setOwnGuildId(long _value) { _m_ownGuildId = _value; }
        private int _m_garrisonCount;
        public int getGarrisonCount() { return _m_garrisonCount; }
        public void setGarrisonCount(int _value) { _m_garrisonCount = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_ownGuildId); _buf.field(ref _m_garrisonCount); }
    }

    /// <summary>
    /// Six fields under (5, 29): state, remainSec, ownGuildId, guildCode, guildName, cityLevel. The
    /// guild id is a long while the surrounding values are int.
    /// </summary>
    public class GC2GS_005_029_CityStateNoticeRes : _AALProtocolStructure
    {
        public GC2GS_005_029_CityStateNoticeRes() : base(5, 29) { }
        private int _m_state;
        public int getState() { return _m_state; }
        public void setState(int _value) { _m_state = _value; }
        private int _m_remainSec;
        public int getRemainSec() { return _m_remainSec; }
        public void setRemainSec(int _value) { _m_remainSec = _value; }
        private long _m_ownGuildId;
        public long getOwnGuildId() { return _m_ownGuildId; }
        public void setOwnGuildId(long _value) { _m_ownGuildId = _value; }
        private string _m_guildCode;
        public string getGuildCode() { return _m_guildCode; }
        public void setGuildCode(string _value) { _m_guildCode = _value; }
        private string _m_guildName;
        public string getGuildName() { return _m_guildName; }
        public void setGuildName(string _value) { _m_guildName = _value; }
        private int _m_cityLevel;
        public int getCityLevel() { return _m_cityLevel; }
        public void setCityLevel(int _value) { _m_cityLevel = _value; }
        /// <summary>
        /// guildCode is encoded before guildName here, the reverse of
        /// GC2GS_005_026_GetCityGridInfoRes. Swapping these two calls would still encode without
        /// error, because both are strings, but the receiver would read each value into the other's
        /// place.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_state); _buf.field(ref _m_remainSec); _buf.field(ref _m_ownGuildId); _buf.field(ref _m_guildCode); _buf.field(ref _m_guildName); _buf.field(ref _m_cityLevel); }
    }

    /// <summary>
    /// Empty body under (5, 36). Only the ids are sent.
    /// </summary>
    public class GC2GS_005_036_GetResouceInfo : _AALProtocolStructure
    {
        public GC2GS_005_036_GetResouceInfo() : base(5, 36) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    /// <summary>
    /// Empty body under (5, 37). It has no reply class among these messages, so only the ids define
    /// it.
    /// </summary>
    public class GC2GS_005_037_GetCityInfo : _AALProtocolStructure
    {
        public GC2GS_005_037_GetCityInfo() : base(5, 37) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    /// <summary>
    /// Empty body under (5, 38). GC2GS_005_038_GetMarchedFutureListRes, declared further down,
    /// shares the pair.
    /// </summary>
    public class GC2GS_005_038_GetMarchedFutureList : _AALProtocolStructure
    {
        public GC2GS_005_038_GetMarchedFutureList() : base(5, 38) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    /// <summary>
    /// Empty body under (5, 39). Its reply carries the city list.
    /// </summary>
    public class GC2GS_005_039_GetCityInfoList : _AALProtocolStructure
    {
        public GC2GS_005_039_GetCityInfoList() : base(5, 39) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    /// <summary>
    /// Single list field of GC2GS.GC2GS_WorldCityBriefInfo entries. The global:: prefix makes name
    /// lookup start at the root namespace, so the outer GC2GS namespace is used even from inside
    /// GC2GS.p005_WorldCityOp.
    /// </summary>
    public class GC2GS_005_039_GetCityInfoListRes : _AALProtocolStructure
    {
        public GC2GS_005_039_GetCityInfoListRes() : base(5, 39) { }
        private List<global::GC2GS.GC2GS_WorldCityBriefInfo> _m_cityList = new List<global::GC2GS.GC2GS_WorldCityBriefInfo>();
        public List<global::GC2GS.GC2GS_WorldCityBriefInfo> getCityList() { return _m_cityList; }
        public void setCityList(List<global::GC2GS.GC2GS_WorldCityBriefInfo> _value) { _m_cityList = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_cityList); }
    }

    /// <summary>
    /// Asks for a ranking by a single int cityId under (5, 40).
    /// </summary>
    public class GC2GS_005_040_GetCityFirstDamageRank : _AALProtocolStructure
    {
        public GC2GS_005_040_GetCityFirstDamageRank() : base(5, 40) { }
        private int _m_cityId;
        public int getCityId() { return _m_cityId; }
        public void setCityId(int _value) { _m_cityId = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_cityId); }
    }

    /// <summary>
    /// Reply with guildId, guildCode, guildName, then two separate lists: rampart ranks first, then
    /// npc ranks. Both lists start empty, and the getters hand out the live instances.
    /// </summary>
    public class GC2GS_005_040_GetCityFirstDamageRankRes : _AALProtocolStructure
    {
        public GC2GS_005_040_GetCityFirstDamageRankRes() : base(5, 40) { }
        private long _m_guildId;
        public long getGuildId() { return _m_guildId; }
        public void setGuildId(long _value) { _m_guildId = _value; }
        private string _m_guildCode;
        public string getGuildCode() { return _m_guildCode; }
        public void setGuildCode(string _value) { _m_guildCode = _value; }
        private string _m_guildName;
        public string getGuildName() { return _m_guildName; }
        public void setGuildName(string _value) { _m_guildName = _value; }
        private List<global::GC2GS.GC2GS_RampartRankInfo> _m_rampartRanks = new List<global::GC2GS.GC2GS_RampartRankInfo>();
        public List<global::GC2GS.GC2GS_RampartRankInfo> getRampartRanks() { return _m_rampartRanks; }
        public void setRampartRanks(List<global::GC2GS.GC2GS_RampartRankInfo> _value) { _m_rampartRanks = _value; }
        private List<global::GC2GS.GC2GS_NpcRankInfo> _m_npcRanks = new List<global::GC2GS.GC2GS_NpcRankInfo>();
        public List<global::GC2GS.GC2GS_NpcRankInfo> getNpcRanks() { return _m_npcRanks; }
        public void setNpcRanks(List<global::GC2GS.GC2GS_NpcRankInfo> _value) { _m_npcRanks = _value; }
        /// <summary>
        /// The two lists are encoded one after the other, rampartRanks before npcRanks. Exchanging
        /// them would make the receiver decode each list with the wrong element type.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_guildId); _buf.field(ref _m_guildCode); _buf.field(ref _m_guildName); _buf.field(ref _m_rampartRanks); _buf.field(ref _m_npcRanks); }
    }

    /// <summary>
    /// Empty-bodied request under (5, 41).
    /// </summary>
    public class GC2GS_005_041_GetCityCommonInfo : _AALProtocolStructure
    {
        public GC2GS_005_041_GetCityCommonInfo() : base(5, 41) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    /// <summary>
    /// Returns capitalState as int and stateCD as long. The other countdown fields in this
    /// namespace, remainCD, remainSec and maxVisitSec, are int, so stateCD cannot be copied into
    /// them without narrowing.
    /// </summary>
    public class GC2GS_005_041_GetCityCommonInfoRes : _AALProtocolStructure
    {
        public GC2GS_005_041_GetCityCommonInfoRes() : base(5, 41) { }
        private int _m_capitalState;
        public int getCapitalState() { return _m_capitalState; }
        public void setCapitalState(int _value) { _m_capitalState = _value; }
        private long _m_stateCD;
        public long getStateCD() { return _m_stateCD; }
        public void setStateCD(long _value) { _m_stateCD = _value; }
        /// <summary>
        /// Uses the same element type, GC2GS.GC2GS_WorldCityInfo, as the city list in
        /// GC2GS_005_001_LoadWorldCityRes.
        /// </summary>
        private List<global::GC2GS.GC2GS_WorldCityInfo> _m_cityList = new List<global::GC2GS.GC2GS_WorldCityInfo>();
        public List<global::GC2GS.GC2GS_WorldCityInfo> getCityList() { return _m_cityList; }
        public void setCityList(List<global::GC2GS.GC2GS_WorldCityInfo> _value) { _m_cityList = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_capitalState); _buf.field(ref _m_stateCD); _buf.field(ref _m_cityList); }
    }

    /// <summary>
    /// Identifies a city by serverId and then cityId, both int, under (5, 42).
    /// </summary>
    public class GC2GS_005_042_WorldCityAwardInfo : _AALProtocolStructure
    {
        public GC2GS_005_042_WorldCityAwardInfo() : base(5, 42) { }
        private int _m_serverId;
        public int getServerId() { return _m_serverId; }
        public void setServerId(int _value) { _m_serverId = _value; }
        private int _m_cityId;
        public int getCityId() { return _m_cityId; }
        public void setCityId(int _value) { _m_cityId = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_serverId); _buf.field(ref _m_cityId); }
    }

    /// <summary>
    /// Reply holding only the award list. Its elements are GC2GS.GC2GS_WorldCityAward.
    /// </summary>
    public class GC2GS_005_042_WorldCityAwardInfoRes : _AALProtocolStructure
    {
        public GC2GS_005_042_WorldCityAwardInfoRes() : base(5, 42) { }
        private List<global::GC2GS.GC2GS_WorldCityAward> _m_awardList = new List<global::GC2GS.GC2GS_WorldCityAward>();
        public List<global::GC2GS.GC2GS_WorldCityAward> getAwardList() { return _m_awardList; }
        public void setAwardList(List<global::GC2GS.GC2GS_WorldCityAward> _value) { _m_awardList = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_awardList); }
    }

    /// <summary>
    /// Sends serverId, cityId, awardIndex and a list of long uids. The uid list starts empty, so a
    /// message sent without filling it encodes whatever ALProtocolBuf writes for an empty list.
    /// </summary>
    public class GC2GS_005_043_WorldCityGiveAward : _AALProtocolStructure
    {
        public GC2GS_005_043_WorldCityGiveAward() : base(5, 43) { }
        private int _m_serverId;
        public int getServerId() { return _m_serverId; }
        public void setServerId(int _value) { _m_serverId = _value; }
        private int _m_cityId;
        public int getCityId() { return _m_cityId; }
        public void setCityId(int _value) { _m_cityId = _value; }
        private int _m_awardIndex;
        public int getAwardIndex() { return _m_awardIndex; }
        public void setAwardIndex(int _value) { _m_awardIndex = _value; }
        /// <summary>
        /// Unlike the other lists here, this one holds plain long values rather than protocol
        /// structures. Entries added through getUidList go straight into the encoded list.
        /// </summary>
        private List<long> _m_uidList = new List<long>();
        public List<long> getUidList() { return _m_uidList; }
        public void setUidList(List<long> _value) { _m_uidList = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_serverId); _buf.field(ref _m_cityId); _buf.field(ref _m_awardIndex); _buf.field(ref _m_uidList); }
    }

    /// <summary>
    /// Carries a single int citySid under (5, 44).
    /// </summary>
    public class GC2GS_005_044_GetCityVisitInfo : _AALProtocolStructure
    {
        public GC2GS_005_044_GetCityVisitInfo() : base(5, 44) { }
        private int _m_citySid;
        public int getCitySid() { return _m_citySid; }
        public void setCitySid(int _value) { _m_citySid = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_citySid); }
    }

    /// <summary>
    /// Five ints under (5, 44), encoded as myCurVisitTeamCount, selfGuildVisit, otherGuildVisit,
    /// maxVisitSec, myVisitCount. Because all five share a type, a reordering would go unnoticed at
    /// compile time and silently shift values.
    /// </summary>
    public class GC2GS_005_044_GetCityVisitInfoRes : _AALProtocolStructure
    {
        public GC2GS_005_044_GetCityVisitInfoRes() : base(5, 44) { }
        private int _m_myCurVisitTeamCount;
        public int getMyCurVisitTeamCount() { return _m_myCurVisitTeamCount; }
        public void setMyCurVisitTeamCount(int _value) { _m_myCurVisitTeamCount = _value; }
        private int _m_selfGuildVisit;
        public int getSelfGuildVisit() { return _m_selfGuildVisit; }
        public void setSelfGuildVisit(int _value) { _m_selfGuildVisit = _value; }
        private int _m_otherGuildVisit;
        public int getOtherGuildVisit() { return _m_otherGuildVisit; }
        public void setOtherGuildVisit(int _value) { _m_otherGuildVisit = _value; }
        private int _m_maxVisitSec;
        public int getMaxVisitSec() { return _m_maxVisitSec; }
        public void setMaxVisitSec(int _value) { _m_maxVisitSec = _value; }
        private int _m_myVisitCount;
        public int getMyVisitCount() { return _m_myVisitCount; }
        public void setMyVisitCount(int _value) { _m_myVisitCount = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_myCurVisitTeamCount); _buf.field(ref _m_selfGuildVisit); _buf.field(ref _m_otherGuildVisit); _buf.field(ref _m_maxVisitSec); _buf.field(ref _m_myVisitCount); }
    }

    /// <summary>
    /// Same single-citySid body as GC2GS_005_044_GetCityVisitInfo, but under (5, 45).
    /// </summary>
    public class GC2GS_005_045_GetCityVisitList : _AALProtocolStructure
    {
        public GC2GS_005_045_GetCityVisitList() : base(5, 45) { }
        private int _m_citySid;
        public int getCitySid() { return _m_citySid; }
        public void setCitySid(int _value) { _m_citySid = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_citySid); }
    }

    /// <summary>
    /// Reply under (5, 45) with one list of GC2GS.GC2GS_WorldCityVisitTeamInfo entries.
    /// </summary>
    public class GC2GS_005_045_GetCityVisitListRes : _AALProtocolStructure
    {
        public GC2GS_005_045_GetCityVisitListRes() : base(5, 45) { }
        private List<global::GC2GS.GC2GS_WorldCityVisitTeamInfo> _m_visitTeams = new List<global::GC2GS.GC2GS_WorldCityVisitTeamInfo>();
        public List<global::GC2GS.GC2GS_WorldCityVisitTeamInfo> getVisitTeams() { return _m_visitTeams; }
        public void setVisitTeams(List<global::GC2GS.GC2GS_WorldCityVisitTeamInfo> _value) { _m_visitTeams = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_visitTeams); }
    }

    /// <summary>
    /// Encodes citySid before teamId. The other march messages here put teamId first, so this
    /// layout cannot be filled by copying their field order.
    /// </summary>
    public class GC2GS_005_046_MarchCityVisit : _AALProtocolStructure
    {
        public GC2GS_005_046_MarchCityVisit() : base(5, 46) { }
        private int _m_citySid;
        public int getCitySid() { return _m_citySid; }
        public void setCitySid(int _value) { _m_citySid = _value; }
        private int _m_teamId;
        public int getTeamId() { return _m_teamId; }
        public void setTeamId(int _value) { _m_teamId = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_citySid); _buf.field(ref _m_teamId); }
    }

    /// <summary>
    /// No fields. Only the pair (5, 47) is sent.
    /// </summary>
    public class GC2GS_005_047_SimulationHitMonster : _AALProtocolStructure
    {
        public GC2GS_005_047_SimulationHitMonster() : base(5, 47) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    /// <summary>
    /// No fields. Only the pair (5, 48) is sent.
    /// </summary>
    public class GC2GS_005_048_SimulationCollection : _AALProtocolStructure
    {
        public GC2GS_005_048_SimulationCollection() : base(5, 48) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    /// <summary>
    /// Carries one int taskId under (5, 49). GC2GS_005_049_TaskCheckMonsterRes echoes it back as
    /// its first field.
    /// </summary>
    public class GC2GS_005_049_TaskCheckMonster : _AALProtocolStructure
    {
        public GC2GS_005_049_TaskCheckMonster() : base(5, 49) { }
        private int _m_taskId;
        public int getTaskId() { return _m_taskId; }
        public void setTaskId(int _value) { _m_taskId = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_taskId); }
    }

    /// <summary>
    /// Empty request under (5, 53).
    /// </summary>
    public class GC2GS_005_053_GetCityHegemonyState : _AALProtocolStructure
    {
        public GC2GS_005_053_GetCityHegemonyState() : base(5, 53) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    /// <summary>
    /// The only list in these messages whose element type, CityHegemonyState, is declared in this
    /// same namespace. Each entry is encoded with that class's four-field _fields.
    /// </summary>
    public class GC2GS_005_053_GetCityHegemonyStateRes : _AALProtocolStructure
    {
        public GC2GS_005_053_GetCityHegemonyStateRes() : base(5, 53) { }
        private List<global::GC2GS.p005_WorldCityOp.CityHegemonyState> _m_stateList = new List<global::GC2GS.p005_WorldCityOp.CityHegemonyState>();
        public List<global::GC2GS.p005_WorldCityOp.CityHegemonyState> getStateList() { return _m_stateList; }
        public void setStateList(List<global::GC2GS.p005_WorldCityOp.CityHegemonyState> _value) { _m_stateList = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_stateList); }
    }

    /// <summary>
    /// Empty request under (5, 54).
    /// </summary>
    public class GC2GS_005_054_GetArenaOpenGift : _AALProtocolStructure
    {
        public GC2GS_005_054_GetArenaOpenGift() : base(5, 54) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    /// <summary>
    /// Returns resultCode, areanId and a list of GC2GS.GC2GS_ItemInfo, in that order.
    /// </summary>
    public class GC2GS_005_054_GetArenaOpenGiftRes : _AALProtocolStructure
    {
        public GC2GS_005_054_GetArenaOpenGiftRes() : base(5, 54) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        private int _m_areanId;
        public int getAreanId() { return _m_areanId; }
        public void setAreanId(int _value) { _m_areanId = _value; }
        private List<global::GC2GS.GC2GS_ItemInfo> _m_itemList = new List<global::GC2GS.GC2GS_ItemInfo>();
        public List<global::GC2GS.GC2GS_ItemInfo> getItemList() { return _m_itemList; }
        public void setItemList(List<global::GC2GS.GC2GS_ItemInfo> _value) { _m_itemList = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_areanId); _buf.field(ref _m_itemList); }
    }

    /// <summary>
    /// Empty request under (5, 55).
    /// </summary>
    public class GC2GS_005_055_GetWorldGoldMineInfo : _AALProtocolStructure
    {
        public GC2GS_005_055_GetWorldGoldMineInfo() : base(5, 55) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    /// <summary>
    /// Empty request under (5, 56).
    /// </summary>
    public class GC2GS_005_056_GetWorldCityRecord : _AALProtocolStructure
    {
        public GC2GS_005_056_GetWorldCityRecord() : base(5, 56) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    /// <summary>
    /// Carries areaId and state, both int, under (5, 58).
    /// </summary>
    public class GC2GS_005_058_WorldAreaOpenNotify : _AALProtocolStructure
    {
        public GC2GS_005_058_WorldAreaOpenNotify() : base(5, 58) { }
        private int _m_areaId;
        public int getAreaId() { return _m_areaId; }
        public void setAreaId(int _value) { _m_areaId = _value; }
        private int _m_state;
        public int getState() { return _m_state; }
        public void setState(int _value) { _m_state = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_areaId); _buf.field(ref _m_state); }
    }

    /// <summary>
    /// Like CityHegemonyState, it calls no id-taking base constructor, so it is a plain structure
    /// rather than a message with ids. Its seven fields mix two strings and five ints.
    /// </summary>
    public class WorldCityRecordInfo : _AALProtocolStructure
    {
        private string _m_opGuildFlag;
        public string getOpGuildFlag() { return _m_opGuildFlag; }
        public void setOpGuildFlag(string _value) { _m_opGuildFlag = _value; }
        private int _m_cityId;
        public int getCityId() { return _m_cityId; }
        public void setCityId(int _value) { _m_cityId = _value; }
        private string _m_opGuildCode;
        public string getOpGuildCode() { return _m_opGuildCode; }
        public void setOpGuildCode(string _value) { _m_opGuildCode = _value; }
        private int _m_opType;
        public int getOpType() { return _m_opType; }
        public void setOpType(int _value) { _m_opType = _value; }
        private int _m_cityLevel;
        public int getCityLevel() { return _m_cityLevel; }
        public void setCityLevel(int _value) { _m_cityLevel = _value; }
        private int _m_opInfo;
        public int getOpInfo() { return _m_opInfo; }
        public void setOpInfo(int _value) { _m_opInfo = _value; }
        private int _m_timeSecs;
        public int getTimeSecs() { return _m_timeSecs; }
        public void setTimeSecs(int _value) { _m_timeSecs = _value; }
        /// <summary>
        /// Strings sit at the first and third positions (opGuildFlag, opGuildCode), with ints
        /// between and after them. The order is opGuildFlag, cityId, opGuildCode, opType,
        /// cityLevel, opInfo, timeSecs.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_opGuildFlag); _buf.field(ref _m_cityId); _buf.field(ref _m_opGuildCode); _buf.field(ref _m_opType); _buf.field(ref _m_cityLevel); _buf.field(ref _m_opInfo); _buf.field(ref _m_timeSecs); }
    }

    /// <summary>
    /// Reply sharing (5, 38) with the empty GC2GS_005_038_GetMarchedFutureList. It carries one list
    /// of GC2GS.GC2GS_MyWorldMarchInfo.
    /// </summary>
    public class GC2GS_005_038_GetMarchedFutureListRes : _AALProtocolStructure
    {
        public GC2GS_005_038_GetMarchedFutureListRes() : base(5, 38) { }
        private List<global::GC2GS.GC2GS_MyWorldMarchInfo> _m_marchList = new List<global::GC2GS.GC2GS_MyWorldMarchInfo>();
        public List<global::GC2GS.GC2GS_MyWorldMarchInfo> getMarchList() { return _m_marchList; }
        public void setMarchList(List<global::GC2GS.GC2GS_MyWorldMarchInfo> _value) { _m_marchList = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_marchList); }
    }

    /// <summary>
    /// The first of eight reply classes with the same two-int body, resultCode then teamId: ids 3,
    /// 8, 9, 11, 17, 18, 24 and 25. Only the second id tells them apart on the wire.
    /// </summary>
    public class GC2GS_005_003_MarchCollectionRes : _AALProtocolStructure
    {
        public GC2GS_005_003_MarchCollectionRes() : base(5, 3) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        private int _m_teamId;
        public int getTeamId() { return _m_teamId; }
        public void setTeamId(int _value) { _m_teamId = _value; }
        /// <summary>
        /// resultCode precedes teamId in every class of this reply family. Any change to the order
        /// has to be made in each class separately.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_teamId); }
    }

    /// <summary>
    /// Reply to GC2GS_005_008_MarchCancle. It echoes the teamId after a resultCode.
    /// </summary>
    public class GC2GS_005_008_MarchCancleRes : _AALProtocolStructure
    {
        public GC2GS_005_008_MarchCancleRes() : base(5, 8) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        private int _m_teamId;
        public int getTeamId() { return _m_teamId; }
        public void setTeamId(int _value) { _m_teamId = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_teamId); }
    }

    /// <summary>
    /// Reply to GC2GS_005_009_MarchAccelerate, with the same two-int layout.
    /// </summary>
    public class GC2GS_005_009_MarchAccelerateRes : _AALProtocolStructure
    {
        public GC2GS_005_009_MarchAccelerateRes() : base(5, 9) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        private int _m_teamId;
        public int getTeamId() { return _m_teamId; }
        public void setTeamId(int _value) { _m_teamId = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_teamId); }
    }

    /// <summary>
    /// Reply to GC2GS_005_011_MarchMonster. Only resultCode and teamId come back, not the position
    /// that was sent.
    /// </summary>
    public class GC2GS_005_011_MarchMonsterRes : _AALProtocolStructure
    {
        public GC2GS_005_011_MarchMonsterRes() : base(5, 11) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        private int _m_teamId;
        public int getTeamId() { return _m_teamId; }
        public void setTeamId(int _value) { _m_teamId = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_teamId); }
    }

    /// <summary>
    /// Reply to GC2GS_005_017_MarchHitCastle. targetUid and the float position are not echoed.
    /// </summary>
    public class GC2GS_005_017_MarchHitCastleRes : _AALProtocolStructure
    {
        public GC2GS_005_017_MarchHitCastleRes() : base(5, 17) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        private int _m_teamId;
        public int getTeamId() { return _m_teamId; }
        public void setTeamId(int _value) { _m_teamId = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_teamId); }
    }

    /// <summary>
    /// Reply to GC2GS_005_018_MarchGarrison, with the same layout as the hit-castle reply.
    /// </summary>
    public class GC2GS_005_018_MarchGarrisonRes : _AALProtocolStructure
    {
        public GC2GS_005_018_MarchGarrisonRes() : base(5, 18) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        private int _m_teamId;
        public int getTeamId() { return _m_teamId; }
        public void setTeamId(int _value) { _m_teamId = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_teamId); }
    }

    /// <summary>
    /// Reply to GC2GS_005_024_CityGridAttack. cityId and gridId are not returned, only resultCode
    /// and teamId.
    /// </summary>
    public class GC2GS_005_024_CityGridAttackRes : _AALProtocolStructure
    {
        public GC2GS_005_024_CityGridAttackRes() : base(5, 24) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        private int _m_teamId;
        public int getTeamId() { return _m_teamId; }
        public void setTeamId(int _value) { _m_teamId = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_teamId); }
    }

    /// <summary>
    /// Reply to GC2GS_005_025_CityGridGarrison, with the same layout as the attack reply.
    /// </summary>
    public class GC2GS_005_025_CityGridGarrisonRes : _AALProtocolStructure
    {
        public GC2GS_005_025_CityGridGarrisonRes() : base(5, 25) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        private int _m_teamId;
        public int getTeamId() { return _m_teamId; }
        public void setTeamId(int _value) { _m_teamId = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_teamId); }
    }

    /// <summary>
    /// Replies under (5, 49) with taskId, a long monsterId, and int posX, posY. The position is int
    /// here, whereas GC2GS_005_017_MarchHitCastle sends float positions.
    /// </summary>
    public class GC2GS_005_049_TaskCheckMonsterRes : _AALProtocolStructure
    {
        public GC2GS_005_049_TaskCheckMonsterRes() : base(5, 49) { }
        private int _m_taskId;
        public int getTaskId() { return _m_taskId; }
        public void setTaskId(int _value) { _m_taskId = _value; }
        private long _m_monsterId;
        public long getMonsterId() { return _m_monsterId; }
        public void setMonsterId(long _value) { _m_monsterId = _value; }
        private int _m_posX;
        public int getPosX() { return _m_posX; }
        public void setPosX(int _value) { _m_posX = _value; }
        private int _m_posY;
        public int getPosY() { return _m_posY; }
        public void setPosY(int _value) { _m_posY = _value; }
        /// <summary>
        /// Encoded as taskId, monsterId, posX, posY. The single long sits second, so the int fields
        /// around it are not contiguous.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_taskId); _buf.field(ref _m_monsterId); _buf.field(ref _m_posX); _buf.field(ref _m_posY); }
    }

    /// <summary>
    /// Reply under (5, 1) that echoes areaId and then carries four lists: users, monsters,
    /// resources and cities. Each list starts empty and is filled through its getter or replaced
    /// through its setter.
    /// </summary>
    public class GC2GS_005_001_LoadWorldCityRes : _AALProtocolStructure
    {
        public GC2GS_005_001_LoadWorldCityRes() : base(5, 1) { }
        private int _m_areaId;
        public int getAreaId() { return _m_areaId; }
        public void setAreaId(int _value) { _m_areaId = _value; }
        private List<global::GC2GS.GC2GS_WorldCityUserInfo> _m_userList = new List<global::GC2GS.GC2GS_WorldCityUserInfo>();
        public List<global::GC2GS.GC2GS_WorldCityUserInfo> getUserList() { return _m_userList; }
        public void setUserList(List<global::GC2GS.GC2GS_WorldCityUserInfo> _value) { _m_userList = _value; }
        private List<global::GC2GS.GC2GS_WorldMonsterInfo> _m_monsterList = new List<global::GC2GS.GC2GS_WorldMonsterInfo>();
        public List<global::GC2GS.GC2GS_WorldMonsterInfo> getMonsterList() { return _m_monsterList; }
        public void setMonsterList(List<global::GC2GS.GC2GS_WorldMonsterInfo> _value) { _m_monsterList = _value; }
        private List<global::GC2GS.GC2GS_WorldResourceInfo> _m_resourceList = new List<global::GC2GS.GC2GS_WorldResourceInfo>();
        public List<global::GC2GS.GC2GS_WorldResourceInfo> getResourceList() { return _m_resourceList; }
        public void setResourceList(List<global::GC2GS.GC2GS_WorldResourceInfo> _value) { _m_resourceList = _value; }
        private List<global::GC2GS.GC2GS_WorldCityInfo> _m_cityList = new List<global::GC2GS.GC2GS_WorldCityInfo>();
        public List<global::GC2GS.GC2GS_WorldCityInfo> getCityList() { return _m_cityList; }
        public void setCityList(List<global::GC2GS.GC2GS_WorldCityInfo> _value) { _m_cityList = _value; }
        /// <summary>
        /// The four lists are encoded in a fixed order after areaId: userList, monsterList,
        /// resourceList, cityList. Because each has a different element type, moving one call would
        /// make the receiver decode every later list with the wrong element type.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_areaId); _buf.field(ref _m_userList); _buf.field(ref _m_monsterList); _buf.field(ref _m_resourceList); _buf.field(ref _m_cityList); }
    }
}
