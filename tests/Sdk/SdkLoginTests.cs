using System;
using System.Collections.Generic;
using System.Threading;
using SDKTest;
using SdkStandIn;
using SLGGame;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Guest login and account binding, from the SDK test panel through the SDK to the PHP service
/// stand-in and back to the game's callbacks.
/// </summary>
public class SdkLoginTests : IDisposable
{
    private readonly PhpWebService _php;

    public SdkLoginTests()
    {
        EngineHost.Reset();
        PlayerPrefs.DeleteAll();
        WCGSingleton<WCGSDKDataMgr>.instance.isBindGuest = false;
        _php = new PhpWebService(KeyUtils.SignKey, KeyUtils.RechargeOrderSignKey);
    }

    public void Dispose()
    {
        DropSdk();
        _php.Dispose();
    }

    /// <summary>The tests after an SDK test find no PHP config or SDK login addresses of its PHP service (their event points
    /// would go there), nor the event points or tasks it left queued (a login server login's retry).</summary>
    internal static void DropSdk()
    {
        foreach (Type _t in new[] { typeof(GarvaFen.ALMonoTaskMgr), typeof(LANRARIASingleton<PostEventInApp>),
            typeof(LANRARIASingleton<WCGPHPConfigMgr>), typeof(LANRARIASingleton<WCGSDKDataMgr>) })
            StartChainTests._fresh(_t);
    }

    internal static void RunUntil(Func<bool> _done)
    {
        // a deadline in time, not in frames: the servers' threads may lag on a busy machine
        for (var _watch = System.Diagnostics.Stopwatch.StartNew(); _watch.ElapsedMilliseconds < 60000 && !_done();)
        {
            EngineHost.RunFrame();
            Thread.Sleep(10);
        }
        Assert.True(_done());
    }

    /// <summary>
    /// Downloads the PHP config from the service and reads the SDK platform tables pointing at it.
    /// </summary>
    internal static void SetUpSdk(PhpWebService _php)
    {
        _downloadConfig(_php);
        _setUpDevice();
        string _type = _php.baseUrl + "/Source/index/type/";
        WCGSingleton<WCGSDKDataMgr>.instance.setSDKRefData(
            new List<WCGSDKLoginPlatformInfo>
            {
                new WCGSDKLoginPlatformInfo { loginType = BRIDAVEXAppLoginPlatformType.GUEST, adfrom1 = "guest", loginSignUrl = _type + "701", chechBindSignUrl = _type + "702" },
                new WCGSDKLoginPlatformInfo { loginType = BRIDAVEXAppLoginPlatformType.GOOGLE, adfrom1 = "google", loginSignUrl = _type + "google", chechBindSignUrl = _type + "702" },
                new WCGSDKLoginPlatformInfo { loginType = BRIDAVEXAppLoginPlatformType.QQ, adfrom1 = "qq", loginSignUrl = _type + "qq", chechBindSignUrl = _type + "702" },
            },
            new List<WCGSDKPayPlatformInfo>
            {
                new WCGSDKPayPlatformInfo { payType = BRIDAVEXAppPayPlatformType.GOOGLE, gameOrderIdUrl = _type + "order", gamePayCallBackUrl = _type + "pay" },
            });
    }

    /// <summary>
    /// As the start does it: the PHP config from the service, the platform tables from the shipped
    /// plat_refdata bundle, and the SDK's platform lists read from both.
    /// </summary>
    internal static void SetUpSdkFromShippedTables(PhpWebService _php)
    {
        _downloadConfig(_php);
        _setUpDevice();
        WCGPlatResCore.instance.init(null);
        bool _tables = false;
        WCGSingleton<WCGPRefCoreMgr>.instance.InitAllRefCore(() => _tables = true);
        RunUntil(() => _tables);
        WCGSingleton<WCGSDKMainId001ProtocolMgr>.instance.reqLoadSDKRefdata(null);
    }

    private static void _downloadConfig(PhpWebService _php)
    {
        WCGPHPConfigMgr _config = WCGSingleton<WCGPHPConfigMgr>.instance;
        _config.phpConfigUrl = _php.baseUrl + "/phpconfig.txt";
        bool _done = false;
        new GameObject("ConfigLoader").AddComponent<SDK_Host>().StartCoroutine(_config.DownloadPhpConfigTxtCoroutine(() => _done = true));
        RunUntil(() => _done);
        Assert.True(_config.isDownloadSuc);
    }

    private static void _setUpDevice()
    {
        // The game makes the object that receives the device's replies once per run; the engine reset between tests destroys it.
        SDKUtils.InitAndroidSdklib();
        if (!SDKLibCallbacks.IsValid())
            new GameObject(SDKUtils.AndroidSdklibCallbackObjectName).AddComponent<SDKLibCallbacks>();
    }

