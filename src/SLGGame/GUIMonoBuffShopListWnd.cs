/*
 * Defines a grid container typed over GUIMonoBuffShopItem. Each item holds the inspector
 * references of one shop entry: use and buy buttons, owned, cost and time groups, frame and icon
 * images, and its text labels.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoBuffShopGrid : _TALUGUIMonoContainerWnd<GUIMonoBuffShopItem> { }
    public class GUIMonoBuffShopItem : _TALUGUIMonoGridItem
    {
        public GameObject btnUse;
        public GameObject btnBuy;
        public GameObject goHave;
        public GameObject goCost;
        public GameObject goTime;
        public Image imgFrame;
        public Image imgIcon;
        public Text txtTime;
        public Text txtCostNum;
        public Text txtHaveNum;
        public Text txtItemName;
    }
}
