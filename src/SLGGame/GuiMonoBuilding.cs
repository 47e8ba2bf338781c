/*
 * Describes the Win_Building window, which holds only a GuiMonoBuildingLevelGrid. That grid also
 * carries its own assetPath and BuildingLevel objName.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    //模块Level
    public class GuiMonoBuilding : _AALBasicUIWndMono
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
                return "Win_Building";
            }
        }

        public GuiMonoBuildingLevelGrid levelMono;
    }
}
