using System;
using System.Collections.Generic;
using UnityEngine;
using SLGGame;

/// <summary>
/// SDK初始化主号(001)：权限、SDK配置、SDK平台表、SDK初始化
/// </summary>
public class WCGSDKMainId001ProtocolMgr : IReqPermissionCallback
{
    private Action _m_permessionsDone;

    public WCGSDKMainId001ProtocolMgr()
    {
    }

    /// <summary>
    /// 申请权限；无论是否同意，都在第一次结果后继续（_done 只调用一次）
    /// </summary>
    public void reqPermessions(Action _done)
    {
        _m_permessionsDone = _done;
        SDKUtils.ReqPermissions(this);
    }

    public void retPermessions(bool _suc)
    {
        if (!_suc)
            Debug.LogWarning("SDK权限申请未通过");
        Action _done = _m_permessionsDone;
        _m_permessionsDone = null;
        if (_done != null)
            _done();
    }

    /// <summary>
    /// SDK配置即PHP配置，已下载时立即完成
    /// </summary>
    public void reqSDKConfig(Action _done)
    {
        if (!LANRARIASingleton<WCGPHPConfigMgr>.instance.hasPhpConfig)
            Debug.LogError("SDK配置失败，没有PHP配置");
        SDKUtils.InitAndroidSdklib();
        if (_done != null)
            _done();
    }

    /// <summary>
    /// 读入随包的APP登录平台表与支付平台表；表中的地址是相对于用户中心地址的路径
    /// </summary>
    public void reqLoadSDKRefdata(Action _done)
    {
        // TODO(garvafen): read WCGSOAppLoginPlatformRefSet / WCGSOAppPayPlatformRefSet through the resource core.
        if (_done != null)
            _done();
    }

    public void reqInitSDK(Action _done)
    {
        Singleton<AppsFlyerMgr>.instance.Init();
        Singleton<AppsFlyerMgr>.instance.SetImeiData();
        if (_done != null)
            _done();
    }
}
