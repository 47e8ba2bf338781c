/*
 * References for a hospital window: a hospital grid, empty and detail roots, and four nested
 * groups. The groups split the in-progress and pending states into an info part and a button part.
 * GUIMonoSubHospital repeats this layout, but its nested classes are distinct types, so one
 * class's instances cannot be assigned to the other's fields.
 */
using GarvaFen;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoHospital : _AALBasicUIWndMono
    {
        public GameObject closeBtn;

        public GuiMonoHospitalGrid grid;

        public GameObject parentGo;

        public GameObject nullGo;
        public GameObject detailGo;

        public ManagingInfo managingInfo;
        /// <summary>
        /// This ManagingInfo has no buttons; cancel and speed live in ManagingFunction.
        /// </summary>
        [System.Serializable]
        public class ManagingInfo
        {
            public GameObject parentGo;
            public Text DesTxt;
            public Text timeTxt;
            public Slider progressSilder;
        }

        public ReadyManageInfo readyManageInfo;
        [System.Serializable]
        public class ReadyManageInfo
        {
            public GameObject parentGo;
            public Text currentTxt;
            public Text totalTxt;
            public Text orginTime;
            public Text realTime;
            public List<GuiMonoSoliderResourceItem> resouceItemList;
            public GameObject timeGo;
        }

        public ManagingFunction managingFunction;
        [System.Serializable]
        public class ManagingFunction
        {
            public GameObject parentGo;
            public GameObject cancelBtn;
            public GameObject speedBtn;
        }

        /// <summary>
        /// Holds the immediate-completion button, the done button and the gold text, apart from
        /// ReadyManageInfo's figures.
        /// </summary>
        public ReadyManageFunction readyManageFunction;
        [System.Serializable]
        public class ReadyManageFunction
        {
            public GameObject parentGo;
            public GameObject completeImmediatelyBtn;
            public GameObject doneBtn;
            public Text immediatelyGold;
        }

        #region 界面静态参数
        public static string assetPath  { get { return "ui/ui_game"; } }
        public static string objName    { get { return "Win_Hospital"; } }

        #endregion
    }
}
