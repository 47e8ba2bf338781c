// Stand-in for the game server's guild jobs: the announcements (010_020 outside, 010_021
// inside, by the rights of GuildJurisdictionDoc), help to every other member's request at once
// (010_035; each member helps a request once; each help gives General's GuildHelpRewardOnce of contribution, for the first
// GuildHelpRewardLimit helps of the day), the donation (010_054: a GuildDonate row's cost taken, its
// guild exp, prosperity and contribution added, its reward given, once a day as the day's records
// count it, 007_003 and 100_024; the day's records start again at the daily reset, 100_035), the guild-held world cities giving a city science (010_053; the guild's
// cities themselves are GuildCityServer's), another guild's info
// (010_069). Daily goals count the guild's donations (GuildGoals row 1) and helps (row 2).
using System;
using System.Collections.Generic;
using System.Threading;
using ALBasicProtocolPack;
using GC2GS;
using GC2GS.p007_OtherOp;
using GC2GS.p010_GuildOp;
using GC2GS.p100_NoticeOp;
using SLGGame;
using SLGGame.RefData;

namespace GameServerStandIn
{
    public partial class Guild
    {
        public int prosperity;
        /// <summary>Each member's contribution in all, and today's (of contributionDay), by uid.</summary>
        public readonly Dictionary<long, int> contribution = new Dictionary<long, int>();
        public readonly Dictionary<long, int> todayContribution = new Dictionary<long, int>();
        public long contributionDay;
    }

    public partial class GameServer
    {
        /// <summary>The GuildGoals rows that count the guild's donations and its members' helps.</summary>
        public const int GuildGoalDonations = 1, GuildGoalHelps = 2;
        /// <summary>Result code of a donation already made today.</summary>
        private const int _c_DonatedToday = 7;

        /// <summary>Each player's counters of the day (DailyRefreshValueType to count), by uid, and the day they count.</summary>
        public readonly Dictionary<long, Dictionary<int, int>> dailyRecords = new Dictionary<long, Dictionary<int, int>>();
        private readonly Dictionary<long, long> _m_dRecordDay = new Dictionary<long, long>();

        private static long _today() { return DateTimeOffset.UtcNow.ToUnixTimeSeconds() / 86400; }

        private Dictionary<int, int> _recordsOf(Account _a)
        {
            Dictionary<int, int> _d;
            long _day;
            if (!dailyRecords.TryGetValue(_a.uid, out _d) || !_m_dRecordDay.TryGetValue(_a.uid, out _day) || _day != _today())
            {
                dailyRecords[_a.uid] = _d = new Dictionary<int, int>();
                _m_dRecordDay[_a.uid] = _today();
            }
            return _d;
        }

        private Timer _m_tDailyReset;

        /// <summary>
        /// The daily reset: the day's records and world city visits start again, and every player online is told (100_035),
        /// whose client asks for the records again. Runs each day at General's PublicResetTime (seconds after midnight, UTC)
        /// once a player has logged in; a host or test may call it (the caller holds the lock on world).
        /// </summary>
        public void dailyReset()
        {
            dailyRecords.Clear();
            _m_dVisits.Clear();
            foreach (ServerSession _s in sessions())
                if (_s.account != null)
                    _s.sendMes(new GC2GS_100_035_NoticeDailyResetRes());
        }

        private void _scheduleDailyReset()
        {
            if (_m_tDailyReset != null || _m_bStagesStopped)
                return;
            DateTime _next = DateTime.UtcNow.Date.AddSeconds(GeneralTable.Instance.PublicResetTime);
            if (_next <= DateTime.UtcNow)
                _next = _next.AddDays(1);
            _m_tDailyReset = new Timer(_ => { lock (world) dailyReset(); }, null, _next - DateTime.UtcNow, TimeSpan.FromDays(1));
        }

        private void _stopDailyReset()
        {
            _m_tDailyReset?.Dispose();
        }

        private static GC2GS_RecordInfo _record(int _type, int _count)
        {
            GC2GS_RecordInfo _r = new GC2GS_RecordInfo();
            _r.setCounterType(_type);
            _r.setCount(_count);
            return _r;
        }

