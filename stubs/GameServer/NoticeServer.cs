// Stand-in for the game server's notices of the lord's growth: the player's exp from
// the buildings' upgrades (BuildingUpgrade's PlayerExp of the level reached) and the levels it makes
// by PlayerExp's Exp, each level giving its PlayerUpgradeReward (a VipExp reward raises the VIP exp,
// which levels by Vip's VipExp); the power, the sum of the buildings' BuildingUpgrade Score at their
// levels. Each goes to the player when it changes (100_012, 100_013, 100_032) and with the player
// info. The day's first login counts the days logged in in a row and gives that day's General
// SignVipExp (the seventh's from then on); its player info asks for the daily login. A login ban
// (banLogin, for the host and tests) answers the next login's basic info request with 100_058.
// Needs the ref data tables for the upgrades, player exp, VIP and General.
using System;
using System.Collections.Generic;
using GC2GS;
using GC2GS.p001_BasicOp;
using GC2GS.p100_NoticeOp;
using SLGGame;
using SLGGame.RefData;

namespace GameServerStandIn
{
    /// <summary>What the stand-in keeps of a player's growth besides the level.</summary>
    public class LordGrowth
    {
        public int exp, vipLevel, vipExp;
        public long power;
        /// <summary>The day (unix days) of the last player info, and the days in a row it came.</summary>
        public long signDay;
        public int signDays;
        /// <summary>The connection of the day's first login: its player info asks for the daily login.</summary>
        public ServerSession signSession;
        /// <summary>End of a login ban (unix seconds; -1 for ever); 0 when not banned.</summary>
        public long bannedUntil;
    }

    public partial class GameServer
    {
        /// <summary>Each player's growth, by uid. Every access holds the lock on world.</summary>
        public readonly Dictionary<long, LordGrowth> growth = new Dictionary<long, LordGrowth>();

        public LordGrowth growthOf(Account _a)
        {
            LordGrowth _g;
            if (!growth.TryGetValue(_a.uid, out _g))
                growth[_a.uid] = _g = new LordGrowth { power = _powerOf(_a) };
            return _g;
        }

        /// <summary>Bans the player's logins until _endTime (unix seconds; -1 for ever).</summary>
        public void banLogin(long _uid, long _endTime)
        {
            lock (world) growthOf(world.accountsByUid[_uid]).bannedUntil = _endTime;
        }

        /// <summary>True, and 100_058 sent, when the player's login is banned now.</summary>
        private bool _loginBanned(ServerSession _s)
        {
            long _end = growthOf(_s.account).bannedUntil;
            if (_end == 0 || (_end > 0 && _end <= DateTimeOffset.UtcNow.ToUnixTimeSeconds()))
                return false;
            GC2GS_100_058_BannedLoginNoticeRes _n = new GC2GS_100_058_BannedLoginNoticeRes();
            _n.setEndTime(_end);
            _s.sendMes(_n);
            return true;
        }

        /// <summary>The exp, VIP and power of the player info, after the day's login.</summary>
        private void _growthInfo(ServerSession _s, GC2GS_001_002_GetMyUserInfoRes _r)
        {
            LordGrowth _g = growthOf(_s.account);
            long _today = DateTimeOffset.UtcNow.ToUnixTimeSeconds() / 86400;
            if (_g.signDay != _today)
            {
                _g.signDays = _g.signDay == _today - 1 ? _g.signDays + 1 : 1;
                _g.signDay = _today;
                _g.signSession = _s;
                int _i = Math.Min(_g.signDays, 7) - 1;
                if (_i < GeneralTable.Instance.SignVipExpLength)
                    _addVipExp(_g, GeneralTable.Instance.SignVipExp(_i));
            }
            _r.setContinuousLoginDays(_g.signDays);
            _r.setHintDailyLogin(_g.signSession == _s);
            _r.setExp(_g.exp);
            _r.setVipLevel(_g.vipLevel);
            _r.setVipExp(_g.vipExp);
            _r.setPower(_g.power);
        }

