// Stand-in for the game server's guilds: each guild's name, code, flag, language,
// notices, apply mode and members with their jobs (a member's row with his castle's level and last login), and the answers to the guild requests GuildMgr
// sends (create, join, own guild info and member list, leave (no join or application then for the
// leaver's level's PlayerExp QuitGuildPunishment), apply mode, code, flag, language, member
// job, kick, the members' requests for help and help given (a request goes once its job ends, 010_037), applications (the leaders' list of them)
// and their acceptance or refusal,
// invitations, and the lists a player outside a guild asks for: the guilds to join, found by name
// and language a page at a time, the guilds applied to and the invitations).
using System;
using System.Collections.Generic;
using ALBasicProtocolPack;
using GC2GS;
using GC2GS.p010_GuildOp;
using GC2GS.p100_NoticeOp;
using SLGGame;
using SLGGame.RefData;

namespace GameServerStandIn
{
    public partial class Guild
    {
        public string code = string.Empty;
        public string flagInfo = string.Empty;
        public string lang = string.Empty;
        public string externalAnnouce = string.Empty;
        public string internalAnnouce = string.Empty;
        public int applyMode;
        public int level = 1;
        public int experience;
        /// <summary>Each member's job (GuildJob), by uid; the president is one of them.</summary>
        public readonly Dictionary<long, int> jobs = new Dictionary<long, int>();
        /// <summary>When each member joined (Unix seconds), by uid.</summary>
        public readonly Dictionary<long, long> joinTimes = new Dictionary<long, long>();
        /// <summary>The members' open requests for help, whose each one is and who helped it (by the help's sid).</summary>
        public readonly List<GC2GS_GuildHelp> helps = new List<GC2GS_GuildHelp>();
        public readonly Dictionary<long, long> helpOwners = new Dictionary<long, long>();
        public readonly Dictionary<long, HashSet<long>> helpers = new Dictionary<long, HashSet<long>>();
        /// <summary>The job each request asked from a queue is for (the queue's object: a building's uid, a study's row), by the help's sid.</summary>
        public readonly Dictionary<long, long> helpJobs = new Dictionary<long, long>();

        /// <summary>Whether the player may help the request: another member's, not helped by the player yet.</summary>
        public bool mayHelp(GC2GS_GuildHelp _help, long _uid)
        {
            HashSet<long> _by;
            return helpOwners[_help.getSid()] != _uid && !(helpers.TryGetValue(_help.getSid(), out _by) && _by.Contains(_uid));
        }
        /// <summary>The players who applied to join, by uid, in the order they applied.</summary>
        public readonly List<long> applicants = new List<long>();
        /// <summary>The players invited to join, by uid, with the time (Unix seconds) the invitation expires.</summary>
        public readonly Dictionary<long, long> invitations = new Dictionary<long, long>();
    }

    public partial class GameServer
    {
        /// <summary>
        /// Result codes of the guild answers: 1 the player is not in a guild (or, for a create,
        /// already in one), 2 the player's job may not do it, 3 a blank name or code, 4 the name or
        /// code is taken, 5 no such member, 8 the player left a guild too lately to join one.
        /// </summary>
        private const int _c_NotInGuild = 1, _c_NoRight = 2, _c_Blank = 3, _c_Taken = 4, _c_NoMember = 5, _c_NoHelp = 6, _c_JustLeft = 8;

        /// <summary>How many members may help one request.</summary>
        public int guildHelpChance = 5;
        /// <summary>How many guilds one page of the guild list holds.</summary>
        public int guildListPage = 10;
        /// <summary>How long an invitation lasts, in seconds.</summary>
        public int guildInviteSeconds = 24 * 3600;
        /// <summary>When each player who left a guild may join one again (Unix seconds: his level's PlayerExp QuitGuildPunishment after), by uid.</summary>
        public readonly Dictionary<long, long> guildRejoinTimes = new Dictionary<long, long>();
        /// <summary>How often each player has helped today, by uid.</summary>
        public readonly Dictionary<long, int> helpTimesToday = new Dictionary<long, int>();
        /// <summary>When each player last logged in (Unix seconds), by uid: a member row's last login.</summary>
        public readonly Dictionary<long, long> lastLogins = new Dictionary<long, long>();

