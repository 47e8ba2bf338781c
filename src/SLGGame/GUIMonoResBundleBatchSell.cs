/*
 * Batch-sell window: a slider with minus and plus buttons, current and maximum count texts, a gold
 * text for the sale, sell and close buttons, and an item cell.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoResBundleBatchSell : GarvaFen._AALBasicUIWndMono
    {
        public GameObject btnReduce;
        public GameObject btnAdd;
        public Slider sliderUse;
        public Text txtCurNum;
        public Text txtMaxNum;
        public Text txtSellGold;
        public GameObject btnSell;
        public GameObject btnClose;
        public GUIMonoBackpackItem itemDetail;

        public static string assetPath { get { return "ui/ui_game"; } }
        public static string objName { get { return "Win_ResBundleBatchSell"; } }
    }
}
