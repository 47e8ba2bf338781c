/*
 * Grid window class closed over GUIMonoEquipInfoItem; it adds no members to _TALUGUIMonoGridWnd.
 */
using GarvaFen;

namespace SLGGame
{
    public class GUIMonoEquipInfoGrid : _TALUGUIMonoGridWnd<GUIMonoEquipInfoItem>
    {
    }

}
