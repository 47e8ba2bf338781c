namespace SLGGame
{
    /// <summary>
    /// None = 0 doubles as the default, and values are explicit.
    /// </summary>
    public enum WorldMapMenuType
    {
        None = 0,//移进出
        Menu = 1,//菜单中
        MoveCertain = 2,//移动到某个点
    }
}
