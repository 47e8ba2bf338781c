/*
 * Holds the controls of a donation window with two tiers, normal and advanced. Each tier has the
 * same five texts and one button. It declares no methods, so other code writes the values and
 * handles clicks.
 */
using UnityEngine;
using GarvaFen;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// UI_SLG GUIMonoGuildDonate,来自模板GUIView.txt ,工具自动生成 ,加入自己需要的功能逻辑
    /// 预制件路径 ui/ui_game.assetbundle Win_GuildDonate
    /// </summary>
    public class GUIMonoGuildDonate : _AALBasicUIWndMono
    {
        /// <summary>
        /// Static, so it can be read before any window instance exists; it pairs with objName.
        /// </summary>
        public static string assetPath { get { return "ui/ui_game"; } }

        public static string objName { get { return "Win_GuildDonate"; } }

        public GameObject btnClose;

        public Text txtNormalGuildExp;

        public Text txtNormalProsperity;

        public Text txtNormalCurrency;

        public Text txtNormalDonate;

        public Text txtNormalCostGold;

        public Text txtAdvancedGuildExp;

        public Text txtAdvancedProsperity;

        public Text txtAdvancedCurrency;

        public Text txtAdvancedDonate;

        public Text txtAdvancedCostGold;

        /// <summary>
        /// Both donate controls are GameObjects, not Buttons, so any click handler has to be
        /// attached by the code that uses them.
        /// </summary>
        public GameObject btnNormalDonate;

        public GameObject btnAdvancedDonate;
    }
}
