/*
 * Hero list tabs; All is the zero default tab value.
 */
namespace SLGGame
{
    public enum HeroListTabType
    {
        All,
        History,
        Myth,
        Fantasy,
    }
}