        /// <summary>Counts one more of the day's _type for the player and tells him (100_024).</summary>
        private void _countToday(ServerSession _s, DailyRefreshValueType _type)
        {
            Dictionary<int, int> _d = _recordsOf(_s.account);
            int _n;
            _d.TryGetValue((int)_type, out _n);
            _d[(int)_type] = ++_n;
            GC2GS_100_024_DailyRecordNoticeRes _r = new GC2GS_100_024_DailyRecordNoticeRes();
            _r.setRecord(_record((int)_type, _n));
            _s.sendMes(_r);
        }

        private static void _newContributionDay(Guild _g)
        {
            if (_g.contributionDay == _today())
                return;
            _g.contributionDay = _today();
            _g.todayContribution.Clear();
        }

        private static int _contributionOf(Guild _g, long _uid)
        {
            int _n;
            return _g.contribution.TryGetValue(_uid, out _n) ? _n : 0;
        }

        private static int _todayContributionOf(Guild _g, long _uid)
        {
            _newContributionDay(_g);
            int _n;
            return _g.todayContribution.TryGetValue(_uid, out _n) ? _n : 0;
        }

        private static void _contribute(Guild _g, long _uid, int _num)
        {
            _g.contribution[_uid] = _contributionOf(_g, _uid) + _num;
            _g.todayContribution[_uid] = _todayContributionOf(_g, _uid) + _num;
        }

        /// <summary>Sends a message to the guild's members online.</summary>
        private void _toMembers(Guild _g, _IALProtocolStructure _mes)
        {
            foreach (ServerSession _to in sessions())
                if (_to.account != null && _g.jobs.ContainsKey(_to.account.uid))
                    _to.sendMes(_mes);
        }

        /// <summary>The guild gains exp; its members online see it (010_023).</summary>
        private void _guildExp(Guild _g, int _exp)
        {
            _g.experience += _exp;
            GC2GS_010_023_GuildLevelUpdateRes _r = new GC2GS_010_023_GuildLevelUpdateRes();
            _r.setGuildLevel(_g.level);
            _r.setGuildExperience(_g.experience);
            _toMembers(_g, _r);
        }

        /// <summary>The player's job of the kind on the queue's object ended (or was cancelled): its request for help goes, the
        /// guild's members online told (010_037).</summary>
        private void _helpJobEnded(Account _a, AcceleratedConstruction _kind, long _object)
        {
            Guild _g = _guildOf(_a);
            long _job;
            GC2GS_GuildHelp _help = _g?.helps.Find(h => _g.helpOwners[h.getSid()] == _a.uid && h.getType() == (int)_kind
                && _g.helpJobs.TryGetValue(h.getSid(), out _job) && _job == _object);
            if (_help == null)
                return;
            _g.helps.Remove(_help);
            _g.helpers.Remove(_help.getSid());
            GC2GS_010_037_GuildHelpDelRes _r = new GC2GS_010_037_GuildHelpDelRes();
            _r.setSid(_help.getSid());
            _toMembers(_g, _r);
        }

        /// <summary>The player helped a member's request once: the request counts it (and goes at its limit), contribution for the day's first helps, the guild's goal.</summary>
        private void _helpGiven(Account _a, Guild _g, GC2GS_GuildHelp _help)
        {
            _help.setHelpTimes(_help.getHelpTimes() + 1);
            if (!_g.helpers.ContainsKey(_help.getSid()))
                _g.helpers[_help.getSid()] = new HashSet<long>();
            _g.helpers[_help.getSid()].Add(_a.uid);
            if (_help.getHelpTimes() >= _help.getMaxHelpTimes())
            {
                _g.helps.Remove(_help);
                _g.helpers.Remove(_help.getSid());
            }
            helpTimesToday[_a.uid] = _helpTimes(_a) + 1;
            if (_helpTimes(_a) <= GeneralTable.Instance.GuildHelpRewardLimit)
                _contribute(_g, _a.uid, GeneralTable.Instance.GuildHelpRewardOnce);
            addGuildGoalProgress(_g.id, GuildGoalHelps, 1);
        }

