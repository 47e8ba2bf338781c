/*
 * NONE is zero, so it is the default of any unset value.
 */
namespace SLGGame
{
    /// <summary>
    /// 升级条件不满足时"跳转"去往哪里：建筑列表（前置建筑）或科技研究（前置科技）
    /// </summary>
    public enum QuickState
    {
        NONE = 0,
        BULIDING = 1,
        SCIENCE = 2,
    }
}
