// Stand-in for the game server's item effects: what an item used (006_001) or bought
// and used at once (006_002) does, by its kind in the item table: a resource bundle (its ResBundle
// row) gives its resource, an energy item (its RecoverPotion row) gives energy (100_014), a buff item
// (its BuffEffect row) starts or lengthens each of its player buffs (PlayerBuff rows) by the row's
// time: a timer of the buff's passive effect type (100_028 Item_Buff), or for the city visit buff one
// visit more (001_015), and counts for the tasks of a lord buff used; a task reel adds a pub task
// (PubTaskServer.cs). The buffs running are kept per
// player and sent again after the items at login.
using System;
using System.Collections.Generic;
using GC2GS;
using GC2GS.p001_BasicOp;
using GC2GS.p100_NoticeOp;
using SLGGame;
using SLGGame.RefData;

namespace GameServerStandIn
{
    public partial class GameServer
    {
        /// <summary>Each player's item buffs: passive effect type to its end (UTC), by uid. Every access holds the lock on world.</summary>
        public readonly Dictionary<long, Dictionary<int, DateTime>> itemBuffs = new Dictionary<long, Dictionary<int, DateTime>>();
        /// <summary>Each player's city visits that its visit buffs give, by uid.</summary>
        public readonly Dictionary<long, int> visitBuffs = new Dictionary<long, int>();

        private Dictionary<int, DateTime> _buffsOf(Account _a)
        {
            Dictionary<int, DateTime> _d;
            if (!itemBuffs.TryGetValue(_a.uid, out _d))
                itemBuffs[_a.uid] = _d = new Dictionary<int, DateTime>();
            return _d;
        }

        private static GC2GS_TimerInfo _buffTimer(int _type, int _remain)
        {
            GC2GS_TimerInfo _t = new GC2GS_TimerInfo();
            _t.setTimerType((int)TimerTypeEnum.Item_Buff);
            _t.setObjectId(_type);
            _t.setRemainSec(_remain);
            _t.setTotalTm(_remain);
            return _t;
        }

        /// <summary>The item buffs still running, after the items at login.</summary>
        private void _sendBuffs(ServerSession _s)
        {
            GC2GS_100_028_TimerInfoNoticeRes _n = new GC2GS_100_028_TimerInfoNoticeRes();
            foreach (KeyValuePair<int, DateTime> _b in _buffsOf(_s.account))
            {
                int _remain = (int)Math.Ceiling((_b.Value - DateTime.UtcNow).TotalSeconds);
                if (_remain > 0)
                    _n.getTimers().Add(_buffTimer(_b.Key, _remain));
            }
            if (_n.getTimers().Count > 0)
                _s.sendMes(_n);
        }

        /// <summary>Gives what _num of the item do when used; false for an item that does nothing when used.</summary>
        private bool _applyItem(ServerSession _s, int _itemId, int _num)
        {
            if (!ItemTable.ContainsKey(_itemId))
                return false;
            switch (ItemTable.ItemsByKey(_itemId).ItemType)
            {
                case EnumItemType.ResBundle:
                    if (!ResBundleTable.ContainsKey(_itemId))
                        return false;
                    ResBundle _bundle = ResBundleTable.ResBundlesByKey(_itemId);
                    for (int i = 0; i < ItemTable.Count; i++)
                        if (ItemTable.Items(i).ItemType == _bundle.ItemType)
                        {
                            _give(_s, ItemTable.Items(i).Id, _bundle.Quantity * _num);
                            return true;
                        }
                    return false;
                case EnumItemType.RecoverPotion:
                    if (!RecoverPotionTable.ContainsKey(_itemId) || RecoverPotionTable.RecoverPotionsByKey(_itemId).RecoverPotionType != EnumItemType.Energy)
                        return false;
                    _s.account.energy += RecoverPotionTable.RecoverPotionsByKey(_itemId).RecoverPotionValue * _num;
                    _sendRestoreNotice(_s.account, EnumItemType.Energy);
                    return true;
                case EnumItemType.BuffEffect:
                    if (!BuffEffectTable.ContainsKey(_itemId))
                        return false;
                    _startBuffs(_s, BuffEffectTable.BuffEffectsByKey(_itemId), _num);
                    countTasks(_s, EnumTaskType.EudallordBuff, _num);
                    return true;
                case EnumItemType.PubRefresh:
                    bool _added = false;
                    for (int i = 0; i < _num; i++)
                        _added |= _addPubTask(_s, _itemId);
                    return _added;
                default:
                    return false;
            }
        }

        private void _startBuffs(ServerSession _s, BuffEffect _effect, int _num)
        {
            Dictionary<int, DateTime> _buffs = _buffsOf(_s.account);
            GC2GS_100_028_TimerInfoNoticeRes _n = new GC2GS_100_028_TimerInfoNoticeRes();
            for (int i = 0; i < _effect.PlayerBuffLength; i++)
            {
                if (!PlayerBuffTable.ContainsKey(_effect.PlayerBuff(i)))
                    continue;
                EnumPassiveEffectType _type = PlayerBuffTable.PlayerBuffsByKey(_effect.PlayerBuff(i)).BuffType;
                if (_type == EnumPassiveEffectType.WorldCityVisitBuff)
                {
                    int _visits;
                    visitBuffs.TryGetValue(_s.account.uid, out _visits);
                    visitBuffs[_s.account.uid] = _visits += _num;
                    GC2GS_RecordInfo _counter = new GC2GS_RecordInfo();
                    _counter.setCounterType((int)CounterTypeEnum.WorldCityVisitBuff);
                    _counter.setCount(_visits);
                    GC2GS_001_015_CounterChangeResNotice _c = new GC2GS_001_015_CounterChangeResNotice();
                    _c.setCounter(_counter);
                    _s.sendMes(_c);
                    continue;
                }
                if (_type == EnumPassiveEffectType.None)
                    continue;
                DateTime _end;
                if (!_buffs.TryGetValue((int)_type, out _end) || _end < DateTime.UtcNow)
                    _end = DateTime.UtcNow;
                _buffs[(int)_type] = _end = _end.AddSeconds((double)_effect.Time * _num);
                _n.getTimers().Add(_buffTimer((int)_type, (int)Math.Ceiling((_end - DateTime.UtcNow).TotalSeconds)));
            }
            if (_n.getTimers().Count > 0)
                _s.sendMes(_n);
        }
    }
}
