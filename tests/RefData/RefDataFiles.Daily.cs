// The daily tasks' and the novice guide chapters' tables: their TaskListDoc rows (added to
// TaskListDoc.bytes by DailyAndChapterTaskRows) and task kinds, the day's task group, the activity boxes
// and the chapters. The task window's boxes are named in ui/ui_game/Win_TaskListNew.prefab.
using System.Collections.Generic;
using System.Linq;
using Google.FlatBuffers;
using SLGGame.RefData;

public static partial class RefDataFiles
{
    static VectorOffset Rewards(FlatBufferBuilder b, params (int id, int num)[] _items)
    {
        b.StartVector(8, _items.Length, 4);
        for (int i = _items.Length - 1; i >= 0; i--)
            StructRewardItemlList.CreateStructRewardItemlList(b, _items[i].id, _items[i].num);
        return b.EndVector();
    }

    /// <summary>
    /// The daily tasks (Activity): 301, a lord buff item used (20 activity, 500 wood), and 302, a pub task sent (20
    /// activity, 500 stone); the novice guide chapters' tasks (Tutorial): 401 and 402, the castle at levels 2 and 3 (300
    /// wood, 300 stone), chapter 1's; 403, the castle at level 5, chapter 2's.
    /// </summary>
    static IEnumerable<Offset<TaskListDoc>> DailyAndChapterTaskRows(FlatBufferBuilder b)
    {
        Offset<TaskListDoc> task(int _id, EnumTagType _tag, EnumTaskType _type, int[] _require, int _vitality, EnumItemType _reward, int _num)
        {
            VectorOffset require = TaskListDoc.CreateRequireListVector(b, _require);
            VectorOffset reward = Rewards(b, ((int)_reward, _num));
            return TaskListDoc.CreateTaskListDoc(b, id: _id, taskMainType: _tag, taskType: _type, requireListOffset: require,
                taskRequireProgress: _require.Length, RecommendPriority: 1, vitalityNum: _vitality, rewardItemOffset: reward);
        }
        yield return task(301, EnumTagType.Activity, EnumTaskType.EudallordBuff, new[] { 1 }, 20, EnumItemType.Wood, 500);
        yield return task(302, EnumTagType.Activity, EnumTaskType.PubTask, new[] { 1 }, 20, EnumItemType.Stone, 500);
        yield return task(401, EnumTagType.Tutorial, EnumTaskType.SingleBuildingUpgrade, new[] { 1, 2 }, 0, EnumItemType.Wood, 300);
        yield return task(402, EnumTagType.Tutorial, EnumTaskType.SingleBuildingUpgrade, new[] { 1, 3 }, 0, EnumItemType.Stone, 300);
        yield return task(403, EnumTagType.Tutorial, EnumTaskType.SingleBuildingUpgrade, new[] { 1, 5 }, 0, EnumItemType.Wood, 600);
    }

    /// <summary>TaskActivityBoxGroupDoc.bytes: the day's tasks of a player of level 1 to 99: 301 and 302.</summary>
    static byte[] BuildTaskActivityBoxGroupDoc()
    {
        var b = new FlatBufferBuilder(64);
        var rows = new[] { TaskActivityBoxGroupDoc.CreateTaskActivityBoxGroupDoc(b, id: 1,
            playerLevelRangeOffset: TaskActivityBoxGroupDoc.CreatePlayerLevelRangeVector(b, new[] { 1, 99 }),
            taskIdGroupOffset: TaskActivityBoxGroupDoc.CreateTaskIdGroupVector(b, new[] { 301, 302 })) };
        TaskActivityBoxGroupDocRefData.FinishTaskActivityBoxGroupDocRefDataBuffer(b, TaskActivityBoxGroupDocRefData.CreateTaskActivityBoxGroupDocRefData(b,
            TaskActivityBoxGroupDocRefData.CreateTaskActivityBoxGroupDocsVector(b, rows)));
        return b.SizedByteArray();
    }

    /// <summary>TaskActivityBoxRewardDoc.bytes: the boxes at 20, 40 and 100 activity: a wood bundle, a stone bundle, an energy potion.</summary>
    static byte[] BuildTaskActivityBoxRewardDoc()
    {
        var b = new FlatBufferBuilder(128);
        var rows = new[] { (1, 20, 3101), (2, 40, 3102), (3, 100, 3111) }.Select(box =>
            TaskActivityBoxRewardDoc.CreateTaskActivityBoxRewardDoc(b, id: box.Item1, needActivity: box.Item2, rewardItemOffset: Rewards(b, (box.Item3, 1)))).ToArray();
        TaskActivityBoxRewardDocRefData.FinishTaskActivityBoxRewardDocRefDataBuffer(b, TaskActivityBoxRewardDocRefData.CreateTaskActivityBoxRewardDocRefData(b,
            TaskActivityBoxRewardDocRefData.CreateTaskActivityBoxRewardDocsVector(b, rows)));
        return b.SizedByteArray();
    }

    /// <summary>TutorialChapterTask.bytes: chapter 1 (tasks 401, 402; two wood bundles) and chapter 2 (task 403, at castle level 5; a shield).</summary>
    static byte[] BuildTutorialChapterTask()
    {
        var b = new FlatBufferBuilder(256);
        Offset<TutorialChapterTask> chapter(int _id, int[] _tasks, int _castle, int _reward, int _num)
        {
            return TutorialChapterTask.CreateTutorialChapterTask(b, id: _id, tutorialTaskListOffset: TutorialChapterTask.CreateTutorialTaskListVector(b, _tasks),
                tutorialChapterNameOffset: b.CreateString("TutorialChapterName_" + _id), tutorialChapterDesOffset: b.CreateString("TutorialChapterDes_" + _id),
                unlockCastleLevel: _castle, tutorialChapterRewardItemOffset: Rewards(b, (_reward, _num)));
        }
        var rows = new[] { chapter(1, new[] { 401, 402 }, 1, 3101, 2), chapter(2, new[] { 403 }, 5, 3121, 1) };
        TutorialChapterTaskRefData.FinishTutorialChapterTaskRefDataBuffer(b, TutorialChapterTaskRefData.CreateTutorialChapterTaskRefData(b,
            TutorialChapterTaskRefData.CreateTutorialChapterTasksVector(b, rows)));
        return b.SizedByteArray();
    }
}