        private long _m_lHelpDay = -1;

        private int _helpTimes(Account _a)
        {
            // a new day counts the helps again
            if (_m_lHelpDay != _today())
            {
                _m_lHelpDay = _today();
                helpTimesToday.Clear();
            }
            int _n;
            return helpTimesToday.TryGetValue(_a.uid, out _n) ? _n : 0;
        }

        /// <summary>The player asks the guild for help with a queue's job (AcceleratedConstruction, its ref id); the request shows the player's portrait.</summary>
        public GC2GS_GuildHelp askHelp(Guild _g, Account _a, int _type, int _refId)
        {
            GC2GS_GuildHelp _help = new GC2GS_GuildHelp();
            _help.setSid(world.newId());
            _help.setType(_type);
            _help.setRefId(_refId);
            _help.setMaxHelpTimes(guildHelpChance);
            _help.setIcon(_headIconOf(_a));
            _help.setPlayerName(_a.name);
            _g.helps.Add(_help);
            _g.helpOwners[_help.getSid()] = _a.uid;
            return _help;
        }

        private Guild _guildOf(Account _a)
        {
            Guild _g;
            return world.guilds.TryGetValue(_a.guildId, out _g) ? _g : null;
        }

        private bool _isTaken(Func<Guild, string> _field, string _value)
        {
            foreach (Guild _g in world.guilds.Values)
                if (string.Equals(_field(_g), _value, StringComparison.OrdinalIgnoreCase))
                    return true;
            return false;
        }

        private GC2GS_GuildBase _guildBase(GameWorld _world, Guild _g)
        {
            GC2GS_GuildBase _b = new GC2GS_GuildBase();
            _b.setGuildId(_g.id);
            _b.setServerId(serverId);
            _b.setGuildProsperity(_g.prosperity);
            _b.setOccupyCity(guildCitiesOf(_g).Count);
            long _force = 0;
            foreach (long _uid in _g.jobs.Keys)
                _force += growthOf(_world.accountsByUid[_uid]).power;
            _b.setGuildForce(_force);
            _b.setGuildName(_g.name);
            _b.setGuildCode(_g.code);
            _b.setGuildLevel(_g.level);
            _b.setGuildMember(_g.jobs.Count);
            _b.setFlagInfo(_g.flagInfo);
            _b.setGuildLang(_g.lang);
            _b.setGuildExternalAnnouce(_g.externalAnnouce);
            _b.setApplyMode(_g.applyMode);
            _b.setPresidentUid(_g.presidentUid);
            _b.setPresidentName(_world.accountsByUid[_g.presidentUid].name);
            return _b;
        }

        /// <summary>A player as a member or applicant row shows him, with his castle's level, his last login and his highest power.</summary>
        private GC2GS_MemberBasicInfo _memberBasic(Account _a)
        {
            GC2GS_MemberBasicInfo _basic = new GC2GS_MemberBasicInfo();
            _basic.setUid(_a.uid);
            _basic.setServerId(serverId);
            _basic.setName(_a.name);
            _basic.setLevel(_a.level);
            _basic.setForce(growthOf(_a).power);
            long _login;
            lastLogins.TryGetValue(_a.uid, out _login);
            _basic.setLastOnlineTime((int)_login);
            CityBuilding _castle = cityOf(_a).buildings.Find(x => _buildingType(x) == EnumBuildingType.Castle);
            _basic.setMainCityLevel(_castle != null ? _castle.level : 0);
            // the power is the buildings' score, and a building only goes up, so the highest power is the power
            _basic.setFightPower(growthOf(_a).power);
            return _basic;
        }

