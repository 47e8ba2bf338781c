/*
 * Hospital sub-panel that mirrors GUIMonoHospital's fields without the close button and keeps the
 * same four nested groups. Its nested classes are its own types, separate from GUIMonoHospital's
 * despite matching names and fields.
 */
using GarvaFen;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoSubHospital : _AALBasicUIWndMono
    {
        public GuiMonoHospitalGrid grid;

        public GameObject parentGo;

        public GameObject nullGo;
        public GameObject detailGo;

        public ManagingInfo managingInfo;
        /// <summary>
        /// Each nested group has its own parentGo, so the info and button parts are separate
        /// objects.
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
        /// Kept apart from ReadyManageInfo, so the buttons and gold text sit under their own
        /// parentGo.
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
    }
}
