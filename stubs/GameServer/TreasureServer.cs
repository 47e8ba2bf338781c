// Stand-in for the game server's answers to the treasure forge: a forge takes the
// artifact's ArtifactUpDoc materials and gold and runs its CostTime as the EquipForging timer; when
// the time is up the artifact is given (as an item) with the forge success notice; a cancel stops
// the forge (the costs are not given back); the free speed-up (014_013) finishes it at once while what
// is left is within the player's free time (the timers' speed-ups, TimerSpeedUpServer.cs, shorten or
// finish it). Needs the ref data tables for the costs.
using System;
using System.Collections.Generic;
using System.Threading;
using GC2GS;
using GC2GS.p014_EquipOp;
using GC2GS.p100_NoticeOp;
using SLGGame;
using SLGGame.RefData;

namespace GameServerStandIn
{
    public partial class GameServer
    {
        /// <summary>The artifact each player is forging and its timer, by uid.</summary>
        private readonly Dictionary<long, KeyValuePair<int, Timer>> _forges = new Dictionary<long, KeyValuePair<int, Timer>>();
        /// <summary>When each player's forge ends, by uid.</summary>
        private readonly Dictionary<long, DateTime> _forgeEnds = new Dictionary<long, DateTime>();

        private static void _sendForgeTimer(ServerSession _s, int _refId, int _remain, int _total)
        {
            GC2GS_TimerInfo _timer = new GC2GS_TimerInfo();
            _timer.setTimerType((int)TimerTypeEnum.EquipForging);
            _timer.setObjectId(_refId);
            _timer.setRemainSec(_remain);
            _timer.setTotalTm(_total);
            GC2GS_100_028_TimerInfoNoticeRes _timers = new GC2GS_100_028_TimerInfoNoticeRes();
            _timers.getTimers().Add(_timer);
            _s.sendMes(_timers);
        }

        /// <summary>
        /// A forge: 1 a forge already running, 2 no ArtifactUpDoc row, 3 too few materials or gold.
        /// </summary>
        private int _forge(ServerSession _s, int _refId)
        {
            if (_s.account.forgeSecondsLeft > 0 || _forges.ContainsKey(_s.account.uid))
                return 1;
            if (!ArtifactUpDocTable.ContainsKey(_refId))
                return 2;
            ArtifactUpDoc _doc = ArtifactUpDocTable.ArtifactUpDocsByKey(_refId);
            Dictionary<int, int> _items = itemsOf(_s.account);
            for (int i = 0; i < _doc.CostItemLength; i++)
            {
                StructRewardItemlList _cost = _doc.CostItem(i).Value;
                int _have;
                _items.TryGetValue(_cost.ItemId, out _have);
                if (_cost.ItemId != 0 && _have < _cost.ItemNum)
                    return 3;
            }
            if (_s.account.gold < _doc.CostGold)
                return 3;

            GC2GS_100_006_DeleteItemNotice _deleted = new GC2GS_100_006_DeleteItemNotice();
            for (int i = 0; i < _doc.CostItemLength; i++)
            {
                StructRewardItemlList _cost = _doc.CostItem(i).Value;
                if (_cost.ItemId == 0 || _cost.ItemNum <= 0)
                    continue;
                int _left = _items[_cost.ItemId] - _cost.ItemNum;
                if (_left > 0)
                    _items[_cost.ItemId] = _left;
                else
                    _items.Remove(_cost.ItemId);
                _deleted.getItemList().Add(_itemInfo(_cost.ItemId, _left));
            }
            if (_deleted.getItemList().Count > 0)
                _s.sendMes(_deleted);
            if (_doc.CostGold > 0)
            {
                _s.account.gold -= _doc.CostGold;
                for (int i = 0; i < ItemTable.Count; i++)
                    if (ItemTable.Items(i).ItemType == EnumItemType.Gold)
                    {
                        GC2GS_100_005_UserResNotice _res = new GC2GS_100_005_UserResNotice();
                        _res.getItemList().Add(_itemInfo(ItemTable.Items(i).Id, _s.account.gold));
                        _s.sendMes(_res);
                        break;
                    }
            }

            int _time = Math.Max(0, (int)_doc.CostTime);
            _s.account.forgeSecondsLeft = _time;
            _runForge(_s, _refId, _time);
            return 0;
        }

