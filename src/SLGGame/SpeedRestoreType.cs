namespace SLGGame
{
    /// <summary>
    /// 城墙耐久恢复的加速方式（GC2GS_019_002_SpeedRestoreWall 的 restoreType）。
    /// 与其他加速请求的方式编号一致：1 为钻石（或免费，道具 id 为 -1），2 为使用道具。
    /// </summary>
    public enum SpeedRestoreType
    {
        None = 0,
        /// <summary>钻石祝福：花钻石立即恢复（道具 id -1、数量 0 为免费加速）</summary>
        DiamondBlessing = 1,
        /// <summary>使用加速道具</summary>
        OneClick = 2,
    }
}
