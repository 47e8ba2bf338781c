/*
 * Values run None 0, Fog 1, UnLocking 2, Boss 3 (also Visible), Unlock 4, so comparing with
 * Visible splits fogged areas from shown ones.
 */
namespace SLGGame
{
    public enum CityMapUnlockState
    {
        None,
        Fog,
        /// <summary>驱散迷雾中（已请求驱散，等待结果）：仍算在迷雾中，主城会打开解锁界面</summary>
        UnLocking,
        Boss,
        /// <summary>迷雾已驱散，区域可见（与 Boss 同值）：小于它的区域还在迷雾中</summary>
        Visible = Boss,
        Unlock,
    }
}
