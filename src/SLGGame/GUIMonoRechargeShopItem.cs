/*
 * One recharge shop entry: an item cell, a description, limit, item number, sign, goods and
 * currency texts, buy and view buttons, and a purchased marker.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// Has the same field set as GUIMonoShopItem, but a grid-item base instead of a window base.
    /// </summary>
    public class GUIMonoRechargeShopItem : GarvaFen._TALUGUIMonoGridItem
    {
        public GUIMonoBackpackItem monoItem;

        public Text txtDes;

        public GameObject goLimitTimes;
        public Text txtLimitTimes;

        public Text txtItemNum;

        public GameObject goSign;
        public Text txtSign;

        public GameObject goGoods;
        public Text txtGoods;

        public Image imgCurrency;
        public Text txtCurrency;

        public GameObject btnBuy;
        public Text txtBuy;

        public GameObject goPurchased;

        public GameObject btnView;
    }
}
