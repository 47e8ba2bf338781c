/*
 * Holds one login platform's icon image, name text and login button, and is declared outside the
 * SLGGame namespace.
 */
using GarvaFen;
using SLGGame;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 一个登录平台：图标、名称与登录按钮
/// </summary>
public class WCGPGUIMonoSDKLoginGridItem : _AALBasicUIWndMono
{
    public Image imgLoginIcon;
    [TransManually]
    public Text txtName;
    public GameObject btnLogin;
}
