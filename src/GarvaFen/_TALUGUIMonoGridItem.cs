namespace GarvaFen
{
    /// <summary>
    /// 滚动格子列表中单个格子的界面对象脚本基类
    /// </summary>
    public abstract class _TALUGUIMonoGridItem : _AALBasicUIWndMono
    {
    }
}
