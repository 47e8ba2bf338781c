// Stand-in for the game server's arena. Every player of the server stands in its
// ranking, the ones not yet placed going to its end in the order they registered. A player has
// General's Arena1ChallengeNum challenges a day (bought again for Arena1Price diamonds, 026_006);
// his opponents are the four ranked just above him (below, for the first) (026_001). A challenge
// (026_004) is fought by the arena teams (team BattleTeamMgr.ArenaTeamIndex): the attacker wins when
// his team is the stronger (each hero counts one and its soldiers one each); the winner takes the
// loser's place when it was above his, gets General's ArenaVictoryReward (ArenaFailReward for a
// loss), and both keep the record (026_005). The stand-in runs no battle, so a challenge brings no
// battle record to watch, and a record no outline (026_010). The rank's Arena1RankRewardDoc reward is
// taken once a day (026_007); the ranking's first leaderboardSize (026_008) and a player's defending
// team (026_002) are answered as asked; a player who lost his place hears of it (026_009).
using System;
using System.Collections.Generic;
using GC2GS;
using GC2GS.p026_ArenaOp;
using SLGGame;
using SLGGame.RefData;

namespace GameServerStandIn
{
    /// <summary>A player's arena: the day's challenges and resets, the skip choice, the day the rank reward was taken, the records.</summary>
    public class ArenaPlayer
    {
        public long day = -1;
        public int challengesLeft;
        public int resets;
        public bool skip;
        public long rewardDay = -1;
        /// <summary>Every challenge the player made.</summary>
        public int challenges;
        public readonly List<GC2GS_ArenaBattleRecordInfo> records = new List<GC2GS_ArenaBattleRecordInfo>();
    }

    public partial class GameServer
    {
        /// <summary>How many opponents a player is offered.</summary>
        public int arenaOpponents = 4;
        /// <summary>The arena's ranking, first place first, by uid. Every access holds the lock on world.</summary>
        public readonly List<long> arenaRanking = new List<long>();
        public readonly Dictionary<long, ArenaPlayer> arenaPlayers = new Dictionary<long, ArenaPlayer>();
        private int _m_iNextArenaRecord = 1;

        /// <summary>The ranking with every player of the server placed.</summary>
        private List<long> _ranking()
        {
            List<long> _all = new List<long>(world.accountsByUid.Keys);
            _all.Sort();
            foreach (long _uid in _all)
                if (!arenaRanking.Contains(_uid))
                    arenaRanking.Add(_uid);
            return arenaRanking;
        }

        private int _arenaRank(long _uid) { return _ranking().IndexOf(_uid) + 1; }

        public ArenaPlayer arenaOf(Account _a)
        {
            ArenaPlayer _p;
            if (!arenaPlayers.TryGetValue(_a.uid, out _p))
                arenaPlayers[_a.uid] = _p = new ArenaPlayer();
            if (_p.day != _today())
            {
                _p.day = _today();
                _p.challengesLeft = GeneralTable.Instance.Arena1ChallengeNum;
                _p.resets = 0;
            }
            return _p;
        }

        /// <summary>A team's strength: each hero one, each soldier it leads one.</summary>
        private int _arenaStrength(Account _a)
        {
            int _n = 0;
            List<TeamSlot> _team;
            if (teamsOf(_a).TryGetValue(BattleTeamMgr.ArenaTeamIndex, out _team))
                foreach (TeamSlot _slot in _team)
                    if (_slot.heroId != 0)
                        _n += 1 + _slot.quantity;
            return _n;
        }

        private GC2GS_Arena1OpponestInfo _arenaRow(long _uid)
        {
            Account _a = world.accountsByUid[_uid];
            GC2GS_Arena1OpponestInfo _r = new GC2GS_Arena1OpponestInfo();
            _r.setUid(_uid);
            _r.setName(_a.name);
            _r.setIcon(_headIconOf(_a));
            _r.setLevel(_a.level);
            _r.setPower(_arenaStrength(_a));
            _r.setRank(_arenaRank(_uid));
            Guild _g = _guildOf(_a);
            _r.setGuildCode(_g != null ? _g.code : string.Empty);
            return _r;
        }

        /// <summary>The rank's reward row (medals), when there is one.</summary>
        private static int? _rankReward(int _rank)
        {
            for (int i = 0; i < Arena1RankRewardDocTable.Count; i++)
            {
                Arena1RankRewardDoc _row = Arena1RankRewardDocTable.Arena1RankRewardDocs(i);
                if (_row.Arena1PlayerRanking(0) <= _rank && _row.Arena1PlayerRanking(1) >= _rank)
                    return _row.Arena1Reward;
            }
            return null;
        }

