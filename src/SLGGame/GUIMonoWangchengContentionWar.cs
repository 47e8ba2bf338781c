/*
 * Holds a contention war window: close button, tip and remaining texts with a slider, five
 * separate goto buttons, and a list of occupied city entries.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.UI;


namespace SLGGame
{
	public class GUIMonoWangchengContentionWar:GarvaFen._AALBasicUIWndMono
	{
        public static string objName { get { return "Win_WangchengContentionWar"; } }
        public static string assetPath { get { return "ui/ui_game"; } }
        public GameObject btnClose;
        public Text txtTip;
        public Text txtRemain;
        public Slider sldRemain;
        /// <summary>
        /// The five buttons are separate fields rather than a list, so each must be assigned on its
        /// own.
        /// </summary>
        public GameObject btnGoto1;
        public GameObject btnGoto2;
        public GameObject btnGoto3;
        public GameObject btnGoto4;
        public GameObject btnGoto5;
        public List<OccupyCityInfo> cityList;

        /// <summary>
        /// Serializable so each OccupyCityInfo can be stored inline in cityList with its icon and
        /// two texts.
        /// </summary>
        [Serializable]
        public class OccupyCityInfo
        {
            public Image imgIcon;
            public Text txtName;
            public Text txtGuildName;
        }
	}
}
