/*
 * Holds the controls of a pub window: counts of two reel kinds and of diamonds, reel-use and
 * refresh buttons with a cost text, a rest-time tip, and the task container.
 */
using UnityEngine;
using GarvaFen;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// UI_SLG GUIMonoGuildPub,来自模板GUIView.txt ,工具自动生成 ,加入自己需要的功能逻辑
    /// 预制件路径 ui/ui_game.assetbundle Win_GuildPub
    /// </summary>
    public class GUIMonoGuildPub : _AALBasicUIWndMono
    {
        public static string assetPath { get { return "ui/ui_game"; } }

        public static string objName { get { return "Win_GuildPub"; } }

        public Text txtRestTimeTips;

        public Text txtBasicReelNum;

        public Text txtSeniorReelNum;

        public Text txtDiamondNum;

        public GameObject btnClose;

        public GameObject btnUseBasicReel;

        public GameObject btnUseSeniorReel;

        public GameObject btnRefresh;

        public Text txtCost;

        /// <summary>
        /// Its entries are GUIMonoGuildPubItem, and each entry has its own progress, time, action
        /// and reward controls.
        /// </summary>
        public GUIMonoGuildPubContainer monoContainer;
    }
}
