/*
 * Map tile kinds in the city; None is the zero value.
 */
namespace SLGGame
{
    public enum CityBuildingMapType
    {
        None,
        NoFix,
        Tree1,
        Tree2,
        Tree3,
        Stone,
    }
}
