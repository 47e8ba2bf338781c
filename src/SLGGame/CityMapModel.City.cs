namespace SLGGame
{
    public partial class CityMapModel
    {
        /// <summary>
        /// 区域解锁状态中有特别含义的几个（教程条件按它判断区域是否还有云）
        /// </summary>
        public static class SLGMapUnlockStatus
        {
            /// <summary>已完全解锁</summary>
            public const CityMapUnlockState Unlocked = CityMapUnlockState.Unlock;
        }
    }
}