        /// <summary>Runs the forge of _refId for _seconds more (its timer sent; the old one, if any, dropped).</summary>
        private void _runForge(ServerSession _s, int _refId, int _seconds)
        {
            KeyValuePair<int, Timer> _old;
            if (_forges.TryGetValue(_s.account.uid, out _old))
                _old.Value.Dispose();
            _sendForgeTimer(_s, _refId, _seconds, (int)ArtifactUpDocTable.ArtifactUpDocsByKey(_refId).CostTime);
            Timer _t = null;
            _t = new Timer(_ => { lock (world) _finishForge(_s, _refId, _t); });
            _forges[_s.account.uid] = new KeyValuePair<int, Timer>(_refId, _t);
            _forgeEnds[_s.account.uid] = DateTime.UtcNow.AddSeconds(_seconds);
            _t.Change(_seconds * 1000L, Timeout.Infinite);
        }

        /// <summary>The forge's time is up: the artifact is given and the client told.</summary>
        private void _finishForge(ServerSession _s, int _refId, Timer _t)
        {
            KeyValuePair<int, Timer> _running;
            if (!_forges.TryGetValue(_s.account.uid, out _running) || _running.Value != _t)
                return;
            _forges.Remove(_s.account.uid);
            _t.Dispose();
            _s.account.forgeSecondsLeft = 0;
            _sendForgeTimer(_s, _refId, 0, 0);
            _give(_s, _refId, 1);
            GC2GS_014_014_EquipForgeSucRes _suc = new GC2GS_014_014_EquipForgeSucRes();
            _suc.setRefId(_refId);
            _s.sendMes(_suc);
        }

        /// <summary>A forge finished before its time (the free speed-up): the artifact is given now.</summary>
        private void _finishForgeNow(ServerSession _s)
        {
            KeyValuePair<int, Timer> _running;
            if (_forges.TryGetValue(_s.account.uid, out _running))
                _finishForge(_s, _running.Key, _running.Value);
        }

        private void registerTreasure()
        {
            on<GC2GS_014_009_EquipForge>((s, m) =>
            {
                GC2GS_014_009_EquipForgeRes _r = new GC2GS_014_009_EquipForgeRes();
                _r.setResultCode(_forge(s, m.getRefId()));
                s.sendMes(_r);
            });
            on<GC2GS_014_012_EquipForgeCancel>((s, m) =>
            {
                // nothing forged answers 1
                GC2GS_014_012_EquipForgeCancelRes _r = new GC2GS_014_012_EquipForgeCancelRes();
                KeyValuePair<int, Timer> _running;
                if (!_forges.TryGetValue(s.account.uid, out _running))
                {
                    _r.setResultCode(1);
                }
                else
                {
                    _forges.Remove(s.account.uid);
                    _running.Value.Dispose();
                    s.account.forgeSecondsLeft = 0;
                    _sendForgeTimer(s, _running.Key, 0, 0);
                }
                s.sendMes(_r);
            });
            on<GC2GS_014_013_EquipForgeFreeTime>((s, m) =>
            {
                // the free speed-up finishes the forge of the artifact while what is left is within the player's free
                // time (the forging panel offers it then): 1 no such forge, 2 more left
                GC2GS_014_013_EquipForgeFreeTimeRes _r = new GC2GS_014_013_EquipForgeFreeTimeRes();
                int _left = _timerLeft(s, TimerTypeEnum.EquipForging, m.getRefId());
                _r.setResultCode(_left < 0 ? 1 : _left > _freeTime(s.account) ? 2 : 0);
                s.sendMes(_r);
                if (_r.getResultCode() == 0)
                    _finishForgeNow(s);
            });
        }
    }
}
