using System.Collections.Generic;
using System.Linq;
using SdkStandIn;
using SLGGame;
using UnityEngine;
using Xunit;

/// <summary>
/// The login area: the SDK login window lists the login platforms and logs in with the one pressed.
/// </summary>
public class LoginWindowTests : System.IDisposable
{
    private readonly PhpWebService _php;

    public LoginWindowTests()
    {
        EngineHost.Reset();
        PlayerPrefs.DeleteAll();
        _php = new PhpWebService(KeyUtils.SignKey, KeyUtils.RechargeOrderSignKey);
    }

    public void Dispose()
    {
        // The guest login went on to the login server's login (no server here): its connect has failed once (its timer dropped).
        WindowTestKit.RunUntil(() => WCGLSClientListener.instance == null);
        SdkLoginTests.DropSdk();
        WCGPGUIWndSDKLogin.instance.discard();
        _php.Dispose();
    }

    [Fact]
    public void SdkLoginWindowListsThePlatformsAndLogsInWithThePressedOne()
    {
        SdkLoginTests.SetUpSdk(_php);
        List<WCGSDKLoginPlatformInfo> _platforms = WCGSingleton<WCGSDKDataMgr>.instance.sdkLoginPlatformList;
        _platforms[0].loginName = "Guest";
        _platforms[1].loginName = "Google";
        _platforms[2].loginName = "QQ";

        WCGPGUIWndSDKLogin.instance.showWnd();

        Assert.True(WCGPGUIWndSDKLogin.instance.isShow);
        WCGPGUIMonoSDKLoginGridItem _template = WCGPGUIWndSDKLogin.instance.wnd.loginGrid.itemTemplate;
        List<WCGPGUIMonoSDKLoginGridItem> _items = WindowTestKit.ShownCopies(_template);
        Assert.Equal(new[] { "Guest", "Google", "QQ" }, _items.Select(_i => _i.txtName.text));

        WindowTestKit.Press(_items[0].btnLogin);
        WindowTestKit.RunUntil(() => WCGSDKLocalSave.instance.LoginType == BRIDAVEXAppLoginPlatformType.GUEST);
        Assert.Equal(10001, WCGSDKLocalSave.instance.MivitoAccountUid);

        WCGPGUIWndSDKLogin.instance.hideWnd();
        Assert.False(WCGPGUIWndSDKLogin.instance.isShow);
        Assert.False(WCGPGUIWndSDKLogin.instance.wnd.gameObject.activeSelf);
    }
}
