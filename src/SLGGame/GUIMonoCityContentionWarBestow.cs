/*
 * Holds UI references for a city contention reward window: a close button, dreamland and normal
 * toggles, and a list of reward rows. Static properties return constant strings.
 */
namespace SLGGame
{
    using GarvaFen;
    using System;
    using System.Collections.Generic;
    using UnityEngine;
    using UnityEngine.UI;
    using XLua;

    public class GUIMonoCityContentionWarBestow : _AALBasicUIWndMono
    {
        public GameObject btnClose;
        public List<RewardItem> itemList;
        public Toggle togDreamLand;
        public Toggle togNormalLand;

        public static string assetPath
        {
            get
            {
                return "ui/ui_game";
            }
        }

        public static string objName
        {
            get
            {
                return "Win_CityContentionWarBestow";
            }
        }

        /// <summary>
        /// Separate from GUIMonoBestow.RewardItem despite the shared name: this one has a txtNum
        /// count and no view or arrange buttons.
        /// </summary>
        [Serializable]
        public class RewardItem
        {
            public GameObject btnDetail;
            public Image imgIcon;
            public Text txtDec;
            public Text txtName;
            public Text txtNum;
        }
    }
}