        /// <summary>A job's right from GuildJurisdictionDoc (keyed by the job + 1).</summary>
        private static bool _hasRight(Guild _g, Account _a, Func<GuildJurisdictionDoc, bool> _right)
        {
            for (int i = 0; i < GuildJurisdictionDocTable.Count; i++)
                if (GuildJurisdictionDocTable.GuildJurisdictionDocs(i).Id == _g.jobs[_a.uid] + 1)
                    return _right(GuildJurisdictionDocTable.GuildJurisdictionDocs(i));
            return false;
        }

        private static GuildDonate? _donateRow(int _id)
        {
            for (int i = 0; i < GuildDonateTable.Count; i++)
                if (GuildDonateTable.GuildDonates(i).Id == _id)
                    return GuildDonateTable.GuildDonates(i);
            return null;
        }

        /// <summary>Takes a donation's cost: 4 when the player has too little of it.</summary>
        private int _payDonation(ServerSession _s, GuildDonate _row)
        {
            for (int i = 0; i < _row.DonateCostLength; i++)
            {
                StructCostMaterialList _c = _row.DonateCost(i).Value;
                EnumItemType _type = (EnumItemType)_c.ItemType;
                int? _have = _type == EnumItemType.Diamond ? _s.account.diamondFree : _stock(_s.account, _type);
                if (!_have.HasValue || _have.Value < _c.ItemNum)
                    return 4;
            }
            GC2GS_100_005_UserResNotice _res = new GC2GS_100_005_UserResNotice();
            for (int i = 0; i < _row.DonateCostLength; i++)
            {
                StructCostMaterialList _c = _row.DonateCost(i).Value;
                EnumItemType _type = (EnumItemType)_c.ItemType;
                if (_type == EnumItemType.Diamond)
                {
                    _s.account.diamondFree -= _c.ItemNum;
                    _s.sendMes(_freeDiamondNotice(_s.account));
                    continue;
                }
                _take(_s.account, _type, _c.ItemNum);
                for (int j = 0; j < ItemTable.Count; j++)
                    if (ItemTable.Items(j).ItemType == _type)
                        _res.getItemList().Add(_itemInfo(ItemTable.Items(j).Id, _stock(_s.account, _type).Value));
            }
            if (_res.getItemList().Count > 0)
                _s.sendMes(_res);
            return 0;
        }

