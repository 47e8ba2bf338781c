/*
 * Holds the controls of a help window: an overall progress slider and text, a goNoHelpTips object,
 * and two list parents. Each parent is paired with a single item reference, monoMyItem or
 * monoOtherItem.
 */
using UnityEngine;
using GarvaFen;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// UI_SLG GUIMonoGuildHelp,来自模板GUIView.txt ,工具自动生成 ,加入自己需要的功能逻辑
    /// 预制件路径 ui/ui_game.assetbundle Win_GuildHelp
    /// </summary>
    public class GUIMonoGuildHelp : _AALBasicUIWndMono
    {
        public static string assetPath { get { return "ui/ui_game"; } }

        public static string objName { get { return "Win_GuildHelp"; } }

        public GameObject btnClose;

        public GameObject btnAllAccelerated;

        public Slider sliderProgress;

        public Text txtProgress;

        public GameObject goNoHelpTips;

        public GameObject goMyListParent;

        /// <summary>
        /// Only one item of each kind is referenced, so code outside this class has to produce any
        /// further rows under the matching parent.
        /// </summary>
        public GUIMonoSubGuildHelpMyAccItem monoMyItem;

        public GameObject goOtherListParent;

        public GUIMonoSubGuildHelpOtherAccItem monoOtherItem;
    }
}