    private SDKLogin_Test _newPanel()
    {
        GameObject _go = new GameObject("SDKLogin_Test");
        SDKLogin_Test _panel = _go.AddComponent<SDKLogin_Test>();
        _panel.outputContent = new GameObject("output").AddComponent<Text>();
        _panel.accountInfo = new GameObject("account").AddComponent<Text>();
        EngineHost.RunFrame();
        return _panel;
    }

    private class FailRecorder : _IWCGSDKCallbackDealer
    {
        public int code = -1;
        public void onSuc(string _res) { }
        public void onFail(int _errCode, string _res) { code = _errCode; }
    }

    [Fact]
    public void GuestLoginAnswerReachesThePanel()
    {
        SetUpSdk(_php);
        SDKLogin_Test _panel = _newPanel();

        _panel.BtnGuestLogin();
        RunUntil(() => !string.IsNullOrEmpty(_panel.UserName));

        Assert.Equal("10001", _panel.UserName);
        Assert.Equal(BRIDAVEXAppLoginPlatformType.GUEST, WCGSDKLocalSave.instance.LoginType);
        Assert.Equal(10001, WCGSDKLocalSave.instance.MivitoAccountUid);
        Assert.Equal("guest", Dmyx2SDKUserRegistLocalSave.instance.Orgfrom);
        Assert.Contains("登录验证成功", _panel.outputContent.text);
        Assert.Contains("10001", _panel.accountInfo.text);
    }

    [Fact]
    public void BindRequestAnswerShowsInTheBindState()
    {
        SetUpSdk(_php);
        SDKLogin_Test _panel = _newPanel();
        _panel.BtnGuestLogin();
        RunUntil(() => !string.IsNullOrEmpty(_panel.UserName));

        _panel.BtnBindingState();
        RunUntil(() => _panel.outputContent.text.Contains("绑定状态 = "));
        Assert.Contains("绑定状态 = 未绑定", _panel.outputContent.text);

        FailRecorder _failed = new FailRecorder();
        new ReqAcountBind_Test().Bind(_failed, BRIDAVEXAppLoginPlatformType.GOOGLE, _panel.UserName);
        RunUntil(() => WCGSingleton<WCGSDKDataMgr>.instance.isBindGuest || _failed.code >= 0);
        Assert.Equal(-1, _failed.code);

        _panel.BtnClear();
        _panel.BtnBindingState();
        RunUntil(() => _panel.outputContent.text.Contains("绑定状态 = "));
        Assert.Contains("绑定状态 = 已绑定", _panel.outputContent.text);
        Assert.Contains("google " + AndroidDevice.deviceId, _panel.outputContent.text);
    }

    [Fact]
    public void BindWithoutAGuestAccountFails()
    {
        SetUpSdk(_php);
        FailRecorder _failed = new FailRecorder();

        new ReqAcountBind_Test().Bind(_failed, BRIDAVEXAppLoginPlatformType.GOOGLE, string.Empty);
        RunUntil(() => _failed.code >= 0);

        Assert.Equal(PhpWebService.STATE_NO_ACCOUNT, _failed.code);
        Assert.False(WCGSingleton<WCGSDKDataMgr>.instance.isBindGuest);
    }

    [Fact]
    public void LoginSignedWithAnotherKeyIsRefused()
    {
        using (PhpWebService _otherKey = new PhpWebService("another key", KeyUtils.RechargeOrderSignKey))
        {
            SetUpSdk(_otherKey);
            SDKLogin_Test _panel = _newPanel();
            _panel.UserName = "before";

            _panel.BtnGuestLogin();
            RunUntil(() => _panel.outputContent.text.Contains("登录验证失败"));

            Assert.Equal("before", _panel.UserName);
            Assert.Equal(string.Empty, _panel.accountInfo.text);
            Assert.Equal(BRIDAVEXAppLoginPlatformType.NONE, WCGSDKLocalSave.instance.LoginType);
        }
    }

    [Fact]
    public void PermissionRequestGoesOnWithTheDevicesGrant()
    {
        _setUpDevice();
        var _refused = new List<string>();
        Application.LogCallback _onLog = (_msg, _stack, _type) => { if (_type == LogType.Warning && _msg.Contains("SDK权限申请未通过")) _refused.Add(_msg); };
        Application.logMessageReceived += _onLog;
        try
        {
            int _done = 0;
            WCGSingleton<WCGSDKMainId001ProtocolMgr>.instance.reqPermessions(() => _done++);
            RunUntil(() => _done > 0);
            for (int i = 0; i < 3; i++)
                EngineHost.RunFrame();

            // the device stand-in grants the permissions: the start goes on once, with no refusal reported
            Assert.Equal(1, _done);
            Assert.Empty(_refused);
        }
        finally
        {
            Application.logMessageReceived -= _onLog;
        }
    }
}

/// <summary>
/// A behaviour to run the config download coroutine on, as the main camera does in the game.
/// </summary>
public class SDK_Host : MonoBehaviour
{
}
