/*
 * Specializes the generic grid base to GuiMonoBuildingInfoItem rows, shared by the building info
 * and arms info windows.
 */
using GarvaFen;

namespace SLGGame
{
    public class GuiMonoBuildingInfoGrid : _TALUGUIMonoGridWnd<GuiMonoBuildingInfoItem>
    {
    }
}
