
namespace SLGGame
{
    /// <summary>
    /// 滚动列表中的一个任务：控件与 GUIMonoTaskListNewItem 相同
    /// </summary>
    public class GUIMonoTaskListNewItem1 : GUIMonoTaskListNewItem
    {
    }
}
