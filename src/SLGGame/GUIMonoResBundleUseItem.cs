/*
 * One bundle row: an item cell, a name and a description, use and batch-use buttons, and a buy
 * button with a cost text.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoResBundleUseItem : GarvaFen._AALBasicUIWndMono
    {
        public GUIMonoBackpackItem guiMonoBackpackItem;

        public Text txtName;
        public Text txtDes;

        public GameObject btnUse;
        public GameObject btnBatchUse;

        public GameObject btnBuy;
        public Text txtCost;
    }
}
