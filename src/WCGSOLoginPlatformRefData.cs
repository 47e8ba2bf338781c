/*
 * Reference data for login platforms. Each record pairs a platform type with its display icon and
 * name, two strings, and a flag for token auto-login. The set asset holds these records and
 * supplies fixed bundle and object names, and the bundle name matches the one used by the payment
 * set.
 */
using UnityEngine;
using System;
using GarvaFen;

[System.Serializable]
public class WCGAppLoginPlatformRefObj : _IALBasicRefObj
{
  public BRIDAVEXAppLoginPlatformType type;

  //////////////////////////////////////////////////
  /// 在登陆界面中的显示平台
  /// 如果平台之间需要有同步性需要增加FUID
  //////////////////////////////////////////////////
  public WCGPSpriteIndex icon;
  public string name;

  public string adfrom;
  public string sign_address;
  public bool isUseGameTokenAutoLogin;	// 此渠道的游戏是否是token自动登录

  #region IWLBasicRefObj Members

  /// <summary>
  /// The key is the platform type's integer value, so records are identified by their type rather
  /// than by a separate id field.
  /// </summary>
  public long _refId
  {
    get{
      return (int)type;
    }
  }

  #endregion
}

public class WCGSOAppLoginPlatformRefSet : _TALSOBasicRefSet<WCGAppLoginPlatformRefObj>
{
  //////////////////////////////////////////////////
  /// 绝大数工具共享数据
  //////////////////////////////////////////////////
  public static string assetPath
  {
    get{
      string _path = "refdata/plat_refdata.unity3d";
      return _path;
    }
  }

  //////////////////////////////////////////////////
  /// 本地变异数据
  //////////////////////////////////////////////////
  public static string objName
  {
    get{
      return "app_login_platform";
    }
  }
}
