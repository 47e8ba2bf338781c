// Stand-in for the game server's city wall: its durability, whole as the WallDoc row of its level
// gives it until a fight damages it (damageWall: a won attack on the city, by the attackers left; nothing else
// damages a wall), then recovering the row's ReWallDur a second back to whole (the timer CityWall_WallMHPStore says how
// long). Its repair is sped up (019_002): with diamonds at once (a diamond a minute of the time left, as the
// client quotes it), or by speed-up items, each second of theirs a second's recovery; the durability goes out
// after (100_026) with the timer. A wall a fight breaks (durability 0) sets the castle on fire for General's
// MainCityFireTime (the CastleFire timer), unless quenched for FireExtinguishingNeedDiamonds diamonds (013_012);
// its end is told (100_049). Its tower: a level of General's BartizanScienceIdList studied gives the wall the Actor of
// BartizanActorIdList beside it (100_043 as the level is reached; in the wall's feature bytes at login).
using System;
using System.Collections.Generic;
using System.Threading;
using GC2GS;
using GC2GS.p013_MainCityOp;
using GC2GS.p019_CityDefence;
using GC2GS.p100_NoticeOp;
using SLGGame;
using SLGGame.RefData;

namespace GameServerStandIn
{
    public partial class GameServer
    {
        /// <summary>Each damaged wall's durability and when it was last counted, by owner uid. Every access holds the lock on world.</summary>
        private readonly Dictionary<long, KeyValuePair<double, DateTime>> _wallDamage = new Dictionary<long, KeyValuePair<double, DateTime>>();

        private static WallDoc? _wallRow(CityBuilding _b)
        {
            for (int i = 0; i < WallDocTable.Count; i++)
                if (WallDocTable.WallDocs(i).Id == 10000 + _b.refId * 100 + _b.level)
                    return WallDocTable.WallDocs(i);
            return null;
        }

        private CityBuilding _wallOf(Account _a)
        {
            return cityOf(_a).buildings.Find(x => _buildingType(x) == EnumBuildingType.CityWall);
        }

        /// <summary>The wall's durability now: recovered since it was counted, up to whole.</summary>
        private int _wallDurable(Account _a, CityBuilding _b)
        {
            WallDoc? _row = _wallRow(_b);
            if (!_row.HasValue)
                return 0;
            KeyValuePair<double, DateTime> _d;
            if (!_wallDamage.TryGetValue(_a.uid, out _d))
                return _row.Value.WallDur;
            double _now = _d.Key + _row.Value.ReWallDur * (DateTime.UtcNow - _d.Value).TotalSeconds;
            if (_now >= _row.Value.WallDur)
            {
                _wallDamage.Remove(_a.uid);
                return _row.Value.WallDur;
            }
            return (int)_now;
        }

        /// <summary>The seconds the wall takes to recover whole.</summary>
        private int _wallRecoverSeconds(Account _a, CityBuilding _b)
        {
            WallDoc? _row = _wallRow(_b);
            if (!_row.HasValue || _row.Value.ReWallDur <= 0)
                return 0;
            return (int)Math.Ceiling((_row.Value.WallDur - _wallDurable(_a, _b)) / (double)_row.Value.ReWallDur);
        }

        /// <summary>The wall's durability and recovery time (100_026 and its timer), to the player when online.</summary>
        private void _sendWall(Account _a, CityBuilding _b)
        {
            ServerSession _s = _sessionOf(_a.uid);
            if (_s == null)
                return;
            int _left = _wallRecoverSeconds(_a, _b);
            GC2GS_TimerInfo _timer = new GC2GS_TimerInfo();
            _timer.setTimerType((int)TimerTypeEnum.CityWall_WallMHPStore);
            _timer.setObjectId(_b.uid);
            _timer.setRemainSec(_left);
            _timer.setTotalTm(_left);
            GC2GS_100_028_TimerInfoNoticeRes _timers = new GC2GS_100_028_TimerInfoNoticeRes();
            _timers.getTimers().Add(_timer);
            _s.sendMes(_timers);
            GC2GS_100_026_CityWallRestoreNoticeRes _n = new GC2GS_100_026_CityWallRestoreNoticeRes();
            _n.setWallBlood(_wallDurable(_a, _b));
            _n.setRemainSec(_left);
            _s.sendMes(_n);
        }

        /// <summary>
        /// A fight damages the player's wall by _amount (not below 0); it recovers from now. A broken wall (0) sets the
        /// castle on fire. The player, when online, is told. Holds the lock on world.
        /// </summary>
        public void damageWall(Account _a, int _amount)
        {
            CityBuilding _b = _wallOf(_a);
            if (_b == null)
                return;
            _wallDamage[_a.uid] = new KeyValuePair<double, DateTime>(Math.Max(0, _wallDurable(_a, _b) - _amount), DateTime.UtcNow);
            _sendWall(_a, _b);
            if (_wallDamage[_a.uid].Key <= 0)
                _setFire(_a);
        }

        /// <summary>The wall's recovery timer and the castle's fire at login, while they last.</summary>
        private void _sendWallTimer(ServerSession _s)
        {
            CityBuilding _b = _wallOf(_s.account);
            if (_b != null && _wallRecoverSeconds(_s.account, _b) > 0)
                _sendWall(_s.account, _b);
            if (_fireLeft(_s.account) > 0)
                _sendFire(_s, _fireLeft(_s.account));
        }

