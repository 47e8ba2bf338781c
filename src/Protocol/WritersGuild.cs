// The guild request writers GuildMgr sends through: each make_ builds one request message from its arguments.
namespace SLGGame
{
    public static partial class GCWriter_010_001_GuildCreate
    {
        public static global::GC2GS.p010_GuildOp.GC2GS_010_001_GuildCreate make_010_001_GuildCreate(string _name, string _code, string _flagInfo, string _lang, string _annouce, int _applyMode)
        {
            // All six values, including the int _applyMode, are copied unchanged. No string is
            // checked for null, length or content here, so an empty name or code is sent as given.
            global::GC2GS.p010_GuildOp.GC2GS_010_001_GuildCreate _t_mes = new global::GC2GS.p010_GuildOp.GC2GS_010_001_GuildCreate();
            _t_mes.setName(_name);
            _t_mes.setCode(_code);
            _t_mes.setFlagInfo(_flagInfo);
            _t_mes.setLang(_lang);
            _t_mes.setAnnouce(_annouce);
            _t_mes.setApplyMode(_applyMode);
            return _t_mes;
        }
    }

    public static partial class GCWriter_010_002_GuildList
    {
        public static global::GC2GS.p010_GuildOp.GC2GS_010_002_GuildList make_010_002_GuildList(int _index, string _name, string _lang)
        {
            // _index, _name and _lang are copied as given, and an empty or null string is stored
            // as it is rather than omitted.
            global::GC2GS.p010_GuildOp.GC2GS_010_002_GuildList _t_mes = new global::GC2GS.p010_GuildOp.GC2GS_010_002_GuildList();
            _t_mes.setIndex(_index);
            _t_mes.setName(_name);
            _t_mes.setLang(_lang);
            return _t_mes;
        }
    }

    public static partial class GCWriter_010_003_GuildMemberApply
    {
        public static global::GC2GS.p010_GuildOp.GC2GS_010_003_GuildMemberApply make_010_003_GuildMemberApply(long _guildId)
        {
            // Applying names the guild by its long id only.
            global::GC2GS.p010_GuildOp.GC2GS_010_003_GuildMemberApply _t_mes = new global::GC2GS.p010_GuildOp.GC2GS_010_003_GuildMemberApply();
            _t_mes.setGuildId(_guildId);
            return _t_mes;
        }
    }

    public static partial class GCWriter_010_004_GuildMemberApplyList
    {
        public static global::GC2GS.p010_GuildOp.GC2GS_010_004_GuildMemberApplyList make_010_004_GuildMemberApplyList()
        {
            // Returns a new message with no fields set; the request carries nothing beyond its
            // type.
            global::GC2GS.p010_GuildOp.GC2GS_010_004_GuildMemberApplyList _t_mes = new global::GC2GS.p010_GuildOp.GC2GS_010_004_GuildMemberApplyList();
            return _t_mes;
        }
    }

    public static partial class GCWriter_010_005_GuildMemberCancelApply
    {
        public static global::GC2GS.p010_GuildOp.GC2GS_010_005_GuildMemberCancelApply make_010_005_GuildMemberCancelApply(long _guildId)
        {
            // Cancelling an application takes the same long guild id as
            // make_010_003_GuildMemberApply, so only the message type separates the two requests.
            global::GC2GS.p010_GuildOp.GC2GS_010_005_GuildMemberCancelApply _t_mes = new global::GC2GS.p010_GuildOp.GC2GS_010_005_GuildMemberCancelApply();
            _t_mes.setGuildId(_guildId);
            return _t_mes;
        }
    }

    public static partial class GCWriter_010_006_GuildMemberInvitationList
    {
        public static global::GC2GS.p010_GuildOp.GC2GS_010_006_GuildMemberInviteList make_010_006_GuildMemberInvitationList()
        {
            // Returns a GC2GS_010_006_GuildMemberInviteList, the protocol type behind this writer,
            // with no fields set.
            global::GC2GS.p010_GuildOp.GC2GS_010_006_GuildMemberInviteList _t_mes = new global::GC2GS.p010_GuildOp.GC2GS_010_006_GuildMemberInviteList();
            return _t_mes;
        }
    }

