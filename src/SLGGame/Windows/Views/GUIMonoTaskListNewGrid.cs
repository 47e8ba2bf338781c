using GarvaFen;

namespace SLGGame
{
    /// <summary>
    /// 任务项滚动列表
    /// </summary>
    public class GUIMonoTaskListNewGrid : _TALUGUIMonoGridWnd<GUIMonoTaskListNewItem1>
    {
    }
}
