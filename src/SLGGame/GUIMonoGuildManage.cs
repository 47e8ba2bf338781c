/*
 * Holds the controls of a guild management window: buttons for changing guild settings, exit and
 * recruit, a recruit cooldown control and text, and a mode toggle with two objects.
 */
using UnityEngine;
using GarvaFen;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// UI_SLG GUIMonoGuildManage,来自模板GUIView.txt ,工具自动生成 ,加入自己需要的功能逻辑
    /// 预制件路径 ui/ui_game.assetbundle Win_GuildManage
    /// </summary>
    public class GUIMonoGuildManage : _AALBasicUIWndMono
    {
        public static string assetPath { get { return "ui/ui_game"; } }

        public static string objName { get { return "Win_GuildManage"; } }

        public GameObject btnClose;

        public GameObject btnChangeName;

        public GameObject btnChangeCode;

        public GameObject btnChangeFlag;

        public GameObject btnChangeLanguage;

        public GameObject btnChangePublicRep;

        public GameObject btnChangeInternalRep;

        public GameObject btnChangeServer;

        public GameObject btnGuildExit;

        public GameObject btnRecruit;

        /// <summary>
        /// btnRecruit and btnRecruitCD are separate objects, and nothing here keeps only one of
        /// them active.
        /// </summary>
        public GameObject btnRecruitCD;

        public Text txtRecruitCD;

        /// <summary>
        /// goFree and goApply are plain objects, and nothing in this class links them to tgMode's
        /// state.
        /// </summary>
        public Toggle tgMode;

        public GameObject goFree;

        public GameObject goApply;
    }
}
