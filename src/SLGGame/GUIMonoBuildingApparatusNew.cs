/*
 * Gathers references for an apparatus info window: a name, a details button, property rows, an
 * upgrade grid and a model preview image with rotation and scale values. It also has a strength
 * readout and two nested panels, one for an upgrade in progress and one for an upgrade not yet
 * started.
 */
using GarvaFen;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoBuildingApparatusNew : _AALBasicUIWndMono
    {
        public Text apparatusNameTxt;
        public GameObject detailsBtn;
        public List<GUIMonoPropertyItem> apparatusPropertyInfo;

        public ApparatusUpgradeInfo apparatusUpgradeInfo;
         
        /// <summary>
        /// ApparatusUpgradeInfo and ApparatusReadyUpgradeInfo each carry their own parentGo and
        /// parentFunGo root objects.
        /// </summary>
        [Serializable]
        public class ApparatusUpgradeInfo
        {
            public GameObject parentGo;
            public GameObject parentFunGo;
            public Text timeTxt;
            public Slider upgradeSlider;
            public GameObject cancelBtn;
            public GameObject speedBtn;
            public GameObject freeBtn;
            public GameObject helpBtn;
        }
        public ApparatusReadyUpgradeInfo apparatusReadyUpgradeInfo;
        [Serializable]
        public class ApparatusReadyUpgradeInfo
        {
            public Text orginTime;
            public Text realTime;
            public Text goldTxt;
            public GameObject timeGo;
            public GameObject parentGo;
            public GameObject parentFunGo;
            public GameObject gradeInstantlyBtn;
            public GameObject upgradeBtn;
        }
        public GuiMonoBuildingUpgradeGrid upgradeGird;
        public GameObject maxGo;
        public GameObject closeBtn;

        public RawImage rawImageShow;

        public GameObject strengthGo;//强度
        public Text strengthTxt;
        public Text strengthUpTxt;

        public Text propertyTitleTxt;
        public Text desTxt;
      
        /// <summary>
        /// Range only limits the inspector control to 0–360. Code can still assign any float, and
        /// the field starts at 0.
        /// </summary>
        [Range(0, 360)]
        public float rotationModelY = 0;
        /// <summary>
        /// This is also an inspector-only limit, 0–2. With no initializer, scaleModel is 0 unless
        /// it is set in the inspector.
        /// </summary>
        [Range(0, 2)]
        public float scaleModel;

        #region 界面静态参数
        public static string assetPath  { get { return "ui/ui_game"; } }
        public static string objName    { get { return "Win_BuildingApparatusInfo"; } }

        #endregion
    }
}
