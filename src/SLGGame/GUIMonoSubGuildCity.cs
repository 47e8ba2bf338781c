/*
 * Holds a three-tab city panel: city, buff and city-visit toggles, each with a content object and
 * its own container or grid. It also holds a visit-times text, an operation object, and upgrade,
 * give-up and cancel-give-up buttons.
 */
using UnityEngine;
using GarvaFen;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// UI_SLG GUIMonoSubGuildCity,来自模板GUIView.txt ,工具自动生成 ,加入自己需要的功能逻辑
    /// 请在Win_System里面【右键】此节点的向上按钮，添加此脚本，然后填好所有的组件
    /// </summary>
    public class GUIMonoSubGuildCity : _AALBasicUIWndMono
    {
        /// <summary>
        /// Nothing in this class ties each toggle to its goCity, goBuff or goCityVisit object.
        /// </summary>
        public Toggle togCity;

        public Toggle togBuff;

        public Toggle togCityVisit;

        public Text txtCityVisitTimes;

        public GameObject goCity;

        public GameObject goBuff;

        public GameObject goCityVisit;

        public GUIMonoGuildCityContainer monoGuildCityContainer;

        public GUIMonoCityBuffContainer monoCityBuffContainer;

        public GUIMonoVisitCityGrid monoVisitCityGrid;

        public GameObject goOperation;

        public GameObject btnUpgrade;

        /// <summary>
        /// btnGiveUp and btnCancelGiveUp are separate objects, and outside code picks which one
        /// shows.
        /// </summary>
        public GameObject btnGiveUp;

        public GameObject btnCancelGiveUp;

    }
}
