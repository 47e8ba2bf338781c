/*
 * Runs the SDK startup steps, each taking a _done action so the caller can chain them: the
 * permission request, the Android SDK library init, building the login and pay platform tables
 * from bundled reference data and the PHP user-center URL, and tracking init. Only the permission
 * step waits for an outside callback. The other steps finish synchronously and call _done before
 * returning, even when the config is missing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using SLGGame;

/// <summary>
/// SDK初始化主号(001)：权限、SDK配置、SDK平台表、SDK初始化
/// </summary>
public class WCGSDKMainId001ProtocolMgr : IReqPermissionCallback
{
    /// <summary>
    /// The pending continuation for the permission request; a second request made before the first
    /// result replaces it.
    /// </summary>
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
        // Cleared before invoking, so a repeated result does not continue a second time.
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
        // Missing PHP config is only logged; the library init still runs and _done is still
        // called.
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
        WCGPHPUrlForLoginConfig _t_config = LANRARIASingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig;
        // Without config, the base is empty and every URL is just the relative path.
        string _t_userSignUrl = _t_config == null ? string.Empty : _t_config.userSignUrl;
        WCGPRefCoreMgr _t_refMgr = LANRARIASingleton<WCGPRefCoreMgr>.instance;
        List<WCGSDKLoginPlatformInfo> _t_loginList = new List<WCGSDKLoginPlatformInfo>();
        // The enum has three names for 0, so GetValues returns that value three times; the Exists
        // check keeps one entry per type.
        foreach (BRIDAVEXAppLoginPlatformType _t_type in Enum.GetValues(typeof(BRIDAVEXAppLoginPlatformType)))
        {
            WCGAppLoginPlatformRefObj _t_ref = _t_refMgr.appLoginPlatformMap.getRef((int)_t_type);
            if (_t_ref == null || _t_loginList.Exists(_i => _i.loginType == _t_type))
                continue;
            // Each URL is a plain concatenation of the base and the path, with no separator added.
            _t_loginList.Add(new WCGSDKLoginPlatformInfo
            {
                loginType = _t_type, loginName = _t_ref.name, loginIcon = _t_ref.icon == null ? null : _t_ref.icon.objName,
                adfrom1 = _t_ref.adfrom, loginSignUrl = _t_userSignUrl + _t_ref.sign_address,
                // 游客绑定状态的查询地址与 ReqIsBindTest 相同
                chechBindSignUrl = _t_userSignUrl + "/Source/index/type/702", isUseGameTokenAutoLogin = _t_ref.isUseGameTokenAutoLogin,
            });
        }
        List<WCGSDKPayPlatformInfo> _t_payList = new List<WCGSDKPayPlatformInfo>();
        foreach (BRIDAVEXAppPayPlatformType _t_type in Enum.GetValues(typeof(BRIDAVEXAppPayPlatformType)))
        {
            WCGAppPayPlatformRefObj _t_ref = _t_refMgr.appPayPlatformMap.getRefObj((int)_t_type);
            // Pay types without a reference row are skipped, so getSDKPayPlatformInfo returns null
            // for them and buy fails.
            if (_t_ref == null)
                continue;
            _t_payList.Add(new WCGSDKPayPlatformInfo { payType = _t_type, gameOrderIdUrl = _t_userSignUrl + _t_ref.gameOrderId_address, gamePayCallBackUrl = _t_userSignUrl + _t_ref.pay_address });
        }
        // Replaces any tables loaded before.
        LANRARIASingleton<WCGSDKDataMgr>.instance.setSDKRefData(_t_loginList, _t_payList);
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
