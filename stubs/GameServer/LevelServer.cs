// Stand-in for the game server's answers to the level requests: a won level's commit
// (a level of LevelDoc whose earlier levels the player passed, 1 to 3 stars, a team the player has)
// records the level's best stars and attempts for the player and answers its rewards: LevelDoc's
// FirstReward the first time it is passed, and each time the drop of its Reward row (RewardNum's
// weights choose how many of RewardItem's items, their weights which ones, each between its min and
// max), given to the player's resources or items as the other stand-ins give them; each hero of the
// team gets the rewards' team exp, levelling by HeroExp up to the player's level. Each fight recorded
// takes the level's Energy (a fight the player hasn't the energy for is refused, 3), told as the energy
// notice (100_014, with the seconds to its next point: RestoreServer.cs). A three-star level's sweep (016_002: 1 to General's SweepLimit times, the energy of
// as many fights) records as many attempts and answers each time's drop, given as a fight's is (its team
// exp goes to no team: a sweep fights none). A chapter's star boxes (ChapterDoc's ChapterNormalReward or
// ChapterHeroReward, box i reached at General's LevelStarReward(i) stars of the chapter's levels of the
// type) wait to be claimed once reached (016_007), and their claim (016_003) gives the box's NormalReward
// once. The level's progress goes out before the answer; the levels passed and the chapters' boxes go
// out at login (016_001).
// Needs the ref data tables for the levels, chapters, rewards, items and hero exp.
using System;
using System.Collections.Generic;
using System.Linq;
using GC2GS;
using GC2GS.p016_LevelOp;
using GC2GS.p100_NoticeOp;
using SLGGame.RefData;

