/*
 * Possible values of a window's mouseStat, from idle through hover and press to drag.
 */
namespace GarvaFen
{
    /// <summary>
    /// 界面的鼠标状态
    /// </summary>
    public enum ALGUIBaseMouseStat
    {
        NONE,
        HOVER,
        PRESS,
        DRAG,
    }
}
