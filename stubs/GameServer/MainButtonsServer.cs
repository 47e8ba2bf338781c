// Stand-in for the game server's online and login rewards, what the main window's
// online reward and seven-day buttons show: each player's online reward stage and when it may be
// claimed (the General table's OnlineRewardTime seconds after the login or the last claim), the days
// the player has logged in (of seven) and which of them were claimed. Both go to the client after the
// player info at login (028_011); a claim of the stage that is due gives its reward (NormalReward) and
// starts the next stage (028_012); a claim of a login day reached and not yet claimed marks it (028_013).
using System;
using System.Collections.Generic;
using GC2GS;
using GC2GS.p028_ActivityOp;
using SLGGame.RefData;

namespace GameServerStandIn
{
    /// <summary>A player's online reward stage and its time, and the days logged in with their claims.</summary>
    public class OnlineAndLoginRewards
    {
        public int onlineStage;
        public DateTime onlineTime;
        public readonly HashSet<DateTime> loginDates = new HashSet<DateTime>();
        public readonly List<int> loginRewardState = new List<int> { 0, 0, 0, 0, 0, 0, 0 };
    }

    public partial class GameServer
    {
        /// <summary>The rewards by uid. Every access holds the lock on world.</summary>
        public readonly Dictionary<long, OnlineAndLoginRewards> onlineAndLoginRewards = new Dictionary<long, OnlineAndLoginRewards>();

        private static DateTime _onlineTimeOf(int _stage)
        {
            int _t_sec = _stage < GeneralTable.Instance.OnlineRewardTimeLength ? GeneralTable.Instance.OnlineRewardTime(_stage) : 0;
            return DateTime.UtcNow.AddSeconds(_t_sec);
        }

        private static long _unixSec(DateTime _time)
        {
            return new DateTimeOffset(_time).ToUnixTimeSeconds();
        }

        /// <summary>At login: the day counts, the stage due waits its seconds again; both go to the client.</summary>
        private void _sendOnlineAndLoginRewards(ServerSession _s)
        {
            OnlineAndLoginRewards _r;
            if (!onlineAndLoginRewards.TryGetValue(_s.account.uid, out _r))
                onlineAndLoginRewards[_s.account.uid] = _r = new OnlineAndLoginRewards();
            _r.loginDates.Add(DateTime.UtcNow.Date);
            _r.onlineTime = _onlineTimeOf(_r.onlineStage);
            GC2GS_028_011_NoticeActicityOnlineAndLoginInfoRes _m = new GC2GS_028_011_NoticeActicityOnlineAndLoginInfoRes();
            _m.setOnlineRewardIndex(_r.onlineStage);
            _m.setOnlineRewardTime(_unixSec(_r.onlineTime));
            _m.setLoginDays(Math.Min(_r.loginDates.Count, _r.loginRewardState.Count));
            _m.setLoginRewardState(new List<int>(_r.loginRewardState));
            _s.sendMes(_m);
        }

        partial void registerMainButtons()
        {
            on<GC2GS_028_012_ActicityOnlineTotalReward>((s, m) =>
            {
                OnlineAndLoginRewards _r = onlineAndLoginRewards[s.account.uid];
                int _t_stage = m.getIndex();
                if (_t_stage == _r.onlineStage && _t_stage < GeneralTable.Instance.OnlineRewardNormalRewardIDLength && DateTime.UtcNow >= _r.onlineTime)
                {
                    NormalReward _t_row = NormalRewardTable.NormalRewardsByKey(GeneralTable.Instance.OnlineRewardNormalRewardID(_t_stage));
                    List<GC2GS_ItemInfo> _t_items = new List<GC2GS_ItemInfo>();
                    for (int i = 0; i < _t_row.RewardLength; i++)
                        _t_items.Add(_itemInfo(_t_row.Reward(i).Value.ItemId, _t_row.Reward(i).Value.ItemNum));
                    _giveItems(s, _t_items);
                    _r.onlineStage++;
                    _r.onlineTime = _onlineTimeOf(_r.onlineStage);
                }
                GC2GS_028_012_ActicityOnlineTotalRewardRes _res = new GC2GS_028_012_ActicityOnlineTotalRewardRes();
                _res.setOnlineRewardIndex(_r.onlineStage);
                _res.setOnlineRewardTime(_unixSec(_r.onlineTime));
                s.sendMes(_res);
            });
            on<GC2GS_028_013_ActicityDayLoginReward>((s, m) =>
            {
                OnlineAndLoginRewards _r = onlineAndLoginRewards[s.account.uid];
                int _t_day = m.getDay();
                if (_t_day >= 1 && _t_day <= Math.Min(_r.loginDates.Count, _r.loginRewardState.Count))
                    _r.loginRewardState[_t_day - 1] = 1;
                GC2GS_028_013_ActicityDayLoginRewardRes _res = new GC2GS_028_013_ActicityDayLoginRewardRes();
                _res.setDay(_t_day);
                _res.setLoginRewardState(new List<int>(_r.loginRewardState));
                s.sendMes(_res);
            });
        }
    }
}
