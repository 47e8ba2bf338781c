// The SDK's jobs from the main window, on the shipped tables and the stand-ins' own state: a guest
// binds the main platform from the account window (player info, settings, account) and the window
// shows the bound account, which the next login still knows (as the day's gift taken); a gift from the gift window is bought through the PHP order centre and the
// device's billing, which answer unpaid, and nothing is granted.
using System;
using System.Diagnostics;
using GameServerStandIn;
using SdkStandIn;
using SLGGame;
using SLGGame.RefData;
using Tests.Protocol;
using UnityEngine;
using Xunit;

public class SdkBindAndGiftTests : IDisposable
{
    private readonly PhpWebService _php;
    private readonly GameServerHost _host;

    public SdkBindAndGiftTests()
    {
        EngineHost.Reset();
        PlayerPrefs.DeleteAll();
        AndroidDevice.SetBillingPaid(false);
        WCGSingleton<WCGSDKDataMgr>.instance.isBindGuest = false;
        EngineHost.Boot();
        CLRefDataModule.LoadRefData(() => CLRefDataModule.Init(null));
        _php = new PhpWebService(KeyUtils.SignKey, KeyUtils.RechargeOrderSignKey);
        _host = new GameServerHost("127.0.0.1", 0, 0);
        WCGGSClientListener.reloginKey = null;
    }

    public void Dispose()
    {
        SLGBasicUIWnd<GUIWndLandAndBinding, GUIMonoLandAndBinding>.instance.discard();
        SLGBasicUIWnd<GUIWndSetUp, GUIMonoSetUp>.instance.discard();
        SLGBasicUIWnd<GUIWndPlayerInfoDetail, GUIMonoPlayerInfoDetail>.instance.discard();
        SLGBasicUIWnd<GuiWndRechargeGiftBagList, GuiMonoRechargeGiftBagList>.instance.discard();
        SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.discard();
        StartChainTests._fresh(typeof(Singleton<RechargeGiftMgr>));
        WCGGSClientListener.instance?.logout();
        _host.Dispose();
        SdkLoginTests.DropSdk();
        _php.Dispose();
        AndroidDevice.SetBillingPaid(false);
        EngineHost.Reset();
    }

    private static bool _runUntil(Func<bool> _done)
    {
        Stopwatch _watch = Stopwatch.StartNew();
        while (_watch.ElapsedMilliseconds < 60000)
        {
            EngineHost.RunFrame();
            if (_done()) return true;
            System.Threading.Thread.Sleep(2);
        }
        return false;
    }

    /// <summary>The SDK's guest login on the shipped platform tables, then the game server login (waiting for the player's
    /// gold, a value of the test's own, and the city); the main window shows.</summary>
    private GUIWndMain _loginAndShowMain(string _user, int _gold)
    {
        SdkLoginTests.SetUpSdkFromShippedTables(_php);
        // the answer is kept as the game keeps an in-game login's
        Singleton<GuestLogin>.instance.Login(new WCGSDK2GC_002_002_RetLogin_MainScene());
        Assert.True(_runUntil(() => WCGSDKLocalSave.instance.LoginType == BRIDAVEXAppLoginPlatformType.GUEST), "no guest login");

        lock (_host.world) _host.world.createAccount(_user, "pw").gold = _gold;
        new LoginClient("127.0.0.1", _host.loginPort, _user, "pw").start();
        Assert.True(_runUntil(() => WCGGSClientListener.instance != null && Singleton<CurrencyMgr>.instance.NormalGold == _gold
            && Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(EnumBuildingType.Castle) != null), "no game server login");
        GUIWndMain _main = SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance;
        _main.showWnd();
        Assert.True(_runUntil(() => _main.isShow && _main.wnd != null));
        return _main;
    }

