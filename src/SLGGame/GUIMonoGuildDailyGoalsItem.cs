/*
 * Holds the controls of one daily-goal entry: reward buttons in three states, three reward texts,
 * a title, progress and total texts, an icon and sliders. It declares no methods, so other code
 * fills these fields.
 */
using System.Collections.Generic;
using UnityEngine;
using GarvaFen;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// UI_SLG GUIMonoGuildDailyGoalsItem,来自模板GUISlotItem.txt ,工具自动生成 ,加入自己需要的功能逻辑
    /// 请在Win_System里面【右键】此节点的向上按钮，添加此脚本，然后填好所有的组件
    /// </summary>
    public class GUIMonoGuildDailyGoalsItem : _AALBasicUIWndMono
    {
        public List<Button> btnReward;

        public List<Button> btnRewardOpen;

        /// <summary>
        /// The three reward texts are fixed fields, but the three button sets are lists, so nothing
        /// here keeps each list's length at three.
        /// </summary>
        public List<Button> btnRewardOpened;

        public Text txtReward1;

        public Text txtReward2;

        public Text txtReward3;

        public Text txtTitle;

        public Text txtProgress;

        public Text txtTotal;

        public Image imgIcon;

        public List<Slider> sliderList;
    }
}
