/*
 * Runs purchases and QQ sign-in against an in-process PHP web service that is built with a sign
 * key and a recharge-order sign key. The constructor resets the engine, the player prefs and the
 * device's billing to unpaid for each test. The purchase tests log in as a guest, set up billing
 * against the service's pay URL and then buy, with the device's paid flag deciding the answer. The
 * key tests build a second service with one key changed and expect the signed step to be refused.
 * Dispose undoes the static state that the tests change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SdkStandIn;
using SLGGame;
using UnityEngine;
using Xunit;

/// <summary>
/// Purchases through the order centre and the device's billing, and QQ sign-in (on the shipped
/// platform table) through the device and the PHP login, each signed with CryptoUtils.
/// </summary>
public class SdkPayAndQQTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance for each test, so each test gets its own service; Dispose
    /// disposes it.
    /// </summary>
    private readonly PhpWebService _php;

    public SdkPayAndQQTests()
    {
        EngineHost.Reset();
        PlayerPrefs.DeleteAll();
        AndroidDevice.SetBillingPaid(false);
        _php = new PhpWebService(KeyUtils.SignKey, KeyUtils.RechargeOrderSignKey);
    }

    public void Dispose()
    {
        // The login window, the billing flag and the SDK set-up are static, so they are reset here
        // or they would carry over into the next test.
        WCGPGUIWndSDKLogin.instance.discard();
        AndroidDevice.SetBillingPaid(false);
        SdkLoginTests.DropSdk();
        _php.Dispose();
    }

    /// <summary>
    /// The code starts at -1, so waiting for code &gt;= 0 ends on either callback: 0 on success, or
    /// the error code on failure, such as STATE_SIGN_ERROR.
    /// </summary>
    private class Result : _IWCGSDKCallbackDealer
    {
        public int code = -1;
        public string res;
        public void onSuc(string _res) { code = 0; res = _res; }
        public void onFail(int _errCode, string _res) { code = _errCode; res = _res; }
    }

    /// <summary>
    /// Takes the service as a parameter, which hides the field, so a test can log in against a
    /// service built with another key.
    /// </summary>
    private void _loginAsGuestWithBilling(PhpWebService _php)
    {
        SdkLoginTests.SetUpSdk(_php);
        Result _login = new Result();
        Singleton<GuestLogin>.instance.Login(_login);
        SdkLoginTests.RunUntil(() => _login.code >= 0);
        Assert.Equal(0, _login.code);
        // Billing is set up against the given service's pay path, and it must report ready before
        // buy is called.
        SDKUtils.InitGoogleIAB(_php.baseUrl + "/Source/index/type/pay");
        SdkLoginTests.RunUntil(() => SDKUtils.GoogleIABReady);
    }

    private bool? _buy()
    {
        bool? _paid = null;
        string _product = null;
        // The callback gives the paid flag and the product id; the wait ends once the flag is set,
        // and the id must come back as "1001".
        WCGSingleton<WCGSDKAPIPayMgr>.instance.buy("6", "60", "1001", "gems", "gems_60", string.Empty, (_ok, _id) => { _paid = _ok; _product = _id; });
        SdkLoginTests.RunUntil(() => _paid.HasValue);
        Assert.Equal("1001", _product);
        return _paid;
    }

    [Fact]
    public void PurchaseIsAnsweredUnpaid()
    {
        _loginAsGuestWithBilling(_php);

        // The billing flag is false from the constructor, so the purchase is unpaid, but the order
        // still reached the service exactly once.
        Assert.False(_buy());
        Assert.Single(_php.orders);
        Assert.Equal("1001", _php.orders[0].productId);
    }

    [Fact]
    public void PurchaseIsPaidOnlyWhenTheTestSetsBillingToPay()
    {
        _loginAsGuestWithBilling(_php);
        AndroidDevice.SetBillingPaid(true);

        Assert.True(_buy());
    }

    [Fact]
    public void OrderSignedWithAnotherKeyIsRefused()
    {
        // Only the recharge-order key differs, so login succeeds; the order signed with the
        // client's key is refused, and no order is recorded even though billing pays.
        using (PhpWebService _otherKey = new PhpWebService(KeyUtils.SignKey, "another key"))
        {
            _loginAsGuestWithBilling(_otherKey);
            AndroidDevice.SetBillingPaid(true);

            Assert.False(_buy());
            Assert.Empty(_otherKey.orders);
        }
    }

    [Fact]
    public void QQIsOfferedOnTheShippedPlatformTableAndItsSignInReachesTheDeviceAndTheCallback()
    {
        SdkLoginTests.SetUpSdkFromShippedTables(_php);
        // the login screen's SDK login window offers each platform the shipped table lists
        WCGPGUIWndSDKLogin.instance.showWnd();
        // The window shows one copy of the grid's item template for each listed platform; the
        // copies' names must include QQ.
        List<WCGPGUIMonoSDKLoginGridItem> _items = WindowTestKit.ShownCopies(WCGPGUIWndSDKLogin.instance.wnd.loginGrid.itemTemplate);
        Assert.Contains("QQ", _items.Select(_i => _i.txtName.text));
        Result _login = new Result();

        Singleton<QQMgr>.instance.Login(_login);
        SdkLoginTests.RunUntil(() => _login.code >= 0);

        Assert.Equal(0, _login.code);
        Assert.Contains("\"loginType\":7", _login.res);
        // The service's request log must hold the QQ registration path, carrying the device's
        // sign-in id for "qq".
        Assert.Contains(_php.requestLog, _r => _r.StartsWith("/Source/index/type/UidRegqq?") && _r.Contains(AndroidDevice.signInId("qq")));
    }

    [Fact]
    public void QQSignInWithAnotherKeyFails()
    {
        // Only the sign key differs, so the sign-in ends in onFail with STATE_SIGN_ERROR.
        using (PhpWebService _otherKey = new PhpWebService("another key", KeyUtils.RechargeOrderSignKey))
        {
            SdkLoginTests.SetUpSdk(_otherKey);
                Result _login = new Result();

            Singleton<QQMgr>.instance.Login(_login);
            SdkLoginTests.RunUntil(() => _login.code >= 0);

            Assert.Equal(PhpWebService.STATE_SIGN_ERROR, _login.code);
        }
    }
}
