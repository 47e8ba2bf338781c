// Stand-in for the game server's timer speed-ups: diamonds (023_001), free (023_002) and items
// (023_003) for each timer the client sends them for: a pub task under way (the task's sid), a barracks'
// recruit and the hospital's cure (the building's uid) and the forge (the artifact forged). Each goes by the
// city queues' rule (_speedUp: free within the player's free time, else diamonds by TimePriceExchange, or
// general speed-up items), the diamonds as the speed-up window quotes them: a pub task's time beyond the free
// time, the forge's whole time left. The free one is refused above the free time, where the speed-up window offers it,
// and always for the recruit and the cure, whose window offers none and prices their diamonds for the whole
// time left (as the wall's repair is paid). The timer ends as its own end does, or runs on shorter (100_028
// with the seconds left, which the client's timer notice takes as the speed-up); a refusal changes nothing.
using System;
using System.Collections.Generic;
using System.Threading;
using GC2GS;
using GC2GS.p023_TimerOp;
using GC2GS.p100_NoticeOp;
using SLGGame;
using SLGGame.RefData;

namespace GameServerStandIn
{
    public partial class GameServer
    {
        /// <summary>The seconds left on the player's timer of _type for _id; -1 when none runs.</summary>
        private int _timerLeft(ServerSession _s, TimerTypeEnum _type, long _id)
        {
            PlayerArmy _army = armyOf(_s.account);
            switch (_type)
            {
                case TimerTypeEnum.PubTask:
                    PlayerPubTask _t = _pubTask(_s, _id);
                    return _t != null && _t.state == PubTaskStatusType.Processing ? _secondsLeft(_t.end) : -1;
                case TimerTypeEnum.BARRACKS_RECRUIT:
                case TimerTypeEnum.HOSPITAL_CURE:
                    bool _runs = _type == TimerTypeEnum.BARRACKS_RECRUIT ? _army.recruiting.ContainsKey(_id) : _army.curing.ContainsKey(_id);
                    return _runs && _army.timers.ContainsKey(_id) ? _secondsLeft(_army.ends[_id]) : -1;
                case TimerTypeEnum.EquipForging:
                    KeyValuePair<int, Timer> _forge;
                    return _forges.TryGetValue(_s.account.uid, out _forge) && _forge.Key == _id ? _secondsLeft(_forgeEnds[_s.account.uid]) : -1;
            }
            return -1;
        }

        /// <summary>The timer of _type for _id (one _timerLeft found) ends now (_left 0) or in _left seconds.</summary>
        private void _moveTimer(ServerSession _s, TimerTypeEnum _type, long _id, int _left)
        {
            if (_type == TimerTypeEnum.PubTask)
            {
                _runPubTask(_s, _pubTask(_s, _id), DateTime.UtcNow.AddSeconds(_left));
                return;
            }
            if (_type == TimerTypeEnum.EquipForging)
            {
                _s.account.forgeSecondsLeft = _left;
                if (_left == 0)
                    _finishForge(_s, (int)_id, _forges[_s.account.uid].Value);
                else
                    _runForge(_s, (int)_id, _left);
                return;
            }
            PlayerArmy _army = armyOf(_s.account);
            CityBuilding _b = cityOf(_s.account).buildings.Find(x => x.uid == _id);
            int _total = 0;
            Action _finish;
            if (_type == TimerTypeEnum.BARRACKS_RECRUIT)
            {
                GC2GS_RecruitingInfo _r = _army.recruiting[_id];
                _total = _r.getQuanity() * recruitSecPerSoldier;
                _finish = () => _finishRecruit(_s, _b, _r.getType(), _r.getQuanity());
            }
            else
            {
                List<GC2GS_SoldierInfo> _list = _army.curing[_id];
                _list.ForEach(i => _total += i.getQuanity() * cureSecPerSoldier);
                _finish = () => _finishCure(_s, _b, _list);
            }
            _stopArmyTimer(_army, _b);
            if (_left == 0)
            {
                _finish();
                return;
            }
            GC2GS_TimerInfo _timer = new GC2GS_TimerInfo();
            _timer.setTimerType((int)_type);
            _timer.setObjectId(_id);
            _timer.setRemainSec(_left);
            _timer.setTotalTm(_total);
            GC2GS_100_028_TimerInfoNoticeRes _n = new GC2GS_100_028_TimerInfoNoticeRes();
            _n.getTimers().Add(_timer);
            _s.sendMes(_n);
            _startArmyTimer(_s, _army, _b, _left, _finish);
        }

        /// <summary>A timer's speed-up: _speedType 1 finishes it (_free: only within the free time), 2 uses _num of the item _itemId.</summary>
        private void _speedUpTimer(ServerSession _s, int _timerType, long _id, int _speedType, bool _free, int _itemId, int _num)
        {
            TimerTypeEnum _type = (TimerTypeEnum)_timerType;
            int _left = _timerLeft(_s, _type, _id);
            bool _army = _type == TimerTypeEnum.BARRACKS_RECRUIT || _type == TimerTypeEnum.HOSPITAL_CURE;
            if (_left < 0 || _free && (_army || _left > _freeTime(_s.account)))
                return;
            int _after;
            if (_army && _speedType == 1)
            {
                int _price = _timePrice(_s.account, _type == TimerTypeEnum.BARRACKS_RECRUIT ? PriceExchangeType.ArmyCruitPriceExchange : PriceExchangeType.ArmyCurePriceExchange, _left);
                if (_s.account.diamondFree < _price)
                    return;
                _s.account.diamondFree -= _price;
                _s.sendMes(_freeDiamondNotice(_s.account));
                _after = 0;
            }
            else
                _after = _speedUp(_s, _left, _speedType, _itemId, _num, EnumSpeedUpType.General,
                    _type == TimerTypeEnum.PubTask ? PriceExchangeType.PubTaskExchange : PriceExchangeType.None);
            if (_after >= 0)
                _moveTimer(_s, _type, _id, _after);
        }

        private void registerTimerSpeedUps()
        {
            on<GC2GS_023_001_TimerCrystalSpeedUp>((s, m) => _speedUpTimer(s, m.getTimerType(), m.getObjectId(), 1, false, 0, 0));
            on<GC2GS_023_002_TimerFreeSpeedUp>((s, m) => _speedUpTimer(s, m.getTimerType(), m.getObjectId(), 1, true, 0, 0));
            on<GC2GS_023_003_TimerItemSpeedUp>((s, m) => _speedUpTimer(s, m.getTimerType(), m.getObjectId(), 2, false, m.getItemId(), m.getNum()));
        }
    }
}