        private List<GC2GS_ItemInfo> _generalItems(Func<int, StructRewardItemlList?> _item, int _length)
        {
            List<GC2GS_ItemInfo> _l = new List<GC2GS_ItemInfo>();
            for (int i = 0; i < _length; i++)
                _l.Add(_itemInfo(_item(i).Value.ItemId, _item(i).Value.ItemNum));
            return _l;
        }

        private GC2GS_ArenaBattleRecordInfo _arenaRecord(int _id, Account _enemy, bool _win, bool _attack, int _rankChange)
        {
            GC2GS_ArenaBattleRecordInfo _r = new GC2GS_ArenaBattleRecordInfo();
            _r.setId(_id);
            _r.setFightId(_id);
            _r.setEUid(_enemy.uid);
            _r.setEName(_enemy.name);
            _r.setELevel(_enemy.level);
            _r.setEIcon(_headIconOf(_enemy));
            _r.setTm(DateTimeOffset.UtcNow.ToUnixTimeSeconds());
            _r.setWin(_win);
            _r.setAttack(_attack);
            _r.setRankChange(_rankChange);
            return _r;
        }

        private void registerArena()
        {
            on<GC2GS_026_001_GetOpponentList>((s, m) =>
            {
                ArenaPlayer _p = arenaOf(s.account);
                List<long> _ranks = _ranking();
                int _rank = _arenaRank(s.account.uid);
                GC2GS_026_001_GetOpponentListRes _r = new GC2GS_026_001_GetOpponentListRes();
                _r.setRank(_rank);
                _r.setChallengeTimes(_p.challengesLeft);
                _r.setResetTimes(_p.resets);
                _r.setSkipBattle(_p.skip);
                _r.setCanReceiveReward(_p.rewardDay != _today() && _rankReward(_rank).HasValue);
                int _from = _rank == 1 ? 1 : Math.Max(0, _rank - 1 - arenaOpponents);
                for (int i = _from; i < _ranks.Count && _r.getOpponentList().Count < arenaOpponents; i++)
                    if (_ranks[i] != s.account.uid)
                        _r.getOpponentList().Add(_arenaRow(_ranks[i]));
                s.sendMes(_r);
            });
            on<GC2GS_026_002_QueryDefineTeam>((s, m) =>
            {
                Account _a;
                if (!world.accountsByUid.TryGetValue(m.getUid(), out _a))
                    return;
                GC2GS_026_002_QueryDefineTeamRes _r = new GC2GS_026_002_QueryDefineTeamRes();
                _r.setUid(_a.uid);
                _r.setName(_a.name);
                _r.setLevel(_a.level);
                _r.setIcon(_headIconOf(_a));
                Guild _g = _guildOf(_a);
                _r.setGuildName(_g != null ? _g.name : string.Empty);
                _r.setPower(_arenaStrength(_a));
                List<TeamSlot> _team;
                if (teamsOf(_a).TryGetValue(BattleTeamMgr.ArenaTeamIndex, out _team))
                    foreach (TeamSlot _slot in _team)
                        if (_slot.heroId != 0)
                        {
                            GC2GS_Arena1DefineHeroInfo _h = new GC2GS_Arena1DefineHeroInfo();
                            _h.setHeroId(_slot.heroId);
                            _h.setLevel(heroesOf(_a)[_slot.heroId].level);
                            _h.setSoldierType(_slot.armyType);
                            _h.setSoldierNum(_slot.quantity);
                            _r.getHeroInfo().Add(_h);
                            _r.setTroops(_r.getTroops() + _slot.quantity);
                        }
                s.sendMes(_r);
            });
            on<GC2GS_026_003_SetSkipBattleProcess>((s, m) =>
            {
                arenaOf(s.account).skip = m.getSkip();
                GC2GS_026_003_SetSkipBattleProcessRes _r = new GC2GS_026_003_SetSkipBattleProcessRes();
                _r.setSkip(m.getSkip());
                s.sendMes(_r);
            });
            on<GC2GS_026_004_DoBattle>((s, m) =>
            {
                ArenaPlayer _p = arenaOf(s.account);
                Account _enemy;
                if (_p.challengesLeft <= 0 || m.getUid() == s.account.uid || !world.accountsByUid.TryGetValue(m.getUid(), out _enemy))
                    return;
                _p.challengesLeft--;
                _p.challenges++;
                List<long> _ranks = _ranking();
                int _mine = _arenaRank(s.account.uid), _his = _arenaRank(_enemy.uid);
                bool _win = _arenaStrength(s.account) > _arenaStrength(_enemy);
                if (_win && _his < _mine)
                {
                    _ranks[_his - 1] = s.account.uid;
                    _ranks[_mine - 1] = _enemy.uid;
                }
                int _change = _mine - _arenaRank(s.account.uid);
                int _id = _m_iNextArenaRecord++;
                _p.records.Insert(0, _arenaRecord(_id, _enemy, _win, true, _change));
                arenaOf(_enemy).records.Insert(0, _arenaRecord(_id, s.account, !_win, false, -_change));
                GC2GS_026_004_DoBattleRes _r = new GC2GS_026_004_DoBattleRes();
                _r.setWin(_win);
                _r.setRank(_arenaRank(s.account.uid));
                _r.setRankChange(_change);
                _r.setEnemyRank(_arenaRank(_enemy.uid));
                _r.setEnemyName(_enemy.name);
                _r.setEnemyIcon(_headIconOf(_enemy));
                _r.setRecordId(_id);
                _r.setFightId(_id);
                General _general = GeneralTable.Instance;
                _r.setItemReward(_win ? _generalItems(_general.ArenaVictoryReward, _general.ArenaVictoryRewardLength)
                    : _generalItems(_general.ArenaFailReward, _general.ArenaFailRewardLength));
                _giveItems(s, _r.getItemReward());
                _tasksProgressed(s);
                s.sendMes(_r);
                ServerSession _lost = _change > 0 ? _sessionOf(_enemy.uid) : null;
                if (_lost != null)
                {
                    GC2GS_026_009_NoticeRankChangeRes _n = new GC2GS_026_009_NoticeRankChangeRes();
                    _n.setRank(_arenaRank(_enemy.uid));
                    _lost.sendMes(_n);
                }
            });
            on<GC2GS_026_005_GetBattleRecordList>((s, m) =>
            {
                GC2GS_026_005_GetBattleRecordListRes _r = new GC2GS_026_005_GetBattleRecordListRes();
                _r.setRecordList(new List<GC2GS_ArenaBattleRecordInfo>(arenaOf(s.account).records));
                s.sendMes(_r);
            });
            on<GC2GS_026_006_ResetChallengeTimes>((s, m) =>
            {
                // the day's challenges again, for General's Arena1Price free diamonds
                ArenaPlayer _p = arenaOf(s.account);
                int _price = GeneralTable.Instance.Arena1Price;
                if (s.account.diamondFree < _price)
                    return;
                s.account.diamondFree -= _price;
                s.sendMes(_freeDiamondNotice(s.account));
                _p.challengesLeft = GeneralTable.Instance.Arena1ChallengeNum;
                _p.resets++;
                GC2GS_026_006_ResetChallengeTimesRes _r = new GC2GS_026_006_ResetChallengeTimesRes();
                _r.setChallengeTimes(_p.challengesLeft);
                _r.setResetTimes(_p.resets);
                s.sendMes(_r);
            });
            on<GC2GS_026_007_ReceiveReward>((s, m) =>
            {
                ArenaPlayer _p = arenaOf(s.account);
                int? _medals = _rankReward(_arenaRank(s.account.uid));
                if (_p.rewardDay == _today() || !_medals.HasValue)
                    return;
                _p.rewardDay = _today();
                GC2GS_026_007_ReceiveRewardRes _r = new GC2GS_026_007_ReceiveRewardRes();
                _r.getItemList().Add(_itemInfo((int)EnumItemType.Medal, _medals.Value));
                _giveItems(s, _r.getItemList());
                s.sendMes(_r);
            });
            on<GC2GS_026_008_GetRankList>((s, m) =>
            {
                List<long> _ranks = _ranking();
                GC2GS_026_008_GetRankListRes _r = new GC2GS_026_008_GetRankListRes();
                _r.setOwnerRank(_arenaRank(s.account.uid));
                for (int i = 0; i < _ranks.Count && i < leaderboardSize; i++)
                    _r.getRankList().Add(_arenaRow(_ranks[i]));
                s.sendMes(_r);
            });
            on<GC2GS_026_010_GetBattleOutline>((s, m) =>
            {
                GC2GS_026_010_GetBattleOutlineRes _r = new GC2GS_026_010_GetBattleOutlineRes();
                _r.setRecordId(m.getRecordId());
                s.sendMes(_r);
            });
        }
    }
}
