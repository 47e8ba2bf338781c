/*
 * Holds a tabbed window with four toggles for create, join, application and invitation. Each
 * toggle pairs with a sub-panel class. The window also has a close control and a goInvitationRed
 * object.
 */
using UnityEngine;
using GarvaFen;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// UI_SLG GUIMonoGuildNoneBehavior,来自模板GUIView.txt ,工具自动生成 ,加入自己需要的功能逻辑
    /// 预制件路径 ui/ui_game.assetbundle Win_GuildNoneBehavior
    /// </summary>
    public class GUIMonoGuildNoneBehavior : _AALBasicUIWndMono
    {
        public static string assetPath { get { return "ui/ui_game"; } }

        public static string objName { get { return "Win_GuildNoneBehavior"; } }

        public GameObject btnClose;

        public Toggle togCreateGuild;

        public Toggle togJoinGuild;

        public Toggle togApplication;

        public Toggle togInvitation;

        /// <summary>
        /// Each sub-panel is typed to its own class, for example GUIMonoSubGuildJoin with its
        /// search input and join grid, so this window reaches their controls through these fields.
        /// </summary>
        public GUIMonoSubGuildCreate subMonoCreate;

        public GUIMonoSubGuildJoin subMonoJoin;

        public GUIMonoSubGuildApplication subMonoApp;

        public GUIMonoSubGuildInvitation subMonoInv;

        public GameObject goInvitationRed;
    }
}
