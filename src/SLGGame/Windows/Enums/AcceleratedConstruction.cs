/*
 * Four kinds of speed-up target; Building is the zero default.
 */
namespace SLGGame
{
    public enum AcceleratedConstruction
    {
        Building,
        Science,
        Skill,
        Apparatus,
    }
}
