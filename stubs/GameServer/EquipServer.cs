// Stand-in for the game server's equipment: each player's pieces of equipment and artifacts (an
// Equip or Artifact item with its EquipInfo row; each piece has its sid, strengthen level, star and the hero
// wearing it), sent at login (014_015) and, when one is gained or changed, as 014_005. A hero puts on pieces
// (014_001): a piece worn by another hero is taken off it first, and the piece of the same slot (the artifact)
// the hero wore comes off (014_002 answers for each of them before the put-on's answer); pieces come off (014_002).
// A piece is strengthened a level (014_003), as many levels as the gold gives (014_007), or all the pieces a hero
// wears so (014_016), up to twice the player's level, each level costing the gold of the EquipUp row of the
// piece's quality and that level.
using System;
using System.Collections.Generic;
using GC2GS;
using GC2GS.p014_EquipOp;
using SLGGame.RefData;

namespace GameServerStandIn
{
    /// <summary>A player's piece of equipment: its item (EquipInfo row), levels and the hero wearing it (0 none).</summary>
    public class PlayerEquip
    {
        public long sid;
        public int refId;
        public int level;
        public int star;
        public int owner;
    }

    public partial class GameServer
    {
        /// <summary>Each player's equipment (sid to piece), by uid. Every access holds the lock on world.</summary>
        public readonly Dictionary<long, Dictionary<long, PlayerEquip>> equipment = new Dictionary<long, Dictionary<long, PlayerEquip>>();

        public Dictionary<long, PlayerEquip> equipmentOf(Account _a)
        {
            Dictionary<long, PlayerEquip> _d;
            if (!equipment.TryGetValue(_a.uid, out _d))
                equipment[_a.uid] = _d = new Dictionary<long, PlayerEquip>();
            return _d;
        }

        /// <summary>Whether the item is a piece of equipment or an artifact the equipment table knows.</summary>
        private static bool _isEquipItem(int _itemId)
        {
            if (!ItemTable.ContainsKey(_itemId))
                return false;
            EnumItemType _type = ItemTable.ItemsByKey(_itemId).ItemType;
            if (_type != EnumItemType.Equip && _type != EnumItemType.Artifact)
                return false;
            for (int i = 0; i < EquipInfoTable.Count; i++)
                if (EquipInfoTable.EquipInfos(i).Id == _itemId)
                    return true;
            return false;
        }

        private PlayerEquip _newEquip(Account _a, int _refId)
        {
            PlayerEquip _e = new PlayerEquip { sid = world.newId(), refId = _refId };
            equipmentOf(_a)[_e.sid] = _e;
            return _e;
        }

        private static GC2GS_EquipInfo _equipInfo(PlayerEquip _e)
        {
            GC2GS_EquipInfo _i = new GC2GS_EquipInfo();
            _i.setEquipSid(_e.sid);
            _i.setRefId(_e.refId);
            _i.setStrengthenLv(_e.level);
            _i.setStarLv(_e.star);
            _i.setOwnerActorId(_e.owner);
            return _i;
        }

        private static void _sendEquip(ServerSession _s, PlayerEquip _e)
        {
            GC2GS_014_005_EquipInfoUpdateRes _u = new GC2GS_014_005_EquipInfoUpdateRes();
            _u.setEquip(_equipInfo(_e));
            _s.sendMes(_u);
        }

        /// <summary>The player's equipment, before the heroes at login.</summary>
        private void _sendEquipment(ServerSession _s)
        {
            GC2GS_014_015_EquipListRes _r = new GC2GS_014_015_EquipListRes();
            foreach (PlayerEquip _e in equipmentOf(_s.account).Values)
                _r.getEquipList().Add(_equipInfo(_e));
            _s.sendMes(_r);
        }

        private static EquipInfo _equipRow(PlayerEquip _e)
        {
            return EquipInfoTable.EquipInfosByKey(_e.refId);
        }

