/*
 * Matches an enter-task tutorial condition against the task manager's state.
 */
using SLGGame;
using SLGGame.RefData;
using UnityEngine;
namespace SLGGame
{
    public class EnterTaskDealer : _AWCGBasicTutorialConditionDealer
    {
        public override SLGTutorialConditionType conditionType
        {
            get
            {
                return SLGTutorialConditionType.ENTER_TASK;
            }
        }

        public override bool isEnable(_AWCGBasicTutorialCondition _condition)
        {
            // Holds when the task being entered is the condition's task, or, since && binds before
            // ||, when the condition is Common and its task is in guideTaskDic with state UnReach.
            var condition = _condition as SLGTutorialConditionEnterTask;
            //任务提交时将其他任务完成不形成首次触发器，所以当前任务进行中的补上去（进行添加触发 任务中的任务，已经完成的无法添加，因为任务执行时过滤）
            return Singleton<TaskNewMgr>.instance.enterTaskId == condition.TaskId || 
                condition.Common && Singleton<TaskNewMgr>.instance.guideTaskDic.ContainsKey(condition.TaskId) && Singleton<TaskNewMgr>.instance.guideTaskDic[condition.TaskId].state == TaskStatusType.UnReach;
        }
    }
}
