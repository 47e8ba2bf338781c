namespace GarvaFen
{
    /// <summary>
    /// 由主循环执行的基础任务接口
    /// </summary>
    public interface _IALBaseMonoTask
    {
        /// <summary>
        /// 执行任务
        /// </summary>
        void deal();
    }
}
