/*
 * References for a batch-use window: an item description and cell, a slider with minus and plus
 * buttons, current and maximum count texts, and use and close buttons.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoBatchUse : GarvaFen._AALBasicUIWndMono
    {
        public Text itemDesc;
        public GameObject btnReduce;
        public GameObject btnAdd;
        public Slider sliderUse;
        public Text txtCurNum;
        public Text txtMaxNum;
        public GameObject btnUse;
        public GameObject btnClose;
        public GUIMonoBackpackItem itemDetail;

        /// <summary>
        /// Every window here that declares these two properties returns this same path, while
        /// objName differs for each.
        /// </summary>
        public static string assetPath { get { return "ui/ui_game"; } }
        public static string objName { get { return "Win_BatchUse"; } }
    }
}
