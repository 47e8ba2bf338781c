using GarvaFen;

namespace SLGGame
{
    /// <summary>
    /// UI_SLG GUIMonoGuildDailyGoalsContainer,来自模板GUIAblumAllListContainer.txt ,工具自动生成 ,加入自己需要的功能逻辑
    /// 请在Win_System里面【右键】此节点的向上按钮，添加此脚本，然后填好所有的组件
    /// </summary>
    public class GUIMonoGuildDailyGoalsContainer : _TALUGUIMonoContainerWnd<GUIMonoGuildDailyGoalsItem> { }
}
