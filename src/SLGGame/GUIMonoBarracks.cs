/*
 * Collects the UI references for a barracks window: a scrolling list of soldier items, a detail
 * area, and two nested panels. The detail area has name texts, a type icon, restrain and
 * be-restrained icon lists, star rows and stat texts. The class has no methods; every field is
 * public and serialized, so it is wired in the inspector.
 */
using GarvaFen;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoBarracks : _AALBasicUIWndMono
    {
        public ScrollRect barrackScrollRect;
        public List<GuiMonoSoliderItem> barrackItemList;
        public GameObject closeBtn;

        public GameObject heroGo;
        public Text soliderNameTxt_0;
        public Image soliderTypeIcon;
        public Text soliderNameTxt_1;
        public List<Image> restrainList;
        public List<Image> beRestrainedList;
        public Text num;
        public List<GUIMonoSoliderStarAttribute> starsList;
        public Text powerTxt;
        public Text loadTxt;
        public Text capacityTxt;

        public ManagingInfo managingInfo;
        /// <summary>
        /// [System.Serializable] lets Unity save and show this nested class's fields inline under
        /// managingInfo; without it Unity would not serialize the field.
        /// </summary>
        [System.Serializable]
        public class ManagingInfo
        {
            public GameObject parentGo;
            public Text DesTxt;
            public Text timeTxt;
            public Slider progressSilder;
            public GameObject cancelBtn;
            public GameObject speedBtn;
        }

        public ReadyManageInfo readyManageInfo;
        [System.Serializable]
        public class ReadyManageInfo
        {
            public GameObject parentGo;
            public InputField inputField;
            public Text totalTxt;
            public Text orginTime;
            public Text realTime;
            public List<GuiMonoSoliderResourceItem> resouceItemList;
            public Slider manageSilder;
            public GameObject timeGo;
            public GameObject completeImmediatelyBtn;
            public GameObject doneBtn;
            public Text immediatelyGold;
        }

        /// <summary>
        /// Empty-state objects, kept apart from the detail and panel fields above.
        /// </summary>
        public GameObject nullGo;
        public GameObject goToBtn;
        public Text nullTxt;

        #region 界面静态参数
        /// <summary>
        /// Every window in this namespace that declares assetPath returns this same value, so only
        /// objName tells them apart.
        /// </summary>
        public static string assetPath  { get { return "ui/ui_game"; } }
        public static string objName    { get { return "Win_Barracks"; } }
        #endregion
    }
}