    public static partial class GCWriter_010_007_GuildMemberRefuseInvitation
    {
        public static global::GC2GS.p010_GuildOp.GC2GS_010_007_GuildMemberRefuseInvite make_010_007_GuildMemberRefuseInvitation(long _guildId)
        {
            // Builds a GuildMemberRefuseInvite message that holds only the guild id, copied
            // unchanged.
            global::GC2GS.p010_GuildOp.GC2GS_010_007_GuildMemberRefuseInvite _t_mes = new global::GC2GS.p010_GuildOp.GC2GS_010_007_GuildMemberRefuseInvite();
            _t_mes.setGuildId(_guildId);
            return _t_mes;
        }
    }

    public static partial class GCWriter_010_008_GuildMemberJoin
    {
        public static global::GC2GS.p010_GuildOp.GC2GS_010_008_GuildMemberJoin make_010_008_GuildMemberJoin(long _guildId)
        {
            // Joining uses the same single long guild id as applying and cancelling; nothing here
            // tells these requests apart except the message type.
            global::GC2GS.p010_GuildOp.GC2GS_010_008_GuildMemberJoin _t_mes = new global::GC2GS.p010_GuildOp.GC2GS_010_008_GuildMemberJoin();
            _t_mes.setGuildId(_guildId);
            return _t_mes;
        }
    }

    public static partial class GCWriter_010_009_GuildPresidentInvite
    {
        public static global::GC2GS.p010_GuildOp.GC2GS_010_009_GuildPresidentInvite make_010_009_GuildPresidentInvite(long _uid)
        {
            // The invite names its target by a long uid, not by a guild id.
            global::GC2GS.p010_GuildOp.GC2GS_010_009_GuildPresidentInvite _t_mes = new global::GC2GS.p010_GuildOp.GC2GS_010_009_GuildPresidentInvite();
            _t_mes.setUid(_uid);
            return _t_mes;
        }
    }

    public static partial class GCWriter_010_010_GuildMemberInfoList
    {
        public static global::GC2GS.p010_GuildOp.GC2GS_010_010_GuildMemberInfoList make_010_010_GuildMemberInfoList()
        {
            // Like the other list requests in this file, this returns a bare new message on every
            // call.
            global::GC2GS.p010_GuildOp.GC2GS_010_010_GuildMemberInfoList _t_mes = new global::GC2GS.p010_GuildOp.GC2GS_010_010_GuildMemberInfoList();
            return _t_mes;
        }
    }

    public static partial class GCWriter_010_011_GuildPresidentApplyList
    {
        public static global::GC2GS.p010_GuildOp.GC2GS_010_011_GuildPresidentApplyList make_010_011_GuildPresidentApplyList()
        {
            // Also takes no arguments, so nothing about the caller's guild is put into the message
            // here.
            global::GC2GS.p010_GuildOp.GC2GS_010_011_GuildPresidentApplyList _t_mes = new global::GC2GS.p010_GuildOp.GC2GS_010_011_GuildPresidentApplyList();
            return _t_mes;
        }
    }

    public static partial class GCWriter_010_014_GuildMemberLeave
    {
        public static global::GC2GS.p010_GuildOp.GC2GS_010_014_GuildMemberLeave make_010_014_GuildMemberLeave()
        {
            // Leaving sends no id; the message type alone is the request.
            global::GC2GS.p010_GuildOp.GC2GS_010_014_GuildMemberLeave _t_mes = new global::GC2GS.p010_GuildOp.GC2GS_010_014_GuildMemberLeave();
            return _t_mes;
        }
    }