        /// <summary>Takes pieces off their hero, telling the client (014_002 for that hero).</summary>
        private static void _takeOff(ServerSession _s, int _owner, List<PlayerEquip> _pieces)
        {
            GC2GS_014_002_EquipTakeOffRes _r = new GC2GS_014_002_EquipTakeOffRes();
            _r.setActorId(_owner);
            foreach (PlayerEquip _e in _pieces)
            {
                _e.owner = 0;
                _r.getEquipSid().Add(_e.sid);
            }
            _s.sendMes(_r);
        }

        /// <summary>
        /// Puts the pieces on the hero: 1 not the player's hero, 2 a piece not the player's, 3 two pieces for one slot
        /// (or two artifacts), 4 an artifact of a series another hero wears.
        /// </summary>
        private int _putOn(ServerSession _s, int _heroId, List<long> _sids)
        {
            if (!heroesOf(_s.account).ContainsKey(_heroId))
                return 1;
            Dictionary<long, PlayerEquip> _all = equipmentOf(_s.account);
            List<PlayerEquip> _pieces = new List<PlayerEquip>();
            HashSet<EnumEquipSlot> _slots = new HashSet<EnumEquipSlot>();
            foreach (long _sid in _sids)
            {
                PlayerEquip _e;
                if (!_all.TryGetValue(_sid, out _e))
                    return 2;
                EquipInfo _row = _equipRow(_e);
                EnumEquipSlot _slot = _row.EquipType == EnumItemType.Artifact ? EnumEquipSlot.None : _row.Slot;
                if (!_slots.Add(_slot))
                    return 3;
                if (_row.EquipType == EnumItemType.Artifact)
                    foreach (PlayerEquip _other in _all.Values)
                        if (_other.owner != 0 && _other.owner != _heroId && _other != _e && _equipRow(_other).EquipType == EnumItemType.Artifact
                            && _equipRow(_other).SeriesId == _row.SeriesId)
                            return 4;
                _pieces.Add(_e);
            }
            foreach (PlayerEquip _e in _pieces)
            {
                if (_e.owner == _heroId)
                    continue;
                if (_e.owner != 0)
                    _takeOff(_s, _e.owner, new List<PlayerEquip> { _e });
                EquipInfo _row = _equipRow(_e);
                foreach (PlayerEquip _worn in _all.Values)
                    if (_worn.owner == _heroId && _equipRow(_worn).EquipType == _row.EquipType
                        && (_row.EquipType == EnumItemType.Artifact || _equipRow(_worn).Slot == _row.Slot))
                    {
                        _takeOff(_s, _heroId, new List<PlayerEquip> { _worn });
                        break;
                    }
            }
            GC2GS_014_001_EquipPutOnRes _r = new GC2GS_014_001_EquipPutOnRes();
            _r.setActorId(_heroId);
            foreach (PlayerEquip _e in _pieces)
                if (_e.owner != _heroId)
                {
                    _e.owner = _heroId;
                    _r.getEquipSid().Add(_e.sid);
                }
            _s.sendMes(_r);
            return 0;
        }

        /// <summary>The EquipUp row that takes a piece to _level; null past the table or twice the player's level.</summary>
        private static EquipUp? _equipUpTo(Account _a, PlayerEquip _e, int _level)
        {
            int _id = (int)ItemTable.ItemsByKey(_e.refId).Quality * 1000 + _level;
            if (_level > _a.level * 2 || !EquipUpTable.ContainsKey(_id))
                return null;
            return EquipUpTable.EquipUpsByKey(_id);
        }

        /// <summary>Strengthens a piece up to _levels levels as the gold gives; how many it went up.</summary>
        private int _strengthen(ServerSession _s, PlayerEquip _e, int _levels)
        {
            int _done = 0;
            EquipUp? _up;
            while (_done < _levels && (_up = _equipUpTo(_s.account, _e, _e.level + 1)).HasValue && _s.account.gold >= _up.Value.CostGold)
            {
                _s.account.gold -= _up.Value.CostGold;
                _e.level++;
                _done++;
            }
            if (_done > 0)
            {
                GC2GS.p100_NoticeOp.GC2GS_100_005_UserResNotice _res = new GC2GS.p100_NoticeOp.GC2GS_100_005_UserResNotice();
                _res.getItemList().Add(_itemInfo(_itemOfType(EnumItemType.Gold), _s.account.gold));
                _s.sendMes(_res);
                _sendEquip(_s, _e);
            }
            return _done;
        }

