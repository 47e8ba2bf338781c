// Stand-in for the game server's hero growth: a hero levels up with the player's hero exp (the
// ExpStive item: General's PlayerInitial gives a new player some; the player info (001_002) and the resources
// notice tell it), up to the player's level by HeroExp (004_002); stars up to its next HeroStar row, taking that
// row's StarCost (its cards, gold) (004_008); wears a rune of its rune stage in progress (HeroRuneStage id: role
// type * 100 + stage + 1), taken from the bag (004_005), and, all of the stage's runes worn, its level at the
// stage's HeroLevelLimit and its CostGold paid, goes up to that stage (004_006), up to General's
// CurrentMaxHeroRank. Each answers with the hero's new state; a refused request answers its result code only. A level or
// a star up sends the power of the hero's teams (008_012, TeamServer.cs).
// The heroes go out with all of this and the equipment they wear as 004_001, at login (after the equipment) and when
// the player gains a hero. A new player's items are General's PlayerInitial entries that are not heroes.
using System;
using System.Collections.Generic;
using GC2GS;
using GC2GS.p004_ActorOp;
using GC2GS.p100_NoticeOp;
using SLGGame.RefData;

namespace GameServerStandIn
{
    public partial class GameServer
    {
        /// <summary>The first item of the type in the item table; 0 when none.</summary>
        private static int _itemOfType(EnumItemType _type)
        {
            for (int i = 0; i < ItemTable.Count; i++)
                if (ItemTable.Items(i).ItemType == _type)
                    return ItemTable.Items(i).Id;
            return 0;
        }

        /// <summary>The player's count of an item kept with the items.</summary>
        private int _countOf(Account _a, int _itemId)
        {
            int _have;
            itemsOf(_a).TryGetValue(_itemId, out _have);
            return _have;
        }

        /// <summary>Whether the client keeps the item's count from the resources notice (hero exp, talent points), not the bag's notices.</summary>
        private static bool _isResItem(int _itemId)
        {
            if (!ItemTable.ContainsKey(_itemId))
                return false;
            EnumItemType _type = ItemTable.ItemsByKey(_itemId).ItemType;
            return _type == EnumItemType.ExpStive || _type == EnumItemType.TalentPoint || _type == EnumItemType.RusePoint;
        }

        /// <summary>Sets a bag item's count and tells the client (gained or taken, as the item notices say).</summary>
        private void _setItemCount(ServerSession _s, int _itemId, int _count)
        {
            if (_isResItem(_itemId))
            {
                _setPoints(_s, _itemId, _count);
                return;
            }
            Dictionary<int, int> _items = itemsOf(_s.account);
            int _had;
            _items.TryGetValue(_itemId, out _had);
            if (_count > 0)
                _items[_itemId] = _count;
            else
                _items.Remove(_itemId);
            if (_count >= _had)
            {
                GC2GS_100_002_GainNewItemNotice _n = new GC2GS_100_002_GainNewItemNotice();
                _n.getItemList().Add(_itemInfo(_itemId, _count));
                _s.sendMes(_n);
            }
            else
            {
                GC2GS_100_006_DeleteItemNotice _n = new GC2GS_100_006_DeleteItemNotice();
                _n.getItemList().Add(_itemInfo(_itemId, _count));
                _s.sendMes(_n);
            }
        }

        /// <summary>
        /// Whether the player has the costs (items kept with the items, or resources), and if so takes them, telling
        /// the client. A cost item the table does not know is missing.
        /// </summary>
        private bool _pay(ServerSession _s, List<KeyValuePair<int, int>> _costs)
        {
            foreach (KeyValuePair<int, int> _c in _costs)
            {
                if (!ItemTable.ContainsKey(_c.Key))
                    return false;
                int? _stocked = _stock(_s.account, ItemTable.ItemsByKey(_c.Key).ItemType);
                if ((_stocked.HasValue ? _stocked.Value : _countOf(_s.account, _c.Key)) < _c.Value)
                    return false;
            }
            foreach (KeyValuePair<int, int> _c in _costs)
            {
                EnumItemType _type = ItemTable.ItemsByKey(_c.Key).ItemType;
                if (_stock(_s.account, _type).HasValue)
                {
                    _take(_s.account, _type, _c.Value);
                    GC2GS_100_005_UserResNotice _res = new GC2GS_100_005_UserResNotice();
                    _res.getItemList().Add(_itemInfo(_c.Key, _stock(_s.account, _type).Value));
                    _s.sendMes(_res);
                }
                else
                    _setItemCount(_s, _c.Key, _countOf(_s.account, _c.Key) - _c.Value);
            }
            return true;
        }

        /// <summary>A new player's items that General's PlayerInitial gives besides its heroes (its equipment as pieces of equipment).</summary>
        private void _initialItems(Account _a, Dictionary<int, int> _items)
        {
            if (!GeneralTable.IsLoaded)
                return;
            for (int i = 0; i < GeneralTable.Instance.PlayerInitialLength; i++)
            {
                StructRewardItemlList _i = GeneralTable.Instance.PlayerInitial(i).Value;
                if (ActorTable.ContainsKey(_i.ItemId) && ActorTable.ActorsByKey(_i.ItemId).ActorType == EnumActorType.HERO)
                    continue;
                if (_isEquipItem(_i.ItemId))
                {
                    for (int n = 0; n < _i.ItemNum; n++)
                        _newEquip(_a, _i.ItemId);
                    continue;
                }
                int _have;
                _items.TryGetValue(_i.ItemId, out _have);
                _items[_i.ItemId] = _have + _i.ItemNum;
            }
        }

