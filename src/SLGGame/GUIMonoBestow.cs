/*
 * Holds UI references for a reward window: a list of reward rows, a bestow grid, separate player
 * and view objects that each have their own close button, and arrange texts. Static properties
 * return constant asset path and object name strings.
 */
namespace SLGGame
{
    using GarvaFen;
    using System;
    using System.Collections.Generic;
    using UnityEngine;
    using UnityEngine.UI;
    using XLua;

    public class GUIMonoBestow : _AALBasicUIWndMono
    {
        public GameObject btnArrange;
        public GameObject btnClose;
        public GameObject btnClosePlayer;
        public GameObject btnCloseView;
        public List<RewardItem> itemList;
        public GUIMonoBestowGrid monoBestowGrid;
        public GameObject goPlayer;
        public GameObject goView;
        public Text txtArrangeNum;
        public Text txtArrangeTip;
        public Text txtArrangeTitle;
        public Text txtViewTitle;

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
                return "Win_Bestow";
            }
        }

        /// <summary>
        /// Holds one row's widgets; Serializable lets Unity store the list of these nested rows on
        /// the window.
        /// </summary>
        [Serializable]
        public class RewardItem
        {
            public GameObject btnArrange;
            public GameObject btnDetail;
            public GameObject btnView;
            public Image imgIcon;
            public Text txtDec;
            public Text txtName;
            public Text txtRemainNum;
        }
    }
}
