// Stand-in for the game server's daily tasks and novice guide chapters, kept with the
// player's tasks (TaskServer.cs). Daily tasks: the day's tasks are the TaskActivityBoxGroupDoc row
// whose player level range holds the player's level (its task ids, Activity-tag TaskListDoc rows),
// made anew with the activity value and the boxes on the first login of a day (UTC); a claimed daily
// task adds its VitalityNum to the activity value (100_046), which reaches the boxes
// (TaskActivityBoxRewardDoc rows, 100_031); a reached box is claimed once (024_003) for its rewards.
// Novice guide chapters: the player's chapter is a TutorialChapterTask row, its tasks (Tutorial-tag
// TaskListDoc rows) sent with the task list; once all are claimed the chapter's reward is reached
// (the task list again, as the client reads the reward's stage from it) and claimed once (024_004,
// 100_039 received); the next chapter's row follows when the castle reaches its UnlockCastleLevel,
// with its tasks (100_040). Each task's progress is counted as the stand-in sees it done:
// countTasks is told of each deed (a lord buff used, a pub task sent).
using System;
using System.Collections.Generic;
using GC2GS;
using GC2GS.p024_TaskOp;
using GC2GS.p100_NoticeOp;
using SLGGame;
using SLGGame.RefData;

namespace GameServerStandIn
{
    /// <summary>A player's day of daily tasks and its novice guide chapter.</summary>
    public class PlayerTaskDays
    {
        public DateTime day = DateTime.MinValue;
        public int activity;
        /// <summary>Box id to its stage (TaskStatusType).</summary>
        public readonly Dictionary<int, int> boxes = new Dictionary<int, int>();
        public int chapter;
        public int chapterReward;
    }

    public partial class GameServer
    {
        /// <summary>Each player's daily tasks' day and chapter, by uid. Every access holds the lock on world.</summary>
        public readonly Dictionary<long, PlayerTaskDays> taskDays = new Dictionary<long, PlayerTaskDays>();

        private PlayerTaskDays _daysOf(Account _a)
        {
            PlayerTaskDays _d;
            if (!taskDays.TryGetValue(_a.uid, out _d))
                taskDays[_a.uid] = _d = new PlayerTaskDays();
            return _d;
        }

        private static GC2GS_ActivityTaskBoxInfo _boxInfo(int _id, int _stage)
        {
            GC2GS_ActivityTaskBoxInfo _b = new GC2GS_ActivityTaskBoxInfo();
            _b.setBoxId(_id);
            _b.setBoxStage(_stage);
            return _b;
        }

        /// <summary>The day's tasks, activity and boxes, made anew when the day (UTC) has changed; the chapter's tasks.</summary>
        private void _refreshDailyAndChapter(Account _a, Dictionary<int, GC2GS_TaskInfo> _d)
        {
            PlayerTaskDays _days = _daysOf(_a);
            if (_days.day != DateTime.UtcNow.Date)
            {
                _days.day = DateTime.UtcNow.Date;
                _days.activity = 0;
                _days.boxes.Clear();
                List<int> _old = new List<int>();
                foreach (int _id in _d.Keys)
                    if (TaskListDocTable.TaskListDocsByKey(_id).TaskMainType == EnumTagType.Activity)
                        _old.Add(_id);
                foreach (int _id in _old)
                    _d.Remove(_id);
                for (int i = 0; i < TaskActivityBoxGroupDocTable.Count; i++)
                {
                    TaskActivityBoxGroupDoc _group = TaskActivityBoxGroupDocTable.TaskActivityBoxGroupDocs(i);
                    if (_group.PlayerLevelRangeLength < 2 || _a.level < _group.PlayerLevelRange(0) || _a.level > _group.PlayerLevelRange(1))
                        continue;
                    for (int j = 0; j < _group.TaskIdGroupLength; j++)
                        if (TaskListDocTable.ContainsKey(_group.TaskIdGroup(j)))
                            _addTask(_a, _d, TaskListDocTable.TaskListDocsByKey(_group.TaskIdGroup(j)));
                }
                for (int i = 0; i < TaskActivityBoxRewardDocTable.Count; i++)
                    _days.boxes[TaskActivityBoxRewardDocTable.TaskActivityBoxRewardDocs(i).Id] = (int)TaskStatusType.UnReach;
            }
            if (_days.chapter == 0 && TutorialChapterTaskTable.ContainsKey(1))
                _enterChapter(_a, _d, 1);
            else if (_nextChapterOpen(_a))
                _enterChapter(_a, _d, _days.chapter + 1);
        }

