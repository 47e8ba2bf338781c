namespace GarvaFen
{
    /// <summary>
    /// 按下(长按)回调
    /// </summary>
    public delegate void _onPressAction();
}