namespace GameServerStandIn
{
    /// <summary>A hero of a player: its level and its exp toward the next; its star, rune stage and the runes it wears of its next stage.</summary>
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
        /// <summary>The star boxes of each player's chapters (per chapter and dungeon type, each box 0 not reached, 1 to claim, 2 claimed), by uid.</summary>
        public readonly Dictionary<long, List<GC2GS_RewardChapter>> chapterBoxes = new Dictionary<long, List<GC2GS_RewardChapter>>();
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
            _r.getRewardChapter().AddRange(_boxesOf(_s.account));
            _s.sendMes(_r);
        }

        private List<GC2GS_RewardChapter> _boxesOf(Account _a)
        {
            List<GC2GS_RewardChapter> _l;
            if (!chapterBoxes.TryGetValue(_a.uid, out _l))
                chapterBoxes[_a.uid] = _l = new List<GC2GS_RewardChapter>();
            return _l;
        }

        /// <summary>Takes _energy of the player's energy and tells the energy left, with the seconds to its next point (100_014, RestoreServer.cs).</summary>
        private void _takeEnergy(ServerSession _s, int _energy)
        {
            _s.account.energy -= _energy;
            _sendRestoreNotice(_s.account, EnumItemType.Energy);
        }

        /// <summary>
        /// The star boxes of the level's chapter and type once its stars changed: each box not reached whose
        /// LevelStarReward stars the chapter's levels of the type now have waits to be claimed; told if one does (016_007).
        /// </summary>
        private void _reachBoxes(ServerSession _s, LevelDoc _level)
        {
            ChapterDoc _chapter = ChapterDocTable.ChapterDocsByKey(_level.SceneChapterId);
            bool _normal = _level.DungeonsType == EnumDungeonsType.Normal;
            Dictionary<int, GC2GS_LevelInfo> _passed = _of(levels, _s.account);
            GC2GS_LevelInfo _info;
            int _stars = 0;
            for (int i = 0; i < (_normal ? _chapter.NormalStagesLength : _chapter.HeroStagesLength); i++)
                if (_passed.TryGetValue(_normal ? _chapter.NormalStages(i) : _chapter.HeroStages(i), out _info))
                    _stars += _info.getStar();
            GC2GS_RewardChapter _boxes = _boxesOf(_s.account).Find(x => x.getChapterId() == _chapter.Id && x.getDungeonsType() == (int)_level.DungeonsType);
            if (_boxes == null)
            {
                _boxes = new GC2GS_RewardChapter();
                _boxes.setChapterId(_chapter.Id);
                _boxes.setDungeonsType((int)_level.DungeonsType);
                _boxes.setFetchState(new List<int>(new int[_normal ? _chapter.ChapterNormalRewardLength : _chapter.ChapterHeroRewardLength]));
                _boxesOf(_s.account).Add(_boxes);
            }
            bool _reached = false;
            for (int i = 0; i < _boxes.getFetchState().Count && i < GeneralTable.Instance.LevelStarRewardLength; i++)
                if (_boxes.getFetchState()[i] == 0 && _stars >= GeneralTable.Instance.LevelStarReward(i))
                {
                    _boxes.getFetchState()[i] = 1;
                    _reached = true;
                }
            if (_reached)
            {
                GC2GS_016_007_LevelRewardChapterUpdateRes _update = new GC2GS_016_007_LevelRewardChapterUpdateRes();
                _update.setRewardChapter(_boxes);
                _s.sendMes(_update);
            }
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
                if (s.account.energy < _level.Energy)
                {
                    _r.setResultCode(3);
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
                _takeEnergy(s, _level.Energy);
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
                _reachBoxes(s, _level);
                s.sendMes(_r);
            });
            on<GC2GS_016_002_LevelSweep>((s, m) =>
            {
                GC2GS_016_002_LevelSweepRes _r = new GC2GS_016_002_LevelSweepRes();
                GC2GS_LevelInfo _info;
                if (!_of(levels, s.account).TryGetValue(m.getRefId(), out _info) || _info.getStar() < 3
                    || m.getTimes() < 1 || m.getTimes() > GeneralTable.Instance.SweepLimit
                    || s.account.energy < LevelDocTable.LevelDocsByKey(m.getRefId()).Energy * m.getTimes())
                {
                    _r.setResultCode(1);
                    s.sendMes(_r);
                    return;
                }
                LevelDoc _level = LevelDocTable.LevelDocsByKey(m.getRefId());
                List<GC2GS_ItemInfo> _gained = new List<GC2GS_ItemInfo>();
                for (int i = 0; i < m.getTimes(); i++)
                {
                    GC2GS_ItemGroup _group = new GC2GS_ItemGroup();
                    _group.setItemList(_drop(_level.Reward));
                    _r.getPrize().Add(_group);
                    _gained.AddRange(_group.getItemList().Where(x => ItemTable.ItemsByKey(x.getItemId()).ItemType != EnumItemType.TeamExp));
                }
                _info.setAttempts(_info.getAttempts() + m.getTimes());
                _takeEnergy(s, _level.Energy * m.getTimes());
                _giveItems(s, _gained);
                GC2GS_016_005_LevelInfoUpdateRes _update = new GC2GS_016_005_LevelInfoUpdateRes();
                _update.setLevel(_info);
                s.sendMes(_update);
                s.sendMes(_r);
            });
            on<GC2GS_016_003_LevelFetch>((s, m) =>
            {
                GC2GS_016_003_LevelFetchRes _r = new GC2GS_016_003_LevelFetchRes();
                GC2GS_RewardChapter _boxes = _boxesOf(s.account).Find(x => x.getChapterId() == m.getChapterId() && x.getDungeonsType() == m.getDungeonsType());
                if (_boxes == null || m.getIndex() < 0 || m.getIndex() >= _boxes.getFetchState().Count || _boxes.getFetchState()[m.getIndex()] != 1)
                {
                    _r.setResultCode(1);
                    s.sendMes(_r);
                    return;
                }
                ChapterDoc _chapter = ChapterDocTable.ChapterDocsByKey(m.getChapterId());
                NormalReward _row = NormalRewardTable.NormalRewardsByKey(m.getDungeonsType() == (int)EnumDungeonsType.Normal
                    ? _chapter.ChapterNormalReward(m.getIndex()) : _chapter.ChapterHeroReward(m.getIndex()));
                for (int i = 0; i < _row.RewardLength; i++)
                    _r.getItemList().Add(_itemInfo(_row.Reward(i).Value.ItemId, _row.Reward(i).Value.ItemNum));
                _giveItems(s, _r.getItemList());
                _boxes.getFetchState()[m.getIndex()] = 2;
                GC2GS_016_007_LevelRewardChapterUpdateRes _update = new GC2GS_016_007_LevelRewardChapterUpdateRes();
                _update.setRewardChapter(_boxes);
                s.sendMes(_update);
                s.sendMes(_r);
            });
        }
    }
}
