/*
 * Names the phases of a timed there-and-back transition, in declared order.
 */
namespace GarvaFen
{
    /// <summary>
    /// 定时往返渐变的阶段
    /// </summary>
    public enum EALCameraTimingTransMoveState
    {
        DEFAULT,
        FIRST_MOVE,
        STAY,
        RESET,
        DONE,
    }
}
