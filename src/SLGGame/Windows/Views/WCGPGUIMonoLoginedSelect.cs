/*
 * Holds the current account text and the enter, switch and other-account buttons of the logged-in
 * selection screen, with the asset path and object name it loads from.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// 已登录账号选择界面：当前账号，进入游戏、切换已保存账号与使用其它账号的按钮
    /// </summary>
    public class WCGPGUIMonoLoginedSelect : _AALBasicUIWndMono
    {
        [TransManually]
        public Text txtAccount;
        public GameObject btnLogin;
        public GameObject btnSwitch;
        public GameObject btnOther;

        public static string assetPath { get { return "ui/plat_ui.unity3d"; } }
        public static string objName { get { return "Win_LoginedSelect"; } }
    }
}
