/*
 * Holds one grid cell with three city info views: a main city and two sub-cities.
 */
namespace SLGGame
{
    using GarvaFen;
    using XLua;

    public class GUIMonoCityContentionWarItem : _TALUGUIMonoGridItem
    {
        public GUIMonoSubCityHegemonyInfo monoMainCity;
        public GUIMonoSubCityHegemonyInfo monoSubCityOne;
        public GUIMonoSubCityHegemonyInfo monoSubCityTwo;
    }
}
