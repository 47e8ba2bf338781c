// Stand-in for the game server's pub tasks: each player's tasks of the day (the day
// turning at General's PublicResetTime): a new day's list holds a task of each PubTaskDoc row General's
// LowPubRefresh names, the tasks under way kept. The list (022_001); heroes sent on a task not begun
// (022_002: enough heroes for its PubTaskNeedHeros, the player's, none on another task) start its
// timer (100_028 PubTask, then 022_004), count for the tasks of a pub task sent, and at its end the
// task is completed (022_004) and its PubTaskReward given (its PubTaskGuildReward to the guild's members as
// gifts, GuildGiftServer.cs); a cancel (022_003) brings the heroes back
// and the task to its start; a diamond refresh (022_005: General's PubRefreshCost a task not begun)
// draws each task not begun anew from LowPubRefresh (the list again); a task reel used (the lower
// PubRefresh item the basic, the other the senior one) adds a task drawn from Low- or
// SeniorPubRefresh (022_006). A task under way is sped up as the other timers are (TimerSpeedUpServer.cs).
using System;
using System.Collections.Generic;
using System.Threading;
using GC2GS;
using GC2GS.p022_PubOp;
using GC2GS.p100_NoticeOp;
using SLGGame;
using SLGGame.RefData;

namespace GameServerStandIn
{
    /// <summary>One pub task of a player.</summary>
    public class PlayerPubTask
    {
        public long sid;
        public int refId;
        public PubTaskStatusType state;
        public readonly List<int> heroes = new List<int>();
        public DateTime end;
        public Timer timer;
    }

    /// <summary>A player's pub tasks and the day they were made for.</summary>
    public class PlayerPubTasks
    {
        public DateTime day = DateTime.MinValue;
        public readonly List<PlayerPubTask> tasks = new List<PlayerPubTask>();
    }

    public partial class GameServer
    {
        /// <summary>Each player's pub tasks, by uid. Every access holds the lock on world.</summary>
        public readonly Dictionary<long, PlayerPubTasks> pubTasks = new Dictionary<long, PlayerPubTasks>();
        private readonly Random _pubRandom = new Random();

        private PlayerPubTask _newPubTask(int _refId)
        {
            return new PlayerPubTask { sid = world.newId(), refId = _refId, state = PubTaskStatusType.Init };
        }

        /// <summary>A task drawn from General's list (LowPubRefresh or SeniorPubRefresh); 0 when the list is empty.</summary>
        private int _drawPubTask(bool _senior)
        {
            General _g = GeneralTable.Instance;
            int _count = _senior ? _g.SeniorPubRefreshLength : _g.LowPubRefreshLength;
            if (_count == 0)
                return 0;
            int _i = _pubRandom.Next(_count);
            return _senior ? _g.SeniorPubRefresh(_i) : _g.LowPubRefresh(_i);
        }

        /// <summary>The player's pub tasks, made anew (but for those under way) when the day has turned.</summary>
        private PlayerPubTasks _pubTasksOf(Account _a)
        {
            PlayerPubTasks _p;
            if (!pubTasks.TryGetValue(_a.uid, out _p))
                pubTasks[_a.uid] = _p = new PlayerPubTasks();
            DateTime _day = DateTime.UtcNow.AddSeconds(-GeneralTable.Instance.PublicResetTime).Date;
            if (_p.day != _day)
            {
                _p.day = _day;
                _p.tasks.RemoveAll(t => t.state != PubTaskStatusType.Processing);
                General _g = GeneralTable.Instance;
                for (int i = 0; i < _g.LowPubRefreshLength; i++)
                    if (PubTaskDocTable.ContainsKey(_g.LowPubRefresh(i)))
                        _p.tasks.Add(_newPubTask(_g.LowPubRefresh(i)));
            }
            return _p;
        }

