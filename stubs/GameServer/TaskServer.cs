// Stand-in for the game server's tasks: each player's main-line tasks from the
// TaskListDoc table (a new player starts with the head of each chain, the rows no other row names as
// its next), their progress from what the stand-in keeps (a building's level from the player's city;
// the challenges made in the arena; other kinds keep the progress they have), the whole list after the player info at login (024_001)
// and the claim of a finished task's reward (024_002): the row's rewards go to the player, the task
// is done and its next task comes. Changes go back as 100_030. An unfinished task is not claimed; a
// claim of a task the player does not have is answered with the whole list. The road to conquest's
// tasks are kept here too (RoadToConquestServer.cs), out of the main-line list; the daily tasks and
// the novice guide chapters' tasks too (DailyTaskServer.cs), sent in their parts of the list.
using System;
using System.Collections.Generic;
using GC2GS;
using GC2GS.p024_TaskOp;
using GC2GS.p100_NoticeOp;
using SLGGame;
using SLGGame.RefData;

namespace GameServerStandIn
{
    public partial class GameServer
    {
        /// <summary>Each player's tasks by task id (done ones stay, Recieved), by uid. Every access holds the lock on world.</summary>
        public readonly Dictionary<long, Dictionary<int, GC2GS_TaskInfo>> tasks = new Dictionary<long, Dictionary<int, GC2GS_TaskInfo>>();

        public Dictionary<int, GC2GS_TaskInfo> tasksOf(Account _a)
        {
            Dictionary<int, GC2GS_TaskInfo> _d;
            if (tasks.TryGetValue(_a.uid, out _d))
                return _d;
            tasks[_a.uid] = _d = new Dictionary<int, GC2GS_TaskInfo>();
            HashSet<int> _next = new HashSet<int>();
            for (int i = 0; i < TaskListDocTable.Count; i++)
                _next.Add(TaskListDocTable.TaskListDocs(i).NextTaskId);
            for (int i = 0; i < TaskListDocTable.Count; i++)
            {
                TaskListDoc _row = TaskListDocTable.TaskListDocs(i);
                if (_row.TaskMainType == EnumTagType.MainLine && !_next.Contains(_row.Id))
                    _addTask(_a, _d, _row);
            }
            _addRoadToConquestTasks(_a, _d);
            return _d;
        }

        private GC2GS_TaskInfo _addTask(Account _a, Dictionary<int, GC2GS_TaskInfo> _d, TaskListDoc _row)
        {
            GC2GS_TaskInfo _t = new GC2GS_TaskInfo();
            _t.setTaskId(_row.Id);
            _t.setFinishValue(_row.RequireList(_row.TaskRequireProgress - 1));
            _d[_row.Id] = _t;
            _taskProgress(_a, _t);
            return _t;
        }

        /// <summary>Brings an unfinished task's progress up to what the stand-in keeps; true when it changed.</summary>
        private bool _taskProgress(Account _a, GC2GS_TaskInfo _t)
        {
            if (_t.getTaskStage() != (int)TaskStatusType.UnReach)
                return false;
            TaskListDoc _row = TaskListDocTable.TaskListDocsByKey(_t.getTaskId());
            int _progress = _t.getProgress();
            if (_row.TaskType == EnumTaskType.SingleBuildingUpgrade)
                foreach (CityBuilding _b in cityOf(_a).buildings)
                    if (_b.refId == _row.RequireList(0))
                        _progress = Math.Max(_progress, _b.level);
            if (_row.TaskType == EnumTaskType.ArenaChallenge)
                _progress = Math.Max(_progress, arenaOf(_a).challenges);
            if (_progress == _t.getProgress())
                return false;
            _t.setProgress(Math.Min(_progress, _t.getFinishValue()));
            if (_progress >= _t.getFinishValue())
                _t.setTaskStage((int)TaskStatusType.Reach);
            return true;
        }

        private static void _sendTask(ServerSession _s, GC2GS_TaskInfo _t)
        {
            GC2GS_100_030_UpdateTaskNoticeRes _n = new GC2GS_100_030_UpdateTaskNoticeRes();
            _n.setNewTaskInfo(_t);
            _s.sendMes(_n);
        }

        /// <summary>The player's main-line tasks not yet done, the day's tasks and the chapter's (024_001), after the player info at login; then its road to conquest.</summary>
        private void _sendTasks(ServerSession _s)
        {
            GC2GS_024_001_TaskListRes _r = new GC2GS_024_001_TaskListRes();
            foreach (GC2GS_TaskInfo _t in tasksOf(_s.account).Values)
            {
                _taskProgress(_s.account, _t);
                if (_t.getTaskStage() != (int)TaskStatusType.Recieved && TaskListDocTable.TaskListDocsByKey(_t.getTaskId()).TaskMainType == EnumTagType.MainLine)
                    _r.getMainLineInfos().Add(_t);
            }
            _dailyAndChapterInfos(_s, _r);
            _s.sendMes(_r);
            _sendRoadToConquest(_s);
        }

        /// <summary>Tells the player of the tasks whose progress moved (after a building's upgrade).</summary>
        private void _tasksProgressed(ServerSession _s)
        {
            foreach (GC2GS_TaskInfo _t in tasksOf(_s.account).Values)
                if (_taskProgress(_s.account, _t))
                    _sendTask(_s, _t);
        }

        private void registerTasks()
        {
            on<GC2GS_024_001_TaskList>((s, m) => _sendTasks(s));
            registerDailyTasks();
            on<GC2GS_024_002_GainTaskReward>((s, m) =>
            {
                Dictionary<int, GC2GS_TaskInfo> _d = tasksOf(s.account);
                GC2GS_TaskInfo _t;
                if (!_d.TryGetValue(m.getTaskId(), out _t))
                {
                    // a task the player no longer has (a past day's): the whole list again
                    _sendTasks(s);
                    return;
                }
                _taskProgress(s.account, _t);
                if (_t.getTaskStage() != (int)TaskStatusType.Reach)
                    return;
                _t.setTaskStage((int)TaskStatusType.Recieved);
                TaskListDoc _row = TaskListDocTable.TaskListDocsByKey(_t.getTaskId());
                List<GC2GS_ItemInfo> _reward = new List<GC2GS_ItemInfo>();
                for (int i = 0; i < _row.RewardItemLength; i++)
                    _reward.Add(_itemInfo(_row.RewardItem(i).Value.ItemId, _row.RewardItem(i).Value.ItemNum));
                _giveItems(s, _reward);
                _dailyOrChapterClaimed(s, _row);
                _sendTask(s, _t);
                if (_row.NextTaskId != 0 && TaskListDocTable.ContainsKey(_row.NextTaskId) && !_d.ContainsKey(_row.NextTaskId))
                    _sendTask(s, _addTask(s.account, _d, TaskListDocTable.TaskListDocsByKey(_row.NextTaskId)));
            });
        }
    }
}
