/*
 * Path owner kinds: Self (zero), Guild, Enemy for marches.
 */
namespace SLGGame
{
    public enum MarchingPathType
    {
        Self,
        Guild,
        Enemy,
    }
}
