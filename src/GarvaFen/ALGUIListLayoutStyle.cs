namespace GarvaFen
{
    /// <summary>
    /// 列表排列方向
    /// </summary>
    public enum ALGUIListLayoutStyle
    {
        HORIZONTAL,
        VERTICAL,
    }
}
