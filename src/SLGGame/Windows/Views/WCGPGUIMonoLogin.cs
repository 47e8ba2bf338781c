/*
 * Holds the account and password input fields and the login and back buttons of the account entry
 * screen, with its asset path and object name.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// 输入账号界面：账号与密码输入，登录与返回按钮
    /// </summary>
    public class WCGPGUIMonoLogin : _AALBasicUIWndMono
    {
        public InputField inputAccount;
        public InputField inputPassword;
        public GameObject btnLogin;
        public GameObject btnBack;

        public static string assetPath { get { return "ui/plat_ui.unity3d"; } }
        public static string objName { get { return "Win_Login"; } }
    }
}
