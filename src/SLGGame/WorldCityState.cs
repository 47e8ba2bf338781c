/*
 * States 0 to 4; Normal is 0, so an unset value reads as Normal.
 */
namespace SLGGame
{
    public enum WorldCityState
    {
        Normal = 0,
        Battle = 1,
        Safe = 2,
        Close = 3,
        Truce = 4
    }
}
