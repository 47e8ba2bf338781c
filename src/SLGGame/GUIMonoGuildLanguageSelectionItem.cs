/*
 * Holds one language cell of the grid: a toggle, a goCheckmask object, the language text and two
 * background objects.
 */
using UnityEngine;
using GarvaFen;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// UI_SLG GUIMonoGuildLanguageSelectionItem,来自模板GUIGridCell_Single.txt ,工具自动生成 ,加入自己需要的功能逻辑
    /// 请在Win_System里面【右键】此节点的向上按钮，添加此脚本，然后填好所有的组件
    /// </summary>
    public class GUIMonoGuildLanguageSelectionItem : _TALUGUIMonoGridItem
    {
        public Toggle tgSelect;

        public GameObject goCheckmask;

        public Text txtLanguage;

        /// <summary>
        /// imgBg1 and imgBg2 are typed as GameObject despite the img prefix, so handle them as
        /// objects, for example with SetActive.
        /// </summary>
        public GameObject imgBg1;

        public GameObject imgBg2;
    }
}