        private GC2GS_GuildMemberInfo _memberInfo(Guild _g, long _uid)
        {
            GC2GS_GuildMemberInfo _m = new GC2GS_GuildMemberInfo();
            _m.setMember(_memberBasic(world.accountsByUid[_uid]));
            _m.setGuildJob(_g.jobs[_uid]);
            _m.setJoinTime(_g.joinTimes[_uid]);
            _m.setDonate(_contributionOf(_g, _uid));
            _m.setTodayDonate(_todayContributionOf(_g, _uid));
            return _m;
        }

        private GC2GS_010_015_GuildInfoRes _guildInfoRes(Account _a)
        {
            GC2GS_010_015_GuildInfoRes _r = new GC2GS_010_015_GuildInfoRes();
            Guild _g = _guildOf(_a);
            if (_g == null)
            {
                _r.setResultCode(_c_NotInGuild);
                return _r;
            }
            GC2GS_GuildInternalInfo _info = new GC2GS_GuildInternalInfo();
            _info.setGuildBase(_guildBase(world, _g));
            _info.setGuildExperience(_g.experience);
            _info.setGuildInternalAnnouce(_g.internalAnnouce);
            _r.setGuildInfo(_info);
            foreach (long _uid in _g.jobs.Keys)
                _r.getMemberList().Add(_memberInfo(_g, _uid));
            return _r;
        }

        private static GC2GS_100_016_PlayerGuildIdChangeRes _guildIdChange(Guild _g)
        {
            GC2GS_100_016_PlayerGuildIdChangeRes _r = new GC2GS_100_016_PlayerGuildIdChangeRes();
            if (_g != null)
            {
                _r.setGuildId(_g.id);
                _r.setGuildName(_g.name);
                _r.setGuildCode(_g.code);
            }
            return _r;
        }

        /// <summary>Whether the player left a guild within his level's punishment time (the leave confirm's).</summary>
        private bool _justLeft(Account _a)
        {
            long _at;
            return guildRejoinTimes.TryGetValue(_a.uid, out _at) && _at > DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        }

        private static bool _isInvited(Guild _g, Account _a)
        {
            long _expires;
            return _g.invitations.TryGetValue(_a.uid, out _expires) && _expires > DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        }

        private GC2GS_GuildInvite _invite(Guild _g, long _uid)
        {
            GC2GS_GuildInvite _i = new GC2GS_GuildInvite();
            _i.setGuildBase(_guildBase(world, _g));
            _i.setExpiredTime(_g.invitations[_uid]);
            return _i;
        }

        /// <summary>The player's own guild, sent after the player info when the player is in one; the login is kept for the member rows.</summary>
        private void _sendGuild(ServerSession _s)
        {
            lastLogins[_s.account.uid] = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            if (_guildOf(_s.account) != null)
                _s.sendMes(_guildInfoRes(_s.account));
        }

        /// <summary>Runs a president's (or, with _vice, vice president's) change and answers its result code.</summary>
        private int _byLeader(Account _a, bool _vice, Func<Guild, int> _change)
        {
            Guild _g = _guildOf(_a);
            if (_g == null)
                return _c_NotInGuild;
            int _job = _g.jobs[_a.uid];
            if (_job != (int)GuildJob.President && !(_vice && _job == (int)GuildJob.VicePresident))
                return _c_NoRight;
            return _change(_g);
        }

        /// <summary>Sends a message to the members online whose job is at least vice president.</summary>
        private void _toLeaders(Guild _g, _IALProtocolStructure _mes)
        {
            foreach (ServerSession _to in sessions())
            {
                int _job;
                if (_to.account != null && _g.jobs.TryGetValue(_to.account.uid, out _job)
                    && (_job == (int)GuildJob.President || _job == (int)GuildJob.VicePresident))
                    _to.sendMes(_mes);
            }
        }

