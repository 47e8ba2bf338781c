/*
 * None is 0 and the rest follow implicitly, with WorldCity at 5.
 */
namespace SLGGame
{
    public enum WorldMapMenuResType
    {
        None = 0,
        Space,
        Monster,
        Resource,
        PlayerCity,
        WorldCity
    }
}
