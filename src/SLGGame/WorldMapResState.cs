/*
 * States None 0, Mine 1, Guild 2 and Enemy 3; the default is None.
 */
namespace SLGGame
{
    public enum WorldMapResState
    {
        None = 0,
        Mine = 1,
        Guild = 2,
        Enemy = 3
    }
}
