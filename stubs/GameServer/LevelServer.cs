// Stand-in for the game server's answers to the level requests (part battle3): a won level's commit
// (a level of LevelDoc whose earlier levels the player passed, 1 to 3 stars, a team the player has)
// records the level's best stars and attempts for the player and answers its rewards: LevelDoc's
// FirstReward the first time it is passed, and each time the drop of its Reward row (RewardNum's
// weights choose how many of RewardItem's items, their weights which ones, each between its min and
// max), given to the player's resources or items as the other parts give them; each hero of the
// team gets the rewards' team exp, levelling by HeroExp up to the player's level. The level's
// progress goes out before the answer; the levels passed go out at login (016_001).
// Needs the ref data tables for the levels, rewards, items and hero exp.
using System;
using System.Collections.Generic;
using System.Linq;
using GC2GS;
using GC2GS.p016_LevelOp;
using SLGGame.RefData;

namespace GameServerStandIn
{
    /// <summary>A hero of a player: its level and its exp toward the next; (heroes) its star, rune stage and the runes it wears of its next stage.</summary>
    public class PlayerHero
    {
        public int level = 1;
        public int exp;
        public int star, grade;
        public readonly List<int> runes = new List<int>();
    }

    public partial class GameServer
    {
        /// <summary>Each player's heroes (hero ref id to hero), by uid.</summary>
        public readonly Dictionary<long, Dictionary<int, PlayerHero>> heroes = new Dictionary<long, Dictionary<int, PlayerHero>>();
        /// <summary>Each player's teams (team id to its hero slots), by uid.</summary>
        public readonly Dictionary<long, Dictionary<int, List<TeamSlot>>> teams = new Dictionary<long, Dictionary<int, List<TeamSlot>>>();
        /// <summary>The levels each player passed (level ref id to its progress), by uid.</summary>
        public readonly Dictionary<long, Dictionary<int, GC2GS_LevelInfo>> levels = new Dictionary<long, Dictionary<int, GC2GS_LevelInfo>>();
        private readonly Random _dropRandom = new Random();

        private static Dictionary<int, T> _of<T>(Dictionary<long, Dictionary<int, T>> _all, Account _a)
        {
            Dictionary<int, T> _d;
            if (!_all.TryGetValue(_a.uid, out _d))
                _all[_a.uid] = _d = new Dictionary<int, T>();
            return _d;
        }

        /// <summary>Index of a weighted pick among _weights.</summary>
        private int _pick(List<int> _weights)
        {
            int _total = 0;
            foreach (int _w in _weights)
                _total += _w;
            int _r = _dropRandom.Next(Math.Max(_total, 1));
            for (int i = 0; i < _weights.Count - 1; i++)
                if ((_r -= _weights[i]) < 0)
                    return i;
            return _weights.Count - 1;
        }

        /// <summary>The drop of a Reward row.</summary>
        private List<GC2GS_ItemInfo> _drop(int _rewardId)
        {
            List<GC2GS_ItemInfo> _r = new List<GC2GS_ItemInfo>();
            if (!RewardTable.ContainsKey(_rewardId))
                return _r;
            Reward _row = RewardTable.RewardsByKey(_rewardId);
            List<int> _weights = new List<int>();
            for (int i = 0; i < _row.RewardNumLength; i++)
                _weights.Add(_row.RewardNum(i).Value.RewardNumWeight);
            int _count = _weights.Count == 0 ? 0 : _row.RewardNum(_pick(_weights)).Value.RewardNum;
            List<StructRewardItem> _items = new List<StructRewardItem>();
            for (int i = 0; i < _row.RewardItemLength; i++)
                _items.Add(_row.RewardItem(i).Value);
            for (; _count > 0 && _items.Count > 0; _count--)
            {
                StructRewardItem _item = _items[_pick(_items.ConvertAll(x => x.ItemWeight))];
                _items.Remove(_item);
                _r.Add(_itemInfo(_item.ItemList, _dropRandom.Next(_item.ItemNumMin, _item.ItemNumMax + 1)));
            }
            return _r;
        }