        private static GC2GS_PubTask _pubTaskInfo(PlayerPubTask _t)
        {
            GC2GS_PubTask _i = new GC2GS_PubTask();
            _i.setTaskSid(_t.sid);
            _i.setState((int)_t.state);
            _i.setTaskRefId(_t.refId);
            _i.setActorRef(new List<int>(_t.heroes));
            return _i;
        }

        private void _sendPubTasks(ServerSession _s)
        {
            GC2GS_022_001_PubTaskListRes _r = new GC2GS_022_001_PubTaskListRes();
            foreach (PlayerPubTask _t in _pubTasksOf(_s.account).tasks)
                _r.getTaskList().Add(_pubTaskInfo(_t));
            _s.sendMes(_r);
        }

        private static void _sendPubTask(ServerSession _s, PlayerPubTask _t)
        {
            GC2GS_022_004_PubTaskUpdateRes _r = new GC2GS_022_004_PubTaskUpdateRes();
            _r.getTaskList().Add(_pubTaskInfo(_t));
            _s.sendMes(_r);
        }

        /// <summary>The task's timer as the client keeps it (100_028 PubTask); 0 seconds drops it.</summary>
        private static void _sendPubTimer(ServerSession _s, PlayerPubTask _t, int _remain)
        {
            GC2GS_TimerInfo _timer = new GC2GS_TimerInfo();
            _timer.setTimerType((int)TimerTypeEnum.PubTask);
            _timer.setObjectId(_t.sid);
            _timer.setRemainSec(_remain);
            _timer.setTotalTm(PubTaskDocTable.PubTaskDocsByKey(_t.refId).PubTaskTime);
            GC2GS_100_028_TimerInfoNoticeRes _n = new GC2GS_100_028_TimerInfoNoticeRes();
            _n.getTimers().Add(_timer);
            _s.sendMes(_n);
        }

        /// <summary>A task reel used: a task drawn from the basic (the lower PubRefresh item) or the senior list (022_006).</summary>
        private bool _addPubTask(ServerSession _s, int _reelId)
        {
            bool _senior = false;
            for (int i = 0; i < ItemTable.Count; i++)
                if (ItemTable.Items(i).ItemType == EnumItemType.PubRefresh && ItemTable.Items(i).Id < _reelId)
                    _senior = true;
            int _refId = _drawPubTask(_senior);
            if (!PubTaskDocTable.ContainsKey(_refId))
                return false;
            PlayerPubTask _t = _newPubTask(_refId);
            _pubTasksOf(_s.account).tasks.Add(_t);
            GC2GS_022_006_PubTaskAddRes _r = new GC2GS_022_006_PubTaskAddRes();
            _r.getTaskList().Add(_pubTaskInfo(_t));
            _s.sendMes(_r);
            return true;
        }

        /// <summary>Moves a task under way to _end, or completes it there and then when _end is past.</summary>
        private void _runPubTask(ServerSession _s, PlayerPubTask _t, DateTime _end)
        {
            _t.end = _end;
            _t.timer?.Dispose();
            int _remain = (int)Math.Ceiling((_end - DateTime.UtcNow).TotalSeconds);
            if (_remain <= 0)
            {
                _completePubTask(_s, _t);
                return;
            }
            _sendPubTimer(_s, _t, _remain);
            _t.timer = new Timer(_ => { lock (world) { if (_t.state == PubTaskStatusType.Processing && _t.end == _end) _completePubTask(_s, _t); } });
            _t.timer.Change(_remain * 1000L, Timeout.Infinite);
        }

