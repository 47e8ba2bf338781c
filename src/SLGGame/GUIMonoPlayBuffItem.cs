/*
 * Holds the references for one buff row: purchase button and price, use group and button, view
 * button, time label and owned count label.
 */
namespace SLGGame
{
    using GarvaFen;
    using UnityEngine;
    using UnityEngine.UI;

    public class GUIMonoPlayBuffItem : _AALBasicUIWndMono
    {
        /// <summary>
        /// Serialized per instance, so each of the rows held by GUIMonoPlayerBuff can carry its own
        /// item id.
        /// </summary>
        public int itemID;
        public GameObject btnBuy;
        public Text txtPrice;
        public GameObject goUse;
        public GameObject btnUse;
        public GameObject btnView;
        public Text txtTime;
        public Text txtHave;
    }
}
