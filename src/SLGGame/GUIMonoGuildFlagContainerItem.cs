/*
 * Holds one selectable flag icon: an image, a goCheckmask object, and the toggle that the
 * container's ToggleGroup can bind.
 */
using UnityEngine;
using GarvaFen;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// UI_SLG GUIMonoGuildFlagContainerItem,来自模板GUIRadiobox.txt ,工具自动生成 ,加入自己需要的功能逻辑
    /// 请在Win_System里面【右键】此节点的向上按钮，添加此脚本，然后填好所有的组件
    /// </summary>
    public class GUIMonoGuildFlagContainerItem : _AALBasicUIWndMono
    {
        public Image imgIcon;

        public GameObject goCheckmask;

        public Toggle tgSelect;
    }
}
