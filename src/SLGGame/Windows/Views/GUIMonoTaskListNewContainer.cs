using GarvaFen;

namespace SLGGame
{
    /// <summary>
    /// 任务项容器
    /// </summary>
    public class GUIMonoTaskListNewContainer : _TALUGUIMonoContainerWnd<GUIMonoTaskListNewItem>
    {
    }
}
