namespace GarvaFen
{
    /// <summary>
    /// 滚动条方向
    /// </summary>
    public enum EALGUIScrollBarDirection
    {
        HORIZONTAL,
        VERTICAL,
    }
}
