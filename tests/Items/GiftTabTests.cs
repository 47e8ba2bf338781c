/*
 * Each test starts by booting the engine and ref data, a PHP web service and a game server host.
 * It then logs in and drives the gift and VIP windows by pressing buttons and turning toggles,
 * reading the shown grid copies and price texts. Dispose discards the windows, logs the client
 * out, stops the hosts and drops the SDK. It also empties the hero list and replaces three manager
 * singletons, so the next test starts fresh.
 */
using System;
using System.Collections.Generic;
using GameServerStandIn;
using GC2GS;
using SdkStandIn;
using SLGGame;
using SLGGame.RefData;
using Tests.Protocol;
using UnityEngine;
using Xunit;

/// <summary>
/// The gift window's tabs, after the SDK's guest login and a login to the game server stand-in: the
/// server's id arrives with the gift list; the week, month and diamond tabs list their gifts priced by
/// the PHP config's goods, with the rewards they hold; the monthly cards show their prices, not bought (billing
/// answers unpaid), so no daily reward is offered; the head panel's VIP button opens the VIP window.
/// </summary>
public class GiftTabTests : IDisposable
{
    private readonly PhpWebService _m_php;
    private readonly GameServerHost _m_host;

    public GiftTabTests()
    {
        EngineHost.Reset();
        PlayerPrefs.DeleteAll();
        AndroidDevice.SetBillingPaid(false);
        EngineHost.Boot();
        CLRefDataModule.LoadRefData(() => CLRefDataModule.Init(null));
        _m_php = new PhpWebService(KeyUtils.SignKey, KeyUtils.RechargeOrderSignKey);
        _m_host = new GameServerHost("127.0.0.1", 0, 0);
        BattleStageTests.StartMainCamera();
    }

    public void Dispose()
    {
        // These windows are singletons, so they would carry over into the next test unless they
        // are discarded here.
        SLGBasicUIWnd<GuiWndRechargeGiftBagList, GuiMonoRechargeGiftBagList>.instance.discard();
        SLGBasicUIWnd<GUIWndVip, GUIMonoVip>.instance.discard();
        SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.discard();
        GUIWndTipMessage.instance.discard();
        WCGGSClientListener.instance?.logout();
        _m_host.Dispose();
        SdkLoginTests.DropSdk();
        _m_php.Dispose();
        // An empty hero list and fresh manager singletons keep this test's login from carrying
        // over into the next test.
        HeroModule.BizHero.InitServerHero(new List<GC2GS_ActorInfo>());
        foreach (Type _mgr in new[] { typeof(Singleton<BattleTeamMgr>), typeof(Singleton<CharacterMgr>), typeof(Singleton<RechargeGiftMgr>) })
            StartChainTests._fresh(_mgr);
        EngineHost.Reset();
    }

    [Fact]
    public void TheGiftWindowsTabsListTheirGiftsAndTheMonthlyCardsUnbought()
    {
        // Only this test sets up the SDK from the shipped tables and logs in as a guest; the VIP
        // test goes straight to the game server login.
        SdkLoginTests.SetUpSdkFromShippedTables(_m_php);
        Singleton<GuestLogin>.instance.Login(new WCGSDK2GC_002_002_RetLogin_MainScene());
        WindowTestKit.RunUntil(() => WCGSDKLocalSave.instance.LoginType == BRIDAVEXAppLoginPlatformType.GUEST);
        GUIWndMain _main = ItemEffectTests.Login(_m_host, "giftlord");
        // Set to "0" here, so the wait below can pass only after opening the gift window has set
        // it to "1".
        WCGSingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.serverId = "0";

        WindowTestKit.Press(_main.wnd.RechargeGiftBagBtn);
        GuiWndRechargeGiftBagList _gifts = SLGBasicUIWnd<GuiWndRechargeGiftBagList, GuiMonoRechargeGiftBagList>.instance;
        // Also waits for one gift copy in the first tab, so the gift list has arrived before any
        // tab is switched.
        WindowTestKit.RunUntil(() => _gifts.isShow && WCGSingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.serverId == "1"
            && WindowTestKit.ShownCopies(_gifts.wnd.rechargeGiftWnd.giftGrid.itemTemplate).Count == 1);

        // Turning a toggle on is enough to fill its tab; each check runs right after it, with no
        // frames in between.
        _gifts.wnd.weekGiftTog.isOn = true;
        GuiMonoSubRechargeGiftGridItem _week = Assert.Single(WindowTestKit.ShownCopies(_gifts.wnd.weekGiftWnd.giftGrid.itemTemplate));
        Assert.Equal("US$1.99", _week.priceTxt.text);
        Assert.False(_gifts.wnd.weekGiftWnd.nullGo.activeSelf);
        // the bag lists what it holds: three wood bundles
        Assert.Equal("3", Assert.Single(WindowTestKit.ShownCopies(_week.rewardGrid.itemTemplate)).item.number.text);
        _gifts.wnd.monthGiftTog.isOn = true;
        Assert.Equal("US$4.99", Assert.Single(WindowTestKit.ShownCopies(_gifts.wnd.monthGiftWnd.giftGrid.itemTemplate)).priceTxt.text);
        _gifts.wnd.diamondGiftTog.isOn = true;
        GuiMonoRechargeGiftDiamonItem[] _diamonds = _gifts.wnd.diamondGiftWnd.diamondItemList;
        Assert.True(_diamonds[0].gameObject.activeSelf);
        Assert.False(_diamonds[1].gameObject.activeSelf);
        Assert.Equal("US$4.99", _diamonds[0].bagPriceTxt.text);

        _gifts.wnd.monthCardTog.isOn = true;
        GuiMonoSubMonthCard _cards = _gifts.wnd.monthCardWdn;
        Assert.True(_cards.heroMonthCardNotBuyGo.activeSelf);
        Assert.False(_cards.heroMonthCardHaveBuyGo.activeSelf);
        Assert.Equal("US$4.99", _cards.heroMonthCardPriceTxt.text);
        Assert.Equal("US$9.99", _cards.kingMonthCardPriceTxt.text);
        Assert.True(_cards.kingMonthCardNotBuyGo.activeSelf);
        // Uses activeInHierarchy, so a button hidden through any of its parents counts as not
        // offered.
        Assert.False(_cards.heroMonthCardGetDailyRewardBtn.activeInHierarchy);
        Assert.False(_cards.kingMonthCardGetDailyRewardBtn.activeInHierarchy);
    }

    [Fact]
    public void TheHeadPanelsVipButtonOpensTheVipWindow()
    {
        // Logs straight in to the game server with no SDK step; pressing the VIP button and
        // waiting for the window to show is the whole check.
        GUIWndMain _main = ItemEffectTests.Login(_m_host, "viplord");
        WindowTestKit.Press(_main.wnd.gUIMonoPlayerInfo.btnVip);
        WindowTestKit.RunUntil(() => SLGBasicUIWnd<GUIWndVip, GUIMonoVip>.instance.isShow);
    }
}
