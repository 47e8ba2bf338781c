/*
 * One row for using or buying an item: its cell, count, description and price texts, a count
 * holder, and buy and use buttons.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace SLGGame
{
    public class GUIMonoItemUseItem : GarvaFen._AALBasicUIWndMono
    {
        public GUIMonoBackpackItem monoItem;

        public Text txtNum;
        public Text txtDes;
        public Text txtPrice;
        public GameObject goNum;

        public GameObject btnBuy;
        public GameObject btnUse;
    }
}
