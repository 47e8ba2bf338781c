/*
 * Has the same fields as GUIMonoSubGuildHelpMyAccItem plus a player icon, a player name and a
 * btnAcce control. GUIMonoGuildHelp uses it for its other list.
 */
using UnityEngine;
using GarvaFen;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// UI_SLG GUIMonoSubGuildHelpOtherAccItem,来自模板GUIView.txt ,工具自动生成 ,加入自己需要的功能逻辑
    /// 请在Win_System里面【右键】此节点的向上按钮，添加此脚本，然后填好所有的组件
    /// </summary>
    public class GUIMonoSubGuildHelpOtherAccItem : _AALBasicUIWndMono
    {
        public Image imgPlayerIcon;

        public Text txtPlayerName;

        public Text txtLevel;

        public Text txtName;

        public Slider sliderBuild;

        public Text txtBuildType;

        public Text txtBuildProgress;

        /// <summary>
        /// This is the only action control; the own-list item has none.
        /// </summary>
        public GameObject btnAcce;

        public Image imgBg;
    }
}
