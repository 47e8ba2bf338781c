/*
 * Holds UI references for choosing an artifact to upgrade: an equipment info grid, an embedded
 * artifact detail view, a max-stars object, and close and upgrade buttons.
 */
namespace SLGGame
{
    using GarvaFen;
    using UnityEngine;
    using XLua;

    public class GUIMonoBuildingTreasureUpgradeSelect : _AALBasicUIWndMono
    {
        public GameObject btnClose;
        public GameObject btnUpgrade;
        public GameObject goMaxStars;
        public GUIMonoEquipInfoGrid monoGrid;
        public GUIMonoSubArtifactDetail monoSubArtifactDetail;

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
                return "Win_BuildingTreasureUpgradeSelect";
            }
        }
    }
}