        private ServerSession _sessionOf(long _uid)
        {
            foreach (ServerSession _s in sessions())
                if (_s.account != null && _s.account.uid == _uid)
                    return _s;
            return null;
        }

        /// <summary>Takes an application off the guild and tells its leaders (029).</summary>
        private void _dropApplication(Guild _g, long _uid)
        {
            _g.applicants.Remove(_uid);
            GC2GS_010_029_GuildPresidentApplyDelRes _del = new GC2GS_010_029_GuildPresidentApplyDelRes();
            _del.setUid(_uid);
            _toLeaders(_g, _del);
        }

        private void _agreeApply(ServerSession s, long _uid)
        {
            // the president or a vice president takes an applicant in (an applicant who has
            // meanwhile joined another guild only leaves the list); the members online see the
            // new member (025), the new member his guild
            Guild _g = _guildOf(s.account);
            if (_byLeader(s.account, true, g => 0) != 0 || !_g.applicants.Contains(_uid))
                return;
            _dropApplication(_g, _uid);
            Account _a = world.accountsByUid[_uid];
            if (_a.guildId != 0)
                return;
            _g.jobs[_a.uid] = (int)GuildJob.Member;
            _g.joinTimes[_a.uid] = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            _a.guildId = _g.id;
            foreach (Guild _other in world.guilds.Values)
                if (_other.applicants.Contains(_a.uid))
                    _dropApplication(_other, _a.uid);
            foreach (ServerSession _to in sessions())
                if (_to.account != null && _to.account.guildId == _g.id && _to.account.uid != _a.uid)
                {
                    GC2GS_010_025_GuildMemberAddRes _add = new GC2GS_010_025_GuildMemberAddRes();
                    _add.setMember(_memberInfo(_g, _a.uid));
                    _to.sendMes(_add);
                }
            ServerSession _joined = _sessionOf(_a.uid);
            if (_joined != null)
            {
                _joined.sendMes(_guildIdChange(_g));
                _joined.sendMes(_guildInfoRes(_a));
            }
        }

        private void _refuseApply(ServerSession s, long _uid)
        {
            // the applicant, when online, hears of the refusal (039)
            Guild _g = _guildOf(s.account);
            if (_byLeader(s.account, true, g => 0) != 0 || !_g.applicants.Contains(_uid))
                return;
            _dropApplication(_g, _uid);
            ServerSession _applicant = _sessionOf(_uid);
            if (_applicant != null)
            {
                GC2GS_010_039_GuildMemberApplyRefusedRes _r = new GC2GS_010_039_GuildMemberApplyRefusedRes();
                _r.setGuildId(_g.id);
                _applicant.sendMes(_r);
            }
        }

