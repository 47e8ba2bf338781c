/*
 * Holds UI references for choosing an artifact to forge: a quality toggle list, an equipment info
 * grid, a preview item, upgrade attributes and skill text, and objects for the can-forge and
 * unlock-level states. Static properties return constant strings.
 */
namespace SLGGame
{
    using GarvaFen;
    using System.Collections.Generic;
    using UnityEngine;
    using UnityEngine.UI;
    using XLua;

    public class GUIMonoBuildingTreasureForgeSelect : _AALBasicUIWndMono
    {
        public GameObject btnClose;
        public GameObject btnForge;
        public GameObject goCanForge;
        public GameObject goUnlockLevel;
        public GUIMonoEquipInfoGrid monoGrid;
        public GUIMonoBackpackItem monoItem;
        public List<GUIMonoAttribute> upgradeAttributeList;
        public Text txtUnlockLevel;
        public Text txtUpgradeSkillInfo;
        public List<GUIMonoTreasureQualityTog> togList;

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
                return "Win_BuildingTreasureForgeSelect";
            }
        }
    }
}
