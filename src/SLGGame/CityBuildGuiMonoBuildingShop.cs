/*
 * Describes the Win_BuildingShop window: tag buttons with their check marks, bubbles and labels, a
 * goods grid and a close button.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class CityBuildGuiMonoBuildingShop : _AALBasicUIWndMono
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
                return "Win_BuildingShop";
            }
        }

        /// <summary>
        /// The four tag arrays are sized separately in the inspector, and nothing here keeps their
        /// lengths equal.
        /// </summary>
        public GameObject[] tagBtnArray;
        public GameObject[] tagBtnCheckArray;
        public GameObject[] tagBubbleArray;
        public Text[] tagTxtArray;

        public CityBuildGuiMonoBuildingShopGrid buildingShopGrid;
        public GameObject closeBtn;
    }

}
