/*
 * Describes the Win_BuildingWall window: help defense, own defense and wall durability rows, a
 * level text, a development button, and info and unlock text arrays.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoBuildingWall : _AALBasicUIWndMono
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
                return "Win_BuildingWall";
            }
        }

        public GameObject closeBtn;

        /// <summary>
        /// All three rows share one type, so each has its own progress text, slider and enter
        /// button.
        /// </summary>
        public GUIMonoSubBuildingWallItem helpDefenseItem;
        public GUIMonoSubBuildingWallItem myselfDefenseItem;
        public GUIMonoSubBuildingWallItem wallDurableItem;

        public Text levelTxt;
        public GameObject developmentBtn;

        public Text[] infoTxtArray;
        public Text[] unlockInfoTxtArray;
    }
}
