/*
 * Holds a recruit window: a content text with cancel and sure buttons. It declares no methods.
 */
using UnityEngine;
using GarvaFen;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// UI_SLG GUIMonoGuildRecruit,来自模板GUIView.txt ,工具自动生成 ,加入自己需要的功能逻辑
    /// 预制件路径 ui/ui_game.assetbundle Win_GuildRecruit
    /// </summary>
    public class GUIMonoGuildRecruit : _AALBasicUIWndMono
    {
        public static string assetPath { get { return "ui/ui_game"; } }

        public static string objName { get { return "Win_GuildRecruit"; } }

        /// <summary>
        /// The text is only referenced here; other code writes the content.
        /// </summary>
        public Text txtRecruitContent;

        public GameObject btnCancel;

        public GameObject btnSure;
    }
}
