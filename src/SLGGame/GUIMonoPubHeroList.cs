/*
 * Holds the controls of a hero list window: a dropdown, a list of horizontal tabs, the hero grid,
 * and close and sure controls.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;
namespace SLGGame
{
    /// <summary>
    /// UI_SLG GUIMonoPubHeroList,来自模板GUIView.txt ,工具自动生成 ,加入自己需要的功能逻辑
    /// 预制件路径 ui/ui_game.assetbundle Win_PubHeroList
    /// </summary>
    public class GUIMonoPubHeroList : _AALBasicUIWndMono
    {
        public static string assetPath { get { return "ui/ui_game"; } }

        public static string objName { get { return "Win_PubHeroList"; } }

        public GameObject btnClose;

        /// <summary>
        /// A Unity Dropdown; its options and change handler are not set in this class.
        /// </summary>
        public Dropdown dropDownItem;

        /// <summary>
        /// The tab count comes from this list's length, not from any constant here.
        /// </summary>
        public List<GUIMonoSubHeroListTab> monoTabHorizontalList;

        public GUIMonoHeroListGrid monoHeroListGrid;

        public GameObject btnSure;
    }
}
