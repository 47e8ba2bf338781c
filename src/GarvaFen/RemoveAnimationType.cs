namespace GarvaFen
{
    /// <summary>
    /// 移除动画的方式
    /// </summary>
    public enum RemoveAnimationType
    {
        IMMEDIATELY,
        AFTER_DONE,
    }
}
