namespace GarvaFen
{
    /// <summary>
    /// 日志级别
    /// </summary>
    public enum ALLogLevel
    {
        DEBUG,
        WARNING,
        ERROR,
    }
}
