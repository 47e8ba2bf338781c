/*
 * Holds the account login button of the login-way screen, with the asset path and object name it
 * loads from.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 登录方式界面：账号登录按钮
    /// </summary>
    public class WCGPGUIMonoLoginWay : _AALBasicUIWndMono
    {
        public GameObject btnAccount;

        public static string assetPath { get { return "ui/plat_ui.unity3d"; } }
        public static string objName { get { return "Win_LoginWay"; } }
    }
}
