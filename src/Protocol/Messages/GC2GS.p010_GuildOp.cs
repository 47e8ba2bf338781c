// The game protocol's messages in GC2GS.p010_GuildOp: ids, fields, getters and setters, and their binary form (ALProtocolBuf).
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace GC2GS.p010_GuildOp
{
    /// <summary>子协议号（请求与回复同号）</summary>
    public enum GC2GSID
    {
        /// <summary>
        /// Each value equals the second constructor argument of the class carrying the same number
        /// below. For example, GUILD_INFO_RES is 15 and GC2GS_010_015_GuildInfoRes calls base(10,
        /// 15). No class refers to this enum, so changing a value here changes no message; the enum
        /// and the constructors have to be edited together.
        /// </summary>
        GUILD_INFO_RES = 15,
        GUILD_ApplyModeUpdate_RES = 16,
        GUILD_NameUpdate_RES = 17,
        GUILD_CodeUpdate_RES = 18,
        GUILD_FlagInfoUpdate_RES = 19,
        GUILD_ExternalAnnouceUpdate_RES = 20,
        GUILD_InternalAnnouceUpdate_RES = 21,
        GUILD_MemberInfoUpdate_RES = 22,
        GUILD_LevelUpdate_RES = 23,
        GUILD_MemberInviteAdd_RES = 24,
        GUILD_MemberAdd_RES = 25,
        GUILD_LangUpdate_RES = 26,
        /// <summary>
        /// The values jump from 26 to 28, so no member has the value 27. Casting 27 to GC2GSID
        /// still succeeds and yields an unnamed enum value, not an error.
        /// </summary>
        GUILD_PresidentApplyAdd_RES = 28,
        GUILD_PresidentApplyDel_RES = 29,
        GUILD_PresidentOneKeyAgree_RES = 30,
        GUILD_PresidentOneKeyRefuse_RES = 31,
        GUILD_PresidentKick_RES = 32,
        GUILD_HelpList_RES = 33,
        /// <summary>
        /// This member ends in _REQ while its neighbours end in _RES. Its value 34 is the number
        /// that both GC2GS_010_034_GuildHelpOther and GC2GS_010_034_GuildHelpOtherRes pass to the
        /// base constructor.
        /// </summary>
        GUILD_HelpOther_REQ = 34,
        GUILD_ONEKEY_HELP_RES = 35,
        GUILD_HELP_UPDATE_RES = 36,
        GUILD_HELP_DEL_RES = 37,
        GUILD_REQUEST_HELP_RES = 38,
        /// <summary>
        /// The highest value is 39. The classes numbered 40 and above in this namespace have no
        /// member here, so converting one of their numbers to GC2GSID gives an unnamed value.
        /// </summary>
        GUILD_MemberApplyRefused_RES = 39,
    }

    /// <summary>
    /// This request carries everything a new guild starts with: five strings and an int apply mode.
    /// The apply mode has the same name and type as the field that the 016 messages carry later.
    /// </summary>
    public class GC2GS_010_001_GuildCreate : _AALProtocolStructure
    {
        /// <summary>
        /// Every class in this namespace passes 10 as the first argument. The second argument is
        /// the number in the class name, so 010_001 becomes (10, 1) and 010_042 becomes (10, 42).
        /// Neither number is read again inside this class.
        /// </summary>
        public GC2GS_010_001_GuildCreate() : base(10, 1) { }
        /// <summary>
        /// String fields start as null, not as an empty string. A message sent without setName
        /// therefore hands a null reference to the buffer.
        /// </summary>
        private string _m_name;
        public string getName() { return _m_name; }
        public void setName(string _value) { _m_name = _value; }
        private string _m_code;
        public string getCode() { return _m_code; }
        public void setCode(string _value) { _m_code = _value; }
        private string _m_flagInfo;
        public string getFlagInfo() { return _m_flagInfo; }
        public void setFlagInfo(string _value) { _m_flagInfo = _value; }
        private string _m_lang;
        public string getLang() { return _m_lang; }
        public void setLang(string _value) { _m_lang = _value; }
        private string _m_annouce;
        public string getAnnouce() { return _m_annouce; }
        public void setAnnouce(string _value) { _m_annouce = _value; }
        /// <summary>
        /// The apply mode is a plain int with no range check. Whatever value is set, including a
        /// negative one, reaches the buffer unchanged.
        /// </summary>
        private int _m_applyMode;
        public int getApplyMode() { return _m_applyMode; }
        public void setApplyMode(int _value) { _m_applyMode = _value; }
        /// <summary>
        /// The fields are handed to the buffer by ref in the order name, code, flagInfo, lang,
        /// annouce, applyMode. Passing by ref lets the buffer assign into each field as well as
        /// read it, so this one list can serve both building and filling a message. Reordering
        /// these calls changes the sequence the buffer sees.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_name); _buf.field(ref _m_code); _buf.field(ref _m_flagInfo); _buf.field(ref _m_lang); _buf.field(ref _m_annouce); _buf.field(ref _m_applyMode); }
    }

    /// <summary>
    /// This request sends an int index together with a name string and a lang string. Nothing here
    /// checks the index, so zero or a negative number passes through as given.
    /// </summary>
    public class GC2GS_010_002_GuildList : _AALProtocolStructure
    {
        public GC2GS_010_002_GuildList() : base(10, 2) { }
        private int _m_index;
        public int getIndex() { return _m_index; }
        public void setIndex(int _value) { _m_index = _value; }
        private string _m_name;
        public string getName() { return _m_name; }
        public void setName(string _value) { _m_name = _value; }
        private string _m_lang;
        public string getLang() { return _m_lang; }
        public void setLang(string _value) { _m_lang = _value; }
        /// <summary>
        /// Here the int goes to the buffer before the two strings. Each class defines its own field
        /// sequence, so two classes that share field names need not share an order.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_index); _buf.field(ref _m_name); _buf.field(ref _m_lang); }
    }

    /// <summary>
    /// The guild is named by a 64-bit id. Every guild id in these messages is a long, so values
    /// above int.MaxValue fit without truncation.
    /// </summary>
    public class GC2GS_010_003_GuildMemberApply : _AALProtocolStructure
    {
        public GC2GS_010_003_GuildMemberApply() : base(10, 3) { }
        private long _m_guildId;
        public long getGuildId() { return _m_guildId; }
        public void setGuildId(long _value) { _m_guildId = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_guildId); }
    }

    /// <summary>
    /// This request has no payload. Its meaning rests entirely on the (10, 4) pair given to the
    /// base constructor.
    /// </summary>
    public class GC2GS_010_004_GuildMemberApplyList : _AALProtocolStructure
    {
        public GC2GS_010_004_GuildMemberApplyList() : base(10, 4) { }
        /// <summary>
        /// This method hands no fields to the buffer. Every other empty-bodied message in this
        /// namespace is written the same way.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    /// <summary>
    /// The fields are identical to GuildMemberApply: one long guild id. The number 5 versus 3 is
    /// the only thing that separates cancelling an application from making one.
    /// </summary>
    public class GC2GS_010_005_GuildMemberCancelApply : _AALProtocolStructure
    {
        public GC2GS_010_005_GuildMemberCancelApply() : base(10, 5) { }
        private long _m_guildId;
        public long getGuildId() { return _m_guildId; }
        public void setGuildId(long _value) { _m_guildId = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_guildId); }
    }

    /// <summary>
    /// This request has no fields, like the 004 request. Only the number 6 in the base call
    /// distinguishes the two.
    /// </summary>
    public class GC2GS_010_006_GuildMemberInviteList : _AALProtocolStructure
    {
        public GC2GS_010_006_GuildMemberInviteList() : base(10, 6) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    /// <summary>
    /// Refusing an invite names a guild, not an invite. Two invites from the same guild therefore
    /// cannot be told apart by this message.
    /// </summary>
    public class GC2GS_010_007_GuildMemberRefuseInvite : _AALProtocolStructure
    {
        public GC2GS_010_007_GuildMemberRefuseInvite() : base(10, 7) { }
        private long _m_guildId;
        public long getGuildId() { return _m_guildId; }
        public void setGuildId(long _value) { _m_guildId = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_guildId); }
    }

    /// <summary>
    /// Joining carries just the guild id, the same shape as the 003, 005 and 007 requests.
    /// </summary>
    public class GC2GS_010_008_GuildMemberJoin : _AALProtocolStructure
    {
        public GC2GS_010_008_GuildMemberJoin() : base(10, 8) { }
        private long _m_guildId;
        public long getGuildId() { return _m_guildId; }
        public void setGuildId(long _value) { _m_guildId = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_guildId); }
    }

    /// <summary>
    /// This request addresses a player by a long uid instead of naming a guild. The 009, 012, 013,
    /// 022 and 032 requests all pick a member this way.
    /// </summary>
    public class GC2GS_010_009_GuildPresidentInvite : _AALProtocolStructure
    {
        public GC2GS_010_009_GuildPresidentInvite() : base(10, 9) { }
        private long _m_uid;
        public long getUid() { return _m_uid; }
        public void setUid(long _value) { _m_uid = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_uid); }
    }

    /// <summary>
    /// This request has no fields. The member data comes back in the member list of the 015 reply
    /// type.
    /// </summary>
    public class GC2GS_010_010_GuildMemberInfoList : _AALProtocolStructure
    {
        public GC2GS_010_010_GuildMemberInfoList() : base(10, 10) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_010_011_GuildPresidentApplyList : _AALProtocolStructure
    {
        public GC2GS_010_011_GuildPresidentApplyList() : base(10, 11) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    /// <summary>
    /// Agreeing to an application takes the applicant's uid.
    /// </summary>
    public class GC2GS_010_012_GuildPresidentAgreeApply : _AALProtocolStructure
    {
        public GC2GS_010_012_GuildPresidentAgreeApply() : base(10, 12) { }
        private long _m_uid;
        public long getUid() { return _m_uid; }
        public void setUid(long _value) { _m_uid = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_uid); }
    }

    /// <summary>
    /// The fields match the 012 class exactly, so 13 versus 12 is all that marks a refusal.
    /// </summary>
    public class GC2GS_010_013_GuildPresidentRefuseApply : _AALProtocolStructure
    {
        public GC2GS_010_013_GuildPresidentRefuseApply() : base(10, 13) { }
        private long _m_uid;
        public long getUid() { return _m_uid; }
        public void setUid(long _value) { _m_uid = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_uid); }
    }

    /// <summary>
    /// Leaving carries no guild id and no uid.
    /// </summary>
    public class GC2GS_010_014_GuildMemberLeave : _AALProtocolStructure
    {
        public GC2GS_010_014_GuildMemberLeave() : base(10, 14) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    /// <summary>
    /// This request has no fields and passes the same (10, 15) pair as the reply class below it.
    /// The pair alone cannot tell request from reply; which class is used decides which fields go
    /// to the buffer.
    /// </summary>
    public class GC2GS_010_015_GuildInfo : _AALProtocolStructure
    {
        public GC2GS_010_015_GuildInfo() : base(10, 15) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    /// <summary>
    /// This reply carries a result code, one internal guild info object and the member list, handed
    /// to the buffer in that order.
    /// </summary>
    public class GC2GS_010_015_GuildInfoRes : _AALProtocolStructure
    {
        public GC2GS_010_015_GuildInfoRes() : base(10, 15) { }
        /// <summary>
        /// Like every int field here, the result code is 0 on a fresh instance until setResultCode
        /// runs.
        /// </summary>
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        /// <summary>
        /// This reference field starts null. A reply built without setGuildInfo passes null for it.
        /// </summary>
        private global::GC2GS.GC2GS_GuildInternalInfo _m_guildInfo;
        public global::GC2GS.GC2GS_GuildInternalInfo getGuildInfo() { return _m_guildInfo; }
        public void setGuildInfo(global::GC2GS.GC2GS_GuildInternalInfo _value) { _m_guildInfo = _value; }
        /// <summary>
        /// The list is initialised empty, so getMemberList on a fresh message returns an empty
        /// list, not null. setMemberList stores the caller's reference as is: later changes to that
        /// list show up in this message, and passing null replaces the empty default with null.
        /// </summary>
        private List<global::GC2GS.GC2GS_GuildMemberInfo> _m_memberList = new List<global::GC2GS.GC2GS_GuildMemberInfo>();
        public List<global::GC2GS.GC2GS_GuildMemberInfo> getMemberList() { return _m_memberList; }
        public void setMemberList(List<global::GC2GS.GC2GS_GuildMemberInfo> _value) { _m_memberList = _value; }
        /// <summary>
        /// Nested objects and lists go through the same field method name as ints and strings.
        /// Which overload or generic each call binds to is chosen from the field's declared type
        /// when the code is built.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_guildInfo); _buf.field(ref _m_memberList); }
    }

    /// <summary>
    /// This request sends only the new apply mode as an int.
    /// </summary>
    public class GC2GS_010_016_GuildApplyModeUpdate : _AALProtocolStructure
    {
        public GC2GS_010_016_GuildApplyModeUpdate() : base(10, 16) { }
        private int _m_applyMode;
        public int getApplyMode() { return _m_applyMode; }
        public void setApplyMode(int _value) { _m_applyMode = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_applyMode); }
    }

    /// <summary>
    /// The reply repeats the apply mode after the result code. A reader can therefore take the
    /// value from the reply itself.
    /// </summary>
    public class GC2GS_010_016_GuildApplyModeUpdateRes : _AALProtocolStructure
    {
        public GC2GS_010_016_GuildApplyModeUpdateRes() : base(10, 16) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        private int _m_applyMode;
        public int getApplyMode() { return _m_applyMode; }
        public void setApplyMode(int _value) { _m_applyMode = _value; }
        /// <summary>
        /// Example: a reply built with setResultCode(0) and setApplyMode(2) hands 0 and then 2 to
        /// the buffer. The result code comes first in every reply that has one.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_applyMode); }
    }

    /// <summary>
    /// This request sends the new guild name as a single string.
    /// </summary>
    public class GC2GS_010_017_GuildNameUpdate : _AALProtocolStructure
    {
        public GC2GS_010_017_GuildNameUpdate() : base(10, 17) { }
        private string _m_name;
        public string getName() { return _m_name; }
        public void setName(string _value) { _m_name = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_name); }
    }

    /// <summary>
    /// The reply follows the same pattern as 016: the result code, then the name echoed back.
    /// </summary>
    public class GC2GS_010_017_GuildNameUpdateRes : _AALProtocolStructure
    {
        public GC2GS_010_017_GuildNameUpdateRes() : base(10, 17) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        private string _m_name;
        public string getName() { return _m_name; }
        public void setName(string _value) { _m_name = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_name); }
    }

    /// <summary>
    /// This request sends the new code string, one of the five strings given at creation by 001.
    /// </summary>
    public class GC2GS_010_018_GuildCodeUpdate : _AALProtocolStructure
    {
        public GC2GS_010_018_GuildCodeUpdate() : base(10, 18) { }
        private string _m_code;
        public string getCode() { return _m_code; }
        public void setCode(string _value) { _m_code = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_code); }
    }

    /// <summary>
    /// The reply is the result code followed by the code string.
    /// </summary>
    public class GC2GS_010_018_GuildCodeUpdateRes : _AALProtocolStructure
    {
        public GC2GS_010_018_GuildCodeUpdateRes() : base(10, 18) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        private string _m_code;
        public string getCode() { return _m_code; }
        public void setCode(string _value) { _m_code = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_code); }
    }

    /// <summary>
    /// This request sends the flag info as a string, in the same form it takes in the 001 request.
    /// </summary>
    public class GC2GS_010_019_GuildFlagInfoUpdate : _AALProtocolStructure
    {
        public GC2GS_010_019_GuildFlagInfoUpdate() : base(10, 19) { }
        private string _m_flagInfo;
        public string getFlagInfo() { return _m_flagInfo; }
        public void setFlagInfo(string _value) { _m_flagInfo = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_flagInfo); }
    }

    /// <summary>
    /// The reply is the result code, then the flag info.
    /// </summary>
    public class GC2GS_010_019_GuildFlagInfoUpdateRes : _AALProtocolStructure
    {
        public GC2GS_010_019_GuildFlagInfoUpdateRes() : base(10, 19) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        private string _m_flagInfo;
        public string getFlagInfo() { return _m_flagInfo; }
        public void setFlagInfo(string _value) { _m_flagInfo = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_flagInfo); }
    }

    /// <summary>
    /// This request sends one announce string. It has the same shape as the 021 request.
    /// </summary>
    public class GC2GS_010_020_GuildExternalAnnouceUpdate : _AALProtocolStructure
    {
        public GC2GS_010_020_GuildExternalAnnouceUpdate() : base(10, 20) { }
        private string _m_annouce;
        public string getAnnouce() { return _m_annouce; }
        public void setAnnouce(string _value) { _m_annouce = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_annouce); }
    }

    /// <summary>
    /// The reply is the result code, then the announce string.
    /// </summary>
    public class GC2GS_010_020_GuildExternalAnnouceUpdateRes : _AALProtocolStructure
    {
        public GC2GS_010_020_GuildExternalAnnouceUpdateRes() : base(10, 20) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        private string _m_annouce;
        public string getAnnouce() { return _m_annouce; }
        public void setAnnouce(string _value) { _m_annouce = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_annouce); }
    }

    /// <summary>
    /// The fields match the 020 class exactly; the numbers 21 and 20 are all that separate the
    /// internal update from the external one.
    /// </summary>
    public class GC2GS_010_021_GuildInternalAnnouceUpdate : _AALProtocolStructure
    {
        public GC2GS_010_021_GuildInternalAnnouceUpdate() : base(10, 21) { }
        private string _m_annouce;
        public string getAnnouce() { return _m_annouce; }
        public void setAnnouce(string _value) { _m_annouce = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_annouce); }
    }

    /// <summary>
    /// The reply fields match the 020 reply field for field.
    /// </summary>
    public class GC2GS_010_021_GuildInternalAnnouceUpdateRes : _AALProtocolStructure
    {
        public GC2GS_010_021_GuildInternalAnnouceUpdateRes() : base(10, 21) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        private string _m_annouce;
        public string getAnnouce() { return _m_annouce; }
        public void setAnnouce(string _value) { _m_annouce = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_annouce); }
    }

    /// <summary>
    /// This request names a member by uid and gives a new guildJob int. The uid goes to the buffer
    /// before the job.
    /// </summary>
    public class GC2GS_010_022_GuildMemberInfoUpdate : _AALProtocolStructure
    {
        public GC2GS_010_022_GuildMemberInfoUpdate() : base(10, 22) { }
        private long _m_uid;
        public long getUid() { return _m_uid; }
        public void setUid(long _value) { _m_uid = _value; }
        private int _m_guildJob;
        public int getGuildJob() { return _m_guildJob; }
        public void setGuildJob(int _value) { _m_guildJob = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_uid); _buf.field(ref _m_guildJob); }
    }

    /// <summary>
    /// Unlike the request's two scalars, this reply returns a whole GC2GS_GuildMemberInfo after the
    /// result code.
    /// </summary>
    public class GC2GS_010_022_GuildMemberInfoUpdateRes : _AALProtocolStructure
    {
        public GC2GS_010_022_GuildMemberInfoUpdateRes() : base(10, 22) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        private global::GC2GS.GC2GS_GuildMemberInfo _m_member;
        public global::GC2GS.GC2GS_GuildMemberInfo getMember() { return _m_member; }
        public void setMember(global::GC2GS.GC2GS_GuildMemberInfo _value) { _m_member = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_member); }
    }

    /// <summary>
    /// This reply-shaped class has no result code: just the level and then the experience, both
    /// ints. An experience value above int.MaxValue cannot be carried.
    /// </summary>
    public class GC2GS_010_023_GuildLevelUpdateRes : _AALProtocolStructure
    {
        public GC2GS_010_023_GuildLevelUpdateRes() : base(10, 23) { }
        private int _m_guildLevel;
        public int getGuildLevel() { return _m_guildLevel; }
        public void setGuildLevel(int _value) { _m_guildLevel = _value; }
        private int _m_guildExperience;
        public int getGuildExperience() { return _m_guildExperience; }
        public void setGuildExperience(int _value) { _m_guildExperience = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_guildLevel); _buf.field(ref _m_guildExperience); }
    }

    /// <summary>
    /// This class carries one invite object and nothing else. No request class in this namespace
    /// uses 24.
    /// </summary>
    public class GC2GS_010_024_GuildMemberInviteAddRes : _AALProtocolStructure
    {
        public GC2GS_010_024_GuildMemberInviteAddRes() : base(10, 24) { }
        private global::GC2GS.GC2GS_GuildInvite _m_invite;
        public global::GC2GS.GC2GS_GuildInvite getInvite() { return _m_invite; }
        public void setInvite(global::GC2GS.GC2GS_GuildInvite _value) { _m_invite = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_invite); }
    }

    /// <summary>
    /// It uses the same member type as the 022 reply but has no result code ahead of it.
    /// </summary>
    public class GC2GS_010_025_GuildMemberAddRes : _AALProtocolStructure
    {
        public GC2GS_010_025_GuildMemberAddRes() : base(10, 25) { }
        private global::GC2GS.GC2GS_GuildMemberInfo _m_member;
        public global::GC2GS.GC2GS_GuildMemberInfo getMember() { return _m_member; }
        public void setMember(global::GC2GS.GC2GS_GuildMemberInfo _value) { _m_member = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_member); }
    }

    /// <summary>
    /// This request sends the lang string, the same field that 001 and 002 send.
    /// </summary>
    public class GC2GS_010_026_GuildLangUpdate : _AALProtocolStructure
    {
        public GC2GS_010_026_GuildLangUpdate() : base(10, 26) { }
        private string _m_lang;
        public string getLang() { return _m_lang; }
        public void setLang(string _value) { _m_lang = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_lang); }
    }

    /// <summary>
    /// The reply is the result code, then the lang string.
    /// </summary>
    public class GC2GS_010_026_GuildLangUpdateRes : _AALProtocolStructure
    {
        public GC2GS_010_026_GuildLangUpdateRes() : base(10, 26) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        private string _m_lang;
        public string getLang() { return _m_lang; }
        public void setLang(string _value) { _m_lang = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_lang); }
    }

    /// <summary>
    /// The member here is a GC2GS_MemberBasicInfo, a different type from the GC2GS_GuildMemberInfo
    /// used by the 022 and 025 classes.
    /// </summary>
    public class GC2GS_010_028_GuildPresidentApplyAddRes : _AALProtocolStructure
    {
        public GC2GS_010_028_GuildPresidentApplyAddRes() : base(10, 28) { }
        private global::GC2GS.GC2GS_MemberBasicInfo _m_member;
        public global::GC2GS.GC2GS_MemberBasicInfo getMember() { return _m_member; }
        public void setMember(global::GC2GS.GC2GS_MemberBasicInfo _value) { _m_member = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_member); }
    }

    /// <summary>
    /// The 028 class carries a full basic-info object, but this one carries only a long uid.
    /// </summary>
    public class GC2GS_010_029_GuildPresidentApplyDelRes : _AALProtocolStructure
    {
        public GC2GS_010_029_GuildPresidentApplyDelRes() : base(10, 29) { }
        private long _m_uid;
        public long getUid() { return _m_uid; }
        public void setUid(long _value) { _m_uid = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_uid); }
    }

    /// <summary>
    /// This request has no fields, not even a uid. It names no particular applicants.
    /// </summary>
    public class GC2GS_010_030_GuildPresidentOneKeyAgree : _AALProtocolStructure
    {
        public GC2GS_010_030_GuildPresidentOneKeyAgree() : base(10, 30) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    /// <summary>
    /// The reply holds just the result code, so no per-member outcome is carried.
    /// </summary>
    public class GC2GS_010_030_GuildPresidentOneKeyAgreeRes : _AALProtocolStructure
    {
        public GC2GS_010_030_GuildPresidentOneKeyAgreeRes() : base(10, 30) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); }
    }

    /// <summary>
    /// Like 030, this request has no fields; only 31 marks it as the refuse variant.
    /// </summary>
    public class GC2GS_010_031_GuildPresidentOneKeyRefuse : _AALProtocolStructure
    {
        public GC2GS_010_031_GuildPresidentOneKeyRefuse() : base(10, 31) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    /// <summary>
    /// The reply holds only the result code, like the 030 reply.
    /// </summary>
    public class GC2GS_010_031_GuildPresidentOneKeyRefuseRes : _AALProtocolStructure
    {
        public GC2GS_010_031_GuildPresidentOneKeyRefuseRes() : base(10, 31) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); }
    }

    /// <summary>
    /// This request names the member to remove by uid.
    /// </summary>
    public class GC2GS_010_032_GuildPresidentKick : _AALProtocolStructure
    {
        public GC2GS_010_032_GuildPresidentKick() : base(10, 32) { }
        private long _m_uid;
        public long getUid() { return _m_uid; }
        public void setUid(long _value) { _m_uid = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_uid); }
    }

    /// <summary>
    /// The reply hands the result code and then the same uid to the buffer. Example:
    /// setResultCode(0) and setUid(42) give 0, then 42.
    /// </summary>
    public class GC2GS_010_032_GuildPresidentKickRes : _AALProtocolStructure
    {
        public GC2GS_010_032_GuildPresidentKickRes() : base(10, 32) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        private long _m_uid;
        public long getUid() { return _m_uid; }
        public void setUid(long _value) { _m_uid = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_uid); }
    }

    /// <summary>
    /// This request has no fields. Its reply below splits helps into two lists.
    /// </summary>
    public class GC2GS_010_033_GuildHelpList : _AALProtocolStructure
    {
        public GC2GS_010_033_GuildHelpList() : base(10, 33) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_010_033_GuildHelpListRes : _AALProtocolStructure
    {
        public GC2GS_010_033_GuildHelpListRes() : base(10, 33) { }
        /// <summary>
        /// The help count is an int that goes to the buffer before either list.
        /// </summary>
        private int _m_helpTimes;
        public int getHelpTimes() { return _m_helpTimes; }
        public void setHelpTimes(int _value) { _m_helpTimes = _value; }
        /// <summary>
        /// Both lists use GC2GS_GuildHelp as their element type. Their position in _fields is the
        /// only thing that tells myHelps from otherHelps, so swapping the two calls swaps their
        /// meaning.
        /// </summary>
        private List<global::GC2GS.GC2GS_GuildHelp> _m_myHelps = new List<global::GC2GS.GC2GS_GuildHelp>();
        public List<global::GC2GS.GC2GS_GuildHelp> getMyHelps() { return _m_myHelps; }
        public void setMyHelps(List<global::GC2GS.GC2GS_GuildHelp> _value) { _m_myHelps = _value; }
        private List<global::GC2GS.GC2GS_GuildHelp> _m_otherHelps = new List<global::GC2GS.GC2GS_GuildHelp>();
        public List<global::GC2GS.GC2GS_GuildHelp> getOtherHelps() { return _m_otherHelps; }
        public void setOtherHelps(List<global::GC2GS.GC2GS_GuildHelp> _value) { _m_otherHelps = _value; }
        /// <summary>
        /// Each list field has its own empty default, so a reply with neither setter called hands
        /// helpTimes and then two empty lists to the buffer.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_helpTimes); _buf.field(ref _m_myHelps); _buf.field(ref _m_otherHelps); }
    }

    /// <summary>
    /// This request picks a help by a long sid.
    /// </summary>
    public class GC2GS_010_034_GuildHelpOther : _AALProtocolStructure
    {
        public GC2GS_010_034_GuildHelpOther() : base(10, 34) { }
        private long _m_sid;
        public long getSid() { return _m_sid; }
        public void setSid(long _value) { _m_sid = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_sid); }
    }

    /// <summary>
    /// The reply carries the result code, the sid echoed back, and an int helpTimes, the same field
    /// name the 033 reply uses.
    /// </summary>
    public class GC2GS_010_034_GuildHelpOtherRes : _AALProtocolStructure
    {
        public GC2GS_010_034_GuildHelpOtherRes() : base(10, 34) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        private long _m_sid;
        public long getSid() { return _m_sid; }
        public void setSid(long _value) { _m_sid = _value; }
        private int _m_helpTimes;
        public int getHelpTimes() { return _m_helpTimes; }
        public void setHelpTimes(int _value) { _m_helpTimes = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_sid); _buf.field(ref _m_helpTimes); }
    }

    /// <summary>
    /// This request has no fields, in contrast to the 034 request, which names one sid.
    /// </summary>
    public class GC2GS_010_035_GuildOneKeyHelp : _AALProtocolStructure
    {
        public GC2GS_010_035_GuildOneKeyHelp() : base(10, 35) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    /// <summary>
    /// With no sid in it, this reply carries only the result code and the help count.
    /// </summary>
    public class GC2GS_010_035_GuildOneKeyHelpRes : _AALProtocolStructure
    {
        public GC2GS_010_035_GuildOneKeyHelpRes() : base(10, 35) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        private int _m_helpTimes;
        public int getHelpTimes() { return _m_helpTimes; }
        public void setHelpTimes(int _value) { _m_helpTimes = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_helpTimes); }
    }

    /// <summary>
    /// The 033 reply splits helps into two lists. This class instead carries a single help and a
    /// bool named isMine, with the help handed to the buffer first.
    /// </summary>
    public class GC2GS_010_036_GuildHelpUpdateRes : _AALProtocolStructure
    {
        public GC2GS_010_036_GuildHelpUpdateRes() : base(10, 36) { }
        private global::GC2GS.GC2GS_GuildHelp _m_help;
        public global::GC2GS.GC2GS_GuildHelp getHelp() { return _m_help; }
        public void setHelp(global::GC2GS.GC2GS_GuildHelp _value) { _m_help = _value; }
        private bool _m_isMine;
        public bool getIsMine() { return _m_isMine; }
        public void setIsMine(bool _value) { _m_isMine = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_help); _buf.field(ref _m_isMine); }
    }

    /// <summary>
    /// This class names the help to drop by sid alone, the same long key that 034 uses.
    /// </summary>
    public class GC2GS_010_037_GuildHelpDelRes : _AALProtocolStructure
    {
        public GC2GS_010_037_GuildHelpDelRes() : base(10, 37) { }
        private long _m_sid;
        public long getSid() { return _m_sid; }
        public void setSid(long _value) { _m_sid = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_sid); }
    }

    /// <summary>
    /// This request sends a long id, then an int type, then an int refId. None of these fields is
    /// named sid, unlike the help keys in 034 and 037.
    /// </summary>
    public class GC2GS_010_038_GuildRequestHelp : _AALProtocolStructure
    {
        public GC2GS_010_038_GuildRequestHelp() : base(10, 38) { }
        private long _m_id;
        public long getId() { return _m_id; }
        public void setId(long _value) { _m_id = _value; }
        private int _m_type;
        public int getType() { return _m_type; }
        public void setType(int _value) { _m_type = _value; }
        private int _m_refId;
        public int getRefId() { return _m_refId; }
        public void setRefId(int _value) { _m_refId = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_id); _buf.field(ref _m_type); _buf.field(ref _m_refId); }
    }

    /// <summary>
    /// The reply holds only the result code. No help object or sid comes back.
    /// </summary>
    public class GC2GS_010_038_GuildRequestHelpRes : _AALProtocolStructure
    {
        public GC2GS_010_038_GuildRequestHelpRes() : base(10, 38) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); }
    }

    /// <summary>
    /// This class carries a guild id alone and has no result code.
    /// </summary>
    public class GC2GS_010_039_GuildMemberApplyRefusedRes : _AALProtocolStructure
    {
        public GC2GS_010_039_GuildMemberApplyRefusedRes() : base(10, 39) { }
        private long _m_guildId;
        public long getGuildId() { return _m_guildId; }
        public void setGuildId(long _value) { _m_guildId = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_guildId); }
    }

    /// <summary>
    /// It uses the same GC2GS_GuildInternalInfo type as the 015 reply, but without the result code
    /// or the member list.
    /// </summary>
    public class GC2GS_010_040_GuildInfoUpdateRes : _AALProtocolStructure
    {
        public GC2GS_010_040_GuildInfoUpdateRes() : base(10, 40) { }
        private global::GC2GS.GC2GS_GuildInternalInfo _m_guildInfo;
        public global::GC2GS.GC2GS_GuildInternalInfo getGuildInfo() { return _m_guildInfo; }
        public void setGuildInfo(global::GC2GS.GC2GS_GuildInternalInfo _value) { _m_guildInfo = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_guildInfo); }
    }

    /// <summary>
    /// This request has no fields. The reply below returns both the cities and a count.
    /// </summary>
    public class GC2GS_010_041_GuildOwnCityList : _AALProtocolStructure
    {
        public GC2GS_010_041_GuildOwnCityList() : base(10, 41) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    /// <summary>
    /// This reply hands the list to the buffer before the int, the reverse of most replies here,
    /// where scalars come first.
    /// </summary>
    public class GC2GS_010_041_GuildOwnCityListRes : _AALProtocolStructure
    {
        public GC2GS_010_041_GuildOwnCityListRes() : base(10, 41) { }
        private List<global::GC2GS.GC2GS_GuildCityInfo> _m_cityList = new List<global::GC2GS.GC2GS_GuildCityInfo>();
        public List<global::GC2GS.GC2GS_GuildCityInfo> getCityList() { return _m_cityList; }
        public void setCityList(List<global::GC2GS.GC2GS_GuildCityInfo> _value) { _m_cityList = _value; }
        /// <summary>
        /// This is an int count that sits after the city list. Its default on a fresh instance is
        /// 0.
        /// </summary>
        private int _m_visitCityTimes;
        public int getVisitCityTimes() { return _m_visitCityTimes; }
        public void setVisitCityTimes(int _value) { _m_visitCityTimes = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_cityList); _buf.field(ref _m_visitCityTimes); }
    }

    /// <summary>
    /// The city to abandon is named by a long citySid.
    /// </summary>
    public class GC2GS_010_042_GuildAbandonOwnCity : _AALProtocolStructure
    {
        public GC2GS_010_042_GuildAbandonOwnCity() : base(10, 42) { }
        private long _m_citySid;
        public long getCitySid() { return _m_citySid; }
        public void setCitySid(long _value) { _m_citySid = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_citySid); }
    }

    /// <summary>
    /// The reply is the result code, then the citySid echoed back.
    /// </summary>
    public class GC2GS_010_042_GuildAbandonOwnCityRes : _AALProtocolStructure
    {
        public GC2GS_010_042_GuildAbandonOwnCityRes() : base(10, 42) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        private long _m_citySid;
        public long getCitySid() { return _m_citySid; }
        public void setCitySid(long _value) { _m_citySid = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_citySid); }
    }

    /// <summary>
    /// This class carries one city info object, the same type that the 041 list reply holds, with
    /// no result code.
    /// </summary>
    public class GC2GS_010_046_GuildOwnCityAddRes : _AALProtocolStructure
    {
        public GC2GS_010_046_GuildOwnCityAddRes() : base(10, 46) { }
        private global::GC2GS.GC2GS_GuildCityInfo _m_city;
        public global::GC2GS.GC2GS_GuildCityInfo getCity() { return _m_city; }
        public void setCity(global::GC2GS.GC2GS_GuildCityInfo _value) { _m_city = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_city); }
    }

    /// <summary>
    /// Removal is keyed by citySid alone, with no result code.
    /// </summary>
    public class GC2GS_010_048_GuildOwnCityDelRes : _AALProtocolStructure
    {
        public GC2GS_010_048_GuildOwnCityDelRes() : base(10, 48) { }
        private long _m_citySid;
        public long getCitySid() { return _m_citySid; }
        public void setCitySid(long _value) { _m_citySid = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_citySid); }
    }

    /// <summary>
    /// This request names the city by citySid.
    /// </summary>
    public class GC2GS_010_049_GuildCityLevelUp : _AALProtocolStructure
    {
        public GC2GS_010_049_GuildCityLevelUp() : base(10, 49) { }
        private long _m_citySid;
        public long getCitySid() { return _m_citySid; }
        public void setCitySid(long _value) { _m_citySid = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_citySid); }
    }

    /// <summary>
    /// The reply returns the whole city object and no result code, unlike the 042 reply, which
    /// echoes the citySid.
    /// </summary>
    public class GC2GS_010_049_GuildCityLevelUpRes : _AALProtocolStructure
    {
        public GC2GS_010_049_GuildCityLevelUpRes() : base(10, 49) { }
        private global::GC2GS.GC2GS_GuildCityInfo _m_city;
        public global::GC2GS.GC2GS_GuildCityInfo getCity() { return _m_city; }
        public void setCity(global::GC2GS.GC2GS_GuildCityInfo _value) { _m_city = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_city); }
    }

    /// <summary>
    /// Prosperity is a single int with nothing else in the message.
    /// </summary>
    public class GC2GS_010_051_GuildProsperityUpdateRes : _AALProtocolStructure
    {
        public GC2GS_010_051_GuildProsperityUpdateRes() : base(10, 51) { }
        private int _m_guildProsperity;
        public int getGuildProsperity() { return _m_guildProsperity; }
        public void setGuildProsperity(int _value) { _m_guildProsperity = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_guildProsperity); }
    }

    /// <summary>
    /// This request names one science by an int id.
    /// </summary>
    public class GC2GS_010_053_GuildCityScience : _AALProtocolStructure
    {
        public GC2GS_010_053_GuildCityScience() : base(10, 53) { }
        private int _m_scienceId;
        public int getScienceId() { return _m_scienceId; }
        public void setScienceId(int _value) { _m_scienceId = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_scienceId); }
    }

    /// <summary>
    /// The reply to the single-id request is a list of GC2GS_CityScience, empty by default.
    /// </summary>
    public class GC2GS_010_053_GuildCityScienceRes : _AALProtocolStructure
    {
        public GC2GS_010_053_GuildCityScienceRes() : base(10, 53) { }
        private List<global::GC2GS.GC2GS_CityScience> _m_sciences = new List<global::GC2GS.GC2GS_CityScience>();
        public List<global::GC2GS.GC2GS_CityScience> getSciences() { return _m_sciences; }
        public void setSciences(List<global::GC2GS.GC2GS_CityScience> _value) { _m_sciences = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_sciences); }
    }

    /// <summary>
    /// The donation kind is an int with no range check in this class.
    /// </summary>
    public class GC2GS_010_054_GuildDonate : _AALProtocolStructure
    {
        public GC2GS_010_054_GuildDonate() : base(10, 54) { }
        private int _m_type;
        public int getType() { return _m_type; }
        public void setType(int _value) { _m_type = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_type); }
    }

    /// <summary>
    /// The reply carries the result code and then two int amounts.
    /// </summary>
    public class GC2GS_010_054_GuildDonateRes : _AALProtocolStructure
    {
        public GC2GS_010_054_GuildDonateRes() : base(10, 54) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        private int _m_donate;
        public int getDonate() { return _m_donate; }
        public void setDonate(int _value) { _m_donate = _value; }
        private int _m_todayDonate;
        public int getTodayDonate() { return _m_todayDonate; }
        public void setTodayDonate(int _value) { _m_todayDonate = _value; }
        /// <summary>
        /// Example: setResultCode(0), setDonate(500) and setTodayDonate(100) hand 0, 500 and 100 to
        /// the buffer in that order.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_donate); _buf.field(ref _m_todayDonate); }
    }

    /// <summary>
    /// This request has no fields.
    /// </summary>
    public class GC2GS_010_061_GuildGoalInfo : _AALProtocolStructure
    {
        public GC2GS_010_061_GuildGoalInfo() : base(10, 61) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    /// <summary>
    /// The reply holds only a goal list, which starts empty.
    /// </summary>
    public class GC2GS_010_061_GuildGoalInfoRes : _AALProtocolStructure
    {
        public GC2GS_010_061_GuildGoalInfoRes() : base(10, 61) { }
        private List<global::GC2GS.GC2GS_GuildGoalInfo> _m_goalInfos = new List<global::GC2GS.GC2GS_GuildGoalInfo>();
        public List<global::GC2GS.GC2GS_GuildGoalInfo> getGoalInfos() { return _m_goalInfos; }
        public void setGoalInfos(List<global::GC2GS.GC2GS_GuildGoalInfo> _value) { _m_goalInfos = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_goalInfos); }
    }

    public class GC2GS_010_062_GuildGoalFetch : _AALProtocolStructure
    {
        public GC2GS_010_062_GuildGoalFetch() : base(10, 62) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    /// <summary>
    /// The items list goes to the buffer before the goal list. Both default to empty lists.
    /// </summary>
    public class GC2GS_010_062_GuildGoalFetchRes : _AALProtocolStructure
    {
        public GC2GS_010_062_GuildGoalFetchRes() : base(10, 62) { }
        private List<global::GC2GS.GC2GS_ItemInfo> _m_items = new List<global::GC2GS.GC2GS_ItemInfo>();
        public List<global::GC2GS.GC2GS_ItemInfo> getItems() { return _m_items; }
        public void setItems(List<global::GC2GS.GC2GS_ItemInfo> _value) { _m_items = _value; }
        private List<global::GC2GS.GC2GS_GuildGoalInfo> _m_goalInfos = new List<global::GC2GS.GC2GS_GuildGoalInfo>();
        public List<global::GC2GS.GC2GS_GuildGoalInfo> getGoalInfos() { return _m_goalInfos; }
        public void setGoalInfos(List<global::GC2GS.GC2GS_GuildGoalInfo> _value) { _m_goalInfos = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_items); _buf.field(ref _m_goalInfos); }
    }

    /// <summary>
    /// This request names the city by citySid, the same key that 042 uses.
    /// </summary>
    public class GC2GS_010_064_GuildAbandonCancel : _AALProtocolStructure
    {
        public GC2GS_010_064_GuildAbandonCancel() : base(10, 64) { }
        private long _m_citySid;
        public long getCitySid() { return _m_citySid; }
        public void setCitySid(long _value) { _m_citySid = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_citySid); }
    }

    /// <summary>
    /// The reply is the result code followed by the citySid.
    /// </summary>
    public class GC2GS_010_064_GuildAbandonCancelRes : _AALProtocolStructure
    {
        public GC2GS_010_064_GuildAbandonCancelRes() : base(10, 64) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        private long _m_citySid;
        public long getCitySid() { return _m_citySid; }
        public void setCitySid(long _value) { _m_citySid = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_citySid); }
    }

    /// <summary>
    /// This request looks up a guild by its long id.
    /// </summary>
    public class GC2GS_010_069_GuildQueryInfo : _AALProtocolStructure
    {
        public GC2GS_010_069_GuildQueryInfo() : base(10, 69) { }
        private long _m_guildId;
        public long getGuildId() { return _m_guildId; }
        public void setGuildId(long _value) { _m_guildId = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_guildId); }
    }

    /// <summary>
    /// The reply holds a GC2GS_GuildBase, not the GC2GS_GuildInternalInfo that the 015 and 040
    /// classes carry.
    /// </summary>
    public class GC2GS_010_069_GuildQueryInfoRes : _AALProtocolStructure
    {
        public GC2GS_010_069_GuildQueryInfoRes() : base(10, 69) { }
        private global::GC2GS.GC2GS_GuildBase _m_guildInfo;
        public global::GC2GS.GC2GS_GuildBase getGuildInfo() { return _m_guildInfo; }
        public void setGuildInfo(global::GC2GS.GC2GS_GuildBase _value) { _m_guildInfo = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_guildInfo); }
    }

    /// <summary>
    /// This request has no fields. The gift list comes back in the reply below.
    /// </summary>
    public class GC2GS_010_070_QueryGuildBuyItemGiftList : _AALProtocolStructure
    {
        public GC2GS_010_070_QueryGuildBuyItemGiftList() : base(10, 70) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_010_070_QueryGuildBuyItemGiftListRes : _AALProtocolStructure
    {
        public GC2GS_010_070_QueryGuildBuyItemGiftListRes() : base(10, 70) { }
        /// <summary>
        /// Each element is a GC2GS_GuildGiftInfo, defined at the end of this document.
        /// </summary>
        private List<global::GC2GS.GC2GS_GuildGiftInfo> _m_gifts = new List<global::GC2GS.GC2GS_GuildGiftInfo>();
        public List<global::GC2GS.GC2GS_GuildGiftInfo> getGifts() { return _m_gifts; }
        public void setGifts(List<global::GC2GS.GC2GS_GuildGiftInfo> _value) { _m_gifts = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_gifts); }
    }

    /// <summary>
    /// This request picks one gift by sid.
    /// </summary>
    public class GC2GS_010_071_GetGuildBuyItemGift : _AALProtocolStructure
    {
        public GC2GS_010_071_GetGuildBuyItemGift() : base(10, 71) { }
        private long _m_sid;
        public long getSid() { return _m_sid; }
        public void setSid(long _value) { _m_sid = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_sid); }
    }

    /// <summary>
    /// The reply carries the result code, the sid and then the items list, in that order.
    /// </summary>
    public class GC2GS_010_071_GetGuildBuyItemGiftRes : _AALProtocolStructure
    {
        public GC2GS_010_071_GetGuildBuyItemGiftRes() : base(10, 71) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        private long _m_sid;
        public long getSid() { return _m_sid; }
        public void setSid(long _value) { _m_sid = _value; }
        private List<global::GC2GS.GC2GS_ItemInfo> _m_items = new List<global::GC2GS.GC2GS_ItemInfo>();
        public List<global::GC2GS.GC2GS_ItemInfo> getItems() { return _m_items; }
        public void setItems(List<global::GC2GS.GC2GS_ItemInfo> _value) { _m_items = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_sid); _buf.field(ref _m_items); }
    }

    /// <summary>
    /// Removal names a gift by sid, the same key as in the 071 request.
    /// </summary>
    public class GC2GS_010_072_RemoveGuildBuyItemGift : _AALProtocolStructure
    {
        public GC2GS_010_072_RemoveGuildBuyItemGift() : base(10, 72) { }
        private long _m_sid;
        public long getSid() { return _m_sid; }
        public void setSid(long _value) { _m_sid = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_sid); }
    }

    /// <summary>
    /// The reply is the result code and the sid echoed back.
    /// </summary>
    public class GC2GS_010_072_RemoveGuildBuyItemGiftRes : _AALProtocolStructure
    {
        public GC2GS_010_072_RemoveGuildBuyItemGiftRes() : base(10, 72) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        private long _m_sid;
        public long getSid() { return _m_sid; }
        public void setSid(long _value) { _m_sid = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_sid); }
    }

    /// <summary>
    /// This request has no sid, so it names no particular gift.
    /// </summary>
    public class GC2GS_010_073_GetGuildBuyItemGiftOneKey : _AALProtocolStructure
    {
        public GC2GS_010_073_GetGuildBuyItemGiftOneKey() : base(10, 73) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    /// <summary>
    /// The reply returns items without any sid, since no single gift was named.
    /// </summary>
    public class GC2GS_010_073_GetGuildBuyItemGiftOneKeyRes : _AALProtocolStructure
    {
        public GC2GS_010_073_GetGuildBuyItemGiftOneKeyRes() : base(10, 73) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        private List<global::GC2GS.GC2GS_ItemInfo> _m_items = new List<global::GC2GS.GC2GS_ItemInfo>();
        public List<global::GC2GS.GC2GS_ItemInfo> getItems() { return _m_items; }
        public void setItems(List<global::GC2GS.GC2GS_ItemInfo> _value) { _m_items = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_items); }
    }

    public class GC2GS_010_074_RemoveGuildBuyItemGiftOneKey : _AALProtocolStructure
    {
        public GC2GS_010_074_RemoveGuildBuyItemGiftOneKey() : base(10, 74) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    /// <summary>
    /// The reply holds only the result code.
    /// </summary>
    public class GC2GS_010_074_RemoveGuildBuyItemGiftOneKeyRes : _AALProtocolStructure
    {
        public GC2GS_010_074_RemoveGuildBuyItemGiftOneKeyRes() : base(10, 74) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); }
    }

    public class GC2GS_010_075_JudgeGuildBuyItemGiftRedPoint : _AALProtocolStructure
    {
        public GC2GS_010_075_JudgeGuildBuyItemGiftRedPoint() : base(10, 75) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    /// <summary>
    /// This reply carries a single int count, reachNum, and no result code.
    /// </summary>
    public class GC2GS_010_075_JudgeGuildBuyItemGiftRedPointRes : _AALProtocolStructure
    {
        public GC2GS_010_075_JudgeGuildBuyItemGiftRedPointRes() : base(10, 75) { }
        private int _m_reachNum;
        public int getReachNum() { return _m_reachNum; }
        public void setReachNum(int _value) { _m_reachNum = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_reachNum); }
    }

    /// <summary>
    /// It carries the same GuildBase type as the 069 reply, but with no request class sharing 76.
    /// </summary>
    public class GC2GS_010_076_GuildPushRes : _AALProtocolStructure
    {
        public GC2GS_010_076_GuildPushRes() : base(10, 76) { }
        private global::GC2GS.GC2GS_GuildBase _m_guildInfo;
        public global::GC2GS.GC2GS_GuildBase getGuildInfo() { return _m_guildInfo; }
        public void setGuildInfo(global::GC2GS.GC2GS_GuildBase _value) { _m_guildInfo = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_guildInfo); }
    }

    public class GC2GS_010_077_QueryGuildNormalGiftList : _AALProtocolStructure
    {
        public GC2GS_010_077_QueryGuildNormalGiftList() : base(10, 77) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    /// <summary>
    /// The messages numbered 077 to 082 repeat the shapes of 070 to 075 field for field, with every
    /// number shifted up by 7.
    /// </summary>
    public class GC2GS_010_077_QueryGuildNormalGiftListRes : _AALProtocolStructure
    {
        public GC2GS_010_077_QueryGuildNormalGiftListRes() : base(10, 77) { }
        private List<global::GC2GS.GC2GS_GuildGiftInfo> _m_gifts = new List<global::GC2GS.GC2GS_GuildGiftInfo>();
        public List<global::GC2GS.GC2GS_GuildGiftInfo> getGifts() { return _m_gifts; }
        public void setGifts(List<global::GC2GS.GC2GS_GuildGiftInfo> _value) { _m_gifts = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_gifts); }
    }

    public class GC2GS_010_078_GetGuildNormalGift : _AALProtocolStructure
    {
        public GC2GS_010_078_GetGuildNormalGift() : base(10, 78) { }
        private long _m_sid;
        public long getSid() { return _m_sid; }
        public void setSid(long _value) { _m_sid = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_sid); }
    }

    /// <summary>
    /// The field order is result code, sid, items, the same as in the 071 reply.
    /// </summary>
    public class GC2GS_010_078_GetGuildNormalGiftRes : _AALProtocolStructure
    {
        public GC2GS_010_078_GetGuildNormalGiftRes() : base(10, 78) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        private long _m_sid;
        public long getSid() { return _m_sid; }
        public void setSid(long _value) { _m_sid = _value; }
        private List<global::GC2GS.GC2GS_ItemInfo> _m_items = new List<global::GC2GS.GC2GS_ItemInfo>();
        public List<global::GC2GS.GC2GS_ItemInfo> getItems() { return _m_items; }
        public void setItems(List<global::GC2GS.GC2GS_ItemInfo> _value) { _m_items = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_sid); _buf.field(ref _m_items); }
    }

    public class GC2GS_010_079_RemoveGuildNormalGift : _AALProtocolStructure
    {
        public GC2GS_010_079_RemoveGuildNormalGift() : base(10, 79) { }
        private long _m_sid;
        public long getSid() { return _m_sid; }
        public void setSid(long _value) { _m_sid = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_sid); }
    }

    public class GC2GS_010_079_RemoveGuildNormalGiftRes : _AALProtocolStructure
    {
        public GC2GS_010_079_RemoveGuildNormalGiftRes() : base(10, 79) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        private long _m_sid;
        public long getSid() { return _m_sid; }
        public void setSid(long _value) { _m_sid = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_sid); }
    }

    public class GC2GS_010_080_GetGuildNormalGiftOneKey : _AALProtocolStructure
    {
        public GC2GS_010_080_GetGuildNormalGiftOneKey() : base(10, 80) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    /// <summary>
    /// The reply is the result code and the items, matching 073.
    /// </summary>
    public class GC2GS_010_080_GetGuildNormalGiftOneKeyRes : _AALProtocolStructure
    {
        public GC2GS_010_080_GetGuildNormalGiftOneKeyRes() : base(10, 80) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        private List<global::GC2GS.GC2GS_ItemInfo> _m_items = new List<global::GC2GS.GC2GS_ItemInfo>();
        public List<global::GC2GS.GC2GS_ItemInfo> getItems() { return _m_items; }
        public void setItems(List<global::GC2GS.GC2GS_ItemInfo> _value) { _m_items = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_items); }
    }

    public class GC2GS_010_081_RemoveGuildNormalGiftOneKey : _AALProtocolStructure
    {
        public GC2GS_010_081_RemoveGuildNormalGiftOneKey() : base(10, 81) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_010_081_RemoveGuildNormalGiftOneKeyRes : _AALProtocolStructure
    {
        public GC2GS_010_081_RemoveGuildNormalGiftOneKeyRes() : base(10, 81) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); }
    }

    public class GC2GS_010_082_JudgeGuildNormalGiftRedPoint : _AALProtocolStructure
    {
        public GC2GS_010_082_JudgeGuildNormalGiftRedPoint() : base(10, 82) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    /// <summary>
    /// This reply holds a single int reachNum, like the 075 reply.
    /// </summary>
    public class GC2GS_010_082_JudgeGuildNormalGiftRedPointRes : _AALProtocolStructure
    {
        public GC2GS_010_082_JudgeGuildNormalGiftRedPointRes() : base(10, 82) { }
        private int _m_reachNum;
        public int getReachNum() { return _m_reachNum; }
        public void setReachNum(int _value) { _m_reachNum = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_reachNum); }
    }

    public class GC2GS_010_083_QueryGuildGiftInfo : _AALProtocolStructure
    {
        public GC2GS_010_083_QueryGuildGiftInfo() : base(10, 83) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    /// <summary>
    /// This reply hands no fields to the buffer, just like its request with the same (10, 83) pair.
    /// </summary>
    public class GC2GS_010_083_QueryGuildGiftInfoRes : _AALProtocolStructure
    {
        public GC2GS_010_083_QueryGuildGiftInfoRes() : base(10, 83) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_010_084_GetGuildGiftDailyReward : _AALProtocolStructure
    {
        public GC2GS_010_084_GetGuildGiftDailyReward() : base(10, 84) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    /// <summary>
    /// The reply is the result code followed by the items list, which defaults to empty.
    /// </summary>
    public class GC2GS_010_084_GetGuildGiftDailyRewardRes : _AALProtocolStructure
    {
        public GC2GS_010_084_GetGuildGiftDailyRewardRes() : base(10, 84) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        private List<global::GC2GS.GC2GS_ItemInfo> _m_items = new List<global::GC2GS.GC2GS_ItemInfo>();
        public List<global::GC2GS.GC2GS_ItemInfo> getItems() { return _m_items; }
        public void setItems(List<global::GC2GS.GC2GS_ItemInfo> _value) { _m_items = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_items); }
    }

    /// <summary>
    /// This request has no fields, and no class in this namespace replies with 85.
    /// </summary>
    public class GC2GS_010_085_GuildClickCityRedPoint : _AALProtocolStructure
    {
        public GC2GS_010_085_GuildClickCityRedPoint() : base(10, 85) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }
}

namespace GC2GS
{
    /// <summary>公会礼物：物品、数量与状态（GuildGiftState）</summary>
    public class GC2GS_GuildGiftInfo : _AALProtocolStructure
    {
        /// <summary>
        /// This class declares no constructor, so the language supplies one that calls the base's
        /// parameterless constructor; unlike the messages above, it passes no (10, n) pair. The sid
        /// is a long key, the same kind of value that the 071, 072, 078 and 079 requests send.
        /// </summary>
        private long _m_sid;
        public long getSid() { return _m_sid; }
        public void setSid(long _value) { _m_sid = _value; }
        private int _m_itemId;
        public int getItemId() { return _m_itemId; }
        public void setItemId(int _value) { _m_itemId = _value; }
        /// <summary>
        /// The spelling quanity is the field's actual name, and its getter and setter follow it.
        /// </summary>
        private int _m_quanity;
        public int getQuanity() { return _m_quanity; }
        public void setQuanity(int _value) { _m_quanity = _value; }
        /// <summary>
        /// The state is a plain int with no check on its range.
        /// </summary>
        private int _m_state;
        public int getState() { return _m_state; }
        public void setState(int _value) { _m_state = _value; }
        /// <summary>
        /// The fields go to the buffer in the order sid, itemId, quanity, state. The lists in the
        /// 070 and 077 replies hold elements of this shape.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_sid); _buf.field(ref _m_itemId); _buf.field(ref _m_quanity); _buf.field(ref _m_state); }
    }
}