        private long _powerOf(Account _a)
        {
            long _power = 0;
            foreach (CityBuilding _b in cityOf(_a).buildings)
            {
                int _row = 10000 + _b.refId * 100 + _b.level;
                if (BuildingUpgradeTable.ContainsKey(_row))
                    _power += BuildingUpgradeTable.BuildingUpgradesByKey(_row).Score;
            }
            return _power;
        }

        /// <summary>A building reached its next level: its row's exp goes to the player, and the power changes.</summary>
        private void _buildingUpgraded(ServerSession _s, CityBuilding _b)
        {
            int _row = 10000 + _b.refId * 100 + _b.level;
            if (BuildingUpgradeTable.ContainsKey(_row))
                _gainExp(_s, BuildingUpgradeTable.BuildingUpgradesByKey(_row).PlayerExp);
            _sendProsperity(_s);
            LordGrowth _g = growthOf(_s.account);
            long _power = _powerOf(_s.account);
            if (_power == _g.power)
                return;
            _g.power = _power;
            GC2GS_100_032_StrengthScoreNoticeRes _n = new GC2GS_100_032_StrengthScoreNoticeRes();
            _n.setPower(_power);
            _s.sendMes(_n);
        }

        /// <summary>Player exp: levels up to the table's last, giving each level's rewards before the exp notice.</summary>
        private void _gainExp(ServerSession _s, int _exp)
        {
            if (_exp <= 0 || PlayerExpTable.Count == 0)
                return;
            Account _a = _s.account;
            LordGrowth _g = growthOf(_a);
            _g.exp += _exp;
            int _vipExp = 0;
            List<GC2GS_ItemInfo> _rewards = new List<GC2GS_ItemInfo>();
            int _max = PlayerExpTable.PlayerExps(PlayerExpTable.Count - 1).Id;
            while (_a.level < _max && _g.exp >= PlayerExpTable.PlayerExpsByKey(_a.level).Exp)
            {
                _g.exp -= PlayerExpTable.PlayerExpsByKey(_a.level).Exp;
                _a.level++;
                PlayerExp _row = PlayerExpTable.PlayerExpsByKey(_a.level);
                for (int i = 0; i < _row.PlayerUpgradeRewardLength; i++)
                {
                    StructPlayerUpgradeReward _r = _row.PlayerUpgradeReward(i).Value;
                    if (ItemTable.ContainsKey(_r.RewardItem) && ItemTable.ItemsByKey(_r.RewardItem).ItemType == EnumItemType.VipExp)
                        _vipExp += _r.RewardNum;
                    else
                        _rewards.Add(_itemInfo(_r.RewardItem, _r.RewardNum));
                }
            }
            _giveItems(_s, _rewards);
            GC2GS_100_012_UserExpNotice _n = new GC2GS_100_012_UserExpNotice();
            _n.setLevel(_a.level);
            _n.setExp(_g.exp);
            _s.sendMes(_n);
            _gainVipExp(_s, _vipExp);
        }

        /// <summary>VIP exp: levels up to the table's last VIP level.</summary>
        private static void _addVipExp(LordGrowth _g, int _exp)
        {
            if (_exp <= 0 || VipTable.Count == 0)
                return;
            _g.vipExp += _exp;
            int _max = VipTable.Vips(VipTable.Count - 1).VipLv;
            while (_g.vipLevel < _max && _g.vipExp >= VipTable.VipsByKey(_g.vipLevel).VipExp)
            {
                _g.vipExp -= VipTable.VipsByKey(_g.vipLevel).VipExp;
                _g.vipLevel++;
            }
        }

        private void _gainVipExp(ServerSession _s, int _exp)
        {
            if (_exp <= 0)
                return;
            LordGrowth _g = growthOf(_s.account);
            _addVipExp(_g, _exp);
            GC2GS_100_013_UserVipNotice _n = new GC2GS_100_013_UserVipNotice();
            _n.setVipLevel(_g.vipLevel);
            _n.setVipExp(_g.vipExp);
            _s.sendMes(_n);
            _sendRestoreTimers(_s);
        }
    }
}