        /// <summary>
        /// Strengthens one piece (014_003, 014_007): 1 not the player's, 2 an artifact, 3 at its highest level for now,
        /// 4 too little gold.
        /// </summary>
        private int _strengthenPiece(ServerSession _s, long _sid, int _levels, out PlayerEquip _e)
        {
            if (!equipmentOf(_s.account).TryGetValue(_sid, out _e))
                return 1;
            if (_equipRow(_e).EquipType != EnumItemType.Equip)
                return 2;
            if (!_equipUpTo(_s.account, _e, _e.level + 1).HasValue)
                return 3;
            return _strengthen(_s, _e, _levels) > 0 ? 0 : 4;
        }

        private void registerEquipment()
        {
            on<GC2GS_014_001_EquipPutOn>((s, m) =>
            {
                int _code = _putOn(s, m.getActorId(), m.getEquipSid());
                if (_code == 0)
                    return;
                GC2GS_014_001_EquipPutOnRes _r = new GC2GS_014_001_EquipPutOnRes();
                _r.setResultCode(_code);
                _r.setActorId(m.getActorId());
                s.sendMes(_r);
            });
            on<GC2GS_014_002_EquipTakeOff>((s, m) =>
            {
                // pieces not the player's or worn by no hero answer 1; the others come off their heroes
                Dictionary<long, PlayerEquip> _all = equipmentOf(s.account);
                Dictionary<int, List<PlayerEquip>> _byOwner = new Dictionary<int, List<PlayerEquip>>();
                foreach (long _sid in m.getEquipSid())
                {
                    PlayerEquip _e;
                    if (!_all.TryGetValue(_sid, out _e) || _e.owner == 0)
                    {
                        GC2GS_014_002_EquipTakeOffRes _r = new GC2GS_014_002_EquipTakeOffRes();
                        _r.setResultCode(1);
                        s.sendMes(_r);
                        return;
                    }
                    if (!_byOwner.ContainsKey(_e.owner))
                        _byOwner[_e.owner] = new List<PlayerEquip>();
                    _byOwner[_e.owner].Add(_e);
                }
                foreach (KeyValuePair<int, List<PlayerEquip>> _o in _byOwner)
                    _takeOff(s, _o.Key, _o.Value);
            });
            on<GC2GS_014_003_EquipStrengthen>((s, m) =>
            {
                GC2GS_014_003_EquipStrengthenRes _r = new GC2GS_014_003_EquipStrengthenRes();
                PlayerEquip _e;
                _r.setResultCode(_strengthenPiece(s, m.getEquipSid(), 1, out _e));
                s.sendMes(_r);
            });
            on<GC2GS_014_007_EquipAutoStrengthen>((s, m) =>
            {
                GC2GS_014_007_EquipAutoStrengthenRes _r = new GC2GS_014_007_EquipAutoStrengthenRes();
                PlayerEquip _e;
                _r.setResultCode(_strengthenPiece(s, m.getEquipSid(), int.MaxValue, out _e));
                s.sendMes(_r);
            });
            on<GC2GS_014_016_EquipOneKeyStrengthen>((s, m) =>
            {
                // the hero's pieces, slot by slot, each as far as the gold gives: 1 none worn, 2 none went up
                GC2GS_014_016_EquipOneKeyStrengthenRes _r = new GC2GS_014_016_EquipOneKeyStrengthenRes();
                List<PlayerEquip> _worn = new List<PlayerEquip>();
                foreach (PlayerEquip _e in equipmentOf(s.account).Values)
                    if (_e.owner == m.getActorId() && _equipRow(_e).EquipType == EnumItemType.Equip)
                        _worn.Add(_e);
                _worn.Sort((a, b) => ((int)_equipRow(a).Slot).CompareTo((int)_equipRow(b).Slot));
                int _done = 0;
                foreach (PlayerEquip _e in _worn)
                    _done += _strengthen(s, _e, int.MaxValue);
                _r.setResultCode(_worn.Count == 0 ? 1 : _done == 0 ? 2 : 0);
                s.sendMes(_r);
            });
        }
    }
}