        /// <summary>The wall's tower: the BartizanActorIdList Actor beside the last BartizanScienceIdList level studied; 0 before.</summary>
        private int _towerOf(Account _a)
        {
            General _g = GeneralTable.Instance;
            PlayerStudies _st = studiesOf(_a, TimerTypeEnum.Institute_Study);
            int _tower = 0, _level;
            for (int i = 0; i < _g.BartizanScienceIdListLength && i < _g.BartizanActorIdListLength; i++)
                if (_st.levels.TryGetValue(_g.BartizanScienceIdList(i) / 100, out _level) && _level >= _g.BartizanScienceIdList(i) % 100)
                    _tower = _g.BartizanActorIdList(i);
            return _tower;
        }

        /// <summary>A science's level reached (its ScienceDoc row _docId): a bartizan's level gives the wall its tower (100_043).</summary>
        private void _bartizanDeed(ServerSession _s, int _docId)
        {
            General _g = GeneralTable.Instance;
            for (int i = 0; i < _g.BartizanScienceIdListLength && i < _g.BartizanActorIdListLength; i++)
                if (_g.BartizanScienceIdList(i) == _docId)
                {
                    GC2GS_100_043_UnlockTowerNoticeRes _n = new GC2GS_100_043_UnlockTowerNoticeRes();
                    _n.setTowerId(_towerOf(_s.account));
                    _s.sendMes(_n);
                }
        }

        /// <summary>When each burning castle's fire goes out, by owner uid, and its timer. Every access holds the lock on world.</summary>
        private readonly Dictionary<long, KeyValuePair<DateTime, Timer>> _fires = new Dictionary<long, KeyValuePair<DateTime, Timer>>();

        private int _fireLeft(Account _a)
        {
            KeyValuePair<DateTime, Timer> _f;
            return _fires.TryGetValue(_a.uid, out _f) ? _secondsLeft(_f.Key) : 0;
        }

        private static void _sendFire(ServerSession _s, int _left)
        {
            GC2GS_TimerInfo _timer = new GC2GS_TimerInfo();
            _timer.setTimerType((int)TimerTypeEnum.CastleFire);
            _timer.setObjectId(_s.account.uid);
            _timer.setRemainSec(_left);
            _timer.setTotalTm(GeneralTable.Instance.MainCityFireTime);
            GC2GS_100_028_TimerInfoNoticeRes _timers = new GC2GS_100_028_TimerInfoNoticeRes();
            _timers.getTimers().Add(_timer);
            _s.sendMes(_timers);
        }

        /// <summary>The castle burns General's MainCityFireTime from now; at its end the fire goes out and the player is told.</summary>
        private void _setFire(Account _a)
        {
            _putOutFire(_a);
            int _sec = GeneralTable.Instance.MainCityFireTime;
            Timer _t = null;
            _t = new Timer(_ =>
            {
                lock (world)
                {
                    KeyValuePair<DateTime, Timer> _f;
                    if (_fires.TryGetValue(_a.uid, out _f) && _f.Value == _t)
                    {
                        _putOutFire(_a);
                        ServerSession _s = _sessionOf(_a.uid);
                        if (_s != null)
                            _s.sendMes(new GC2GS_100_049_CastleExtinguishNoticeRes());
                    }
                }
            });
            _fires[_a.uid] = new KeyValuePair<DateTime, Timer>(DateTime.UtcNow.AddSeconds(_sec), _t);
            _t.Change(Math.Max(0, _sec) * 1000L, Timeout.Infinite);
            ServerSession _on = _sessionOf(_a.uid);
            if (_on != null)
                _sendFire(_on, _sec);
        }

        private void _putOutFire(Account _a)
        {
            KeyValuePair<DateTime, Timer> _f;
            if (!_fires.TryGetValue(_a.uid, out _f))
                return;
            _fires.Remove(_a.uid);
            _f.Value.Dispose();
        }

        private void registerCityWall()
        {
            on<GC2GS_013_012_FinishCastleFire>((s, m) =>
            {
                // 1 no fire, 2 too few diamonds
                int _price = GeneralTable.Instance.FireExtinguishingNeedDiamonds;
                int _code = _fireLeft(s.account) <= 0 ? 1 : s.account.diamondFree < _price ? 2 : 0;
                if (_code == 0)
                {
                    _putOutFire(s.account);
                    s.account.diamondFree -= _price;
                    s.sendMes(_freeDiamondNotice(s.account));
                }
                GC2GS_013_012_FinishCastleFireRes _r = new GC2GS_013_012_FinishCastleFireRes();
                _r.setResultCode(_code);
                s.sendMes(_r);
            });
            on<GC2GS_019_002_SpeedRestoreWall>((s, m) =>
            {
                // a refusal (too few diamonds or items) changes nothing
                CityBuilding _b = _wallOf(s.account);
                int _left = _b == null ? 0 : _wallRecoverSeconds(s.account, _b);
                if (_left <= 0)
                    return;
                int _after;
                if (m.getRestoreType() == (int)SpeedRestoreType.DiamondBlessing)
                {
                    int _price = _timePrice(s.account, PriceExchangeType.WallHpPriceExchange, _left);
                    if (s.account.diamondFree < _price)
                        return;
                    s.account.diamondFree -= _price;
                    s.sendMes(_freeDiamondNotice(s.account));
                    _after = 0;
                }
                else
                {
                    _after = _speedUp(s, _left, 2, m.getItemId(), m.getNum(), EnumSpeedUpType.General, PriceExchangeType.WallHpPriceExchange);
                    if (_after < 0)
                        return;
                }
                WallDoc _row = _wallRow(_b).Value;
                _wallDamage[s.account.uid] = new KeyValuePair<double, DateTime>(_row.WallDur - _after * (double)_row.ReWallDur, DateTime.UtcNow);
                _sendWall(s.account, _b);
            });
        }
    }
}
