namespace GarvaFen
{
    /// <summary>
    /// 附加物体的存在时长类型
    /// </summary>
    public enum AdditionTimeType
    {
        INFINATE,
        TIMER,
    }
}
