/*
 * Keeps the client's task state for main-line, activity, road-to-conquest and guide (tutorial)
 * tasks, built from server snapshot and notice messages, and turns a task into description text
 * and a navigation jump. Each Recv_ handler passes task infos to a Refresh* helper that creates or
 * updates a Task in a dictionary keyed by task ID. Where the recommendation can change, the
 * handler then runs RefreshRecommonTask, and it finishes by broadcasting an SlgMsgType event so
 * views redraw. Main-line task IDs are also moved between per-category lists and
 * canReceiveTaskList by state, and these lists together with guideTaskList feed the choice of the
 * single recommendTask. GetTaskDesc and TaskJumpGo read the task's reference rows to build the
 * localized description and to open the matching window or map position.
 */
using GC2GS.p024_TaskOp;
using GC2GS.p100_NoticeOp;
using System;
using System.Collections.Generic;
using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>
    /// One shared instance through Singleton&lt;TaskNewMgr&gt;, so every handler and caller reads
    /// and writes the same collections below.
    /// </summary>
    public class TaskNewMgr : Singleton<TaskNewMgr>
    {
        #region 成员变量
        /// <summary>
        /// 每页多少试炼任务
        /// </summary>
        public const Int32 MAINLINE_TASK_NUM_PER = 10;
        /// <summary>
        /// 主线任务 KEY ：任务ID
        /// </summary>
        public Dictionary<Int32, Task> mainLineTaskDic = new Dictionary<int, Task>();
        /// <summary>
        /// Activity tasks keyed by task ID; entries stay here whatever their state, and only the
        /// full snapshot clears the dictionary.
        /// </summary>
        public Dictionary<Int32, Task> activityTaskDic = new Dictionary<int, Task>();
        /// <summary>
        /// Road-to-conquest tasks keyed by task ID; the list notice clears and refills it, and the
        /// single-task update notice changes one entry.
        /// </summary>
        public Dictionary<Int32, Task> roadToConquestTaskDic = new Dictionary<int, Task>();
        /// <summary>
        /// Activity reward boxes keyed by box ID, created on first sight and updated in place
        /// afterwards.
        /// </summary>
        public Dictionary<Int32, ActivityTaskBox> activityBoxDic = new Dictionary<Int32, ActivityTaskBox>();
        /// <summary>
        /// IDs of unreached main-line tasks that appear in the recommend table, in table order;
        /// built during the full snapshot and trimmed when one of them reaches Reach.
        /// </summary>
        public List<int> recommendTaskList = new List<Int32>();
        /// <summary>
        /// The single recommended task, either a guide or a main-line task; RefreshRecommonTask
        /// keeps it unless a better candidate appears, so a fresh pick needs it set to null first.
        /// </summary>
        public Task recommendTask;
        /// <summary>
        /// Main-line task IDs in Reach state; they are sorted ascending after each batch, and
        /// RefreshRecommonTask recommends the first entry when main-line tasks are considered.
        /// </summary>
        public List<int> canReceiveTaskList = new List<Int32>();
        /// <summary>
        /// Unreached main-line task IDs split by MainTaskType, along with the lists below; an ID is
        /// added on UnReach and removed again on Reach.
        /// </summary>
        public List<int> buildTaskList = new List<Int32>();
        public List<int> militaryTaskList = new List<Int32>();
        public List<int> researchTaskList = new List<Int32>();
        public List<int> challengeTaskList = new List<Int32>();
        public List<int> growUpTaskList = new List<Int32>();
        public List<int> otherTaskList = new List<Int32>();
        /// <summary>
        /// Every TaskId from the recommend table in table order, filled once on first use; a lower
        /// index means a stronger recommendation, and Clear leaves it filled.
        /// </summary>
        public List<int> allRecommonList = new List<int>();
        /// <summary>
        /// 块任务字典 key:任务ID
        /// </summary>
        public Dictionary<Int32, Task> guideTaskDic = new Dictionary<int, Task>();
        /// <summary>
        /// 快任务排序，已完成任务ID列表
        /// </summary>
        public List<Task> guideTaskList = new List<Task>();

        /// <summary>
        /// Current guide chapter and its reward stage as sent by the server; the snapshot sets both
        /// and RecUpdateChapter moves them forward.
        /// </summary>
        public int curGuideTaskChapter = 1;
        public TaskStatusType recGuideTaskReward = TaskStatusType.UnReach;
        /// <summary>
        /// True when the chapter reward counts as received; the snapshot derives it from
        /// recGuideTaskReward, and RecUpdateChapter sets it only when the chapter number did not
        /// change.
        /// </summary>
        public bool HasRecReard = false;
        public bool ChapterEnd = false;

        //活跃度
        public int activity;
        /// <summary>
        /// Set by TaskJumpGo to whether the jumped task is of type WearEquipment.
        /// </summary>
        public bool wearEquip = false;
        //由于存在过关任务在过任务前发的问题，所以加入此字段用于检测是否点击了快任务
        public int enterTaskId = -1;

        /// <summary>
        /// Main type of the recommendation captured just before a main-line or tutorial notice is
        /// applied, so RefreshTutorialTask can detect a switch from MainLine to Tutorial.
        /// </summary>
        private EnumTagType lastRecommendType;
        /// <summary>
        /// Main-line IDs set aside during the current recommendation pass because their target is
        /// already upgrading; SelectFitRecommonTask fills it and clears it once a fitting task is
        /// kept.
        /// </summary>
        private List<int> needRemoveTimeRefId = new List<int>();
        #endregion

        #region 外部接口
        /// <summary>
        /// Resets guide, chapter, recommendation and jump state; the main-line, activity, road and
        /// category collections are left as they are, since the full snapshot clears those itself.
        /// </summary>
        public void Clear()
        {
            recommendTask = null;
            guideTaskDic.Clear();
            guideTaskList.Clear();
            curGuideTaskChapter = 1;
            recGuideTaskReward = TaskStatusType.UnReach;
            HasRecReard = false;
            ChapterEnd = false;
            activity = 0;
            wearEquip = false;
            enterTaskId = -1;
            isWorldMap = false;
        }

        /// <summary>
        /// Rebuilds task state from the full snapshot. Main-line tasks are filed first and
        /// canReceiveTaskList sorted; recommendTaskList is then built by checking mainLineTaskDic
        /// against the table, and the recommendation is computed only after activity, box, chapter
        /// and guide data are in place, so every input of RefreshRecommonTask is current.
        /// </summary>
        public void Recv_024_001_TaskListRes(global::GC2GS.p024_TaskOp.GC2GS_024_001_TaskListRes _msg)
        {
            mainLineTaskDic.Clear();
            recommendTaskList.Clear();
            canReceiveTaskList.Clear();
            buildTaskList.Clear();
            militaryTaskList.Clear();
            researchTaskList.Clear();
            challengeTaskList.Clear();
            growUpTaskList.Clear();
            otherTaskList.Clear();

            // Dropping the old recommendation makes RefreshRecommonTask choose from scratch
            // instead of keeping a task from the previous state.
            recommendTask = null;
            int index = 0;
            // Each info is filed by state into the category lists and canReceiveTaskList; the
            // lists were emptied above, so they end up holding only this snapshot.
            for (index = 0; index < _msg.getMainLineInfos().Count; index++)
            {
                RefreshMainLineTask(_msg.getMainLineInfos()[index]);
            }
            // Sorted so that canReceiveTaskList[0] is the lowest claimable ID, which
            // RefreshRecommonTask picks.
            canReceiveTaskList.Sort();
            for (int i = 0; i < TaskRecommendDocTable.Count; i++)
            {
                var recommendTaskRef = TaskRecommendDocTable.TaskRecommendDocs(i);
                int recommendid = recommendTaskRef.TaskId;
                // Only unreached main-line tasks qualify; the Contains check keeps an ID listed
                // twice in the table from appearing twice.
                if (mainLineTaskDic.ContainsKey(recommendid) && mainLineTaskDic[recommendid].state == TaskStatusType.UnReach && !recommendTaskList.Contains(recommendid))
                    recommendTaskList.Add(recommendid);
            }

            activityTaskDic.Clear();
            for (index = 0; index < _msg.getActivityInfos().Count; index++)
            {
                RefreshActivityTask(_msg.getActivityInfos()[index]);
            }

            activity = _msg.getActivity();
            activityBoxDic.Clear();
            // Boxes are rebuilt from scratch after the activity value, as activity tasks are
            // above.
            for (index = 0; index < _msg.getActivityBoxInfos().Count; index++)
            {
                RefreshActivityTaskBox(_msg.getActivityBoxInfos()[index]);
            }

            curGuideTaskChapter = _msg.getChapterTaskInfo().getChapterId();
            // The server's reward stage is read as a TaskStatusType and compared against its
            // members below and in the guide checks.
            recGuideTaskReward = (TaskStatusType)_msg.getChapterTaskInfo().getRewardStage();
            RefreshGuideTask(_msg.getTutorialInfos());
            // Derived only after recGuideTaskReward has been assigned from the same snapshot.
            HasRecReard = recGuideTaskReward == TaskStatusType.Recieved;
            RefreshRecommonTask();
            // Called after all task state is rebuilt and before the UPDATE_TASK broadcast.
            Singleton<UnlockFunctionMgr>.instance.Init();
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_TASK, null);
        }

        /// <summary>
        /// Applies one changed task. Its main type comes from TaskListDocTable rather than from the
        /// message and decides which collection, refresh and event are used; types outside the four
        /// cases change nothing.
        /// </summary>
        public void Recv_100_030_UpdateTaskNoticeRes(GC2GS_100_030_UpdateTaskNoticeRes _msg)
        {
            TaskListDoc taskRef = TaskListDocTable.TaskListDocsByKey(_msg.getNewTaskInfo().getTaskId());
            switch (taskRef.TaskMainType)
            {
                case EnumTagType.MainLine:
                    // Captured before the refresh can change recommendTask; it is only updated
                    // when a recommendation existed, so after a null recommendation the earlier
                    // type is still held.
                    if (recommendTask != null)
                        lastRecommendType = recommendTask.taskRef.TaskMainType;

                    RefreshMainLineTask(_msg.getNewTaskInfo());
                    // RefreshMainLineTask may have appended an ID to canReceiveTaskList; resorting
                    // keeps its first entry the lowest ID.
                    canReceiveTaskList.Sort();
                    RefreshRecommonTask();
                    SlgMsgSend.SendMsg(SlgMsgType.UPDATE_MAINLINE_TASK, null);

                    // Runs after the recommendation is recomputed, comparing the new type against
                    // lastRecommendType.
                    RefreshTutorialTask();
                    break;
                case EnumTagType.Activity:
                    RefreshActivityTask(_msg.getNewTaskInfo());
                    // The indexer cannot miss, because RefreshActivityTask has just added the ID
                    // if it was absent; the updated Task travels with the event.
                    Task activityTask = activityTaskDic[_msg.getNewTaskInfo().getTaskId()];
                    SlgMsgSend.SendMsg(SlgMsgType.UPDATE_ACTIVITY_TASK, activityTask);
                    break;
                case EnumTagType.Tutorial:
                    if (recommendTask != null)
                        lastRecommendType = recommendTask.taskRef.TaskMainType;

                    // Only tasks already in guideTaskList move in the list; if the changed task
                    // was the recommendation it is cleared so that RefreshRecommonTask chooses
                    // again.
                    RefreshSingleGuideTask(_msg.getNewTaskInfo());
                    RefreshRecommonTask();
                    SlgMsgSend.SendMsg(SlgMsgType.UPDATE_GUIDE_TASK, null);

                    RefreshTutorialTask();
                    break;
                case EnumTagType.RoadToConquest:
                    RefreshRoadToConquestTask(_msg.getNewTaskInfo());
                    SlgMsgSend.SendMsg(SlgMsgType.UPDATE_ROAD_TO_CONQUEST, null);
                    break;
            }
        }

        /// <summary>
        /// 推荐任务由主线切换到新手任务时触发引导
        /// </summary>
        void RefreshTutorialTask()
        {
            // Fires only for a MainLine-to-Tutorial change; a tutorial recommendation that stays
            // tutorial does not request another trigger.
            if (recommendTask != null && lastRecommendType == EnumTagType.MainLine && recommendTask.taskRef.TaskMainType == EnumTagType.Tutorial)
            {
                Singleton<TutorialMgr>.instance.ReqTriggerTutorial();
            }
        }

        /// <summary>
        /// 更新活动任务宝箱
        /// </summary>
        /// <param name="_msg"></param>
        public void Recv_100_031_UpdateActivityBoxNoticeRes(GC2GS.p100_NoticeOp.GC2GS_100_031_UpdateActivityBoxNoticeRes _msg)
        {
            // Creates the box if its ID is new, otherwise updates it in place, before the box
            // event is sent.
            RefreshActivityTaskBox(_msg.getBoxInfo());
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_TASK_BOX, null);
        }

        public void Recv_100_046_TaskActivityValueNoticeRes(GC2GS.p100_NoticeOp.GC2GS_100_046_TaskActivityValueNoticeRes _msg)
        {
            // The notice carries the whole activity value, which replaces the stored one.
            activity = _msg.getActivity();
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_TASK_ACTIVITY, null);
        }
        #endregion
        #region 内部接口

        /// <summary>
        /// 刷新主线任务
        /// </summary>
        /// <param name="_data"></param>
        void RefreshMainLineTask(GC2GS.GC2GS_TaskInfo _data)
        {
            Task task = null;
            if (!mainLineTaskDic.TryGetValue(_data.getTaskId(), out task))
            {
                task = new Task();
                mainLineTaskDic.Add(_data.getTaskId(), task);
            }
            task.SetData(_data);
            if (task.taskRef.TaskMainType == EnumTagType.MainLine)
            {
                int refId = task.refId;
                // Example: ID 105 of type Build arriving as UnReach is added to buildTaskList; a
                // later Reach notice moves 105 into canReceiveTaskList and out of buildTaskList;
                // Recieved removes it from canReceiveTaskList and the dictionary.
                switch (task.state)
                {
                    case TaskStatusType.UnReach:
                        switch (task.taskRef.MainTaskType)
                        {
                            case EnumMainTaskType.Build:
                                // The Contains checks make repeated UnReach notices for the same
                                // ID add it only once.
                                if (!buildTaskList.Contains(refId))
                                {
                                    buildTaskList.Add(refId);
                                }
                                break;
                            case EnumMainTaskType.Military:
                                if (!militaryTaskList.Contains(refId))
                                {
                                    militaryTaskList.Add(refId);
                                }
                                break;
                            case EnumMainTaskType.Research:
                                if (!researchTaskList.Contains(refId))
                                {
                                    researchTaskList.Add(refId);
                                }
                                break;
                            case EnumMainTaskType.Challenge:
                                if (!challengeTaskList.Contains(refId))
                                {
                                    challengeTaskList.Add(refId);
                                }
                                break;
                            case EnumMainTaskType.GrowUp:
                                if (!growUpTaskList.Contains(refId))
                                {
                                    growUpTaskList.Add(refId);
                                }
                                break;
                            case EnumMainTaskType.Other:
                                if (!otherTaskList.Contains(refId))
                                {
                                    otherTaskList.Add(refId);
                                }
                                break;
                        }
                        break;
                    // Recieved does not touch the category lists, so removal from the type list
                    // has to happen at this stage.
                    case TaskStatusType.Reach:
                        if (!canReceiveTaskList.Contains(refId))
                        {
                            canReceiveTaskList.Add(refId);
                        }
                        if (recommendTaskList.Contains(task.refId))
                        {
                            recommendTaskList.Remove(task.refId);
                        }
                        switch (task.taskRef.MainTaskType)
                        {
                            case EnumMainTaskType.Build:
                                if (buildTaskList.Contains(refId))
                                {
                                    buildTaskList.Remove(refId);
                                }
                                break;
                            case EnumMainTaskType.Military:
                                if (militaryTaskList.Contains(refId))
                                {
                                    militaryTaskList.Remove(refId);
                                }
                                break;
                            case EnumMainTaskType.Research:
                                if (researchTaskList.Contains(refId))
                                {
                                    researchTaskList.Remove(refId);
                                }
                                break;
                            case EnumMainTaskType.Challenge:
                                if (challengeTaskList.Contains(refId))
                                {
                                    challengeTaskList.Remove(refId);
                                }
                                break;
                            case EnumMainTaskType.GrowUp:
                                if (growUpTaskList.Contains(refId))
                                {
                                    growUpTaskList.Remove(refId);
                                }
                                break;
                            case EnumMainTaskType.Other:
                                if (otherTaskList.Contains(refId))
                                {
                                    otherTaskList.Remove(refId);
                                }
                                break;
                        }
                        break;
                    case TaskStatusType.Recieved:
                        // A received task can no longer be recommended; clearing recommendTask
                        // lets the next RefreshRecommonTask pick another.
                        if (recommendTask != null && recommendTask.refId == refId)
                            recommendTask = null;
                        // A Recieved notice for an ID not in canReceiveTaskList fails the removal
                        // and is logged; the task is removed from the dictionary in either case.
                        bool isRemove = canReceiveTaskList.Remove(refId);
                        if (!isRemove)
                        {
                            UnityEngine.Debug.LogError("已完成列表没有找到该任务， ID ：" + task.refId);
                        }
                        mainLineTaskDic.Remove(task.refId);
                        // The Task object is sent after removal, so listeners get its final data
                        // while the dictionary no longer holds it.
                        SlgMsgSend.SendMsg(SlgMsgType.UPDATE_MAIN_TASK_RECIEVE, task);
                        break;
                }
            }
        }

        /// <summary>
        /// Applies a batch of main-line changes on top of the current state; nothing is cleared
        /// first, and one sort, one recommendation pass and one UPDATE_MAINLINE_TASK event follow
        /// the whole batch.
        /// </summary>
        public void Recv_100_044_MainLineTaskListNoticeRes(GC2GS.p100_NoticeOp.GC2GS_100_044_MainLineTaskListNoticeRes _msg)
        {
            int index = 0;
            for (index = 0; index < _msg.getTaskInfos().Count; index++)
            {
                RefreshMainLineTask(_msg.getTaskInfos()[index]);
            }
            canReceiveTaskList.Sort();

            RefreshRecommonTask();
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_MAINLINE_TASK, null);
        }

        /// <summary>
        /// Replaces the road-to-conquest dictionary with the listed tasks; this handler sends no
        /// event of its own.
        /// </summary>
        public void Recv_100_059_ConquerTaskListNoticeRes(GC2GS.p100_NoticeOp.GC2GS_100_059_ConquerTaskListNoticeRes _msg)
        {
            roadToConquestTaskDic.Clear();
            for (int i = 0; i < _msg.getTaskList().Count; i++)
            {
                RefreshRoadToConquestTask(_msg.getTaskList()[i]);
            };
        }

        /// <summary>
        /// Create-or-update by task ID; activity tasks are never removed here, whatever their
        /// state.
        /// </summary>
        void RefreshActivityTask(GC2GS.GC2GS_TaskInfo _data)
        {
            Task task = null;
            if (!activityTaskDic.TryGetValue(_data.getTaskId(), out task))
            {
                task = new Task();
                activityTaskDic.Add(_data.getTaskId(), task);
            }
            task.SetData(_data);
        }

        /// <summary>
        /// Same create-or-update pattern for road-to-conquest tasks, keyed by task ID.
        /// </summary>
        void RefreshRoadToConquestTask(GC2GS.GC2GS_TaskInfo _data)
        {
            Task task = null;
            if (!roadToConquestTaskDic.TryGetValue(_data.getTaskId(), out task))
            {
                task = new Task();
                roadToConquestTaskDic.Add(_data.getTaskId(), task);
            }
            task.SetData(_data);
        }

        /// <summary>
        /// Same pattern for boxes, keyed by box ID and updated through ActivityTaskBox.SetData.
        /// </summary>
        void RefreshActivityTaskBox(GC2GS.GC2GS_ActivityTaskBoxInfo _data)
        {
            ActivityTaskBox box = null;
            if (!activityBoxDic.TryGetValue(_data.getBoxId(), out box))
            {
                box = new ActivityTaskBox();
                activityBoxDic.Add(_data.getBoxId(), box);
            }
            box.SetData(_data);
        }

        /// <summary>
        /// A null list leaves the previous guide state untouched, while an empty list clears it. If
        /// the same ID appears twice, the one Task object is updated and kept once in the list.
        /// </summary>
        /// <summary>
        /// The guide (tutorial) task list sent on its own, as in the full task snapshot.
        /// </summary>
        public void Recv_100_040_TutorialTaskNoticeRes(GC2GS.p100_NoticeOp.GC2GS_100_040_TutorialTaskNoticeRes _msg)
        {
            // The recommendation is recomputed after the guide list changes, because guide tasks
            // are its first candidates.
            RefreshGuideTask(_msg.getTutorialInfos());
            RefreshRecommonTask();
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_GUIDE_TASK, null);
        }

        /// <summary>
        /// Rebuilds guideTaskDic and guideTaskList from a full list; guideTaskList is re-sorted
        /// with SortTaskByRecived after each insert, so it ends up in that order.
        /// </summary>
        public void RefreshGuideTask(List<GC2GS.GC2GS_TaskInfo> _taskList)
        {
            if (_taskList != null)
            {
                guideTaskDic.Clear();
                guideTaskList.Clear();
                for (int i = 0; i < _taskList.Count; i++)
                {
                    GC2GS.GC2GS_TaskInfo taskInfo = _taskList[i];
                    Task task = null;
                    if (!guideTaskDic.TryGetValue(taskInfo.getTaskId(), out task))
                    {
                        task = new Task();
                        guideTaskDic.Add(taskInfo.getTaskId(), task);
                    }
                    task.SetData(taskInfo);

                    // Matched on taskRef.Id, and the list holds the same Task objects as the
                    // dictionary, so a state change made through either is seen by both.
                    var findIndex = guideTaskList.FindIndex(x => x.taskRef.Id == taskInfo.getTaskId());
                    if (findIndex != -1)
                    {
                        guideTaskList[findIndex] = task;
                    }
                    else
                    {
                        guideTaskList.Add(task);
                    }

                    guideTaskList.Sort(SortTaskByRecived);
                }
            }

        }

        /// <summary>
        /// Unlike RefreshGuideTask, a task missing from guideTaskList is added only to
        /// guideTaskDic; the list and its sort change only for tasks the last full list contained.
        /// </summary>
        void RefreshSingleGuideTask(GC2GS.GC2GS_TaskInfo _data)
        {
            Task task = null;
            if (!guideTaskDic.TryGetValue(_data.getTaskId(), out task))
            {
                task = new Task();
                guideTaskDic.Add(_data.getTaskId(), task);
            }
            task.SetData(_data);
            if (recommendTask != null && recommendTask.refId == task.refId)
                recommendTask = null;

            var findIndex = guideTaskList.FindIndex(x => x.taskRef.Id == _data.getTaskId());
            if (findIndex != -1)
            {
                guideTaskList[findIndex] = task;
                // Resorted because the new state can move the task, for example from UnReach to
                // Reach, which sorts first.
                guideTaskList.Sort(SortTaskByRecived);
            }
        }

        /// <summary>
        /// 刷新任务推荐
        /// </summary>
        public void RefreshRecommonTask()
        {
            // Filled only once, in table order; a task's index in this list is its recommendation
            // rank.
            if (allRecommonList.Count == 0)
            {
                for (int i = 0; i < TaskRecommendDocTable.Count; i++)
                {
                    allRecommonList.Add(TaskRecommendDocTable.TaskRecommendDocs(i).TaskId);
                }
            }

            //取得推荐快任务
            foreach (var item in guideTaskList)
            {
                // Received guide tasks and those absent from the table are never candidates.
                if (item.state == TaskStatusType.Recieved || !allRecommonList.Contains(item.refId))
                    continue;
                // A non-tutorial recommendation is always replaced by the first qualifying guide
                // task; later ones replace it only when earlier in the table. Example: table order
                // 50, 30, 70, guide tasks 70 and 30 unreceived and a main-line recommendation: 70
                // replaces it, then 30 replaces 70 because index 1 is below index 2.
                if (recommendTask == null || recommendTask.state == TaskStatusType.Recieved || 
                    recommendTask.taskRef.TaskMainType != EnumTagType.Tutorial ||
                    !allRecommonList.Contains(recommendTask.refId) || allRecommonList.IndexOf(recommendTask.refId) > allRecommonList.IndexOf(item.refId))
                    recommendTask = item;
            }

            // Main-line tasks are considered only when no tutorial task holds the recommendation.
            if (recommendTask == null || recommendTask.taskRef.TaskMainType != EnumTagType.Tutorial)
            {
                //取得推荐主线任务
                foreach (var item in mainLineTaskDic.Values)
                {
                    if (item.state == TaskStatusType.Recieved || !allRecommonList.Contains(item.refId))
                        continue;
                    // Skips tasks set aside by SelectFitRecommonTask earlier in the current pass.
                    if (needRemoveTimeRefId.Contains(item.refId))
                        continue;
                    if (recommendTask == null || recommendTask.state == TaskStatusType.Recieved
                        || !allRecommonList.Contains(recommendTask.refId) || allRecommonList.IndexOf(recommendTask.refId) > allRecommonList.IndexOf(item.refId))
                        recommendTask = item;
                }

                // When this block runs, a claimable main-line task always beats an unreached one;
                // the list is sorted, so the lowest claimable ID is taken, and the return skips
                // SelectFitRecommonTask, whose check applies only to tasks not in Reach.
                if (canReceiveTaskList.Count > 0)
                {
                    recommendTask = mainLineTaskDic[canReceiveTaskList[0]];
                    return;
                }
            }
            // Fallback when no table-listed task is available: any unreceived main-line task,
            // ordered by SortTask. Tasks outside the recommend table can be chosen here; tasks in
            // needRemoveTimeRefId are left out.
            if (recommendTask == null)
            {
                //推荐任务优先级排序
                var taskList = new List<Task>();
                foreach (var item in mainLineTaskDic.Values)
                {
                    // Received tasks and set-aside tasks are left out of the fallback candidates.
                    if (item.state != TaskStatusType.Recieved && !needRemoveTimeRefId.Contains(item.refId))
                        taskList.Add(item);
                }
                if (taskList.Count > 0)
                {
                    // SortTask puts the lowest RecommendPriority first and breaks ties by the
                    // lower refId.
                    taskList.Sort(SortTask);
                    recommendTask = taskList[0];
                }
            }
            // Reached on every path except the claimable-task return above.
            SelectFitRecommonTask();
        }

        /// <summary>
        /// Checks whether an unreached main-line recommendation is already in progress, meaning its
        /// building, ordnance, astrology or science target reports IsUpgrade. If so, the ID is set
        /// aside, the recommendation cleared and RefreshRecommonTask rerun; it skips set-aside IDs
        /// and calls back here, until a task passes the check or none is left. When none is left,
        /// the first set-aside task is recommended.
        /// </summary>
        public void SelectFitRecommonTask()
        {
            if (recommendTask != null && recommendTask.taskRef.TaskMainType == EnumTagType.MainLine && recommendTask.state != TaskStatusType.Reach)
            {
                bool needRemove = false;
                switch (recommendTask.taskBaseRef.TaskType)
                {
                    case EnumTaskType.SingleBuildingUpgrade:
                        // RequireList(0) is a building reference ID; its value cast to
                        // EnumBuildingType decides how the building instance is found.
                        int buildRefId = recommendTask.taskRef.RequireList(0);
                        BaseBuildingModel bm = null;
                        switch ((EnumBuildingType)(sbyte)buildRefId)
                        {
                            // For these types every building of the type is fetched and the
                            // highest-level one, first under SortBuildLevel, is checked.
                            case EnumBuildingType.GoldMine:
                            case EnumBuildingType.Sawmill:
                            case EnumBuildingType.Quarry:
                            case EnumBuildingType.Smelt:
                            case EnumBuildingType.Farm:
                                List<BaseBuildingModel> list = Singleton<CityBuildModel>.instance.GetSameTypeBuilding(buildRefId);
                                list.Sort(SortBuildLevel);
                                if (list.Count > 0)
                                    bm = list[0];
                                break;
                            // Other types are found through the city view of the building type and
                            // the instance ID of its collider.
                            default:
                                BuildingInfo ref2 = SLGGame.RefData.BuildingInfoTable.BuildingInfosByKey(buildRefId);
                                CityBuildingView view = CityBuildMgr.instance.GetCityBuildingView(ref2.BuildingType);
                                if (view != null)
                                {
                                    bm = Singleton<CityBuildModel>.instance.GetBuildingInfoByViewId(view.ColliderGo.GetInstanceID());
                                }
                                break;
                        }
                        
                        if (bm != null)
                        {
                            // With no building found, needRemove stays false and the task is kept.
                            needRemove = bm.IsUpgrade;
                        }
                        // A requirement of building ID 1 is never set aside.
                        if (buildRefId == 1)
                            needRemove = false;
                        break;
                    case EnumTaskType.OrdnanceStudy:
                        // The model is looked up by the required ID minus one, here and in the two
                        // cases below.
                        int apparatusID = recommendTask.taskRef.RequireList(0) - 1;
                        var apparatusModel = Singleton<ApparatusModel>.instance.GetApparatusById(apparatusID);
                        if (apparatusModel != null)
                        {
                            needRemove = apparatusModel.IsUpgrade;
                        }
                        break;
                    case EnumTaskType.AstrologyStudy:
                        int astrologyID = recommendTask.taskRef.RequireList(0) - 1;
                        var astrologyModel = Singleton<AstrologyModel>.instance.GetCurrentScienceItemModelByRefId(astrologyID);
                        if (astrologyModel != null)
                        {
                            needRemove = astrologyModel.IsUpgrade;
                        }
                        break;
                    case EnumTaskType.DevelopmentScience:
                        int scienceId = recommendTask.taskRef.RequireList(0) - 1;
                        var scienceModel = Singleton<ScienceModel>.instance.GetCurrentScienceItemModelByRefId(scienceId);
                        if (scienceModel != null)
                        {
                            needRemove = scienceModel.IsUpgrade;
                        } 
                        break;
                }
                if (needRemove)
                {
                    // Example: recommendation 210 has its building upgrading; 210 is set aside,
                    // the next pass may pick 220, and if 220 passes the list is cleared; if no
                    // candidate remains, the block at the end recommends 210 after all.
                    needRemoveTimeRefId.Add(recommendTask.refId);
                    recommendTask = null;
                    RefreshRecommonTask();
                }
                else
                {
                    // A fitting task ends the pass, so set-aside IDs are forgotten and can be
                    // recommended again on a later refresh.
                    needRemoveTimeRefId.Clear();
                }
            }
            else if (recommendTask != null)
            {
                needRemoveTimeRefId.Clear();
            }
            if (recommendTask == null && needRemoveTimeRefId.Count > 0)
            {
                // Falls back to the first set-aside task when every other candidate was excluded,
                // so the recommendation ends non-null whenever something was set aside.
                recommendTask = mainLineTaskDic[needRemoveTimeRefId[0]];
                needRemoveTimeRefId.Clear();
            }
        }

        /// <summary>
        /// Orders buildings by level descending, then BuildingUid ascending; levels 3, 5, 5 with
        /// UIDs 9, 7, 4 sort as (5,4), (5,7), (3,9).
        /// </summary>
        private int SortBuildLevel(BaseBuildingModel _b1,BaseBuildingModel _b2)
        {
            int result;
            result = _b2.Level.CompareTo(_b1.Level);
            if(result == 0)
            {
                result = _b1.BuildingUid.CompareTo(_b2.BuildingUid);
            }
            return result;
        }

        /// <summary>
        /// 任务排序优先级
        /// </summary>
        /// <param name="_t1"></param>
        /// <param name="_t2"></param>
        /// <returns></returns>
        public static int SortTask(Task _t1, Task _t2)
        {
            //优先级
            int result = _t1.taskRef.RecommendPriority.CompareTo(_t2.taskRef.RecommendPriority);
            // Ties on RecommendPriority are broken by ascending refId, so distinct tasks never
            // compare equal.
            if (result == 0)
            {
                result = _t1.refId.CompareTo(_t2.refId);
            }
            return result;
        }

        /// <summary>
        /// 快任务排序优先级(任务已完成，已推荐，任务状态，任务ID升序)
        /// </summary>
        /// <param name="_t1"></param>
        /// <param name="_t2"></param>
        /// <returns></returns>
        public static int SortTaskByRecived(Task _t1, Task _t2)
        {
            // Each stage maps a condition to -1 or 1 and compares, so matching tasks sort first:
            // Reach tasks, then recommended ones, then UnReach ones, then ascending refId.
            // Example, with none marked isRecommend: received task 5, unreached task 9 and reached
            // task 12 sort as 12, 9, 5.
            int result = 0;
            if (result == 0)
            {
                int r1 = _t1.state==TaskStatusType.Reach?-1:1;
                int r2 = _t2.state == TaskStatusType.Reach ? -1 : 1;
                result = r1.CompareTo(r2);
            }

            if (result == 0)
            {
                int r1 = _t1.isRecommend ? -1 : 1;
                int r2 = _t2.isRecommend ? -1 : 1;
                result = r1.CompareTo(r2);
            }

            if (result == 0)
            {
                int r1 = _t1.state == TaskStatusType.UnReach ? -1 : 1;
                int r2 = _t2.state == TaskStatusType.UnReach ? -1 : 1;
                result = r1.CompareTo(r2);
            }

            if (result == 0)
            {
                result = _t1.refId.CompareTo(_t2.refId);
            }
            return result;
        }

        /// <summary>
        /// Builds the format arguments for the task's TaskDes text: depending on TaskType, chosen
        /// slots get localized names from reference tables, then each slot up to RequireListLength
        /// still empty gets the raw requirement number. Example: MultipleBuildingsUpgrade with
        /// requirements 3, a building ID and 5 gives "3", the building's localized name and "5".
        /// </summary>
        public string GetTaskDesc(Task task)
        {
            string[] reArr = new string[task.taskRef.RequireListLength];
            string sbd = string.Empty;
            switch (task.taskRef.TaskType)
            {
                case EnumTaskType.PassLevel:
                case EnumTaskType.SweepLevelTimes:
                    // Level tasks get two extra slots: slot 0 the level name, slot 2 the localized
                    // dungeon type and slot 3 the chapter and level number joined by a hyphen;
                    // slot 1, when within RequireListLength, gets the raw requirement.
                    reArr = new string[task.taskRef.RequireListLength + 2];
                    var levelRef = LevelDocTable.LevelDocsByKey(task.taskRef.RequireList(0));
                    reArr[0] = SLGLanguageSqlite.instance.GetLanguage(levelRef.Name);
                    // Enum-valued requirements are localized through keys built from a prefix and
                    // the enum member name.
                    sbd = StringUtil.StringBuild("EnumDungeonsType_", ((EnumDungeonsType)levelRef.DungeonsType).ToString());
                    reArr[2] = SLGLanguageSqlite.instance.GetLanguage(sbd);
                    reArr[3] = StringUtil.StringBuild(levelRef.SceneChapterId, "-", levelRef.LevelNum);
                    break;
                case EnumTaskType.SingleBuildingUpgrade:
                    var buildRef1 = BuildingInfoTable.BuildingInfosByKey(task.taskRef.RequireList(0));
                    reArr[0] = SLGLanguageSqlite.instance.GetLanguage(buildRef1.BuildingName);
                    // A second requirement of 1 switches to the TaskFirstBuilding text, formatted
                    // with the building name alone.
                    if (task.taskRef.RequireList(1) == 1)
                    {
                        return SLGLanguageSqlite.instance.getLanguage("TaskFirstBuilding", reArr[0]);
                    }
                    break;
                case EnumTaskType.MultipleBuildingsUpgrade:
                    var buildRef2 = BuildingInfoTable.BuildingInfosByKey(task.taskRef.RequireList(1));
                    reArr[1] = SLGLanguageSqlite.instance.GetLanguage(buildRef2.BuildingName);
                    break;
                case EnumTaskType.OrdnanceStudy:
                    var ordnanceRef = ArmyApparatusTable.ArmyApparatussByKey(task.taskRef.RequireList(0));
                    reArr[0] = SLGLanguageSqlite.instance.GetLanguage(ordnanceRef.Appname);
                    // A second requirement of 0 switches to the TaskUnlockInstrument text,
                    // formatted with the ordnance name alone.
                    if (task.taskRef.RequireList(1) == 0)
                    {
                        return SLGLanguageSqlite.instance.getLanguage("TaskUnlockInstrument", reArr[0]);
                    }
                    break;
                case EnumTaskType.AstrologyStudy:
                    var skillRef = SkillLevelTable.SkillLevelsByKey(task.taskRef.RequireList(0));
                    reArr[0] = SLGLanguageSqlite.instance.GetLanguage(skillRef.Name);
                    break;
                case EnumTaskType.HeroGatherQuality:
                    sbd = StringUtil.StringBuild("EnumHeroQuality_", ((EnumHeroQuality)task.taskRef.RequireList(1)).ToString());
                    reArr[1] = SLGLanguageSqlite.instance.GetLanguage(sbd);
                    break;
                case EnumTaskType.KillAssignWildMonsterTimes:
                    var monsterRef = GrandMapMonsterTable.GrandMapMonstersByKey(task.taskRef.RequireList(1));
                    reArr[1] = SLGLanguageSqlite.instance.GetLanguage(monsterRef.NameKey);
                    break;
                case EnumTaskType.PassLevelTimes:
                    sbd = StringUtil.StringBuild("EnumDungeonsType_", ((EnumDungeonsType)task.taskRef.RequireList(0)).ToString());
                    reArr[0] = SLGLanguageSqlite.instance.GetLanguage(sbd);
                    break;
                case EnumTaskType.ResourceGather:
                    sbd = StringUtil.StringBuild("EnumMapObjectElement_", ((EnumMapObjectElement)task.taskRef.RequireList(1)).ToString());
                    reArr[1] = SLGLanguageSqlite.instance.GetLanguage(sbd);
                    break;
                case EnumTaskType.GatherAssignWildResource:
                    sbd = StringUtil.StringBuild("EnumMapObjectElement_", ((EnumMapObjectElement)task.taskRef.RequireList(0)).ToString());
                    reArr[0] = SLGLanguageSqlite.instance.GetLanguage(sbd);
                    break;
                case EnumTaskType.HeroShopBuy:
                    var shopRef = ShopTable.ShopsByKey(task.taskRef.RequireList(0));
                    reArr[0] = SLGLanguageSqlite.instance.GetLanguage(shopRef.Name);
                    break;
                case EnumTaskType.RecruitSoldier:
                case EnumTaskType.RecruitMagicSoldier:
                    var heroRef = ActorTable.ActorsByKey(task.taskRef.RequireList(0));
                    reArr[0] = SLGLanguageSqlite.instance.GetLanguage(heroRef.Name);
                    break;
                case EnumTaskType.DiamondDraw:
                    sbd = StringUtil.StringBuild("EnumAltarType_", ((EnumAltarType)task.taskRef.RequireList(0)).ToString());
                    reArr[0] = SLGLanguageSqlite.instance.GetLanguage(sbd);
                    break;
                case EnumTaskType.EquipmentQuality:
                    sbd = StringUtil.StringBuild("EnumQuality_", ((EnumQuality)task.taskRef.RequireList(0)).ToString());
                    reArr[0] = SLGLanguageSqlite.instance.GetLanguage(sbd);
                    break;
                case EnumTaskType.TreasureQuality:
                    sbd = StringUtil.StringBuild("EnumQuality_", ((EnumQuality)task.taskRef.RequireList(0)).ToString());
                    reArr[0] = SLGLanguageSqlite.instance.GetLanguage(sbd);
                    break;
                case EnumTaskType.DevelopmentScience:
                    var science = ScienceDocTable.ScienceDocsByKey(task.taskRef.RequireList(0));
                    // The science row's ScienceId leads to the science type row, whose name is
                    // what the text shows.
                    var scienceType = ScienceTypeDocTable.ScienceTypeDocsByKey(science.ScienceId);
                    reArr[0] = SLGLanguageSqlite.instance.GetLanguage(scienceType.ScienceName);
                    break;
            }
            // Fills only up to RequireListLength, so the extra slots of level tasks keep what the
            // switch put there.
            for (int i = 0; i < task.taskRef.RequireListLength; i++)
            {
                var str = reArr[i];
                if (string.IsNullOrEmpty(str))
                    reArr[i] = task.taskRef.RequireList(i).ToString();
            }
            // getLanguage takes the text key plus the argument array built above.
            return SLGLanguageSqlite.instance.getLanguage(task.taskBaseRef.TaskDes, reArr);
        }

        /// <summary>
        /// Set by building jumps before switching to the main city, recording whether the world map
        /// was the main view at that moment.
        /// </summary>
        public bool isWorldMap;

        /// <summary>
        /// 任务界面快速跳转
        /// </summary>
        /// <param name="task"></param>
        public void TaskJumpGo(Task task)
        {
            // pos starts at (-1, -1); a lookup result with x or y at least 0 counts as found, and
            // anything else as nothing found.
            int refId = 0;
            UnityEngine.Vector2 pos = new UnityEngine.Vector2(-1f, -1f);
            // Both values are recorded before any early return, so they describe the last jump
            // even when the tutorial gate below only opens the main city.
            wearEquip = task.taskRef.TaskType == EnumTaskType.WearEquipment;
            enterTaskId = task.taskRef.Id;
            if (Singleton<TutorialMgr>.instance.tutorialToggle)
            {
                // With the tutorial toggle on, tasks 401 and 601 only open the main city while
                // GetTutorialInfo returns false for the ID paired with each.
                if (enterTaskId == 401 && !Singleton<TutorialMgr>.instance.GetTutorialInfo(1027) || enterTaskId == 601 && !Singleton<TutorialMgr>.instance.GetTutorialInfo(1028))
                {
                    SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.GoToMainCity(true, false);
                    return;
                }
            }
            // Cleared for each jump that gets past the tutorial gate.
            Singleton<TutorialMgr>.instance.needTriggerTutorial = false;
            switch (task.taskRef.TaskType)
            {
                case EnumTaskType.PassLevel:
                case EnumTaskType.SweepLevelTimes:
                    refId = task.taskRef.RequireList(0);
                    var levelDoc = LevelDocTable.LevelDocsByKey(refId);
                    // For a locked level, an Elite level with no Elite progress (-1) shows a lock
                    // tip and opens the Normal chapter; otherwise a tip is shown and the chapter
                    // window opens at the current open level of the same dungeon type.
                    if (false == Singleton<LevelMgr>.instance.IsOpenLevel(levelDoc))
                    {
                        if(levelDoc.DungeonsType == EnumDungeonsType.Elite)
                        {
                            int i = Singleton<LevelMgr>.instance.SceneProgress(EnumDungeonsType.Elite);
                            if (i == -1)
                            {
                                //indicate the gui
                                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("LevelLockedDungeon"));
                                SLGBasicUIWnd<GUIWndChapter, GUIMonoChapter>.instance.OpenLatestWnd(EnumDungeonsType.Normal);
                                return;
                            }
                        }
                        //indicate the gui
                        SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("TaskCheckpointRemind"));
                        var currentOpenLevelID = Singleton<LevelMgr>.instance.GetCurrentOpenLevel(levelDoc.DungeonsType);
                        SLGBasicUIWnd<GUIWndChapter, GUIMonoChapter>.instance.OpenWndByLevelID(currentOpenLevelID);
                    }
                    else
                    {
                        SLGBasicUIWnd<GUIWndChapter, GUIMonoChapter>.instance.OpenWndByLevelID(refId);
                    }
                    break;
                case EnumTaskType.SingleBuildingUpgrade:
                    // Read before GoToMainCity, because that call changes the main view.
                    isWorldMap = _ATWCGBasicUIScene<WCGGUISceneMain>.instance.MainType == SLGUIViewType.WORLDMAP;
                    SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.GoToMainCity(true, true);
                    refId = task.taskRef.RequireList(0);
                    var buildRef1 = SLGGame.RefData.BuildingInfoTable.BuildingInfosByKey(refId);
                    // The function type is matched by the building type's enum member name.
                    var function = (EnumFunctionType)Enum.Parse(typeof(EnumFunctionType), buildRef1.BuildingType.ToString());
                    if (Singleton<UnlockFunctionMgr>.instance.IsUnlock(function, false))
                    {
                        List<BaseBuildingModel> list = Singleton<CityBuildModel>.instance.GetSameTypeBuilding(refId);
                        BaseBuildingModel fit = null;
                        int maxLevel = 0;
                        // Keeps the highest-level building; maxLevel starts at 0, so only
                        // buildings above level 0 can be chosen, and if none is, an error is
                        // logged.
                        for (var i = 0; i < list.Count; i++)
                        {
                            if (list[i].Level > maxLevel)
                            {
                                fit = list[i];
                                maxLevel = list[i].Level;
                            }
                        } 
                        if(fit != null)
                        {
                            QuickSkipUi.OpenBulidingUpLevel(fit);
                        }
                        else
                        {
                            UnityEngine.Debug.LogError("没有找到对应建筑ID:"+ refId);
                        }
                    }
                    else
                    {
                        // A locked function opens the building shop on the building reference ID
                        // instead.
                        SLGBasicUIWnd<CityBuildGuiWndBuildingShop, CityBuildGuiMonoBuildingShop>.instance.OpenWnd(refId);
                    }
                    break;
                case EnumTaskType.MultipleBuildingsUpgrade:
                    isWorldMap = _ATWCGBasicUIScene<WCGGUISceneMain>.instance.MainType == SLGUIViewType.WORLDMAP;
                    SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.GoToMainCity(true, true);
                    refId = task.taskRef.RequireList(1);
                    var buildRef3 = SLGGame.RefData.BuildingInfoTable.BuildingInfosByKey(refId);
                    var function2 = (EnumFunctionType)Enum.Parse(typeof(EnumFunctionType), buildRef3.BuildingType.ToString());
                    if (Singleton<UnlockFunctionMgr>.instance.IsUnlock(function2, false))
                    {
                        int beCount = Singleton<CityBuildModel>.instance.GetSameTypeBuilding(refId).Count;
                        // Fewer buildings of the type than RequireList(0) sends the player to the
                        // shop to build another.
                        if (beCount < task.taskRef.RequireList(0))
                        {
                            SLGBasicUIWnd<CityBuildGuiWndBuildingShop, CityBuildGuiMonoBuildingShop>.instance.OpenWnd(refId);
                            break;
                        }
                        List<BaseBuildingModel> list = Singleton<CityBuildModel>.instance.GetSameTypeBuilding(refId);
                        BaseBuildingModel fit = null;
                        int maxLevel = int.MaxValue;
                        // Picks the lowest-level building still below the target level
                        // RequireList(2). Example: target 5 and levels 6, 4, 2 picks the level 2
                        // building; if all are at 5 or above, nothing is picked and an error is
                        // logged.
                        for(var i = 0; i < list.Count; i++)
                        {
                            if (list[i].Level >= task.taskRef.RequireList(2))
                                continue;
                            if (list[i].Level < maxLevel)
                            {
                                fit = list[i];
                                maxLevel = list[i].Level;
                            }
                        }
                        if (fit != null)
                        {
                            QuickSkipUi.OpenBulidingUpLevel(fit);
                        }
                        else
                        {
                            UnityEngine.Debug.LogError("没有找到对应建筑ID:" + refId);
                        }
                    }
                    else
                    {
                        SLGBasicUIWnd<CityBuildGuiWndBuildingShop, CityBuildGuiMonoBuildingShop>.instance.OpenWnd(refId);
                    }
                    
                    break;
                case EnumTaskType.OrdnanceStudy:
                    refId = task.taskRef.RequireList(0);
                    // The second IsUnlock argument differs from the building cases above, which
                    // pass false.
                    if (Singleton<UnlockFunctionMgr>.instance.IsUnlock(EnumFunctionType.Ordnance, true))
                    {
                        SLGBasicUIWnd<GUIWndBuildingApparatus, GUIMonoBuildingApparatus>.instance.showWnd(null);
                    }
                    break;
                case EnumTaskType.AstrologyStudy:
                    refId = task.taskRef.RequireList(0);
                    if (Singleton<UnlockFunctionMgr>.instance.IsUnlock(EnumFunctionType.PetSchool, true))
                    {
                        var skillRef = AstrologyDocTable.AstrologyDocsByKey(refId);
                        SLGBasicUIWnd<GUIWndAstrologyResearch, GUIMonoAstrologyResearch>.instance.OpenWnd(skillRef.PassiveType);
                    }
                    break;
                case EnumTaskType.HeroGather:
                case EnumTaskType.HeroGatherQuality:
                    if (Singleton<UnlockFunctionMgr>.instance.IsUnlock(EnumFunctionType.Altar, true))
                    {
                        SLGBasicUIWnd<GUIWndAltar, GUIMonoAltar>.instance.OpenWnd();
                    }
                    break;
                case EnumTaskType.HeroUpgrade:
                case EnumTaskType.HeroRiseStar:
                case EnumTaskType.HeroRiseStage:
                case EnumTaskType.ForgeMaster:
                case EnumTaskType.WearEquipment:
                case EnumTaskType.EquipmentResonanceLevel:
                case EnumTaskType.MosaicRune:
                    SLGBasicUIWnd<GUIWndHeroListNew, GUIMonoHeroListNew>.instance.OpenWnd();
                    break;
                case EnumTaskType.KillAssignWildMonsterTimes:
                    // The outcome is handled in TaskCheckMonsterCallBack; the same call serves
                    // KillLevelWildMonsterTimes further down.
                    Singleton<WorldMapMgr>.instance.TaskCheckMonster(enterTaskId, TaskCheckMonsterCallBack);
                    break;
                case EnumTaskType.KillWildMonsterTimes:
                    pos = Singleton<WorldMapResource>.instance.GetNearMonster();
                    // A found monster moves the map to it; otherwise the world map opens with a
                    // tip, as in the other nearest-target cases.
                    if (pos.x >= 0 || pos.y >= 0)
                    {
                        Singleton<WorldMapMgr>.instance.GoToCoordinate(pos, true);
                    }
                    else
                    {
                        Singleton<WorldMapMgr>.instance.GoToWorldMap();
                        SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("TaskKillWildMonsterRemind"));
                    }
                    break;
                case EnumTaskType.AttackPlayerCity:
                    pos = Singleton<WorldMapResource>.instance.GetNearPlayer();
                    if (pos.x >= 0 || pos.y >= 0)
                    {
                        Singleton<WorldMapMgr>.instance.GoToCoordinate(pos, true);
                    }
                    else
                    {
                        Singleton<WorldMapMgr>.instance.GoToWorldMap();
                        SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("TaskAttackPlayerCityRemind"));
                    }
                    break;
                case EnumTaskType.PassLevelTimes:
                    // The dungeon type is the requirement itself; an Elite type with no Elite
                    // progress shows a tip and opens the Normal chapter instead.
                    EnumDungeonsType eMode = (EnumDungeonsType)task.taskRef.RequireList(0);
                    if(eMode == EnumDungeonsType.Elite)
                    {
                        int i = Singleton<LevelMgr>.instance.SceneProgress(eMode);
                        if (i == -1)
                        {
                            //indicate the gui
                            SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("TaskCheckpointRemind"));
                            SLGBasicUIWnd<GUIWndChapter, GUIMonoChapter>.instance.OpenLatestWnd(EnumDungeonsType.Normal);
                            return;
                        }
                    }
                    var levelRef = LevelDocTable.LevelDocsByKey(Singleton<LevelMgr>.instance.GetCurrentOpenLevel(eMode));
                    SLGBasicUIWnd<GUIWndChapter, GUIMonoChapter>.instance.OpenLatestWnd(levelRef.DungeonsType);
                    break;
                case EnumTaskType.ResourceGather:
                    // RequireList(0) is passed as the resource level and RequireList(1) as the
                    // resource type for the nearest-resource lookup.
                    int level = task.taskRef.RequireList(0);
                    refId = task.taskRef.RequireList(1);
                    pos = Singleton<WorldMapResource>.instance.GetNearRes(level, refId);
                    if (pos.x >= 0 || pos.y >= 0)
                    {
                        Singleton<WorldMapMgr>.instance.GoToCoordinate(pos,true);
                    }
                    else
                    {
                        Singleton<WorldMapMgr>.instance.GoToWorldMap();
                        SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("TaskResourceFrequencyRemind"));
                    }
                    break;
                case EnumTaskType.GatherWildResource:
                case EnumTaskType.GatherAssignWildResourceFrequency:
                    pos = Singleton<WorldMapResource>.instance.GetNearRes();
                    if (pos.x >= 0 || pos.y >= 0)
                    {
                        // When the nearest resource sits at the simulated-monster position and the
                        // world map is entered and initialised, the world city is reloaded first
                        // and the move runs in its completion callback.
                        if (Singleton<WorldMapResource>.instance.showSimulateMonster() && Singleton<WorldMapResource>.instance.simulateMonsterVec == pos &&
                            Singleton<WorldMapMgr>.instance.isEnter && Singleton<WorldMapMgr>.instance.isInit)
                        {
                            Singleton<WorldMapMgr>.instance.SendLoadWorldCity(-1, delegate {
                                Singleton<WorldMapMgr>.instance.GoToCoordinate(pos,true);
                            }, true);
                        }
                        else
                        {
                            Singleton<WorldMapMgr>.instance.GoToCoordinate(pos,true);
                        }
                    }
                    else
                    {
                        Singleton<WorldMapMgr>.instance.GoToWorldMap();
                        SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("TaskGatherAssignWildResourceRemind"));
                    }
                    break;
                case EnumTaskType.GatherAssignWildResource:
                    refId = task.taskRef.RequireList(0);
                    // Looks up the nearest resource of the type in RequireList(0) only.
                    pos = Singleton<WorldMapResource>.instance.GetNearRes(-1,refId);
                    if (pos.x >= 0 || pos.y >= 0)
                    {
                        Singleton<WorldMapMgr>.instance.GoToCoordinate(pos,true);
                    }
                    else
                    {
                        Singleton<WorldMapMgr>.instance.GoToWorldMap();
                        SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("TaskResourceFrequencyRemind"));
                    }
                    break;
                case EnumTaskType.GatherCityResource:
                    SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.GoToMainCity(true, true);
                    break;
                case EnumTaskType.HeroShopBuy:
                    refId = task.taskRef.RequireList(0);
                    var shopRef = ShopTable.ShopsByKey(refId);
                    // The shop row's ShopType picks which shop page opens.
                    SLGBasicUIWnd<GUIWndShop, GUIMonoShop>.instance.OpenWindow(shopRef.ShopType);
                    break;
                case EnumTaskType.RecruitSoldier:
                    if(Singleton<UnlockFunctionMgr>.instance.IsUnlock(EnumFunctionType.Barracks, true))
                    {
                        SLGBasicUIWnd<GUIWndBarracks, GUIMonoBarracks>.instance.showWnd(null);
                    }
                    break;
                case EnumTaskType.RecruitMagicSoldier:
                    if (Singleton<UnlockFunctionMgr>.instance.IsUnlock(EnumFunctionType.MagicBarracks, true))
                    {
                        SLGBasicUIWnd<GUIWndMagicBarracks, GUIMonoMagicBarracks>.instance.showWnd(null);
                    }
                    break;
                case EnumTaskType.CureSoldier:
                    if(Singleton<UnlockFunctionMgr>.instance.IsUnlock(EnumFunctionType.Hospital, true))
                        QuickSkipUi.OpenSoliderListWnd(Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(EnumBuildingType.Hospital).BuildingUid);
                    break;
                case EnumTaskType.DiamondDraw:
                    if(Singleton<UnlockFunctionMgr>.instance.IsUnlock(EnumFunctionType.Altar, true))
                    {
                        SLGBasicUIWnd<GUIWndAltar, GUIMonoAltar>.instance.OpenWnd();
                    }
                    break;
                case EnumTaskType.EquipmentQuality:
                    Singleton<WorldMapMgr>.instance.GoToWorldMap();
                    break;
                case EnumTaskType.TreasureQuality:
                    //打开宝物锻造
                    if (Singleton<UnlockFunctionMgr>.instance.IsUnlock(EnumFunctionType.Froge, true))
                    {
                        SLGBasicUIWnd<GUIWndBuildingTreasureForgeSelect, GUIMonoBuildingTreasureForgeSelect>.instance.OpenWndEx();
                    }
                    break;
                case EnumTaskType.CastleAppointment:
                    //打开官邸任命
                    SLGBasicUIWnd<GUIWndBuildingSetJob, GUIMonoBuildingSetJob>.instance.OpenWndEx();
                    break;
                case EnumTaskType.ArenaChallenge:
                case EnumTaskType.ArenaRanking:
                    if(Singleton<UnlockFunctionMgr>.instance.IsUnlock(EnumFunctionType.Arena, true))
                    {
                        SLGBasicUIWnd<GUIWndArena, GUIMonoArena>.instance.OpenWnd();
                    }
                    break;
                case EnumTaskType.JoinLegion:
                    if(Singleton<UnlockFunctionMgr>.instance.IsUnlock(EnumFunctionType.Guild, true))
                    {
                        SLGBasicUIWnd<GUIWndGuildNone, GUIMonoGuildNone>.instance.OpenWnd();
                    }
                    break;
                case EnumTaskType.PubTask:
                case EnumTaskType.PubTaskFrequency:
                case EnumTaskType.RefreshPubTask:
                    // Guild tasks stop when the guild function is locked; members get the matching
                    // guild window, others the no-guild window with a tip, here and in the two
                    // cases below.
                    if (Singleton<UnlockFunctionMgr>.instance.IsUnlock(EnumFunctionType.Guild, true) == false)
                        return;
                    if (Singleton<GuildMgr>.instance.IsGuildMember())
                    {
                        SLGBasicUIWnd<GUIWndGuildPub, GUIMonoGuildPub>.instance.showWnd(null);
                    }
                    else
                    {
                        SLGBasicUIWnd<GUIWndGuildNone, GUIMonoGuildNone>.instance.OpenWnd();
                        SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("TaskHelpAccelerateRemind"));
                    }
                    break;
                case EnumTaskType.Legiondonate:
                    if (Singleton<UnlockFunctionMgr>.instance.IsUnlock(EnumFunctionType.Guild, true) == false)
                        return;
                    if (Singleton<GuildMgr>.instance.IsGuildMember())
                    {
                        SLGBasicUIWnd<GUIWndGuildDonate, GUIMonoGuildDonate>.instance.OpenWnd();
                    }
                    else
                    {
                        SLGBasicUIWnd<GUIWndGuildNone, GUIMonoGuildNone>.instance.OpenWnd();
                        SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("TaskHelpAccelerateRemind"));
                    }
                    break;
                case EnumTaskType.HelpAccelerate:
                    if (Singleton<UnlockFunctionMgr>.instance.IsUnlock(EnumFunctionType.Guild, true) == false)
                        return;
                    if (Singleton<GuildMgr>.instance.IsGuildMember())
                    {
                        SLGBasicUIWnd<GUIWndGuildHelp, GUIMonoGuildHelp>.instance.OpenGuildHelpWnd();
                        Singleton<GuildMgr>.instance.Send_GCWriter_010_033_GuildHelpList();
                    }
                    else
                    {
                        SLGBasicUIWnd<GUIWndGuildNone, GUIMonoGuildNone>.instance.OpenWnd();
                        SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("TaskHelpAccelerateRemind"));
                    }
                    break;
                case EnumTaskType.AttackCity:
                    pos = Singleton<WorldMapCityMgr>.instance.GetNearWorldCity();
                    if (pos.x >= 0 || pos.y >= 0)
                    {
                        Singleton<WorldMapMgr>.instance.GoToCoordinate(pos,true);
                    }
                    else
                    {
                        Singleton<WorldMapMgr>.instance.GoToWorldMap();
                    }
                    break;
                case EnumTaskType.EconomicsTalentUp:
                    SLGBasicUIWnd<GUIWndPlayerSKill, GUIMonoPlayerSKill>.instance.OpenWnd(1);
                    break;
                case EnumTaskType.StrategyTalentUp:
                    SLGBasicUIWnd<GUIWndPlayerSKill, GUIMonoPlayerSKill>.instance.OpenWnd(2);
                    break;
                case EnumTaskType.MovedCity:
                    Singleton<WorldMapMgr>.instance.GoToWorldMap();
                    break;
                case EnumTaskType.PowerfulMax:
                    SLGBasicUIWnd<GUIWndHeroListNew, GUIMonoHeroListNew>.instance.OpenWnd();
                    break;
                case EnumTaskType.EudallordBuff:
                    SLGBasicUIWnd<GUIWndPlayerBuff, GUIMonoPlayerBuff>.instance.showWnd(null);
                    break;
                case EnumTaskType.StrengthMax:
                    SLGBasicUIWnd<GUIWndPlayerStrengthPoint, GUIMonoPlayerStrengthPoint>.instance.showWnd(null);
                    break;
                case EnumTaskType.DevelopmentScience:
                    if (Singleton<UnlockFunctionMgr>.instance.IsUnlock(EnumFunctionType.Institute, true))
                    {
                        refId = task.taskRef.RequireList(0);
                        var scienceRef = ScienceDocTable.ScienceDocsByKey(refId);
                        // The science row's ScienceId selects the research page to open.
                        SLGBasicUIWnd<GUIWndScienceResearch, GUIMonoScienceResearch>.instance.OpenWnd(scienceRef.ScienceId);
                    }
                    break;
                case EnumTaskType.HeroLineUp:
                    SLGBasicUIWnd<GUIWndTeamEdit, GUIMonoTeamEdit>.instance.showWnd(null);
                    break;
                case EnumTaskType.GarrisonWall:
                    SLGBasicUIWnd<GUIWndBuildingWall, GUIMonoBuildingWall>.instance.showWnd(null);
                    break;
                case EnumTaskType.CheckBattlefieldReport:
                    SLGBasicUIWnd<GUIWndMailList, GUIMonoMailList>.instance.OpenWindow(true);
                    break;
                case EnumTaskType.UseArmisticeItem:
                    SLGBasicUIWnd<GUIWndPlayerBuff, GUIMonoPlayerBuff>.instance.showWnd(null);
                    break;
                case EnumTaskType.KillLevelWildMonsterTimes:
                    Singleton<WorldMapMgr>.instance.TaskCheckMonster(enterTaskId, TaskCheckMonsterCallBack);
                    break;
                case EnumTaskType.ArbitrarilyOrdnanceStudy:
                    if (Singleton<UnlockFunctionMgr>.instance.IsUnlock(EnumFunctionType.Ordnance, true))
                        SLGBasicUIWnd<GUIWndBuildingApparatus, GUIMonoBuildingApparatus>.instance.showWnd(null);
                    break;
                case EnumTaskType.ArbitrarilyAstrologyStudy:
                    if (Singleton<UnlockFunctionMgr>.instance.IsUnlock(EnumFunctionType.PetSchool, true))
                        SLGBasicUIWnd<GUIWndAstrologyTree, GUIMonoAstrologyTree>.instance.showWnd(null);
                    break;
                case EnumTaskType.WearAstrology:
                    SLGBasicUIWnd<GUIWndTeamEdit, GUIMonoTeamEdit>.instance.showWnd(null);
                    break;
                case EnumTaskType.UnlockGround:
                    refId = task.taskRef.RequireList(0);
                    var mapRefdata = CityMapTable.CityMapsByKey(refId);
                    // Gated on the player level required by the CityMap row; a lower level shows
                    // the IslandUnlock text.
                    if (Singleton<CharacterMgr>.instance.PlayerLevel >= mapRefdata.PlayerLevel)
                    {
                        // The map-area step is queued with no delay when already in the main city
                        // and 0.8 seconds otherwise, so it runs after the switch started by
                        // GoToMainCity.
                        float delay = _ATWCGBasicUIScene<WCGGUISceneMain>.instance.viewType == SLGUIViewType.MAINCITY ? 0f : 0.8f;
                        SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.GoToMainCity(true, true);
                        GarvaFen.ALMonoTaskMgr.instance.addMonoTask(new GarvaFen.ALCommonActionMonoTask(delegate ()
                        {
                            // Areas still hidden (None or Fog) get a camera move to the row's
                            // CameraPos; Boss or Unlock opens the territory challenge window for
                            // the row.
                            switch (Singleton<CityMapModel>.instance.CityMapIdDict[refId].UnLockState)
                            {
                                case CityMapUnlockState.None:
                                case CityMapUnlockState.Fog:
                                    Singleton<CityBuildCameraControl>.instance.MoveFocuUniform(
                                        new UnityEngine.Vector3(mapRefdata.CameraPos.Value.X, mapRefdata.CameraPos.Value.Y, mapRefdata.CameraPos.Value.Z),false, false);
                                    break;
                                case CityMapUnlockState.Boss:
                                case CityMapUnlockState.Unlock:
                                    SLGBasicUIWnd<GuiWndTerritoryLockChallenge, GuiMonoTerritoryLockChallenge>.instance.OpenWnd(mapRefdata);
                                    break;
                            }
                        }),delay);
                    }
                    else
                    {
                        SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("IslandUnlock"));
                    }
                    break;
                case EnumTaskType.SpecialBuildingUpgrade:
                    SLGBasicUIWnd<CityBuildGuiWndBuildingShop, CityBuildGuiMonoBuildingShop>.instance.OpenWnd(8);
                    break;
                case EnumTaskType.RecruitAllSoldier:
                    if (Singleton<UnlockFunctionMgr>.instance.IsUnlock(EnumFunctionType.Barracks, true))
                    {
                        SLGBasicUIWnd<GUIWndBarracks, GUIMonoBarracks>.instance.showWnd(null);
                    }
                    break;  
                case EnumTaskType.VisitTimes:
                    pos = Singleton<WorldMapCityMgr>.instance.GetNearCanVisitWorldCity();
                    if (pos.x >= 0 || pos.y >= 0)
                    {
                        Singleton<WorldMapMgr>.instance.GoToCoordinate(pos,true);
                    }
                    else
                    {
                        Singleton<WorldMapMgr>.instance.GoToWorldMap();
                        SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("TaskVisitTimesRemind"));
                    }
                    break;
                case EnumTaskType.CaptureVillage:
                case EnumTaskType.CaptureTown:
                    SLGBasicUIWnd<GUIWndCityTeaching, GUIMonoCityTeaching>.instance.showWnd(null);
                    break;
                case EnumTaskType.FortifiedArmsToLevelTwo:
                    //此任务是自动完成，但前端需要跳到哪里
                    SLGBasicUIWnd<GUIWndRule, GUIMonoRule>.instance.OpenWnd(22);
                    break;
                // Task types without a jump are logged with their ID.
                default:
                    UnityEngine.Debug.LogError(task.taskRef.TaskType +" is null, task id :"+ task.refId);
                    break;
            }
        }

        /// <summary>
        /// An ID of 0 is handled as no monster found, opening the world map with a tip; other IDs
        /// need nothing here.
        /// </summary>
        void TaskCheckMonsterCallBack(long _monsterID)
        {
            if(_monsterID == 0)
            {
                Singleton<WorldMapMgr>.instance.GoToWorldMap();
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("TaskKillWildMonsterRemind"));
            }
        }

        /// <summary>
        /// Walks back from a level through the last entry of each level's PreLevelID list until it
        /// reaches a level LevelMgr reports open, or a level whose last prerequisite is 0 or
        /// absent. The walk is capped at LevelDocTable.Count steps, which ends a loop among
        /// prerequisites with an error log. The level reached last is returned, open or not; for
        /// example 105 to 104 (locked) to 103 (open) returns 103.
        /// </summary>
        LevelDoc GetLevelByPre(LevelDoc _levelRef)
        {
            LevelDoc levelRef = _levelRef;
            bool ret = false;
            int count = 0;
            while (!ret)
            {
                if (levelRef.PreLevelIDLength > 0 && levelRef.PreLevelID(levelRef.PreLevelIDLength - 1) != 0)
                {
                    levelRef = LevelDocTable.LevelDocsByKey(levelRef.PreLevelID(levelRef.PreLevelIDLength - 1));
                    ret = Singleton<LevelMgr>.instance.IsOpenLevel(levelRef);
                    count++;
                }
                else
                {
                    break;
                }

                if (count >= LevelDocTable.Count)
                {
                    UnityEngine.Debug.LogError("关卡配置表错误，未找到前置关卡。关卡ID：" + _levelRef.Id);
                    break;
                }
            }
            return levelRef;
        }

        /// <summary>
        /// 是否有任务可领取
        /// </summary>
        /// <returns></returns>
        public bool IsHaveTaskRed()
        {
            // True when main-line or activity tasks hold anything claimable; guide tasks are
            // checked separately.
            return IsHaveMainLineRed() || IsHaveActivityRed();
        }

        /// <summary>
        /// 是否有主线任务可领取
        /// </summary>
        /// <returns></returns>
        public bool IsHaveMainLineRed()
        {
            foreach (var item in mainLineTaskDic.Values)
            {
                if (item.state == TaskStatusType.Reach)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// 是否有活动任务可领取
        /// </summary>
        /// <returns></returns>
        public bool IsHaveActivityRed()
        {
            // A reached activity task or a reached box each count as claimable.
            foreach (var item in activityTaskDic.Values)
            {
                if (item.state == TaskStatusType.Reach)
                    return true;
            }
            foreach (var item in activityBoxDic.Values)
            {
                if (item.state == TaskStatusType.Reach)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// 是否有新手任务可领取
        /// </summary>
        /// <returns></returns>
        public bool IsHaveGuideTaskRed()
        {
            // An empty guide list gives false even if the chapter reward is claimable; otherwise a
            // reached guide task or a reached chapter reward gives true.
            if (guideTaskList.Count == 0)
                return false;
            for (int i = 0; i < guideTaskList.Count; i++)
            {
                if (guideTaskList[i].state == TaskStatusType.Reach)
                    return true;
            }
            return recGuideTaskReward == TaskStatusType.Reach;
        }

        /// <summary>
        /// 是否有新手任务可做或领取
        /// </summary>
        /// <returns></returns>
        public bool IsHaveGuideTask()
        {
            // An empty guide list gives false; otherwise any unreceived guide task or a chapter
            // reward not yet received gives true.
            if (guideTaskList.Count == 0)
                return false;
            for (int i = 0; i < guideTaskList.Count; i++)
            {
                if (guideTaskList[i].state != TaskStatusType.Recieved)
                    return true;
            }
            return recGuideTaskReward != TaskStatusType.Recieved;
        }

        /// <summary>
        /// Counts guide tasks not yet received; the chapter reward is not counted.
        /// </summary>
        public int GetGuideTaskNum()
        {
            int count = 0;
            for (int i = 0; i < guideTaskList.Count; i++)
            {
                if (guideTaskList[i].state != TaskStatusType.Recieved)
                    count++;
            }
            return count;
        }

        /// <summary>
        /// 更新快任务章节
        /// </summary>
        public void RecUpdateChapter(GC2GS_100_039_ChapterTaskInfoNoticeRes _msg)
        {
            // Acts when the chapter changes or the reward stage is 2. If the reward is not yet
            // received, a reward window opens first and the new chapter state is stored only in
            // its callback; otherwise the state is stored at once, then the unlock display, the
            // guide-task event and a tutorial trigger request follow.
            if (_msg.getChapterId() != curGuideTaskChapter || _msg.getRewardStage() == 2)
            {
                // The window is given the chapter as it stands before the update; this path sends
                // no UPDATE_GUIDE_TASK event itself.
                if (!HasRecReard)
                {
                    //需要弹窗
                    SLGBasicUIWnd<GUIWndNoviceGuideChapterReward, GUIMonoNoviceGuideChapterReward>.instance.OpenWindow(curGuideTaskChapter, () =>
                    {
                        // Compared before curGuideTaskChapter is overwritten: current chapter 2
                        // and message chapter 3 give false, while message chapter 2 with stage 2
                        // gives true.
                        HasRecReard = curGuideTaskChapter == _msg.getChapterId();
                        curGuideTaskChapter = _msg.getChapterId();
                        recGuideTaskReward = (TaskStatusType)_msg.getRewardStage();
                    });
                }
                else
                {
                    //不需要弹窗，直接改变界面
                    HasRecReard = curGuideTaskChapter == _msg.getChapterId();
                    // Same order as in the callback: HasRecReard is derived from the old chapter
                    // before the new chapter and stage are stored.
                    curGuideTaskChapter = _msg.getChapterId();
                    recGuideTaskReward = (TaskStatusType)_msg.getRewardStage();
                    Singleton<UnlockFunctionMgr>.instance.ShowUnlock(false);
                    SlgMsgSend.SendMsg(SlgMsgType.UPDATE_GUIDE_TASK, null);
                    Singleton<TutorialMgr>.instance.ReqTriggerTutorial();
                }
            }
        }

        #endregion
    }
}
