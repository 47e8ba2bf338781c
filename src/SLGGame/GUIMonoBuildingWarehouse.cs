/*
 * Holds references for a warehouse window: the building icon, name and level, three separate text
 * lists for property rows, and one ResourceItemInfo each for food, wood, stone and iron.
 */
using GarvaFen;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoBuildingWarehouse : _AALBasicUIWndMono
    {
        public Image buildingIcon;
        public Text buildingName;
        public Text buildingLevel;

        public List<Text> propertyName;
        public List<Text> propertyTxt_1;
        public List<Text> propertyTxt_2;

        public ResourceItemInfo food;
        public ResourceItemInfo wood;
        public ResourceItemInfo stone;
        public ResourceItemInfo iron;
        /// <summary>
        /// The four resource fields reuse this one nested type, and each instance has its own pair
        /// of texts.
        /// </summary>
        [System.Serializable]
        public class ResourceItemInfo
        {
            public Text unprotectednessResTxt;
            public Text capacityTxt;
        }

        public GameObject closeBtn;

        #region 界面静态参数
        public static string assetPath  { get { return "ui/ui_game"; } }
        public static string objName    { get { return "Win_BuildingWarehouse"; } }
        #endregion
    }
}
