// Stand-in for the game server's guild gifts and daily goals. Gifts: each player's
// normal and bought gifts. A pub task's end gives its PubTaskGuildReward to the guild of the player who
// sent the heroes: every member gets each item as a normal gift (keeping General's GuildGiftLimit), the
// members online the count of their gifts to get (010_082). Bought gifts come from a gift pack's GiftDoc
// GuildReward when a member buys it, and billing answers unpaid, so none is made here. The lists
// (010_077 / 010_070), getting one or all (the items go to the player, the gift's GuildGift exp to his
// guild), removing a received one or all received, the red-point counts and the daily chest (010_084,
// once a day; no table names its reward). Goals: each guild's progress of the day on the GuildGoals rows (its members'
// donations and helps raise it, GuildJobsServer.cs) and each player's stages fetched that day; 010_061 answers the goals, 010_062 marks the reached stages
// fetched (the table carries no rewards, so no items come with them).
using System.Collections.Generic;
using GC2GS;
using GC2GS.p010_GuildOp;
using SLGGame;
using SLGGame.RefData;

namespace GameServerStandIn
{
    public partial class GameServer
    {
        /// <summary>Result code of the gift answers: no such gift, or it is not in the state the request needs.</summary>
        private const int _c_NoGift = 1;
        /// <summary>The day's record (no DailyRefreshValueType counts it) of the gift chest opened.</summary>
        private const int _c_GiftChestRecord = 100;

        /// <summary>Each player's normal and bought gifts, by uid. Every access holds the lock on world.</summary>
        public readonly Dictionary<long, List<GC2GS_GuildGiftInfo>> normalGifts = new Dictionary<long, List<GC2GS_GuildGiftInfo>>();
        public readonly Dictionary<long, List<GC2GS_GuildGiftInfo>> rareGifts = new Dictionary<long, List<GC2GS_GuildGiftInfo>>();
        /// <summary>Each guild's goal progress (GuildGoals id to value), by guild id.</summary>
        public readonly Dictionary<long, Dictionary<int, int>> guildGoalProgress = new Dictionary<long, Dictionary<int, int>>();
        /// <summary>Each player's fetched goal stages (GuildGoals id to stage indexes), by uid.</summary>
        public readonly Dictionary<long, Dictionary<int, List<int>>> guildGoalFetched = new Dictionary<long, Dictionary<int, List<int>>>();
        /// <summary>The day the goals count; a new day starts them again.</summary>
        private long _m_lGoalDay = -1;

        private void _goalsToday()
        {
            if (_m_lGoalDay == _today())
                return;
            _m_lGoalDay = _today();
            guildGoalProgress.Clear();
            guildGoalFetched.Clear();
        }
        private long _m_lNextGiftSid = 1;

        private static List<T> _listOf<T>(Dictionary<long, List<T>> _d, long _uid)
        {
            List<T> _l;
            if (!_d.TryGetValue(_uid, out _l))
                _d[_uid] = _l = new List<T>();
            return _l;
        }

        /// <summary>
        /// A pub task's end: its PubTaskGuildReward goes to the guild of _a, each item a normal gift ready to get for every
        /// member (who keeps General's GuildGiftLimit, the oldest going first); the members online hear how many they have to get.
        /// </summary>
        private void _pubTaskGuildGifts(Account _a, PubTaskDoc _row)
        {
            Guild _guild = _guildOf(_a);
            if (_guild == null || _row.PubTaskGuildRewardLength == 0)
                return;
            foreach (long _uid in _guild.jobs.Keys)
            {
                List<GC2GS_GuildGiftInfo> _gifts = _listOf(normalGifts, _uid);
                for (int i = 0; i < _row.PubTaskGuildRewardLength; i++)
                {
                    GC2GS_GuildGiftInfo _g = new GC2GS_GuildGiftInfo();
                    _g.setSid(_m_lNextGiftSid++);
                    _g.setItemId(_row.PubTaskGuildReward(i).Value.ItemId);
                    _g.setQuanity(_row.PubTaskGuildReward(i).Value.ItemNum);
                    _g.setState((int)GuildGiftState.Reach);
                    _gifts.Add(_g);
                }
                if (GeneralTable.Instance.GuildGiftLimit > 0 && _gifts.Count > GeneralTable.Instance.GuildGiftLimit)
                    _gifts.RemoveRange(0, _gifts.Count - GeneralTable.Instance.GuildGiftLimit);
                ServerSession _to = _sessionOf(_uid);
                if (_to == null)
                    continue;
                GC2GS_010_082_JudgeGuildNormalGiftRedPointRes _n = new GC2GS_010_082_JudgeGuildNormalGiftRedPointRes();
                _n.setReachNum(_reachNum(_gifts));
                _to.sendMes(_n);
            }
        }

