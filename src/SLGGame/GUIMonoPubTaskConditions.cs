/*
 * Holds the controls of a task conditions window: refresh-time, power and condition texts, a list
 * of hero slots, a condition display, a list of reward slots, a start button and a hero-select
 * sub-panel.
 */
using System.Collections.Generic;
using UnityEngine;
using GarvaFen;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// UI_SLG GUIMonoPubTaskConditions,来自模板GUIView.txt ,工具自动生成 ,加入自己需要的功能逻辑
    /// 预制件路径 ui/ui_game.assetbundle Win_PubTaskConditions
    /// </summary>
    public class GUIMonoPubTaskConditions : _AALBasicUIWndMono
    {
        public static string assetPath { get { return "ui/ui_game"; } }

        public static string objName { get { return "Win_PubTaskConditions"; } }

        public GameObject btnClose;

        public Text txtRefreshTime;

        public Text txtPower;

        public Text txtConditionPower;

        public Text txtConditionTime;

        /// <summary>
        /// The length of this list caps how many hero slots the window can show.
        /// </summary>
        public List<GUIMonoSubHeroItemSlot> monoItemList;

        public GameObject goParent;

        public GUIMonoImgText monoTaskCondition;

        /// <summary>
        /// Likewise, the number of rewards that can be shown is capped by this list's length.
        /// </summary>
        public List<GUIMonoBackpackItem> monoRewardList;

        public GameObject btnStart;

        public GUIMonoSubHeroSelect monoSubHeroSelect;
    }
}
