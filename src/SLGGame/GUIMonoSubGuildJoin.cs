/*
 * Holds a guild search panel: a name input, a language text with its button, a search button and
 * the join grid.
 */
using UnityEngine;
using GarvaFen;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// UI_SLG GUIMonoSubGuildJoin,来自模板GUIView.txt ,工具自动生成 ,加入自己需要的功能逻辑
    /// 请在Win_System里面【右键】此节点的向上按钮，添加此脚本，然后填好所有的组件
    /// </summary>
    public class GUIMonoSubGuildJoin : _AALBasicUIWndMono
    {
        public InputField inputName;

        /// <summary>
        /// This is a Text, not an InputField, so it can only display a value; changing it goes
        /// through other controls such as btnInputLang.
        /// </summary>
        public Text inputLang;

        public GameObject btnInputLang;

        public GameObject btnSearch;

        public GUIMonoGuildJoinGrid monoJoinGrid;

    }
}
