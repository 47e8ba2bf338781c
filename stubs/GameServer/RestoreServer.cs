// Stand-in for the game server's restore of the energy, the war tokens and the hunt tokens: each comes
// back a point at a time, one every energyRestoreSec / warTokenRestoreSec / huntTokenRestoreSec seconds, while the
// account holds less than its cap, the one the client shows: the VIP row's VipEnergyLimit / VipWarTokenLimit /
// VipHuntTokenLimit through the city's passive effects EnergyLimit / WarTokenLimit / HuntTokenLimit
// (PassiveEffectServer.cs), as MainCityModel's formula counts them (limit * (1 + share) + fixed). The seconds to the
// next point (0 at the cap) go out in each notice of the value (100_014 / 100_015 / 100_029), and as the timers
// Energy_Restore / WarToken_Restore / HuntToken_Restore (100_028) after the passive effects (at login and after each
// change of them) and after a VIP level up, which change the caps.
using System;
using System.Collections.Generic;
using System.Threading;
using GC2GS;
using GC2GS.p100_NoticeOp;
using SLGGame;
using SLGGame.RefData;

namespace GameServerStandIn
{
    public partial class GameServer
    {
        /// <summary>The seconds a point of energy, a war token and a hunt token take to come back.</summary>
        public int energyRestoreSec = 360, warTokenRestoreSec = 600, huntTokenRestoreSec = 600;

        /// <summary>When each account's next point of a kind comes, and its timer, by uid and kind. Every access holds the lock on world.</summary>
        private readonly Dictionary<KeyValuePair<long, EnumItemType>, KeyValuePair<DateTime, Timer>> _restores
            = new Dictionary<KeyValuePair<long, EnumItemType>, KeyValuePair<DateTime, Timer>>();

        private static readonly EnumItemType[] _restoreKinds = { EnumItemType.Energy, EnumItemType.WarToken, EnumItemType.HuntToken };
        private static readonly EnumPassiveEffectType[] _restoreLimits = { EnumPassiveEffectType.EnergyLimit, EnumPassiveEffectType.WarTokenLimit, EnumPassiveEffectType.HuntTokenLimit };
        private static readonly TimerTypeEnum[] _restoreTimers = { TimerTypeEnum.Energy_Restore, TimerTypeEnum.WarToken_Restore, TimerTypeEnum.HuntToken_Restore };

        private static int _restoreHeld(Account _a, int _i)
        {
            return new[] { _a.energy, _a.warToken, _a.huntToken }[_i];
        }

        /// <summary>The cap of the kind _i as the client counts it: the VIP row's limit through the passive effects of the limit.</summary>
        private int _restoreCap(Account _a, int _i)
        {
            Vip _vip = VipTable.VipsByKey(growthOf(_a).vipLevel);
            float _percent = 0f, _fixed = 0f;
            foreach (GC2GS_PassiveEffectInfo _e in _passiveEffects(_a))
                if (_e.getEffectType() == (int)_restoreLimits[_i] && _e.getValueType() == (int)BuffValueType.Percent)
                    _percent += _e.getValue();
                else if (_e.getEffectType() == (int)_restoreLimits[_i])
                    _fixed += _e.getValue();
            return (int)(new[] { _vip.VipEnergyLimit, _vip.VipWarTokenLimit, _vip.VipHuntTokenLimit }[_i] * (1f + _percent) + _fixed);
        }

        /// <summary>
        /// The seconds to the account's next point of _kind (0 at its cap): the restore starts when it holds less than
        /// its cap and none runs, and stops at the cap. A point come tells the player (when online) and goes on.
        /// </summary>
        private int _restoreSec(Account _a, EnumItemType _kind)
        {
            int _i = Array.IndexOf(_restoreKinds, _kind);
            KeyValuePair<long, EnumItemType> _key = new KeyValuePair<long, EnumItemType>(_a.uid, _kind);
            KeyValuePair<DateTime, Timer> _r;
            bool _below = _restoreHeld(_a, _i) < _restoreCap(_a, _i);
            if (_restores.TryGetValue(_key, out _r) && _below)
                return _secondsLeft(_r.Key);
            if (_r.Value != null)
            {
                _r.Value.Dispose();
                _restores.Remove(_key);
            }
            if (!_below || _m_bStagesStopped)
                return 0;
            int _sec = new[] { energyRestoreSec, warTokenRestoreSec, huntTokenRestoreSec }[_i];
            Timer _t = null;
            _t = new Timer(_ =>
            {
                lock (world)
                {
                    KeyValuePair<DateTime, Timer> _cur;
                    if (!_restores.TryGetValue(_key, out _cur) || _cur.Value != _t)
                        return;
                    _restores.Remove(_key);
                    _t.Dispose();
                    if (_i == 0)
                        _a.energy++;
                    else if (_i == 1)
                        _a.warToken++;
                    else
                        _a.huntToken++;
                    _sendRestoreNotice(_a, _kind);
                }
            });
            _restores[_key] = new KeyValuePair<DateTime, Timer>(DateTime.UtcNow.AddSeconds(_sec), _t);
            _t.Change(Math.Max(0, _sec) * 1000L, Timeout.Infinite);
            return _sec;
        }

        /// <summary>The account's energy, war or hunt tokens (_kind) and the seconds to the next point, in its notice, to the player when online.</summary>
        private void _sendRestoreNotice(Account _a, EnumItemType _kind)
        {
            int _sec = _restoreSec(_a, _kind);
            ServerSession _s = _sessionOf(_a.uid);
            if (_s == null)
                return;
            if (_kind == EnumItemType.Energy)
            {
                GC2GS_100_014_EnergyNotice _n = new GC2GS_100_014_EnergyNotice();
                _n.setEnergy(_a.energy);
                _n.setRestoreSec(_sec);
                _s.sendMes(_n);
            }
            else if (_kind == EnumItemType.WarToken)
            {
                GC2GS_100_015_WarTokenNotice _n = new GC2GS_100_015_WarTokenNotice();
                _n.setWarToken(_a.warToken);
                _n.setRestoreSec(_sec);
                _s.sendMes(_n);
            }
            else
            {
                GC2GS_100_029_HuntTokenNotice _n = new GC2GS_100_029_HuntTokenNotice();
                _n.setHuntToken(_a.huntToken);
                _n.setRestoreSec(_sec);
                _s.sendMes(_n);
            }
        }

        /// <summary>The seconds to the next point of each kind as its timer (100_028), the restores started or stopped by the caps now.</summary>
        private void _sendRestoreTimers(ServerSession _s)
        {
            GC2GS_100_028_TimerInfoNoticeRes _timers = new GC2GS_100_028_TimerInfoNoticeRes();
            for (int i = 0; i < _restoreKinds.Length; i++)
            {
                GC2GS_TimerInfo _timer = new GC2GS_TimerInfo();
                _timer.setTimerType((int)_restoreTimers[i]);
                _timer.setObjectId(_s.account.uid);
                _timer.setRemainSec(_restoreSec(_s.account, _restoreKinds[i]));
                _timer.setTotalTm(new[] { energyRestoreSec, warTokenRestoreSec, huntTokenRestoreSec }[i]);
                _timers.getTimers().Add(_timer);
            }
            _s.sendMes(_timers);
        }

        private void _stopRestores()
        {
            foreach (KeyValuePair<DateTime, Timer> _r in _restores.Values)
                _r.Value.Dispose();
            _restores.Clear();
        }
    }
}
