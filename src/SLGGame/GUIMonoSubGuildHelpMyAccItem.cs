/*
 * Holds one entry for the help window's own list: level and name texts, a build slider with type
 * and progress texts, and a background image.
 */
using UnityEngine;
using GarvaFen;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// UI_SLG GUIMonoSubGuildHelpMyAccItem,来自模板GUIView.txt ,工具自动生成 ,加入自己需要的功能逻辑
    /// 请在Win_System里面【右键】此节点的向上按钮，添加此脚本，然后填好所有的组件
    /// </summary>
    public class GUIMonoSubGuildHelpMyAccItem : _AALBasicUIWndMono
    {
        public Text txtLevel;

        public Text txtName;

        public Slider sliderBuild;

        public Text txtBuildType;

        public Text txtBuildProgress;

        public Image imgBg;
    }
}
