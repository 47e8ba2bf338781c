/*
 * Relation of a city to the player; None is zero.
 */
namespace SLGGame
{
    public enum PlayerCityRelation
    {
        None,
        Mine,
        Guild,
        Enemy,
    }
}
