/*
 * A grid cell that only links to its CityBuildGuiMonoBuildingShopGoods widget set.
 */
using GarvaFen;

namespace SLGGame
{
    public class CityBuildGuiMonoBuildingShopItem : _TALUGUIMonoGridItem
    {
        public CityBuildGuiMonoBuildingShopGoods goods;
    }

}