        private void _completePubTask(ServerSession _s, PlayerPubTask _t)
        {
            _t.timer?.Dispose();
            _t.timer = null;
            _t.state = PubTaskStatusType.Completed;
            _pubTasksOf(_s.account).tasks.Remove(_t);
            _sendPubTimer(_s, _t, 0);
            PubTaskDoc _row = PubTaskDocTable.PubTaskDocsByKey(_t.refId);
            List<GC2GS_ItemInfo> _reward = new List<GC2GS_ItemInfo>();
            for (int i = 0; i < _row.PubTaskRewardLength; i++)
                _reward.Add(_itemInfo(_row.PubTaskReward(i).Value.ItemId, _row.PubTaskReward(i).Value.ItemNum));
            _giveItems(_s, _reward);
            _pubTaskGuildGifts(_s.account, _row);
            _sendPubTask(_s, _t);
        }

        private PlayerPubTask _pubTask(ServerSession _s, long _sid)
        {
            return _pubTasksOf(_s.account).tasks.Find(t => t.sid == _sid);
        }

        private void registerPubTasks()
        {
            on<GC2GS_022_001_PubTaskList>((s, m) => _sendPubTasks(s));
            on<GC2GS_022_002_PubTaskProcessing>((s, m) =>
            {
                // refused (the task not waiting, too few heroes, a hero not the player's or on another task): the task as it stands
                PlayerPubTask _t = _pubTask(s, m.getTaskSid());
                if (_t == null)
                    return;
                Dictionary<int, PlayerHero> _heroes = heroesOf(s.account);
                List<int> _busy = new List<int>();
                foreach (PlayerPubTask _other in _pubTasksOf(s.account).tasks)
                    _busy.AddRange(_other.heroes);
                List<int> _sent = m.getActorId();
                if (_t.state != PubTaskStatusType.Init || _sent.Count < PubTaskDocTable.PubTaskDocsByKey(_t.refId).PubTaskNeedHeros
                    || _sent.Exists(h => !_heroes.ContainsKey(h) || _busy.Contains(h)) || new HashSet<int>(_sent).Count != _sent.Count)
                {
                    _sendPubTask(s, _t);
                    return;
                }
                _t.state = PubTaskStatusType.Processing;
                _t.heroes.AddRange(_sent);
                _runPubTask(s, _t, DateTime.UtcNow.AddSeconds(PubTaskDocTable.PubTaskDocsByKey(_t.refId).PubTaskTime));
                _sendPubTask(s, _t);
                countTasks(s, EnumTaskType.PubTask, 1);
            });
            on<GC2GS_022_003_PubTaskCancel>((s, m) =>
            {
                PlayerPubTask _t = _pubTask(s, m.getTaskSid());
                GC2GS_022_003_PubTaskCancelRes _r = new GC2GS_022_003_PubTaskCancelRes();
                if (_t == null || _t.state != PubTaskStatusType.Processing)
                {
                    _r.setResultCode(1);
                    s.sendMes(_r);
                    return;
                }
                _t.timer?.Dispose();
                _t.timer = null;
                _t.state = PubTaskStatusType.Init;
                _r.setActorId(new List<int>(_t.heroes));
                _t.heroes.Clear();
                _sendPubTimer(s, _t, 0);
                s.sendMes(_r);
                _sendPubTask(s, _t);
            });
            on<GC2GS_022_005_PubTaskCrystalRefresh>((s, m) =>
            {
                // the tasks not begun, drawn anew for General's PubRefreshCost diamonds each; too few diamonds change nothing
                List<PlayerPubTask> _tasks = _pubTasksOf(s.account).tasks;
                int _cost = GeneralTable.Instance.PubRefreshCost * _tasks.FindAll(t => t.state == PubTaskStatusType.Init).Count;
                if (_cost == 0 || s.account.diamondFree < _cost)
                    return;
                s.account.diamondFree -= _cost;
                s.sendMes(_freeDiamondNotice(s.account));
                for (int i = 0; i < _tasks.Count; i++)
                {
                    int _refId = _drawPubTask(false);
                    if (_tasks[i].state == PubTaskStatusType.Init && PubTaskDocTable.ContainsKey(_refId))
                        _tasks[i] = _newPubTask(_refId);
                }
                _sendPubTasks(s);
            });
        }
    }
}
