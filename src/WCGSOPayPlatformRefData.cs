/*
 * Reference data for payment platforms. Each record keeps a platform type and two address strings,
 * and is keyed by the type's integer value. The set shares its bundle path with the login platform
 * set and is told apart by its object name.
 */
using UnityEngine;
using System;
using GarvaFen;

[System.Serializable]
public class WCGAppPayPlatformRefObj : _IALBasicRefObj
{
  public BRIDAVEXAppPayPlatformType type;

  //////////////////////////////////////////////////
  /// 支付平台在不同APP，不同语言中都一致
  /// 要注意同一类型sdk调用参数的区分
  //////////////////////////////////////////////////
  public string gameOrderId_address;
  public string pay_address;

  #region IWLBasicRefObj Members

  public long _refId
  {
    get{
      return (int)type;
    }
  }

  #endregion
}

public class WCGSOAppPayPlatformRefSet : _TALSOBasicRefSet<WCGAppPayPlatformRefObj>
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
      return "app_pay_platform";
    }
  }
}