        private void registerGuilds()
        {
            registerTitles();
            registerMail();
            registerItemSell();
            registerGuildGifts();
            registerGuildJobs();
            registerLeaderboards();
            registerArena();
            registerCityView();
            on<GC2GS_010_015_GuildInfo>((s, m) => s.sendMes(_guildInfoRes(s.account)));
            // the member list comes as the guild's info, which carries the members
            on<GC2GS_010_010_GuildMemberInfoList>((s, m) => s.sendMes(_guildInfoRes(s.account)));
            on<GC2GS_010_011_GuildPresidentApplyList>((s, m) =>
            {
                // the players waiting for an answer, for the president and vice presidents
                GC2GS_010_011_GuildPresidentApplyListRes _r = new GC2GS_010_011_GuildPresidentApplyListRes();
                if (_byLeader(s.account, true, g => 0) == 0)
                    foreach (long _uid in _guildOf(s.account).applicants)
                        _r.getMemberList().Add(_memberBasic(world.accountsByUid[_uid]));
                s.sendMes(_r);
            });
            on<GC2GS_010_001_GuildCreate>((s, m) =>
            {
                int _code = 0;
                if (_guildOf(s.account) != null)
                    _code = _c_NotInGuild;
                else if (string.IsNullOrWhiteSpace(m.getName()) || string.IsNullOrWhiteSpace(m.getCode()))
                    _code = _c_Blank;
                else if (_isTaken(g => g.name, m.getName()) || _isTaken(g => g.code, m.getCode()))
                    _code = _c_Taken;
                if (_code != 0)
                {
                    GC2GS_010_015_GuildInfoRes _r = new GC2GS_010_015_GuildInfoRes();
                    _r.setResultCode(_code);
                    s.sendMes(_r);
                    return;
                }
                Guild _g = world.createGuild(s.account, m.getName());
                _g.code = m.getCode();
                _g.flagInfo = m.getFlagInfo() ?? string.Empty;
                _g.lang = m.getLang() ?? string.Empty;
                _g.externalAnnouce = m.getAnnouce() ?? string.Empty;
                _g.applyMode = m.getApplyMode();
                _g.jobs[s.account.uid] = (int)GuildJob.President;
                _g.joinTimes[s.account.uid] = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
                s.sendMes(_guildIdChange(_g));
                s.sendMes(_guildInfoRes(s.account));
            });
            on<GC2GS_010_008_GuildMemberJoin>((s, m) =>
            {
                // a guild in the free apply mode takes whoever joins; others only by application
                Guild _g;
                GC2GS_010_015_GuildInfoRes _refused = new GC2GS_010_015_GuildInfoRes();
                if (_guildOf(s.account) != null)
                    _refused.setResultCode(_c_NotInGuild);
                else if (!world.guilds.TryGetValue(m.getGuildId(), out _g))
                    _refused.setResultCode(_c_NoMember);
                else if (_g.applyMode != (int)GuildApplyMode.Free && !_isInvited(_g, s.account))
                    _refused.setResultCode(_c_NoRight);
                else if (_justLeft(s.account))
                    _refused.setResultCode(_c_JustLeft);
                else
                {
                    _g.invitations.Remove(s.account.uid);
                    _g.jobs[s.account.uid] = (int)GuildJob.Member;
                    _g.joinTimes[s.account.uid] = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
                    s.account.guildId = _g.id;
                    s.sendMes(_guildIdChange(_g));
                    s.sendMes(_guildInfoRes(s.account));
                    return;
                }
                s.sendMes(_refused);
            });
            on<GC2GS_010_003_GuildMemberApply>((s, m) =>
            {
                // a player outside any guild applies to a guild that takes applications; its
                // president and vice presidents online see the applicant (028)
                Guild _g;
                if (_guildOf(s.account) != null || !world.guilds.TryGetValue(m.getGuildId(), out _g)
                    || _g.applyMode == (int)GuildApplyMode.Free || _g.applicants.Contains(s.account.uid) || _justLeft(s.account))
                    return;
                _g.applicants.Add(s.account.uid);
                GC2GS_010_028_GuildPresidentApplyAddRes _add = new GC2GS_010_028_GuildPresidentApplyAddRes();
                _add.setMember(_memberBasic(s.account));
                _toLeaders(_g, _add);
            });
            on<GC2GS_010_002_GuildList>((s, m) =>
            {
                // the guilds whose name or code holds the name searched for, in the language
                // searched for ("GuildLanguage_0", the search's default, is any), a page from index
                GC2GS_010_002_GuildListRes _r = new GC2GS_010_002_GuildListRes();
                _r.setIndex(m.getIndex());
                string _name = m.getName() ?? string.Empty, _lang = m.getLang() ?? string.Empty;
                List<Guild> _found = new List<Guild>();
                foreach (Guild _g in world.guilds.Values)
                    if ((_g.name.IndexOf(_name, StringComparison.OrdinalIgnoreCase) >= 0 || _g.code.IndexOf(_name, StringComparison.OrdinalIgnoreCase) >= 0)
                        && (_lang.Length == 0 || _lang == "GuildLanguage_0" || _g.lang == _lang))
                        _found.Add(_g);
                for (int i = Math.Max(m.getIndex(), 0); i < _found.Count && i < m.getIndex() + guildListPage; i++)
                {
                    GC2GS_GuildApplyStateList _row = new GC2GS_GuildApplyStateList();
                    _row.setGuildBase(_guildBase(world, _found[i]));
                    _row.setState((int)(_found[i].applicants.Contains(s.account.uid) ? GuildApplyState.Applyed
                        : _found[i].applyMode == (int)GuildApplyMode.Free ? GuildApplyState.Join : GuildApplyState.Apply));
                    _r.getGuildList().Add(_row);
                }
                s.sendMes(_r);
            });
            on<GC2GS_010_004_GuildMemberApplyList>((s, m) =>
            {
                GC2GS_010_004_GuildMemberApplyListRes _r = new GC2GS_010_004_GuildMemberApplyListRes();
                foreach (Guild _g in world.guilds.Values)
                    if (_g.applicants.Contains(s.account.uid))
                        _r.getGuildList().Add(_guildBase(world, _g));
                s.sendMes(_r);
            });
            on<GC2GS_010_006_GuildMemberInviteList>((s, m) =>
            {
                GC2GS_010_006_GuildMemberInviteListRes _r = new GC2GS_010_006_GuildMemberInviteListRes();
                foreach (Guild _g in world.guilds.Values)
                    if (_isInvited(_g, s.account))
                        _r.getInviteList().Add(_invite(_g, s.account.uid));
                s.sendMes(_r);
            });
            on<GC2GS_010_009_GuildPresidentInvite>((s, m) =>
            {
                // a president or vice president invites a player outside any guild; the player,
                // when online, sees the invitation (024)
                Account _a;
                if (_byLeader(s.account, true, g => 0) != 0 || !world.accountsByUid.TryGetValue(m.getUid(), out _a) || _a.guildId != 0)
                    return;
                Guild _g = _guildOf(s.account);
                _g.invitations[_a.uid] = DateTimeOffset.UtcNow.ToUnixTimeSeconds() + guildInviteSeconds;
                ServerSession _to = _sessionOf(_a.uid);
                if (_to != null)
                {
                    GC2GS_010_024_GuildMemberInviteAddRes _add = new GC2GS_010_024_GuildMemberInviteAddRes();
                    _add.setInvite(_invite(_g, _a.uid));
                    _to.sendMes(_add);
                }
            });
            on<GC2GS_010_007_GuildMemberRefuseInvite>((s, m) =>
            {
                Guild _g;
                if (world.guilds.TryGetValue(m.getGuildId(), out _g))
                    _g.invitations.Remove(s.account.uid);
            });
            on<GC2GS_010_005_GuildMemberCancelApply>((s, m) =>
            {
                Guild _g;
                if (world.guilds.TryGetValue(m.getGuildId(), out _g) && _g.applicants.Contains(s.account.uid))
                    _dropApplication(_g, s.account.uid);
            });
            on<GC2GS_010_012_GuildPresidentAgreeApply>((s, m) => _agreeApply(s, m.getUid()));
            on<GC2GS_010_013_GuildPresidentRefuseApply>((s, m) => _refuseApply(s, m.getUid()));
            on<GC2GS_010_030_GuildPresidentOneKeyAgree>((s, m) =>
            {
                // every applicant in turn, as 012 takes one; then the answer
                GC2GS_010_030_GuildPresidentOneKeyAgreeRes _r = new GC2GS_010_030_GuildPresidentOneKeyAgreeRes();
                Guild _g = _guildOf(s.account);
                _r.setResultCode(_byLeader(s.account, true, g => 0));
                if (_r.getResultCode() == 0)
                    foreach (long _uid in _g.applicants.ToArray())
                        _agreeApply(s, _uid);
                s.sendMes(_r);
            });
            on<GC2GS_010_031_GuildPresidentOneKeyRefuse>((s, m) =>
            {
                GC2GS_010_031_GuildPresidentOneKeyRefuseRes _r = new GC2GS_010_031_GuildPresidentOneKeyRefuseRes();
                Guild _g = _guildOf(s.account);
                _r.setResultCode(_byLeader(s.account, true, g => 0));
                if (_r.getResultCode() == 0)
                    foreach (long _uid in _g.applicants.ToArray())
                        _refuseApply(s, _uid);
                s.sendMes(_r);
            });
            on<GC2GS_010_014_GuildMemberLeave>((s, m) =>
            {
                // a president leaves only as the last member; the guild then goes
                Guild _g = _guildOf(s.account);
                if (_g == null || (_g.presidentUid == s.account.uid && _g.jobs.Count > 1))
                    return;
                _g.jobs.Remove(s.account.uid);
                _g.joinTimes.Remove(s.account.uid);
                if (_g.jobs.Count == 0)
                    world.guilds.Remove(_g.id);
                s.account.guildId = 0;
                guildRejoinTimes[s.account.uid] = DateTimeOffset.UtcNow.ToUnixTimeSeconds() + PlayerExpTable.PlayerExpsByKey(s.account.level).QuitGuildPunishment;
                s.sendMes(_guildIdChange(null));
            });
            on<GC2GS_010_016_GuildApplyModeUpdate>((s, m) =>
            {
                GC2GS_010_016_GuildApplyModeUpdateRes _r = new GC2GS_010_016_GuildApplyModeUpdateRes();
                _r.setResultCode(_byLeader(s.account, true, g => { g.applyMode = m.getApplyMode(); return 0; }));
                if (_r.getResultCode() == 0)
                    _r.setApplyMode(_guildOf(s.account).applyMode);
                s.sendMes(_r);
            });
            on<GC2GS_010_018_GuildCodeUpdate>((s, m) =>
            {
                GC2GS_010_018_GuildCodeUpdateRes _r = new GC2GS_010_018_GuildCodeUpdateRes();
                _r.setResultCode(_byLeader(s.account, false, g =>
                {
                    if (string.IsNullOrWhiteSpace(m.getCode()))
                        return _c_Blank;
                    if (_isTaken(x => x.code, m.getCode()))
                        return _c_Taken;
                    g.code = m.getCode();
                    return 0;
                }));
                if (_r.getResultCode() == 0)
                    _r.setCode(_guildOf(s.account).code);
                s.sendMes(_r);
            });
            on<GC2GS_010_019_GuildFlagInfoUpdate>((s, m) =>
            {
                GC2GS_010_019_GuildFlagInfoUpdateRes _r = new GC2GS_010_019_GuildFlagInfoUpdateRes();
                _r.setResultCode(_byLeader(s.account, false, g => { g.flagInfo = m.getFlagInfo() ?? string.Empty; return 0; }));
                if (_r.getResultCode() == 0)
                    _r.setFlagInfo(_guildOf(s.account).flagInfo);
                s.sendMes(_r);
            });
            on<GC2GS_010_026_GuildLangUpdate>((s, m) =>
            {
                GC2GS_010_026_GuildLangUpdateRes _r = new GC2GS_010_026_GuildLangUpdateRes();
                _r.setResultCode(_byLeader(s.account, true, g => { g.lang = m.getLang() ?? string.Empty; return 0; }));
                if (_r.getResultCode() == 0)
                    _r.setLang(_guildOf(s.account).lang);
                s.sendMes(_r);
            });
            on<GC2GS_010_022_GuildMemberInfoUpdate>((s, m) =>
            {
                // the president sets a member's job; making another member president hands over
                // the presidency and the old president becomes a member
                GC2GS_010_022_GuildMemberInfoUpdateRes _r = new GC2GS_010_022_GuildMemberInfoUpdateRes();
                _r.setResultCode(_byLeader(s.account, false, g =>
                {
                    if (!g.jobs.ContainsKey(m.getUid()) || m.getUid() == s.account.uid)
                        return _c_NoMember;
                    g.jobs[m.getUid()] = m.getGuildJob();
                    if (m.getGuildJob() == (int)GuildJob.President)
                    {
                        g.presidentUid = m.getUid();
                        g.jobs[s.account.uid] = (int)GuildJob.Member;
                    }
                    return 0;
                }));
                if (_r.getResultCode() == 0)
                    _r.setMember(_memberInfo(_guildOf(s.account), m.getUid()));
                s.sendMes(_r);
                if (_r.getResultCode() == 0 && m.getGuildJob() == (int)GuildJob.President)
                {
                    GC2GS_010_022_GuildMemberInfoUpdateRes _self = new GC2GS_010_022_GuildMemberInfoUpdateRes();
                    _self.setMember(_memberInfo(_guildOf(s.account), s.account.uid));
                    s.sendMes(_self);
                }
            });
            on<GC2GS_010_038_GuildRequestHelp>((s, m) =>
            {
                GC2GS_010_038_GuildRequestHelpRes _r = new GC2GS_010_038_GuildRequestHelpRes();
                Guild _g = _guildOf(s.account);
                if (_g == null)
                {
                    _r.setResultCode(_c_NotInGuild);
                    s.sendMes(_r);
                    return;
                }
                s.sendMes(_r);
                GC2GS_010_036_GuildHelpUpdateRes _update = new GC2GS_010_036_GuildHelpUpdateRes();
                _update.setHelp(askHelp(_g, s.account, m.getType(), m.getRefId()));
                _update.setIsMine(true);
                _g.helpJobs[_update.getHelp().getSid()] = m.getId();
                s.sendMes(_update);
            });
            on<GC2GS_010_033_GuildHelpList>((s, m) =>
            {
                GC2GS_010_033_GuildHelpListRes _r = new GC2GS_010_033_GuildHelpListRes();
                _r.setHelpTimes(_helpTimes(s.account));
                Guild _g = _guildOf(s.account);
                if (_g != null)
                    foreach (GC2GS_GuildHelp _help in _g.helps)
                        if (_g.helpOwners[_help.getSid()] == s.account.uid)
                            _r.getMyHelps().Add(_help);
                        else if (_g.mayHelp(_help, s.account.uid))
                            _r.getOtherHelps().Add(_help);
                s.sendMes(_r);
            });
            on<GC2GS_010_034_GuildHelpOther>((s, m) =>
            {
                // one more help on another member's request; a request helped to its limit goes
                GC2GS_010_034_GuildHelpOtherRes _r = new GC2GS_010_034_GuildHelpOtherRes();
                _r.setSid(m.getSid());
                Guild _g = _guildOf(s.account);
                GC2GS_GuildHelp _help = _g?.helps.Find(h => h.getSid() == m.getSid());
                if (_g == null)
                    _r.setResultCode(_c_NotInGuild);
                else if (_help == null || !_g.mayHelp(_help, s.account.uid))
                    _r.setResultCode(_c_NoHelp);
                else
                    _helpGiven(s.account, _g, _help);
                _r.setHelpTimes(_helpTimes(s.account));
                s.sendMes(_r);
            });
            on<GC2GS_010_032_GuildPresidentKick>((s, m) =>
            {
                GC2GS_010_032_GuildPresidentKickRes _r = new GC2GS_010_032_GuildPresidentKickRes();
                _r.setResultCode(_byLeader(s.account, true, g =>
                {
                    int _job;
                    if (!g.jobs.TryGetValue(m.getUid(), out _job) || m.getUid() == s.account.uid)
                        return _c_NoMember;
                    if (_job <= g.jobs[s.account.uid])
                        return _c_NoRight;
                    g.jobs.Remove(m.getUid());
                    g.joinTimes.Remove(m.getUid());
                    world.accountsByUid[m.getUid()].guildId = 0;
                    return 0;
                }));
                _r.setUid(m.getUid());
                s.sendMes(_r);
            });
        }
    }
}
