/*
 * Holds one task's state, filled either from a server message or from a task id alone with fresh
 * defaults; both paths look up the task row, then its base row keyed by the task type.
 */
using UnityEngine.UI;
using SLGGame.RefData;
using GC2GS;
using Google.Protobuf;

namespace SLGGame
{
    public class Task
    {
        public int refId;
        public TaskBaseDoc taskBaseRef;
        public TaskListDoc taskRef;
        public TaskStatusType state;
        public int progress;
        public int finishValue;
        public bool isRecommend;

        //---------其他参数-------------

        //---------------------------
        public Task()
        {

        }

        /// <summary>
        /// 从Protobuf读取数据
        /// </summary>
        /// <param name="_data"></param>
        public void SetData(GC2GS_TaskInfo _data)
        {
            refId = _data.getTaskId();
            taskRef = TaskListDocTable.TaskListDocsByKey(refId);
            // The task type is narrowed to sbyte to match the base table's key.
            taskBaseRef = TaskBaseDocTable.TaskBaseDocsByKey((sbyte)taskRef.TaskType);
            state = (TaskStatusType)_data.getTaskStage();
            progress = _data.getProgress();
            finishValue = _data.getFinishValue();
        }

        public void SetData(int _id)
        {
            refId = _id;
            taskRef = TaskListDocTable.TaskListDocsByKey(_id);
            taskBaseRef = TaskBaseDocTable.TaskBaseDocsByKey((sbyte)taskRef.TaskType);
            state = TaskStatusType.UnReach;
            progress = 0;
            // TaskRequireProgress is 1-based, so a value of 3 reads requirement index 2 as the
            // finish value.
            finishValue = taskRef.RequireList(taskRef.TaskRequireProgress - 1);
        }

        public void SetRecommend()
        {
            // Only ever sets the flag; nothing here clears it.
            isRecommend = true;
        }
    }
}