        /// <summary>Raises a guild's progress on a goal.</summary>
        public void addGuildGoalProgress(long _guildId, int _goalId, int _value)
        {
            lock (world)
            {
                _goalsToday();
                Dictionary<int, int> _p;
                if (!guildGoalProgress.TryGetValue(_guildId, out _p))
                    guildGoalProgress[_guildId] = _p = new Dictionary<int, int>();
                int _have;
                _p.TryGetValue(_goalId, out _have);
                _p[_goalId] = _have + _value;
            }
        }

        /// <summary>Gets the gifts in _gifts that pass _which and are ready; the items go to the player. Returns the items.</summary>
        private List<GC2GS_ItemInfo> _getGifts(ServerSession _s, List<GC2GS_GuildGiftInfo> _gifts, System.Predicate<GC2GS_GuildGiftInfo> _which)
        {
            List<GC2GS_ItemInfo> _items = new List<GC2GS_ItemInfo>();
            foreach (GC2GS_GuildGiftInfo _g in _gifts)
            {
                if (_g.getState() != (int)GuildGiftState.Reach || !_which(_g))
                    continue;
                _g.setState((int)GuildGiftState.Recieved);
                _items.Add(_itemInfo(_g.getItemId(), _g.getQuanity()));
                // the gift's GuildGift row gives the player's guild its exp
                Guild _guild = _guildOf(_s.account);
                for (int i = 0; _guild != null && i < GuildGiftTable.Count; i++)
                    if (GuildGiftTable.GuildGifts(i).Id == _g.getItemId())
                        _guildExp(_guild, GuildGiftTable.GuildGifts(i).Exp);
            }
            if (_items.Count > 0)
                _giveItems(_s, _items);
            return _items;
        }

        private static int _reachNum(List<GC2GS_GuildGiftInfo> _gifts)
        {
            return _gifts.FindAll(x => x.getState() == (int)GuildGiftState.Reach).Count;
        }

        private List<GC2GS_GuildGoalInfo> _goalInfos(Account _a)
        {
            _goalsToday();
            List<GC2GS_GuildGoalInfo> _l = new List<GC2GS_GuildGoalInfo>();
            Dictionary<int, int> _p;
            guildGoalProgress.TryGetValue(_a.guildId, out _p);
            Dictionary<int, List<int>> _f;
            guildGoalFetched.TryGetValue(_a.uid, out _f);
            for (int i = 0; i < GuildGoalsTable.Count; i++)
            {
                int _id = GuildGoalsTable.GuildGoalss(i).Id;
                GC2GS_GuildGoalInfo _g = new GC2GS_GuildGoalInfo();
                _g.setRefId(_id);
                int _v = 0;
                if (_p != null)
                    _p.TryGetValue(_id, out _v);
                _g.setTaskValue(_v);
                List<int> _stages;
                if (_f != null && _f.TryGetValue(_id, out _stages))
                    _g.setStage(new List<int>(_stages));
                _l.Add(_g);
            }
            return _l;
        }

