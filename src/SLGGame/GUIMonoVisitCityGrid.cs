/*
 * Specialises the generic grid window for GUIMonoVisitCityItem rows and adds no members.
 */
namespace SLGGame
{
    using GarvaFen;

    public class GUIMonoVisitCityGrid : _TALUGUIMonoGridWnd<GUIMonoVisitCityItem>
    {
    }
}