        private void registerGuildJobs()
        {
            on<GC2GS_010_020_GuildExternalAnnouceUpdate>((s, m) =>
            {
                GC2GS_010_020_GuildExternalAnnouceUpdateRes _r = new GC2GS_010_020_GuildExternalAnnouceUpdateRes();
                Guild _g = _guildOf(s.account);
                _r.setResultCode(_g == null ? _c_NotInGuild : !_hasRight(_g, s.account, j => j.ChangePublicRep) ? _c_NoRight : 0);
                if (_r.getResultCode() != 0)
                {
                    s.sendMes(_r);
                    return;
                }
                _g.externalAnnouce = m.getAnnouce() ?? string.Empty;
                _r.setAnnouce(_g.externalAnnouce);
                _toMembers(_g, _r);
            });
            on<GC2GS_010_021_GuildInternalAnnouceUpdate>((s, m) =>
            {
                GC2GS_010_021_GuildInternalAnnouceUpdateRes _r = new GC2GS_010_021_GuildInternalAnnouceUpdateRes();
                Guild _g = _guildOf(s.account);
                _r.setResultCode(_g == null ? _c_NotInGuild : !_hasRight(_g, s.account, j => j.ChangeInternalRep) ? _c_NoRight : 0);
                if (_r.getResultCode() != 0)
                {
                    s.sendMes(_r);
                    return;
                }
                _g.internalAnnouce = m.getAnnouce() ?? string.Empty;
                _r.setAnnouce(_g.internalAnnouce);
                _toMembers(_g, _r);
            });
            on<GC2GS_010_035_GuildOneKeyHelp>((s, m) =>
            {
                // one help on each other member's request the player has not helped yet; a request helped to its limit goes
                GC2GS_010_035_GuildOneKeyHelpRes _r = new GC2GS_010_035_GuildOneKeyHelpRes();
                Guild _g = _guildOf(s.account);
                List<GC2GS_GuildHelp> _others = _g == null ? null : _g.helps.FindAll(h => _g.mayHelp(h, s.account.uid));
                if (_g == null)
                    _r.setResultCode(_c_NotInGuild);
                else if (_others.Count == 0)
                    _r.setResultCode(_c_NoHelp);
                else
                    foreach (GC2GS_GuildHelp _help in _others)
                        _helpGiven(s.account, _g, _help);
                _r.setHelpTimes(_helpTimes(s.account));
                s.sendMes(_r);
            });
            on<GC2GS_010_054_GuildDonate>((s, m) =>
            {
                // 1 not in a guild, 5 no such donation, 7 donated today, 4 too little to pay
                GC2GS_010_054_GuildDonateRes _r = new GC2GS_010_054_GuildDonateRes();
                Guild _g = _guildOf(s.account);
                int _done;
                _recordsOf(s.account).TryGetValue((int)DailyRefreshValueType.GuildDonate, out _done);
                if (_g == null)
                    _r.setResultCode(_c_NotInGuild);
                else if (_donateRow(m.getType()) == null)
                    _r.setResultCode(_c_NoMember);
                else if (_done > 0)
                    _r.setResultCode(_c_DonatedToday);
                else
                    _r.setResultCode(_payDonation(s, _donateRow(m.getType()).Value));
                if (_r.getResultCode() == 0)
                {
                    GuildDonate _row = _donateRow(m.getType()).Value;
                    List<GC2GS_ItemInfo> _reward = new List<GC2GS_ItemInfo>();
                    for (int i = 0; i < _row.DonateRewardLength; i++)
                        _reward.Add(_itemInfo(_row.DonateReward(i).Value.ItemId, _row.DonateReward(i).Value.ItemNum));
                    _giveItems(s, _reward);
                    _contribute(_g, s.account.uid, _row.GuildContribution);
                    _countToday(s, DailyRefreshValueType.GuildDonate);
                    addGuildGoalProgress(_g.id, GuildGoalDonations, 1);
                    _guildExp(_g, _row.GuildExp);
                    _g.prosperity += _row.GuildLiveness;
                    GC2GS_010_051_GuildProsperityUpdateRes _p = new GC2GS_010_051_GuildProsperityUpdateRes();
                    _p.setGuildProsperity(_g.prosperity);
                    _toMembers(_g, _p);
                    _r.setDonate(_contributionOf(_g, s.account.uid));
                    _r.setTodayDonate(_todayContributionOf(_g, s.account.uid));
                }
                s.sendMes(_r);
            });
            on<GC2GS_007_003_DailyReocrdList>((s, m) =>
            {
                GC2GS_007_003_DailyReocrdListRes _r = new GC2GS_007_003_DailyReocrdListRes();
                foreach (KeyValuePair<int, int> _c in _recordsOf(s.account))
                    _r.getRecordList().Add(_record(_c.Key, _c.Value));
                s.sendMes(_r);
            });
            on<GC2GS_010_053_GuildCityScience>((s, m) =>
            {
                // the world cities, of any guild, that give the science
                GC2GS_010_053_GuildCityScienceRes _r = new GC2GS_010_053_GuildCityScienceRes();
                foreach (Guild _g in world.guilds.Values)
                    foreach (WorldCity _c in guildCitiesOf(_g))
                    {
                        GrandMapCity _city = GrandMapCityTable.GrandMapCitysByKey(_c.id);
                        for (int i = 0; i < _city.CityScienceLength; i++)
                            if (_city.CityScience(i) == m.getScienceId())
                            {
                                GC2GS_CityScience _sc = new GC2GS_CityScience();
                                _sc.setCityId(_c.id);
                                _sc.setLevel(_c.level);
                                _sc.setGuildName(_g.name);
                                _sc.setGuildCode(_g.code);
                                _r.getSciences().Add(_sc);
                            }
                    }
                s.sendMes(_r);
            });
            on<GC2GS_010_069_GuildQueryInfo>((s, m) =>
            {
                Guild _g;
                if (!world.guilds.TryGetValue(m.getGuildId(), out _g))
                    return;
                GC2GS_010_069_GuildQueryInfoRes _r = new GC2GS_010_069_GuildQueryInfoRes();
                _r.setGuildInfo(_guildBase(world, _g));
                s.sendMes(_r);
            });
        }
    }
}
