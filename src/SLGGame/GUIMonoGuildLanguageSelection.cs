/*
 * Holds the controls of a language-picking window: close and sure controls, plus the language
 * grid, whose items carry the toggles.
 */
using UnityEngine;
using GarvaFen;

namespace SLGGame
{
    /// <summary>
    /// UI_SLG GUIMonoGuildLanguageSelection,来自模板GUIView.txt ,工具自动生成 ,加入自己需要的功能逻辑
    /// 预制件路径 ui/ui_game.assetbundle Win_GuildLanguageSelection
    /// </summary>
    public class GUIMonoGuildLanguageSelection : _AALBasicUIWndMono
    {
        public static string assetPath { get { return "ui/ui_game"; } }

        public static string objName { get { return "Win_GuildLanguageSelection"; } }

        public GameObject btnClose;

        public GameObject btnSure;

        /// <summary>
        /// The grid's type adds a ToggleGroup over GUIMonoGuildLanguageSelectionItem cells.
        /// </summary>
        public GUIMonoGuildLanguageSelectionGrid GuildLanguageSelectionGridMono;
    }
}
