namespace GarvaFen
{
    /// <summary>
    /// 附加物体的位置参照
    /// </summary>
    public enum AdditionPositionType
    {
        WORLD,
        PARENT,
    }
}
