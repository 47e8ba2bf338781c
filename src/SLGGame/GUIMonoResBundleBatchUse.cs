/*
 * Batch-use window for a resource bundle: a resource panel, an item cell, and a slider with plus
 * and minus buttons and use and maximum texts. It also has a total icon and number, an over-total
 * object, and cancel and use buttons.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoResBundleBatchUse : GarvaFen._AALBasicUIWndMono
    {
        /// <summary>
        /// The resource panel shows one icon with owned and cost texts.
        /// </summary>
        public GameObject goShowRes;
        public Image imgResIcon;
        public Text txtResHave;
        public Text txtResCost;
        public GUIMonoBackpackItem guiMonoBackpackItem;

        public Slider sliderUse;
        public GameObject btnAdd;
        public GameObject btnReduce;

        public Text txtItemUse;
        public Text txtItemMax;

        public Image imgTotalIcon;
        public Text txtTotalNum;

        public GameObject goTotalOver;

        public GameObject btnCacel;
        public GameObject btnUse;

        public static string assetPath { get { return "ui/ui_game"; } }
        public static string objName { get { return "Win_ResBundleBatchUse"; } }
    }
}