        /// <summary>True once this chapter's reward is received and the castle is at the next chapter's level.</summary>
        private bool _nextChapterOpen(Account _a)
        {
            PlayerTaskDays _days = _daysOf(_a);
            if (_days.chapterReward != (int)TaskStatusType.Recieved || !TutorialChapterTaskTable.ContainsKey(_days.chapter + 1))
                return false;
            CityBuilding _castle = cityOf(_a).buildings.Find(b => _buildingType(b) == EnumBuildingType.Castle);
            return _castle != null && _castle.level >= TutorialChapterTaskTable.TutorialChapterTasksByKey(_days.chapter + 1).UnlockCastleLevel;
        }

        private void _enterChapter(Account _a, Dictionary<int, GC2GS_TaskInfo> _d, int _chapter)
        {
            PlayerTaskDays _days = _daysOf(_a);
            _days.chapter = _chapter;
            _days.chapterReward = (int)TaskStatusType.UnReach;
            TutorialChapterTask _row = TutorialChapterTaskTable.TutorialChapterTasksByKey(_chapter);
            for (int i = 0; i < _row.TutorialTaskListLength; i++)
                if (TaskListDocTable.ContainsKey(_row.TutorialTaskList(i)) && !_d.ContainsKey(_row.TutorialTaskList(i)))
                    _addTask(_a, _d, TaskListDocTable.TaskListDocsByKey(_row.TutorialTaskList(i)));
        }

        private List<GC2GS_TaskInfo> _chapterTasks(Account _a)
        {
            List<GC2GS_TaskInfo> _list = new List<GC2GS_TaskInfo>();
            PlayerTaskDays _days = _daysOf(_a);
            if (!TutorialChapterTaskTable.ContainsKey(_days.chapter))
                return _list;
            Dictionary<int, GC2GS_TaskInfo> _d = tasksOf(_a);
            TutorialChapterTask _row = TutorialChapterTaskTable.TutorialChapterTasksByKey(_days.chapter);
            for (int i = 0; i < _row.TutorialTaskListLength; i++)
            {
                GC2GS_TaskInfo _t;
                if (_d.TryGetValue(_row.TutorialTaskList(i), out _t))
                    _list.Add(_t);
            }
            return _list;
        }

        /// <summary>The task list's daily part (all the day's tasks, the activity, the boxes) and its chapter part.</summary>
        private void _dailyAndChapterInfos(ServerSession _s, GC2GS_024_001_TaskListRes _r)
        {
            Dictionary<int, GC2GS_TaskInfo> _d = tasksOf(_s.account);
            _refreshDailyAndChapter(_s.account, _d);
            PlayerTaskDays _days = _daysOf(_s.account);
            foreach (GC2GS_TaskInfo _t in _d.Values)
                if (TaskListDocTable.TaskListDocsByKey(_t.getTaskId()).TaskMainType == EnumTagType.Activity)
                    _r.getActivityInfos().Add(_t);
            _r.setActivity(_days.activity);
            foreach (KeyValuePair<int, int> _b in _days.boxes)
                _r.getActivityBoxInfos().Add(_boxInfo(_b.Key, _b.Value));
            GC2GS_ChapterTaskInfo _chapter = new GC2GS_ChapterTaskInfo();
            _chapter.setChapterId(Math.Max(1, _days.chapter));
            _chapter.setRewardStage(_days.chapterReward);
            _r.setChapterTaskInfo(_chapter);
            _r.getTutorialInfos().AddRange(_chapterTasks(_s.account));
        }

        /// <summary>_n more of a deed of _type done: the unfinished tasks that count it move on.</summary>
        private void countTasks(ServerSession _s, EnumTaskType _type, int _n)
        {
            foreach (GC2GS_TaskInfo _t in tasksOf(_s.account).Values)
            {
                if (_t.getTaskStage() != (int)TaskStatusType.UnReach || TaskListDocTable.TaskListDocsByKey(_t.getTaskId()).TaskType != _type)
                    continue;
                _t.setProgress(Math.Min(_t.getProgress() + _n, _t.getFinishValue()));
                if (_t.getProgress() >= _t.getFinishValue())
                    _t.setTaskStage((int)TaskStatusType.Reach);
                _sendTask(_s, _t);
            }
        }