    public static partial class GCWriter_010_016_GuildApplyModeUpdate
    {
        public static global::GC2GS.p010_GuildOp.GC2GS_010_016_GuildApplyModeUpdate make_010_016_GuildApplyModeUpdate(int _applyMode)
        {
            // _applyMode is the same int that make_010_001_GuildCreate takes, copied with no check
            // on its range.
            global::GC2GS.p010_GuildOp.GC2GS_010_016_GuildApplyModeUpdate _t_mes = new global::GC2GS.p010_GuildOp.GC2GS_010_016_GuildApplyModeUpdate();
            _t_mes.setApplyMode(_applyMode);
            return _t_mes;
        }
    }

    public static partial class GCWriter_010_017_GuildNameUpdate
    {
        public static global::GC2GS.p010_GuildOp.GC2GS_010_017_GuildNameUpdate make_010_017_GuildNameUpdate(string _name)
        {
            // Each single-field guild update below stores one string unchanged, with no trimming,
            // length or null check here.
            global::GC2GS.p010_GuildOp.GC2GS_010_017_GuildNameUpdate _t_mes = new global::GC2GS.p010_GuildOp.GC2GS_010_017_GuildNameUpdate();
            _t_mes.setName(_name);
            return _t_mes;
        }
    }

    public static partial class GCWriter_010_018_GuildCodeUpdate
    {
        public static global::GC2GS.p010_GuildOp.GC2GS_010_018_GuildCodeUpdate make_010_018_GuildCodeUpdate(string _code)
        {
            // The code is handled like the name: one string copied as passed.
            global::GC2GS.p010_GuildOp.GC2GS_010_018_GuildCodeUpdate _t_mes = new global::GC2GS.p010_GuildOp.GC2GS_010_018_GuildCodeUpdate();
            _t_mes.setCode(_code);
            return _t_mes;
        }
    }

    public static partial class GCWriter_010_019_GuildFlagInfoUpdate
    {
        public static global::GC2GS.p010_GuildOp.GC2GS_010_019_GuildFlagInfoUpdate make_010_019_GuildFlagInfoUpdate(string _flagInfo)
        {
            // _flagInfo is stored as an opaque string and is not parsed or validated here.
            global::GC2GS.p010_GuildOp.GC2GS_010_019_GuildFlagInfoUpdate _t_mes = new global::GC2GS.p010_GuildOp.GC2GS_010_019_GuildFlagInfoUpdate();
            _t_mes.setFlagInfo(_flagInfo);
            return _t_mes;
        }
    }

    public static partial class GCWriter_010_022_GuildJobUpdate
    {
        public static global::GC2GS.p010_GuildOp.GC2GS_010_022_GuildMemberInfoUpdate make_010_022_GuildJobUpdate(long _uid, int _guildJob)
        {
            // The message type is GuildMemberInfoUpdate, but this writer sets only the uid and the
            // guild job, so no other member field is filled in.
            global::GC2GS.p010_GuildOp.GC2GS_010_022_GuildMemberInfoUpdate _t_mes = new global::GC2GS.p010_GuildOp.GC2GS_010_022_GuildMemberInfoUpdate();
            _t_mes.setUid(_uid);
            _t_mes.setGuildJob(_guildJob);
            return _t_mes;
        }
    }

    public static partial class GCWriter_010_026_GuildLangUpdate
    {
        public static global::GC2GS.p010_GuildOp.GC2GS_010_026_GuildLangUpdate make_010_026_GuildLangUpdate(string _lang)
        {
            // The language string is copied as passed, like _lang in make_010_001_GuildCreate.
            global::GC2GS.p010_GuildOp.GC2GS_010_026_GuildLangUpdate _t_mes = new global::GC2GS.p010_GuildOp.GC2GS_010_026_GuildLangUpdate();
            _t_mes.setLang(_lang);
            return _t_mes;
        }
    }

