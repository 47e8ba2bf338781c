/*
 * Holds the controls of a flag-choosing window: close, sure and random controls, a cost image and
 * text, and an icon container whose items carry toggles.
 */
using UnityEngine;
using GarvaFen;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// UI_SLG GUIMonoGuildFlag,来自模板GUIView.txt ,工具自动生成 ,加入自己需要的功能逻辑
    /// 预制件路径 ui/ui_game.assetbundle Win_GuildFlag
    /// </summary>
    public class GUIMonoGuildFlag : _AALBasicUIWndMono
    {
        public static string assetPath { get { return "ui/ui_game"; } }

        public static string objName { get { return "Win_GuildFlag"; } }

        public GameObject btnClose;

        public GameObject btnSure;

        public GameObject btnRandom;

        public GameObject goCost;

        public Image imgCost;

        public Text txtCost;

        /// <summary>
        /// Its type is GUIMonoGuildFlagContainer, which adds a ToggleGroup over
        /// GUIMonoGuildFlagContainerItem entries.
        /// </summary>
        public GUIMonoGuildFlagContainer containerIcon;
    }
}