        private void registerGuildGifts()
        {
            on<GC2GS_010_077_QueryGuildNormalGiftList>((s, m) =>
            {
                GC2GS_010_077_QueryGuildNormalGiftListRes _r = new GC2GS_010_077_QueryGuildNormalGiftListRes();
                _r.setGifts(new List<GC2GS_GuildGiftInfo>(_listOf(normalGifts, s.account.uid)));
                s.sendMes(_r);
            });
            on<GC2GS_010_070_QueryGuildBuyItemGiftList>((s, m) =>
            {
                GC2GS_010_070_QueryGuildBuyItemGiftListRes _r = new GC2GS_010_070_QueryGuildBuyItemGiftListRes();
                _r.setGifts(new List<GC2GS_GuildGiftInfo>(_listOf(rareGifts, s.account.uid)));
                s.sendMes(_r);
            });
            on<GC2GS_010_078_GetGuildNormalGift>((s, m) =>
            {
                GC2GS_010_078_GetGuildNormalGiftRes _r = new GC2GS_010_078_GetGuildNormalGiftRes();
                _r.setSid(m.getSid());
                _r.setItems(_getGifts(s, _listOf(normalGifts, s.account.uid), g => g.getSid() == m.getSid()));
                _r.setResultCode(_r.getItems().Count > 0 ? 0 : _c_NoGift);
                s.sendMes(_r);
            });
            on<GC2GS_010_071_GetGuildBuyItemGift>((s, m) =>
            {
                GC2GS_010_071_GetGuildBuyItemGiftRes _r = new GC2GS_010_071_GetGuildBuyItemGiftRes();
                _r.setSid(m.getSid());
                _r.setItems(_getGifts(s, _listOf(rareGifts, s.account.uid), g => g.getSid() == m.getSid()));
                _r.setResultCode(_r.getItems().Count > 0 ? 0 : _c_NoGift);
                s.sendMes(_r);
            });
            on<GC2GS_010_080_GetGuildNormalGiftOneKey>((s, m) =>
            {
                GC2GS_010_080_GetGuildNormalGiftOneKeyRes _r = new GC2GS_010_080_GetGuildNormalGiftOneKeyRes();
                _r.setItems(_getGifts(s, _listOf(normalGifts, s.account.uid), g => true));
                _r.setResultCode(_r.getItems().Count > 0 ? 0 : _c_NoGift);
                s.sendMes(_r);
            });
            on<GC2GS_010_073_GetGuildBuyItemGiftOneKey>((s, m) =>
            {
                GC2GS_010_073_GetGuildBuyItemGiftOneKeyRes _r = new GC2GS_010_073_GetGuildBuyItemGiftOneKeyRes();
                _r.setItems(_getGifts(s, _listOf(rareGifts, s.account.uid), g => true));
                _r.setResultCode(_r.getItems().Count > 0 ? 0 : _c_NoGift);
                s.sendMes(_r);
            });
            on<GC2GS_010_079_RemoveGuildNormalGift>((s, m) =>
            {
                GC2GS_010_079_RemoveGuildNormalGiftRes _r = new GC2GS_010_079_RemoveGuildNormalGiftRes();
                _r.setSid(m.getSid());
                int _n = _listOf(normalGifts, s.account.uid).RemoveAll(g => g.getSid() == m.getSid() && g.getState() == (int)GuildGiftState.Recieved);
                _r.setResultCode(_n > 0 ? 0 : _c_NoGift);
                s.sendMes(_r);
            });
            on<GC2GS_010_072_RemoveGuildBuyItemGift>((s, m) =>
            {
                GC2GS_010_072_RemoveGuildBuyItemGiftRes _r = new GC2GS_010_072_RemoveGuildBuyItemGiftRes();
                _r.setSid(m.getSid());
                int _n = _listOf(rareGifts, s.account.uid).RemoveAll(g => g.getSid() == m.getSid() && g.getState() == (int)GuildGiftState.Recieved);
                _r.setResultCode(_n > 0 ? 0 : _c_NoGift);
                s.sendMes(_r);
            });
            on<GC2GS_010_081_RemoveGuildNormalGiftOneKey>((s, m) =>
            {
                GC2GS_010_081_RemoveGuildNormalGiftOneKeyRes _r = new GC2GS_010_081_RemoveGuildNormalGiftOneKeyRes();
                _listOf(normalGifts, s.account.uid).RemoveAll(g => g.getState() == (int)GuildGiftState.Recieved);
                s.sendMes(_r);
            });
            on<GC2GS_010_074_RemoveGuildBuyItemGiftOneKey>((s, m) =>
            {
                GC2GS_010_074_RemoveGuildBuyItemGiftOneKeyRes _r = new GC2GS_010_074_RemoveGuildBuyItemGiftOneKeyRes();
                _listOf(rareGifts, s.account.uid).RemoveAll(g => g.getState() == (int)GuildGiftState.Recieved);
                s.sendMes(_r);
            });
            on<GC2GS_010_082_JudgeGuildNormalGiftRedPoint>((s, m) =>
            {
                GC2GS_010_082_JudgeGuildNormalGiftRedPointRes _r = new GC2GS_010_082_JudgeGuildNormalGiftRedPointRes();
                _r.setReachNum(_reachNum(_listOf(normalGifts, s.account.uid)));
                s.sendMes(_r);
            });
            on<GC2GS_010_075_JudgeGuildBuyItemGiftRedPoint>((s, m) =>
            {
                GC2GS_010_075_JudgeGuildBuyItemGiftRedPointRes _r = new GC2GS_010_075_JudgeGuildBuyItemGiftRedPointRes();
                _r.setReachNum(_reachNum(_listOf(rareGifts, s.account.uid)));
                s.sendMes(_r);
            });
            on<GC2GS_010_084_GetGuildGiftDailyReward>((s, m) =>
            {
                // the chest opens once a day; no table names its reward, so it gives none
                GC2GS_010_084_GetGuildGiftDailyRewardRes _r = new GC2GS_010_084_GetGuildGiftDailyRewardRes();
                Dictionary<int, int> _today = _recordsOf(s.account);
                if (s.account.guildId == 0 || _today.ContainsKey(_c_GiftChestRecord))
                    _r.setResultCode(_c_NoGift);
                else
                    _today[_c_GiftChestRecord] = 1;
                s.sendMes(_r);
            });
            on<GC2GS_010_061_GuildGoalInfo>((s, m) =>
            {
                GC2GS_010_061_GuildGoalInfoRes _r = new GC2GS_010_061_GuildGoalInfoRes();
                if (s.account.guildId != 0)
                    _r.setGoalInfos(_goalInfos(s.account));
                s.sendMes(_r);
            });
            on<GC2GS_010_062_GuildGoalFetch>((s, m) =>
            {
                // every reached stage not fetched yet becomes fetched; the goals changed go back
                GC2GS_010_062_GuildGoalFetchRes _r = new GC2GS_010_062_GuildGoalFetchRes();
                if (s.account.guildId == 0)
                {
                    s.sendMes(_r);
                    return;
                }
                _goalsToday();
                Dictionary<int, List<int>> _f;
                if (!guildGoalFetched.TryGetValue(s.account.uid, out _f))
                    guildGoalFetched[s.account.uid] = _f = new Dictionary<int, List<int>>();
                HashSet<int> _changed = new HashSet<int>();
                foreach (GC2GS_GuildGoalInfo _g in _goalInfos(s.account))
                {
                    GuildGoals _row = GuildGoalsTable.GuildGoalssByKey(_g.getRefId());
                    for (int i = 0; i < _row.GuildGoalsRequireListLength; i++)
                    {
                        if (_g.getTaskValue() < _row.GuildGoalsRequireList(i) || _g.getStage().Contains(i))
                            continue;
                        List<int> _stages;
                        if (!_f.TryGetValue(_g.getRefId(), out _stages))
                            _f[_g.getRefId()] = _stages = new List<int>();
                        _stages.Add(i);
                        _changed.Add(_g.getRefId());
                    }
                }
                foreach (GC2GS_GuildGoalInfo _g in _goalInfos(s.account))
                    if (_changed.Contains(_g.getRefId()))
                        _r.getGoalInfos().Add(_g);
                s.sendMes(_r);
            });
        }
    }
}
