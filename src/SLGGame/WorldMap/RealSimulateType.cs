/*
 * Kinds of target for a simulated march; None means no target.
 */
namespace SLGGame
{
    /// <summary>
    /// 模拟行军（引导）的目标：资源点或野怪
    /// </summary>
    public enum RealSimulateType
    {
        None,
        Resource,
        Monster,
    }
}