        /// <summary>
        /// A task claimed (before its own notice): a daily task's activity, or a chapter whose tasks are all claimed,
        /// whose reward's stage goes with the whole list (the claimed task's notice then refreshes the chapter window).
        /// </summary>
        private void _dailyOrChapterClaimed(ServerSession _s, TaskListDoc _row)
        {
            PlayerTaskDays _days = _daysOf(_s.account);
            if (_row.TaskMainType == EnumTagType.Activity)
            {
                _days.activity += _row.VitalityNum;
                GC2GS_100_046_TaskActivityValueNoticeRes _n = new GC2GS_100_046_TaskActivityValueNoticeRes();
                _n.setActivity(_days.activity);
                _s.sendMes(_n);
                foreach (int _id in new List<int>(_days.boxes.Keys))
                {
                    if (_days.boxes[_id] != (int)TaskStatusType.UnReach || TaskActivityBoxRewardDocTable.TaskActivityBoxRewardDocsByKey(_id).NeedActivity > _days.activity)
                        continue;
                    _days.boxes[_id] = (int)TaskStatusType.Reach;
                    GC2GS_100_031_UpdateActivityBoxNoticeRes _box = new GC2GS_100_031_UpdateActivityBoxNoticeRes();
                    _box.setBoxInfo(_boxInfo(_id, _days.boxes[_id]));
                    _s.sendMes(_box);
                }
            }
            else if (_row.TaskMainType == EnumTagType.Tutorial && _days.chapterReward == (int)TaskStatusType.UnReach
                && _chapterTasks(_s.account).TrueForAll(t => t.getTaskStage() == (int)TaskStatusType.Recieved))
            {
                _days.chapterReward = (int)TaskStatusType.Reach;
                _sendTasks(_s);
            }
        }

        private void registerDailyTasks()
        {
            on<GC2GS_024_003_GainActivityBox>((s, m) =>
            {
                // a reached box gives its rewards once; any other box is told as it stands
                PlayerTaskDays _days = _daysOf(s.account);
                int _stage;
                if (!_days.boxes.TryGetValue(m.getBoxId(), out _stage))
                    return;
                if (_stage == (int)TaskStatusType.Reach)
                {
                    _days.boxes[m.getBoxId()] = (int)TaskStatusType.Recieved;
                    TaskActivityBoxRewardDoc _row = TaskActivityBoxRewardDocTable.TaskActivityBoxRewardDocsByKey(m.getBoxId());
                    List<GC2GS_ItemInfo> _reward = new List<GC2GS_ItemInfo>();
                    for (int i = 0; i < _row.RewardItemLength; i++)
                        _reward.Add(_itemInfo(_row.RewardItem(i).Value.ItemId, _row.RewardItem(i).Value.ItemNum));
                    _giveItems(s, _reward);
                }
                GC2GS_100_031_UpdateActivityBoxNoticeRes _n = new GC2GS_100_031_UpdateActivityBoxNoticeRes();
                _n.setBoxInfo(_boxInfo(m.getBoxId(), _days.boxes[m.getBoxId()]));
                s.sendMes(_n);
            });
            on<GC2GS_024_004_GainChapterTaskReward>((s, m) =>
            {
                // the reached chapter's reward once (100_039: received); the next chapter when the castle allows it
                PlayerTaskDays _days = _daysOf(s.account);
                if (m.getChapterId() != _days.chapter || _days.chapterReward != (int)TaskStatusType.Reach)
                    return;
                _days.chapterReward = (int)TaskStatusType.Recieved;
                TutorialChapterTask _row = TutorialChapterTaskTable.TutorialChapterTasksByKey(_days.chapter);
                List<GC2GS_ItemInfo> _reward = new List<GC2GS_ItemInfo>();
                for (int i = 0; i < _row.TutorialChapterRewardItemLength; i++)
                    _reward.Add(_itemInfo(_row.TutorialChapterRewardItem(i).Value.ItemId, _row.TutorialChapterRewardItem(i).Value.ItemNum));
                _giveItems(s, _reward);
                GC2GS_100_039_ChapterTaskInfoNoticeRes _n = new GC2GS_100_039_ChapterTaskInfoNoticeRes();
                _n.setChapterId(_days.chapter);
                _n.setRewardStage(_days.chapterReward);
                s.sendMes(_n);
                _nextChapter(s);
            });
        }

        /// <summary>The next chapter with its tasks (100_039, 100_040), once open.</summary>
        private void _nextChapter(ServerSession _s)
        {
            PlayerTaskDays _days = _daysOf(_s.account);
            if (!_nextChapterOpen(_s.account))
                return;
            _enterChapter(_s.account, tasksOf(_s.account), _days.chapter + 1);
            GC2GS_100_039_ChapterTaskInfoNoticeRes _n = new GC2GS_100_039_ChapterTaskInfoNoticeRes();
            _n.setChapterId(_days.chapter);
            _n.setRewardStage(_days.chapterReward);
            _s.sendMes(_n);
            GC2GS_100_040_TutorialTaskNoticeRes _tasks = new GC2GS_100_040_TutorialTaskNoticeRes();
            _tasks.getTutorialInfos().AddRange(_chapterTasks(_s.account));
            _s.sendMes(_tasks);
        }
    }
}
