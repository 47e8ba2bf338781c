// Stand-in for the game server's road to conquest: each player's road-to-conquest tasks are the rows
// of the TaskRoadToConquestDoc table (their TaskListDoc rows say what each asks and gives), kept with
// the player's tasks (TaskServer.cs): their progress as the main-line tasks', the claim of a reached
// one (024_002) giving its reward. The whole list, done ones too, follows the task list at login (100_059).
using System.Collections.Generic;
using GC2GS;
using GC2GS.p100_NoticeOp;
using SLGGame.RefData;

namespace GameServerStandIn
{
    public partial class GameServer
    {
        private void _addRoadToConquestTasks(Account _a, Dictionary<int, GC2GS_TaskInfo> _d)
        {
            for (int i = 0; i < TaskRoadToConquestDocTable.Count; i++)
                _addTask(_a, _d, TaskListDocTable.TaskListDocsByKey(TaskRoadToConquestDocTable.TaskRoadToConquestDocs(i).Id));
        }

        private void _sendRoadToConquest(ServerSession _s)
        {
            GC2GS_100_059_ConquerTaskListNoticeRes _n = new GC2GS_100_059_ConquerTaskListNoticeRes();
            Dictionary<int, GC2GS_TaskInfo> _d = tasksOf(_s.account);
            for (int i = 0; i < TaskRoadToConquestDocTable.Count; i++)
                _n.getTaskList().Add(_d[TaskRoadToConquestDocTable.TaskRoadToConquestDocs(i).Id]);
            _s.sendMes(_n);
        }
    }
}
