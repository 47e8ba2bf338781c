using System.Collections.Generic;
using UnityEngine;
using GarvaFen;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// 武将选择-子界面
    /// </summary>
    public class GUIMonoSubHeroSelect : _AALBasicUIWndMono
    {
        /// <summary>
        /// 关闭按钮
        /// </summary>
        public GameObject btnClose;

        /// <summary>
        /// 确定按钮
        /// </summary>
        public GameObject btnSure;

        /// <summary>
        /// 左侧活动Tab页签
        /// </summary>
        public List<GUIMonoSubHeroCampTab> monoTabHorizontalList;
        /// <summary>
        /// 武将选择界面-列表
        /// </summary>
        public GUIMonoHeroSelectNewGrid monoHeroSelectNewGrid;
    }
}
