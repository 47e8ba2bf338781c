/*
 * Bundles the VIP window's inspector references: close and page-arrow buttons, experience slider
 * and texts, left and right level labels with active and inactive flags, and two lists of row
 * items. It also returns the window's constant asset path and object name.
 */
using GarvaFen;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoVip : _AALBasicUIWndMono
    {
        public GameObject BtnClosed;
        public GameObject BtnArrowLeft;
        public GameObject BtnArrowRight;
        public GameObject goExpInfo;
        public GameObject goMaxLvl;
        public Image imgVipIcon;
        public GameObject goLeftActiveFlag;
        public GameObject goRightActiveFlag;
        public GameObject goLeftNoActiveFlag;
        public GameObject goRightNoActiveFlag;
        public Text txtTomorrowExp;
        public Text txtContinuousLandingNum;
        public Text txtLevel;
        public Text txtExpNow;
        public Text txtExpMax;
        public Text txtLeftVipLevel;
        public Text txtRightVipLevel;
        public Text txtCurrentTip;
        public Text txtNotEnjoyTip;
        public Slider sldExp;
        /// <summary>
        /// Each list entry is a GUIMonoVipItem row (sign image plus content text), one list for
        /// each side's VIP level column.
        /// </summary>
        public List<GUIMonoVipItem> txtVipLeftList;
        public List<GUIMonoVipItem> txtVipRightList;
        public GameObject btnUpgradeVip;

        /// <summary>
        /// Shares the "ui/ui_game" asset path with the other windows here; only objName differs.
        /// </summary>
        public static string assetPath
        {
            get { return "ui/ui_game"; }
        }

        public static string objName
        {
            get { return "Win_Vip"; }
        }
    }
}
