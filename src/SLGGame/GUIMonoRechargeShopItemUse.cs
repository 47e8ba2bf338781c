/*
 * Buy-quantity window: an item cell and description, and an input field plus a slider with plus
 * and minus buttons for the amount. It also has a total text and a buy button with cost icon and
 * text.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoRechargeShopItemUse : GarvaFen._AALBasicUIWndMono
    {
        public GUIMonoBackpackItem monoItem;
        public Text txtDec;

        public GameObject btnClose;

        public InputField inputText;

        public Text txtTotal;

        public Slider slider;
        public GameObject btnAdd;
        public GameObject btnReduce;

        public GameObject btnBuy;
        public Image imgCost;
        public Text txtCost;

        public static string assetPath { get { return "ui/ui_game"; } }
        public static string objName { get { return "Win_RechargeShopItemUse"; } }
    }
}
