namespace GarvaFen
{
    /// <summary>
    /// 界面尺寸的计量方式
    /// </summary>
    public enum ALGUILengthType
    {
        PIXEL,
        PERCENT,
    }
}
