namespace GarvaFen
{
    /// <summary>
    /// 界面位置的参照方式
    /// </summary>
    public enum ALGUIWndPositionSetting
    {
        ABSOLUTE,
        RELATIVE,
    }
}
