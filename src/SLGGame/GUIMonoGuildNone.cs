/*
 * Holds the controls of a window with create and join buttons, a close control, goBtn and goText
 * objects, and a time-limit text.
 */
using UnityEngine;
using GarvaFen;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// UI_SLG GUIMonoGuildNone,来自模板GUIView.txt ,工具自动生成 ,加入自己需要的功能逻辑
    /// 预制件路径 ui/ui_game.assetbundle Win_GuildNone
    /// </summary>
    public class GUIMonoGuildNone : _AALBasicUIWndMono
    {
        public static string assetPath { get { return "ui/ui_game"; } }

        public static string objName { get { return "Win_GuildNone"; } }

        public GameObject btnCreateGuild;

        public GameObject btnJoinGuild;

        public GameObject btnClose;

        /// <summary>
        /// Nothing here keeps goBtn and goText from being active together.
        /// </summary>
        public GameObject goBtn;

        public GameObject goText;

        public Text txtTimeLimitJoin;
    }
}
