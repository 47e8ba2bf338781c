// The game protocol's messages in GC2GS.p010_GuildOp: ids, fields, getters and setters, and their binary form (ALProtocolBuf).
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace GC2GS.p010_GuildOp
{
    /// <summary>子协议号（请求与回复同号）</summary>
    public enum GC2GSID
    {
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
        GUILD_PresidentApplyAdd_RES = 28,
        GUILD_PresidentApplyDel_RES = 29,
        GUILD_PresidentOneKeyAgree_RES = 30,
        GUILD_PresidentOneKeyRefuse_RES = 31,
        GUILD_PresidentKick_RES = 32,
        GUILD_HelpList_RES = 33,
        GUILD_HelpOther_REQ = 34,
        GUILD_ONEKEY_HELP_RES = 35,
        GUILD_HELP_UPDATE_RES = 36,
        GUILD_HELP_DEL_RES = 37,
        GUILD_REQUEST_HELP_RES = 38,
        GUILD_MemberApplyRefused_RES = 39,
    }

    public class GC2GS_010_001_GuildCreate : _AALProtocolStructure
    {
        public GC2GS_010_001_GuildCreate() : base(10, 1) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_010_002_GuildList : _AALProtocolStructure
    {
        public GC2GS_010_002_GuildList() : base(10, 2) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_010_003_GuildMemberApply : _AALProtocolStructure
    {
        public GC2GS_010_003_GuildMemberApply() : base(10, 3) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_010_004_GuildMemberApplyList : _AALProtocolStructure
    {
        public GC2GS_010_004_GuildMemberApplyList() : base(10, 4) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_010_005_GuildMemberCancelApply : _AALProtocolStructure
    {
        public GC2GS_010_005_GuildMemberCancelApply() : base(10, 5) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_010_006_GuildMemberInviteList : _AALProtocolStructure
    {
        public GC2GS_010_006_GuildMemberInviteList() : base(10, 6) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_010_007_GuildMemberRefuseInvite : _AALProtocolStructure
    {
        public GC2GS_010_007_GuildMemberRefuseInvite() : base(10, 7) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_010_008_GuildMemberJoin : _AALProtocolStructure
    {
        public GC2GS_010_008_GuildMemberJoin() : base(10, 8) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_010_009_GuildPresidentInvite : _AALProtocolStructure
    {
        public GC2GS_010_009_GuildPresidentInvite() : base(10, 9) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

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

    public class GC2GS_010_012_GuildPresidentAgreeApply : _AALProtocolStructure
    {
        public GC2GS_010_012_GuildPresidentAgreeApply() : base(10, 12) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_010_013_GuildPresidentRefuseApply : _AALProtocolStructure
    {
        public GC2GS_010_013_GuildPresidentRefuseApply() : base(10, 13) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_010_014_GuildMemberLeave : _AALProtocolStructure
    {
        public GC2GS_010_014_GuildMemberLeave() : base(10, 14) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_010_015_GuildInfo : _AALProtocolStructure
    {
        public GC2GS_010_015_GuildInfo() : base(10, 15) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_010_015_GuildInfoRes : _AALProtocolStructure
    {
        public GC2GS_010_015_GuildInfoRes() : base(10, 15) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); }
    }

    public class GC2GS_010_016_GuildApplyModeUpdate : _AALProtocolStructure
    {
        public GC2GS_010_016_GuildApplyModeUpdate() : base(10, 16) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_010_016_GuildApplyModeUpdateRes : _AALProtocolStructure
    {
        public GC2GS_010_016_GuildApplyModeUpdateRes() : base(10, 16) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); }
    }

    public class GC2GS_010_017_GuildNameUpdate : _AALProtocolStructure
    {
        public GC2GS_010_017_GuildNameUpdate() : base(10, 17) { }
        private string _m_name;
        public string getName() { return _m_name; }
        public void setName(string _value) { _m_name = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_name); }
    }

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

    public class GC2GS_010_018_GuildCodeUpdate : _AALProtocolStructure
    {
        public GC2GS_010_018_GuildCodeUpdate() : base(10, 18) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_010_018_GuildCodeUpdateRes : _AALProtocolStructure
    {
        public GC2GS_010_018_GuildCodeUpdateRes() : base(10, 18) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); }
    }

    public class GC2GS_010_019_GuildFlagInfoUpdate : _AALProtocolStructure
    {
        public GC2GS_010_019_GuildFlagInfoUpdate() : base(10, 19) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_010_019_GuildFlagInfoUpdateRes : _AALProtocolStructure
    {
        public GC2GS_010_019_GuildFlagInfoUpdateRes() : base(10, 19) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); }
    }

    public class GC2GS_010_020_GuildExternalAnnouceUpdate : _AALProtocolStructure
    {
        public GC2GS_010_020_GuildExternalAnnouceUpdate() : base(10, 20) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_010_020_GuildExternalAnnouceUpdateRes : _AALProtocolStructure
    {
        public GC2GS_010_020_GuildExternalAnnouceUpdateRes() : base(10, 20) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); }
    }

    public class GC2GS_010_021_GuildInternalAnnouceUpdate : _AALProtocolStructure
    {
        public GC2GS_010_021_GuildInternalAnnouceUpdate() : base(10, 21) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_010_021_GuildInternalAnnouceUpdateRes : _AALProtocolStructure
    {
        public GC2GS_010_021_GuildInternalAnnouceUpdateRes() : base(10, 21) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); }
    }

    public class GC2GS_010_022_GuildMemberInfoUpdate : _AALProtocolStructure
    {
        public GC2GS_010_022_GuildMemberInfoUpdate() : base(10, 22) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_010_022_GuildMemberInfoUpdateRes : _AALProtocolStructure
    {
        public GC2GS_010_022_GuildMemberInfoUpdateRes() : base(10, 22) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); }
    }

    public class GC2GS_010_023_GuildLevelUpdateRes : _AALProtocolStructure
    {
        public GC2GS_010_023_GuildLevelUpdateRes() : base(10, 23) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_010_024_GuildMemberInviteAddRes : _AALProtocolStructure
    {
        public GC2GS_010_024_GuildMemberInviteAddRes() : base(10, 24) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_010_025_GuildMemberAddRes : _AALProtocolStructure
    {
        public GC2GS_010_025_GuildMemberAddRes() : base(10, 25) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_010_026_GuildLangUpdate : _AALProtocolStructure
    {
        public GC2GS_010_026_GuildLangUpdate() : base(10, 26) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_010_026_GuildLangUpdateRes : _AALProtocolStructure
    {
        public GC2GS_010_026_GuildLangUpdateRes() : base(10, 26) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); }
    }

    public class GC2GS_010_028_GuildPresidentApplyAddRes : _AALProtocolStructure
    {
        public GC2GS_010_028_GuildPresidentApplyAddRes() : base(10, 28) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_010_029_GuildPresidentApplyDelRes : _AALProtocolStructure
    {
        public GC2GS_010_029_GuildPresidentApplyDelRes() : base(10, 29) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_010_030_GuildPresidentOneKeyAgree : _AALProtocolStructure
    {
        public GC2GS_010_030_GuildPresidentOneKeyAgree() : base(10, 30) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_010_030_GuildPresidentOneKeyAgreeRes : _AALProtocolStructure
    {
        public GC2GS_010_030_GuildPresidentOneKeyAgreeRes() : base(10, 30) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); }
    }

    public class GC2GS_010_031_GuildPresidentOneKeyRefuse : _AALProtocolStructure
    {
        public GC2GS_010_031_GuildPresidentOneKeyRefuse() : base(10, 31) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_010_031_GuildPresidentOneKeyRefuseRes : _AALProtocolStructure
    {
        public GC2GS_010_031_GuildPresidentOneKeyRefuseRes() : base(10, 31) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); }
    }

    public class GC2GS_010_032_GuildPresidentKick : _AALProtocolStructure
    {
        public GC2GS_010_032_GuildPresidentKick() : base(10, 32) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_010_032_GuildPresidentKickRes : _AALProtocolStructure
    {
        public GC2GS_010_032_GuildPresidentKickRes() : base(10, 32) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); }
    }

    public class GC2GS_010_033_GuildHelpList : _AALProtocolStructure
    {
        public GC2GS_010_033_GuildHelpList() : base(10, 33) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_010_033_GuildHelpListRes : _AALProtocolStructure
    {
        public GC2GS_010_033_GuildHelpListRes() : base(10, 33) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_010_034_GuildHelpOther : _AALProtocolStructure
    {
        public GC2GS_010_034_GuildHelpOther() : base(10, 34) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_010_034_GuildHelpOtherRes : _AALProtocolStructure
    {
        public GC2GS_010_034_GuildHelpOtherRes() : base(10, 34) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); }
    }

    public class GC2GS_010_035_GuildOneKeyHelp : _AALProtocolStructure
    {
        public GC2GS_010_035_GuildOneKeyHelp() : base(10, 35) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_010_035_GuildOneKeyHelpRes : _AALProtocolStructure
    {
        public GC2GS_010_035_GuildOneKeyHelpRes() : base(10, 35) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); }
    }

    public class GC2GS_010_036_GuildHelpUpdateRes : _AALProtocolStructure
    {
        public GC2GS_010_036_GuildHelpUpdateRes() : base(10, 36) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_010_037_GuildHelpDelRes : _AALProtocolStructure
    {
        public GC2GS_010_037_GuildHelpDelRes() : base(10, 37) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_010_038_GuildRequestHelp : _AALProtocolStructure
    {
        public GC2GS_010_038_GuildRequestHelp() : base(10, 38) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_010_038_GuildRequestHelpRes : _AALProtocolStructure
    {
        public GC2GS_010_038_GuildRequestHelpRes() : base(10, 38) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); }
    }

    public class GC2GS_010_039_GuildMemberApplyRefusedRes : _AALProtocolStructure
    {
        public GC2GS_010_039_GuildMemberApplyRefusedRes() : base(10, 39) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_010_040_GuildInfoUpdateRes : _AALProtocolStructure
    {
        public GC2GS_010_040_GuildInfoUpdateRes() : base(10, 40) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_010_041_GuildOwnCityList : _AALProtocolStructure
    {
        public GC2GS_010_041_GuildOwnCityList() : base(10, 41) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_010_041_GuildOwnCityListRes : _AALProtocolStructure
    {
        public GC2GS_010_041_GuildOwnCityListRes() : base(10, 41) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_010_042_GuildAbandonOwnCity : _AALProtocolStructure
    {
        public GC2GS_010_042_GuildAbandonOwnCity() : base(10, 42) { }
        private long _m_citySid;
        public long getCitySid() { return _m_citySid; }
        public void setCitySid(long _value) { _m_citySid = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_citySid); }
    }

    public class GC2GS_010_042_GuildAbandonOwnCityRes : _AALProtocolStructure
    {
        public GC2GS_010_042_GuildAbandonOwnCityRes() : base(10, 42) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_010_046_GuildOwnCityAddRes : _AALProtocolStructure
    {
        public GC2GS_010_046_GuildOwnCityAddRes() : base(10, 46) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_010_048_GuildOwnCityDelRes : _AALProtocolStructure
    {
        public GC2GS_010_048_GuildOwnCityDelRes() : base(10, 48) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_010_049_GuildCityLevelUp : _AALProtocolStructure
    {
        public GC2GS_010_049_GuildCityLevelUp() : base(10, 49) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_010_049_GuildCityLevelUpRes : _AALProtocolStructure
    {
        public GC2GS_010_049_GuildCityLevelUpRes() : base(10, 49) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_010_051_GuildProsperityUpdateRes : _AALProtocolStructure
    {
        public GC2GS_010_051_GuildProsperityUpdateRes() : base(10, 51) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_010_053_GuildCityScience : _AALProtocolStructure
    {
        public GC2GS_010_053_GuildCityScience() : base(10, 53) { }
        private int _m_scienceId;
        public int getScienceId() { return _m_scienceId; }
        public void setScienceId(int _value) { _m_scienceId = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_scienceId); }
    }

    public class GC2GS_010_053_GuildCityScienceRes : _AALProtocolStructure
    {
        public GC2GS_010_053_GuildCityScienceRes() : base(10, 53) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_010_054_GuildDonate : _AALProtocolStructure
    {
        public GC2GS_010_054_GuildDonate() : base(10, 54) { }
        private int _m_type;
        public int getType() { return _m_type; }
        public void setType(int _value) { _m_type = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_type); }
    }

    public class GC2GS_010_054_GuildDonateRes : _AALProtocolStructure
    {
        public GC2GS_010_054_GuildDonateRes() : base(10, 54) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_010_061_GuildGoalInfo : _AALProtocolStructure
    {
        public GC2GS_010_061_GuildGoalInfo() : base(10, 61) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_010_061_GuildGoalInfoRes : _AALProtocolStructure
    {
        public GC2GS_010_061_GuildGoalInfoRes() : base(10, 61) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_010_062_GuildGoalFetch : _AALProtocolStructure
    {
        public GC2GS_010_062_GuildGoalFetch() : base(10, 62) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_010_062_GuildGoalFetchRes : _AALProtocolStructure
    {
        public GC2GS_010_062_GuildGoalFetchRes() : base(10, 62) { }
        private List<global::GC2GS.GC2GS_ItemInfo> _m_items = new List<global::GC2GS.GC2GS_ItemInfo>();
        public List<global::GC2GS.GC2GS_ItemInfo> getItems() { return _m_items; }
        public void setItems(List<global::GC2GS.GC2GS_ItemInfo> _value) { _m_items = _value; }
        private List<int> _m_goalInfos = new List<int>();
        public List<int> getGoalInfos() { return _m_goalInfos; }
        public void setGoalInfos(List<int> _value) { _m_goalInfos = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_items); _buf.field(ref _m_goalInfos); }
    }

    public class GC2GS_010_064_GuildAbandonCancel : _AALProtocolStructure
    {
        public GC2GS_010_064_GuildAbandonCancel() : base(10, 64) { }
        private long _m_citySid;
        public long getCitySid() { return _m_citySid; }
        public void setCitySid(long _value) { _m_citySid = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_citySid); }
    }

    public class GC2GS_010_064_GuildAbandonCancelRes : _AALProtocolStructure
    {
        public GC2GS_010_064_GuildAbandonCancelRes() : base(10, 64) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_010_069_GuildQueryInfo : _AALProtocolStructure
    {
        public GC2GS_010_069_GuildQueryInfo() : base(10, 69) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_010_069_GuildQueryInfoRes : _AALProtocolStructure
    {
        public GC2GS_010_069_GuildQueryInfoRes() : base(10, 69) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_010_070_QueryGuildBuyItemGiftList : _AALProtocolStructure
    {
        public GC2GS_010_070_QueryGuildBuyItemGiftList() : base(10, 70) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_010_070_QueryGuildBuyItemGiftListRes : _AALProtocolStructure
    {
        public GC2GS_010_070_QueryGuildBuyItemGiftListRes() : base(10, 70) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_010_071_GetGuildBuyItemGift : _AALProtocolStructure
    {
        public GC2GS_010_071_GetGuildBuyItemGift() : base(10, 71) { }
        private long _m_sid;
        public long getSid() { return _m_sid; }
        public void setSid(long _value) { _m_sid = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_sid); }
    }

    public class GC2GS_010_071_GetGuildBuyItemGiftRes : _AALProtocolStructure
    {
        public GC2GS_010_071_GetGuildBuyItemGiftRes() : base(10, 71) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_010_072_RemoveGuildBuyItemGift : _AALProtocolStructure
    {
        public GC2GS_010_072_RemoveGuildBuyItemGift() : base(10, 72) { }
        private long _m_sid;
        public long getSid() { return _m_sid; }
        public void setSid(long _value) { _m_sid = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_sid); }
    }

    public class GC2GS_010_072_RemoveGuildBuyItemGiftRes : _AALProtocolStructure
    {
        public GC2GS_010_072_RemoveGuildBuyItemGiftRes() : base(10, 72) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_010_073_GetGuildBuyItemGiftOneKey : _AALProtocolStructure
    {
        public GC2GS_010_073_GetGuildBuyItemGiftOneKey() : base(10, 73) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_010_073_GetGuildBuyItemGiftOneKeyRes : _AALProtocolStructure
    {
        public GC2GS_010_073_GetGuildBuyItemGiftOneKeyRes() : base(10, 73) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_010_074_RemoveGuildBuyItemGiftOneKey : _AALProtocolStructure
    {
        public GC2GS_010_074_RemoveGuildBuyItemGiftOneKey() : base(10, 74) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_010_074_RemoveGuildBuyItemGiftOneKeyRes : _AALProtocolStructure
    {
        public GC2GS_010_074_RemoveGuildBuyItemGiftOneKeyRes() : base(10, 74) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_010_075_JudgeGuildBuyItemGiftRedPoint : _AALProtocolStructure
    {
        public GC2GS_010_075_JudgeGuildBuyItemGiftRedPoint() : base(10, 75) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_010_075_JudgeGuildBuyItemGiftRedPointRes : _AALProtocolStructure
    {
        public GC2GS_010_075_JudgeGuildBuyItemGiftRedPointRes() : base(10, 75) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_010_076_GuildPushRes : _AALProtocolStructure
    {
        public GC2GS_010_076_GuildPushRes() : base(10, 76) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_010_077_QueryGuildNormalGiftList : _AALProtocolStructure
    {
        public GC2GS_010_077_QueryGuildNormalGiftList() : base(10, 77) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_010_077_QueryGuildNormalGiftListRes : _AALProtocolStructure
    {
        public GC2GS_010_077_QueryGuildNormalGiftListRes() : base(10, 77) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_010_078_GetGuildNormalGift : _AALProtocolStructure
    {
        public GC2GS_010_078_GetGuildNormalGift() : base(10, 78) { }
        private long _m_sid;
        public long getSid() { return _m_sid; }
        public void setSid(long _value) { _m_sid = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_sid); }
    }

    public class GC2GS_010_078_GetGuildNormalGiftRes : _AALProtocolStructure
    {
        public GC2GS_010_078_GetGuildNormalGiftRes() : base(10, 78) { }
        protected override void _fields(ALProtocolBuf _buf) { }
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
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_010_080_GetGuildNormalGiftOneKey : _AALProtocolStructure
    {
        public GC2GS_010_080_GetGuildNormalGiftOneKey() : base(10, 80) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_010_080_GetGuildNormalGiftOneKeyRes : _AALProtocolStructure
    {
        public GC2GS_010_080_GetGuildNormalGiftOneKeyRes() : base(10, 80) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_010_081_RemoveGuildNormalGiftOneKey : _AALProtocolStructure
    {
        public GC2GS_010_081_RemoveGuildNormalGiftOneKey() : base(10, 81) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_010_081_RemoveGuildNormalGiftOneKeyRes : _AALProtocolStructure
    {
        public GC2GS_010_081_RemoveGuildNormalGiftOneKeyRes() : base(10, 81) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_010_082_JudgeGuildNormalGiftRedPoint : _AALProtocolStructure
    {
        public GC2GS_010_082_JudgeGuildNormalGiftRedPoint() : base(10, 82) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_010_082_JudgeGuildNormalGiftRedPointRes : _AALProtocolStructure
    {
        public GC2GS_010_082_JudgeGuildNormalGiftRedPointRes() : base(10, 82) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_010_083_QueryGuildGiftInfo : _AALProtocolStructure
    {
        public GC2GS_010_083_QueryGuildGiftInfo() : base(10, 83) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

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

    public class GC2GS_010_084_GetGuildGiftDailyRewardRes : _AALProtocolStructure
    {
        public GC2GS_010_084_GetGuildGiftDailyRewardRes() : base(10, 84) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_010_085_GuildClickCityRedPoint : _AALProtocolStructure
    {
        public GC2GS_010_085_GuildClickCityRedPoint() : base(10, 85) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }
}
