/*
 * Building property kinds, from None through city wall and InsightEye; None is zero.
 */
namespace SLGGame
{
    public enum BuildingPropertyType
    {
        None,
        DefaultBuilding,
        BuildingResource,
        BuildingSoldier,
        BuildingWarehouse,
        BuildingScience,
        BuildingCityWall,
        BuildingInsightEye,
    }
}
