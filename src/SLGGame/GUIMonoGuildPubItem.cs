/*
 * Holds one pub task entry: name and star objects, refresh and progress texts, a slider, time
 * display, complete, speed-up, cancel and select controls, and a reward slot.
 */
using System.Collections.Generic;
using UnityEngine;
using GarvaFen;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// UI_SLG GUIMonoGuildPubItem,来自模板GUISlotItem.txt ,工具自动生成 ,加入自己需要的功能逻辑
    /// 请在Win_System里面【右键】此节点的向上按钮，添加此脚本，然后填好所有的组件
    /// </summary>
    public class GUIMonoGuildPubItem : _AALBasicUIWndMono
    {
        public Text txtTaskName;

        /// <summary>
        /// The most stars that can be shown equals the length of this list.
        /// </summary>
        public List<GameObject> goStars;

        public Text txtRefreshTime;

        public Slider sliderProgress;

        public Text txtSliderProgress;

        public Text txtComplete;

        public Text txtTime;

        public GameObject goTime;

        /// <summary>
        /// goTime and goSlider are separate objects, and nothing here chooses which of them is
        /// active.
        /// </summary>
        public GameObject goSlider;

        public GameObject btnComplete;

        public GameObject btnSpeedUp;

        public GameObject btnCancel;

        public GameObject btnSelect;

        public GameObject goParent;

        public GUIMonoBackpackItem monoItemReward;
    }
}
