/*
 * Values None 0, Fight 1 and Truce 2, with None as the default.
 */
namespace SLGGame
{
    public enum WorldCityBattleType
    {
        None = 0,
        Fight = 1,
        Truce = 2
    }
}
