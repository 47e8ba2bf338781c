/*
 * Kinds of timed queues; None is zero, then building, research, recruit, cure, march and wall
 * entries.
 */
namespace SLGGame
{
    public enum QueueType
    {
        None,
        Building,
        Science,
        Apparatus,
        Astrology,
        Recruiting,
        MagicRecruiting,
        Curing,
        Marching,
        Investigation,
        WallHp,
    }
}
