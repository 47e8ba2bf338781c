/*
 * Hero sort keys; Level is the only member, zero.
 */
namespace SLGGame
{
    public enum HeroSortType
    {
        Level,
    }
}