    /// <summary>
    /// The guest also takes the day's gift from the gift window (030_005); logged in again, the server tells the first bind
    /// (the player info's, kept from 001_014) and the gift taken today (100_060): the settings' and the gift button's red dots stay off.
    /// </summary>
    [Fact]
    public void AGuestBindsTheMainPlatformFromTheAccountWindowAndSeesTheBoundAccountAndItsRedDotsStayOffAtTheNextLogin()
    {
        GUIWndMain _main = _loginAndShowMain("binder", 4321);
        WindowTestKit.Press(_main.wnd.RechargeGiftBagBtn);
        GuiWndRechargeGiftBagList _gifts = SLGBasicUIWnd<GuiWndRechargeGiftBagList, GuiMonoRechargeGiftBagList>.instance;
        Assert.True(_runUntil(() => _gifts.isShow && _gifts.wnd != null));
        WindowTestKit.Press(_gifts.wnd.rechargeGiftWnd.dayRewardBtn);
        Assert.True(_runUntil(() => Singleton<RechargeGiftMgr>.instance.IsGetRechargeDailyReward));
        _gifts.hideWnd();

        WindowTestKit.Press(_main.wnd.headBtn);
        GUIWndPlayerInfoDetail _detail = SLGBasicUIWnd<GUIWndPlayerInfoDetail, GUIMonoPlayerInfoDetail>.instance;
        Assert.True(_runUntil(() => _detail.isShow && _detail.wnd != null), "the head button did not open the player info");
        Assert.True(_detail.wnd.goSetUpRedPoint.activeSelf);
        WindowTestKit.Press(_detail.wnd.playerInfoItem.settingBtn);
        GUIWndSetUp _setUp = SLGBasicUIWnd<GUIWndSetUp, GUIMonoSetUp>.instance;
        Assert.True(_runUntil(() => _setUp.isShow && _setUp.wnd != null));
        WindowTestKit.Press(_setUp.wnd.btnAccount);
        GUIWndLandAndBinding _account = SLGBasicUIWnd<GUIWndLandAndBinding, GUIMonoLandAndBinding>.instance;
        Assert.True(_runUntil(() => _account.isShow && _account.wnd != null));
        Assert.True(_account.wnd.bindingBtn.activeSelf);

        WindowTestKit.Press(_account.wnd.bindingBtn);
        Assert.True(_runUntil(() => _account.wnd.bindingInfoTxt.text == AndroidDevice.deviceId), "the bound account did not reach the account window");
        Assert.False(_account.wnd.bindingBtn.activeSelf);
        Assert.True(_account.wnd.bindedGo.activeSelf);
        Assert.True(Singleton<SettingMgr>.instance.GetIsBind());
        Assert.Equal(AndroidDevice.deviceId, Singleton<SettingMgr>.instance.platAccountName[(int)BRIDAVEXAppLoginPlatformType.GOOGLE]);
        // bound: the player info's settings red dot goes off
        Assert.False(_detail.wnd.goSetUpRedPoint.activeSelf);

        foreach (GarvaFen._AALUGUIBasicWnd _w in new GarvaFen._AALUGUIBasicWnd[] { _account, _setUp, _detail, _main })
            _w.hideWnd();
        WCGGSClientListener.instance.logout();
        StartChainTests._fresh(typeof(Singleton<RechargeGiftMgr>));
        new LoginClient("127.0.0.1", _host.loginPort, "binder", "pw").start();
        Assert.True(_runUntil(() => Singleton<RechargeGiftMgr>.instance.IsGetRechargeDailyReward), "no gift notice at the next login");
        _main.showWnd();
        Assert.True(_runUntil(() => _main.isShow));
        Assert.False(_main.wnd.rechargeGiftRedIconGo.activeSelf);
        WindowTestKit.Press(_main.wnd.headBtn);
        Assert.True(_runUntil(() => _detail.isShow));
        Assert.False(_detail.wnd.goSetUpRedPoint.activeSelf);
    }

    [Fact]
    public void AGiftBoughtFromTheGiftWindowComesBackUnpaidAndGrantsNothing()
    {
        GUIWndMain _main = _loginAndShowMain("giftbuyer", 8765);
        // the device's billing, as the start sets it up with the pay platform's address
        SDKUtils.InitGoogleIAB(WCGSingleton<WCGSDKDataMgr>.instance.getSDKPayPlatformInfo(BRIDAVEXAppPayPlatformType.GOOGLE).gamePayCallBackUrl);
        Assert.True(_runUntil(() => SDKUtils.GoogleIABReady));

        WindowTestKit.Press(_main.wnd.RechargeGiftBagBtn);
        GuiWndRechargeGiftBagList _gifts = SLGBasicUIWnd<GuiWndRechargeGiftBagList, GuiMonoRechargeGiftBagList>.instance;
        Assert.True(_runUntil(() => _gifts.isShow && _gifts.wnd != null), "the gift button did not open the gift window");
        // the game server's gift list arrives and the limited-time page lists the shipped gift, priced by the PHP config's goods
        GuiMonoSubRechargeGiftGridItem _template = _gifts.wnd.rechargeGiftWnd.giftGrid.itemTemplate;
        Assert.True(_runUntil(() => WindowTestKit.ShownCopies(_template).Count == 1), "the limited-time page lists no gift");
        GuiMonoSubRechargeGiftGridItem _row = WindowTestKit.ShownCopies(_template)[0];
        Assert.Equal("US$0.99", _row.priceTxt.text);

        int _wood = Singleton<CurrencyMgr>.instance.NormalWood;
        WindowTestKit.Press(_row.buyBtn);
        Assert.True(_runUntil(() => _php.orders.Count == 1), "no order reached the PHP order centre");
        Assert.Equal("20001", _php.orders[0].productId);
        Assert.False(_php.orders[0].paid);
        for (int i = 0; i < 20; i++)
            EngineHost.RunFrame();
        Assert.False(Singleton<RechargeGiftMgr>.instance.IsRechargeGiftTimeOut(20001));
        Assert.Equal(_wood, Singleton<CurrencyMgr>.instance.NormalWood);
        lock (_host.world) Assert.Equal(1000, _host.world.accountsByUser["giftbuyer"].wood);
    }
}
