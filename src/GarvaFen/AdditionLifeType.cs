namespace GarvaFen
{
    /// <summary>
    /// 附加物体的生存方式
    /// </summary>
    public enum AdditionLifeType
    {
        INSTANCE,
        CHILD,
    }
}
