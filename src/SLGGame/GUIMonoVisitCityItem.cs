/*
 * Holds the references for one visit city grid row: city name, level, reward items, march time,
 * position, a go-to button, and self and other markers.
 */
namespace SLGGame
{
    using GarvaFen;
    using System.Collections.Generic;
    using UnityEngine;
    using UnityEngine.UI;

    public class GUIMonoVisitCityItem : _TALUGUIMonoGridItem
    {
        public Text txtCityName;
        public Text txtCityLevel;
        /// <summary>
        /// Reward slots in list order; their number is that of the assigned list.
        /// </summary>
        public List<GUIMonoBackpackItem> monoCityVisitReward;
        public Text txtMarchTime;
        public Text txtCityPos;
        public GameObject btnGoto;
        public GameObject goSelf;
        public GameObject goOther;
    }
}