        private GC2GS_ActorInfo _actorInfo(Account _a, int _id, PlayerHero _h)
        {
            GC2GS_ActorInfo _i = new GC2GS_ActorInfo();
            _i.setRefId(_id);
            _i.setLevel(_h.level);
            _i.setExp(_h.exp);
            _i.setStarLevel(_h.star);
            _i.setGrade(_h.grade);
            _i.setRuneList(_runeInfos(_h));
            foreach (PlayerEquip _e in equipmentOf(_a).Values)
                if (_e.owner == _id)
                    _i.getEquipSid().Add(_e.sid);
            return _i;
        }

        private static List<GC2GS_RuneInfo> _runeInfos(PlayerHero _h)
        {
            List<GC2GS_RuneInfo> _l = new List<GC2GS_RuneInfo>();
            foreach (int _r in _h.runes)
            {
                GC2GS_RuneInfo _i = new GC2GS_RuneInfo();
                _i.setItemId(_r);
                _l.Add(_i);
            }
            return _l;
        }

        /// <summary>All the player's heroes as they are now (004_001).</summary>
        private void _sendActors(ServerSession _s)
        {
            GC2GS_004_001_ActorListRes _r = new GC2GS_004_001_ActorListRes();
            foreach (KeyValuePair<int, PlayerHero> _h in heroesOf(_s.account))
                _r.getActors().Add(_actorInfo(_s.account, _h.Key, _h.Value));
            _s.sendMes(_r);
        }

        /// <summary>The counts the client keeps from the resources notice (hero exp, talent points), after the heroes at login.</summary>
        private void _sendResItems(ServerSession _s)
        {
            GC2GS_100_005_UserResNotice _n = new GC2GS_100_005_UserResNotice();
            foreach (KeyValuePair<int, int> _i in itemsOf(_s.account))
                if (_isResItem(_i.Key))
                    _n.getItemList().Add(_itemInfo(_i.Key, _i.Value));
            if (_n.getItemList().Count > 0)
                _s.sendMes(_n);
        }

        /// <summary>
        /// Levels a hero with _exp of the player's hero exp: 1 not the player's hero, 2 at the player's level, 3 too little
        /// hero exp. It rises by HeroExp up to the player's level; the exp not needed to reach it stays the player's.
        /// </summary>
        private int _levelUp(ServerSession _s, int _heroId, int _exp, GC2GS_004_002_ActorLvlUpRes _r)
        {
            PlayerHero _h;
            if (!heroesOf(_s.account).TryGetValue(_heroId, out _h))
                return 1;
            if (_h.level >= _s.account.level)
                return 2;
            int _item = _itemOfType(EnumItemType.ExpStive);
            int _have = _countOf(_s.account, _item);
            if (_exp <= 0 || _have < _exp)
                return 3;
            GC2GS_ActorExp _e = new GC2GS_ActorExp();
            _e.setActorItemId(_heroId);
            _e.setPreLevel(_h.level);
            _e.setPreExp(_h.exp);
            int _left = _exp;
            while (_h.level < _s.account.level && _heroExpRow(_h.level).HasValue)
            {
                int _need = _heroExpRow(_h.level).Value.Exp - _h.exp;
                if (_left < _need)
                {
                    _h.exp += _left;
                    _left = 0;
                    break;
                }
                _left -= _need;
                _h.exp = 0;
                _h.level++;
            }
            _e.setNowLevel(_h.level);
            _e.setNowExp(_h.exp);
            _r.getActorExp().Add(_e);
            _setPoints(_s, _item, _have - (_exp - _left));
            return 0;
        }

        /// <summary>Stars a hero up: 1 not the player's hero, 2 at its last star, 3 too few of the star's costs.</summary>
        private int _starUp(ServerSession _s, int _heroId)
        {
            PlayerHero _h;
            if (!heroesOf(_s.account).TryGetValue(_heroId, out _h))
                return 1;
            int _next = _heroId * 100 + _h.star + 1;
            if (!HeroStarTable.ContainsKey(_next))
                return 2;
            HeroStar _row = HeroStarTable.HeroStarsByKey(_next);
            List<KeyValuePair<int, int>> _costs = new List<KeyValuePair<int, int>>();
            for (int i = 0; i < _row.StarCostLength; i++)
                _costs.Add(new KeyValuePair<int, int>(_row.StarCost(i).Value.ItemType, _row.StarCost(i).Value.ItemNum));
            if (!_pay(_s, _costs))
                return 3;
            _h.star++;
            return 0;
        }

