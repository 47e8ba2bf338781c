namespace SLGGame
{
    /// <summary>
    /// 界面场景中的视图类型
    /// 数值与教程配置中界面名与视图的对应关系一致（大地图为2）
    /// </summary>
    public enum SLGUIViewType
    {
        NONE = 0,
        //主城
        MAINCITY = 1,
        //大地图
        WORLDMAP = 2,
        //新手教程
        TUTORIAL = 3,
        //登录
        LOGIN = 4,
    }
}
