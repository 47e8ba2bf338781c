using GarvaFen;

namespace SLGGame
{
    /// <summary>
    /// 征服之路的任务项容器
    /// </summary>
    public class GUIMonoActivityRoadToConquestContainer : _TALUGUIMonoContainerWnd<GUIMonoActivityRoadToConquestItem>
    {
    }
}