    public static partial class GCWriter_010_032_GuildPresidentKick
    {
        public static global::GC2GS.p010_GuildOp.GC2GS_010_032_GuildPresidentKick make_010_032_GuildPresidentKick(long _uid)
        {
            // Kicking names its target by a long uid, like make_010_009_GuildPresidentInvite.
            global::GC2GS.p010_GuildOp.GC2GS_010_032_GuildPresidentKick _t_mes = new global::GC2GS.p010_GuildOp.GC2GS_010_032_GuildPresidentKick();
            _t_mes.setUid(_uid);
            return _t_mes;
        }
    }

    public static partial class GCWriter_010_033_GuildHelpList
    {
        public static global::GC2GS.p010_GuildOp.GC2GS_010_033_GuildHelpList make_010_033_GuildHelpList()
        {
            // The help list request carries no fields.
            global::GC2GS.p010_GuildOp.GC2GS_010_033_GuildHelpList _t_mes = new global::GC2GS.p010_GuildOp.GC2GS_010_033_GuildHelpList();
            return _t_mes;
        }
    }

    public static partial class GCWriter_010_034_GuildHelpOther
    {
        public static global::GC2GS.p010_GuildOp.GC2GS_010_034_GuildHelpOther make_010_034_GuildHelpOther(long _sid)
        {
            // _sid is a long copied as given, with no lookup or check here.
            global::GC2GS.p010_GuildOp.GC2GS_010_034_GuildHelpOther _t_mes = new global::GC2GS.p010_GuildOp.GC2GS_010_034_GuildHelpOther();
            _t_mes.setSid(_sid);
            return _t_mes;
        }
    }

    public static partial class GCWriter_010_035_GuildOneKeyHelp
    {
        public static global::GC2GS.p010_GuildOp.GC2GS_010_035_GuildOneKeyHelp make_010_035_GuildOneKeyHelp()
        {
            // One-key help takes no id.
            global::GC2GS.p010_GuildOp.GC2GS_010_035_GuildOneKeyHelp _t_mes = new global::GC2GS.p010_GuildOp.GC2GS_010_035_GuildOneKeyHelp();
            return _t_mes;
        }
    }

    public static partial class GCWriter_010_038_GuildRequestHelp
    {
        public static global::GC2GS.p010_GuildOp.GC2GS_010_038_GuildRequestHelp make_010_038_GuildRequestHelp(long _id, int _type, int _refId)
        {
            // Three values are stored: a long id, an int type and an int refId. Each is copied as
            // given, with no check that they agree with one another.
            global::GC2GS.p010_GuildOp.GC2GS_010_038_GuildRequestHelp _t_mes = new global::GC2GS.p010_GuildOp.GC2GS_010_038_GuildRequestHelp();
            _t_mes.setId(_id);
            _t_mes.setType(_type);
            _t_mes.setRefId(_refId);
            return _t_mes;
        }
    }

    public static partial class GCWriter_010_041_GuildOwnCityList
    {
        public static global::GC2GS.p010_GuildOp.GC2GS_010_041_GuildOwnCityList make_010_041_GuildOwnCityList()
        {
            // The own-city list request is another bare message with no fields set.
            global::GC2GS.p010_GuildOp.GC2GS_010_041_GuildOwnCityList _t_mes = new global::GC2GS.p010_GuildOp.GC2GS_010_041_GuildOwnCityList();
            return _t_mes;
        }
    }

    public static partial class GCWriter_010_069_GuildInfo
    {
        public static global::GC2GS.p010_GuildOp.GC2GS_010_069_GuildQueryInfo make_010_069_GuildInfo(long _guildId)
        {
            // Builds a GuildQueryInfo message, not a type named GuildInfo, and it holds only the
            // guild id.
            global::GC2GS.p010_GuildOp.GC2GS_010_069_GuildQueryInfo _t_mes = new global::GC2GS.p010_GuildOp.GC2GS_010_069_GuildQueryInfo();
            _t_mes.setGuildId(_guildId);
            return _t_mes;
        }
    }
}