        /// <summary>The levels the player passed, with their stars and attempts (016_001), after the player info at login.</summary>
        private void _sendLevels(ServerSession _s)
        {
            GC2GS_016_001_LevelListRes _r = new GC2GS_016_001_LevelListRes();
            _r.getLevelInfos().AddRange(_of(levels, _s.account).Values);
            _s.sendMes(_r);
        }

        private void registerLevel()
        {
            on<GC2GS_016_006_LevelCommit>((s, m) =>
            {
                GC2GS_016_006_LevelCommitRes _r = new GC2GS_016_006_LevelCommitRes();
                Dictionary<int, GC2GS_LevelInfo> _passed = _of(levels, s.account);
                List<TeamSlot> _team;
                if (!LevelDocTable.ContainsKey(m.getRefId()) || m.getStar() < 1 || m.getStar() > 3
                    || !teamsOf(s.account).TryGetValue(m.getTeamId(), out _team))
                {
                    _r.setResultCode(1);
                    s.sendMes(_r);
                    return;
                }
                LevelDoc _level = LevelDocTable.LevelDocsByKey(m.getRefId());
                for (int i = 0; i < _level.PreLevelIDLength; i++)
                    if (_level.PreLevelID(i) != 0 && !_passed.ContainsKey(_level.PreLevelID(i)))
                    {
                        _r.setResultCode(2);
                        s.sendMes(_r);
                        return;
                    }

                GC2GS_LevelInfo _info;
                if (!_passed.TryGetValue(m.getRefId(), out _info))
                {
                    _passed[m.getRefId()] = _info = new GC2GS_LevelInfo();
                    _info.setRefId(m.getRefId());
                    for (int i = 0; i < _level.FirstRewardLength; i++)
                        _r.getFirstPass().Add(_itemInfo(_level.FirstReward(i).Value.ItemType, _level.FirstReward(i).Value.ItemNum));
                }
                _info.setStar(Math.Max(_info.getStar(), m.getStar()));
                _info.setAttempts(_info.getAttempts() + 1);
                _r.setPrize(_drop(_level.Reward));

                int _teamExp = 0;
                List<GC2GS_ItemInfo> _gained = new List<GC2GS_ItemInfo>();
                foreach (GC2GS_ItemInfo _i in _r.getFirstPass().Concat(_r.getPrize()))
                {
                    if (ItemTable.ItemsByKey(_i.getItemId()).ItemType == EnumItemType.TeamExp)
                        _teamExp += _i.getQuanity();
                    else
                        _gained.Add(_i);
                }
                _giveItems(s, _gained);
                Dictionary<int, PlayerHero> _heroes = heroesOf(s.account);
                foreach (TeamSlot _slot in _team)
                {
                    if (_slot.heroId == 0)
                        continue;
                    int _id = _slot.heroId;
                    PlayerHero _h = _heroes[_id];
                    GC2GS_ActorExp _e = new GC2GS_ActorExp();
                    _e.setActorItemId(_id);
                    _e.setPreLevel(_h.level);
                    _e.setPreExp(_h.exp);
                    // up to the player's level; at it, the exp stops at what the level needs
                    _h.exp += _teamExp;
                    int _need;
                    while (_h.exp >= (_need = HeroExpTable.HeroExpsByKey(_h.level).Exp))
                    {
                        if (_h.level >= s.account.level)
                        {
                            _h.exp = _need;
                            break;
                        }
                        _h.exp -= _need;
                        _h.level++;
                    }
                    _e.setNowLevel(_h.level);
                    _e.setNowExp(_h.exp);
                    _r.getInfoList().Add(_e);
                }

                GC2GS_016_005_LevelInfoUpdateRes _update = new GC2GS_016_005_LevelInfoUpdateRes();
                _update.setLevel(_info);
                s.sendMes(_update);
                s.sendMes(_r);
            });
        }
    }
}
