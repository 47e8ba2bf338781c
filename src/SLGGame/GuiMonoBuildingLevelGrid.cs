/*
 * Unlike the other grids here, it derives from _TALUGUIMonoContainerWnd, holds
 * GuiMonoBuildingLevelItem entries and declares its own BuildingLevel objName.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    public class GuiMonoBuildingLevelGrid : _TALUGUIMonoContainerWnd<GuiMonoBuildingLevelItem>
    {
        public static string assetPath
        {
            get
            {
                return "ui/ui_game";
            }
        }

        public static string objName
        {
            get
            {
                return "BuildingLevel";
            }
        }
    }
}
