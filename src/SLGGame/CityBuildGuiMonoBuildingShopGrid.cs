/*
 * Specializes the generic grid base to CityBuildGuiMonoBuildingShopItem cells and adds no members.
 */
using GarvaFen;

namespace SLGGame
{
    public class CityBuildGuiMonoBuildingShopGrid : _TALUGUIMonoGridWnd<CityBuildGuiMonoBuildingShopItem>
    {
    }
}
