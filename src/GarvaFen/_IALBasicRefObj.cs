namespace GarvaFen
{
    /// <summary>
    /// 参考表数据对象接口
    /// </summary>
    public interface _IALBasicRefObj
    {
        /// <summary>
        /// 参考表中的唯一id
        /// </summary>
        long _refId { get; }
    }
}
