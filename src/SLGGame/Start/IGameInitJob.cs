namespace SLGGame
{
    /// <summary>
    /// 游戏初始化任务: GameInitJobMgr每帧启动一个任务的Init, 再轮询Done
    /// </summary>
    public interface IGameInitJob
    {
        void Init();
        bool Done { get; }
    }

    /// <summary>
    /// 需要每帧推进的初始化任务, 未完成时GameInitJobMgr每帧调用Deal
    /// </summary>
    public interface IJob
    {
        void Deal();
    }
}
