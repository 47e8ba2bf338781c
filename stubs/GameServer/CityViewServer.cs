// Stand-in for the game server's view of a player's city: another player's buildings
// (013_009), and the castle's prosperity: its most is the sum of the buildings' BuildingUpgrade
// Prosperity at their levels, so an upgrade raises it; the prosperity held comes back by General's
// ProsperityRestoreSpeed an hour up to the most, or at once for ProsperityCostFix diamonds a point
// missing (013_001, free diamonds). It is sent after the player info, after an upgrade and after a
// restore (100_020, with the seconds until it is whole).
using System;
using System.Collections.Generic;
using GC2GS;
using GC2GS.p013_MainCityOp;
using GC2GS.p100_NoticeOp;
using SLGGame.RefData;

namespace GameServerStandIn
{
    /// <summary>A player's prosperity: what he held when it was last counted, and when (UTC).</summary>
    public class PlayerProsperity
    {
        public double held;
        public DateTime at;
    }

    public partial class GameServer
    {
        public readonly Dictionary<long, PlayerProsperity> prosperity = new Dictionary<long, PlayerProsperity>();

        public int maxProsperityOf(Account _a)
        {
            int _max = 0;
            foreach (CityBuilding _b in cityOf(_a).buildings)
            {
                int _row = 10000 + _b.refId * 100 + _b.level;
                if (BuildingUpgradeTable.ContainsKey(_row))
                    _max += BuildingUpgradeTable.BuildingUpgradesByKey(_row).Prosperity;
            }
            return _max;
        }

        /// <summary>The player's prosperity now (a new player's is whole), counted up to this moment.</summary>
        public PlayerProsperity prosperityOf(Account _a)
        {
            PlayerProsperity _p;
            DateTime _now = DateTime.UtcNow;
            if (!prosperity.TryGetValue(_a.uid, out _p))
                prosperity[_a.uid] = _p = new PlayerProsperity { held = maxProsperityOf(_a), at = _now };
            _p.held = Math.Min(maxProsperityOf(_a), _p.held + GeneralTable.Instance.ProsperityRestoreSpeed * (_now - _p.at).TotalHours);
            _p.at = _now;
            return _p;
        }

        private void _sendProsperity(ServerSession _s)
        {
            PlayerProsperity _p = prosperityOf(_s.account);
            int _max = maxProsperityOf(_s.account);
            GC2GS_100_020_ProsperityNoticeRes _n = new GC2GS_100_020_ProsperityNoticeRes();
            _n.setProsperity((int)_p.held);
            _n.setMaxProsperity(_max);
            int _speed = GeneralTable.Instance.ProsperityRestoreSpeed;
            _n.setRemainTm(_speed > 0 ? (long)Math.Ceiling((_max - _p.held) * 3600 / _speed) : 0);
            _s.sendMes(_n);
        }

        private void registerCityView()
        {
            on<GC2GS_013_009_LookOverOtherCity>((s, m) =>
            {
                GC2GS_013_009_LookOverOtherCityRes _r = new GC2GS_013_009_LookOverOtherCityRes();
                Account _a;
                if (!world.accountsByUid.TryGetValue(m.getUid(), out _a))
                    _r.setResultCode(1);
                else
                    foreach (CityBuilding _b in cityOf(_a).buildings)
                        _r.getBldgs().Add(_bldgInfo(_b));
                s.sendMes(_r);
            });
            on<GC2GS_013_001_RestoreProsperity>((s, m) =>
            {
                PlayerProsperity _p = prosperityOf(s.account);
                int _max = maxProsperityOf(s.account);
                int _price = (int)Math.Ceiling((_max - (int)_p.held) * GeneralTable.Instance.ProsperityCostFix);
                if (_p.held >= _max || s.account.diamondFree < _price)
                    return;
                s.account.diamondFree -= _price;
                s.sendMes(_freeDiamondNotice(s.account));
                _p.held = _max;
                _sendProsperity(s);
            });
        }
    }
}