        /// <summary>The rune stage the hero works on (its next), or null at General's CurrentMaxHeroRank or without its row.</summary>
        private static HeroRuneStage? _runeStageOf(int _heroId, PlayerHero _h)
        {
            int _id = (int)ActorTable.ActorsByKey(_heroId).HeroType * 100 + _h.grade + 1;
            for (int i = 0; i < HeroRuneStageTable.Count && _h.grade < GeneralTable.Instance.CurrentMaxHeroRank; i++)
                if (HeroRuneStageTable.HeroRuneStages(i).Id == _id)
                    return HeroRuneStageTable.HeroRuneStages(i);
            return null;
        }

        /// <summary>The exp a hero needs at _level for the next; null without its row.</summary>
        private static HeroExp? _heroExpRow(int _level)
        {
            for (int i = 0; i < HeroExpTable.Count; i++)
                if (HeroExpTable.HeroExps(i).Id == _level)
                    return HeroExpTable.HeroExps(i);
            return null;
        }

        /// <summary>
        /// Puts on the rune at _index of the hero's stage in progress: 1 not the player's hero, 2 no stage left, 3 no
        /// such rune, 4 worn already, 5 not in the bag.
        /// </summary>
        private int _wearRune(ServerSession _s, int _heroId, int _index)
        {
            PlayerHero _h;
            if (!heroesOf(_s.account).TryGetValue(_heroId, out _h))
                return 1;
            HeroRuneStage? _stage = _runeStageOf(_heroId, _h);
            if (!_stage.HasValue)
                return 2;
            if (_index < 0 || _index >= _stage.Value.RankTalListLength)
                return 3;
            int _rune = _stage.Value.RankTalList(_index);
            if (_h.runes.Contains(_rune))
                return 4;
            int _have = _countOf(_s.account, _rune);
            if (_have <= 0)
                return 5;
            _setItemCount(_s, _rune, _have - 1);
            _h.runes.Add(_rune);
            return 0;
        }

        /// <summary>
        /// Raises the hero to its rune stage in progress: 1 not the player's hero, 2 no stage left, 3 a rune of it not
        /// worn, 4 the hero's level below the stage's, 5 too little gold. Its worn runes go into the stage.
        /// </summary>
        private int _upgradeStage(ServerSession _s, int _heroId)
        {
            PlayerHero _h;
            if (!heroesOf(_s.account).TryGetValue(_heroId, out _h))
                return 1;
            HeroRuneStage? _stage = _runeStageOf(_heroId, _h);
            if (!_stage.HasValue)
                return 2;
            for (int i = 0; i < _stage.Value.RankTalListLength; i++)
                if (!_h.runes.Contains(_stage.Value.RankTalList(i)))
                    return 3;
            if (_h.level < _stage.Value.HeroLevelLimit)
                return 4;
            if (!_pay(_s, new List<KeyValuePair<int, int>> { new KeyValuePair<int, int>(_itemOfType(EnumItemType.Gold), _stage.Value.CostGold) }))
                return 5;
            _h.grade++;
            _h.runes.Clear();
            return 0;
        }

        private void registerHeroGrowth()
        {
            on<GC2GS_004_002_ActorLvlUp>((s, m) =>
            {
                GC2GS_004_002_ActorLvlUpRes _r = new GC2GS_004_002_ActorLvlUpRes();
                _r.setResultCode(_levelUp(s, m.getActorId(), m.getExp(), _r));
                if (_r.getResultCode() == 0)
                    _sendTeamPowers(s, m.getActorId());
                s.sendMes(_r);
            });
            on<GC2GS_004_008_ActorStar>((s, m) =>
            {
                GC2GS_004_008_ActorStarRes _r = new GC2GS_004_008_ActorStarRes();
                _r.setResultCode(_starUp(s, m.getActorId()));
                _r.setActorId(m.getActorId());
                if (_r.getResultCode() == 0)
                    _sendTeamPowers(s, m.getActorId());
                PlayerHero _h;
                if (heroesOf(s.account).TryGetValue(m.getActorId(), out _h))
                    _r.setStarLevel(_h.star);
                s.sendMes(_r);
            });
            on<GC2GS_004_005_ActorRune>((s, m) =>
            {
                GC2GS_004_005_ActorRuneRes _r = new GC2GS_004_005_ActorRuneRes();
                _r.setResultCode(_wearRune(s, m.getActorId(), m.getIndex()));
                _r.setActorId(m.getActorId());
                PlayerHero _h;
                if (heroesOf(s.account).TryGetValue(m.getActorId(), out _h))
                {
                    _r.setGrade(_h.grade);
                    _r.setRuneInfoList(_runeInfos(_h));
                }
                s.sendMes(_r);
            });
            on<GC2GS_004_006_ActorUpgradeStage>((s, m) =>
            {
                GC2GS_004_006_ActorUpgradeStageRes _r = new GC2GS_004_006_ActorUpgradeStageRes();
                _r.setResultCode(_upgradeStage(s, m.getActorId()));
                _r.setActorId(m.getActorId());
                PlayerHero _h;
                if (heroesOf(s.account).TryGetValue(m.getActorId(), out _h))
                {
                    _r.setGrade(_h.grade);
                    _r.setRuneInfoList(_runeInfos(_h));
                }
                s.sendMes(_r);
            });
        }
    }
}
