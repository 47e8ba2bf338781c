/*
 * Holds the close control and five role buttons of a job-setting window. As with the other windows
 * here, static properties give the bundle path and object name.
 */
using UnityEngine;
using GarvaFen;

namespace SLGGame
{
    /// <summary>
    /// UI_SLG GUIMonoGuildJobSet,来自模板GUIView.txt ,工具自动生成 ,加入自己需要的功能逻辑
    /// 预制件路径 ui/ui_game.assetbundle Win_GuildJobSet
    /// </summary>
    public class GUIMonoGuildJobSet : _AALBasicUIWndMono
    {
        public static string assetPath { get { return "ui/ui_game"; } }

        public static string objName { get { return "Win_GuildJobSet"; } }

        public GameObject btnClose;

        /// <summary>
        /// The role controls are plain GameObjects, and nothing here maps them to role values.
        /// </summary>
        public GameObject btnPresident;

        public GameObject btnVicePresident;

        public GameObject btnGuardian;

        public GameObject btnElite;

        public GameObject btnMember;
    }
}
