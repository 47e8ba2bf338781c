/*
 * Grid window closed over GuiMonoHospitalGridItem; it declares no members.
 */
using GarvaFen;

namespace SLGGame
{
    public class GuiMonoHospitalGrid : _TALUGUIMonoGridWnd<GuiMonoHospitalGridItem> { }
}
