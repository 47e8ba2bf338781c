using System;
using System.Reflection;
using System.Threading;
using GameServerStandIn;
using SLGGame;
using SLGGame.RefData;
using UnityEngine;
using Xunit;

/// <summary>
/// The notice windows, opened by the game server stand-in's notices of what it keeps: the castle's
/// upgrade gives the player its level's exp, a level up (100_012: the level-up window, with the new caps), whose reward
/// of VIP exp makes a VIP level (100_013: the VIP window), and its score raises the power (100_032:
/// the power change shows the gain). A lost connection shows the relogin window until the relogin
/// key logs the player in again; a ban answers that login with 100_058: the suspension window.
/// </summary>
public class NoticeWindowTests : IDisposable
{
    private readonly GameServerHost _host;

    public NoticeWindowTests()
    {
        EngineHost.Reset();
        EngineHost.Boot();
        CLRefDataModule.LoadRefData(() => CLRefDataModule.Init(null));
        // the city of an earlier login in this process goes, as on a fresh start
        Singleton<CityMapModel>.instance.ClearData();
        Singleton<CityBuildModel>.instance.ClearData();
        Singleton<UserInfoTimerMgr>.instance.ClearData();
        _discardWnds();
        _host = new GameServerHost("127.0.0.1", 0, 0);
    }

    public void Dispose()
    {
        _discardWnds();
        WCGGSClientListener.instance?.logout();
        _host.Dispose();
        foreach (Type _mgr in new[] { typeof(Singleton<CharacterMgr>), typeof(Singleton<CurrencyMgr>) })
            _mgr.GetField("_g_instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
        EngineHost.Reset();
    }

    /// <summary>The windows this test opens, and the relogin window an earlier test's lost connection showed.</summary>
    private static void _discardWnds()
    {
        GUIWndBuildingUpLevel.instance.discard();
        GUIWndPlayerLevelUp.instance.discard();
        GUIWndVipUp.instance.discard();
        GUIWndPowerChange.instance.discard();
        GUIWndRelogin.instance.discard();
        GUIWndAccountLockout.instance.discard();
    }

    /// <summary>The game server drops every connection and takes new ones again.</summary>
    private void _dropConnections()
    {
        int _port = _host.gameServer.port;
        _host.gameServer.stop();
        _host.gameServer.start("127.0.0.1", _port);
    }

    [Fact]
    public void TheServersNoticesOpenTheLevelVipPowerReloginAndSuspensionWindows()
    {
        Account _a = BattleStageTests.FreshLogin(_host, "noticelord");
        CharacterMgr _lord = Singleton<CharacterMgr>.instance;
        Assert.Equal(1, _lord.PlayerLevel);
        Assert.Equal(100, _lord.Power);

        // the castle's upgrade window, its upgrade button; the row's 3 seconds pass
        BaseBuildingModel _castle = Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(EnumBuildingType.Castle);
        GUIWndBuildingUpLevel _upgrade = GUIWndBuildingUpLevel.instance;
        _upgrade.OpenWnd(_castle);
        WindowTestKit.RunUntil(() => _upgrade.isShow && _upgrade.wnd != null);
        WindowTestKit.Press(_upgrade.wnd.upgradeReadyFunction.upgradeBtn);
        WindowTestKit.RunUntil(() => _castle.IsUpgrade);
        Thread.Sleep(3000);

        // level 2's 30 exp came with it: the level-up window shows the levels before and after
        GUIWndPlayerLevelUp _levelUp = GUIWndPlayerLevelUp.instance;
        WindowTestKit.RunUntil(() => _levelUp.isShow);
        Assert.Equal(2, _castle.Level);
        Assert.Equal("1", _levelUp.wnd.txtPreHeroLevel.text);
        Assert.Equal("2", _levelUp.wnd.txtAftHeroLevel.text);
        // and the caps of PlayerExp's rows: the heroes' level up to the player's, the equipment's to twice it
        Assert.Equal(("1", "2", "2", "4"), (_levelUp.wnd.txtPrePlayerLevel.text, _levelUp.wnd.txtAftPlayerLevel.text, _levelUp.wnd.txtPreEquip.text, _levelUp.wnd.txtAftEquip.text));
        Assert.Equal(0, _lord.PlayerExp);
        // level 2's 100 VIP exp: VIP 1
        WindowTestKit.RunUntil(() => GUIWndVipUp.instance.isShow);
        Assert.Equal(1, _lord.VipLevel);
        // the castle's score at level 2: power 200, shown as a gain of 100
        WindowTestKit.RunUntil(() => _lord.Power == 200);
        Assert.True(GUIWndPowerChange.instance.wnd.goUp.activeSelf);
        Assert.False(GUIWndPowerChange.instance.wnd.goDown.activeSelf);
        Assert.Equal("100", GUIWndPowerChange.instance.wnd.txtPowerUp.text);
        lock (_host.world) Assert.Equal(2, _a.level);

        // the connection is lost: the relogin window shows until the relogin key logs in again
        _dropConnections();
        WindowTestKit.RunUntil(() => GUIWndRelogin.instance.isShow);
        WindowTestKit.RunUntil(() => !GUIWndRelogin.instance.isShow);
        Assert.Equal(GarvaFen.ClientStat.LOGIN, WCGGSClientListener.instance.getClientStat());
        // that login's new relogin key (001_003) has come: the next relogin uses it
        WindowTestKit.RunUntil(() => { lock (_host.world) return WCGGSClientListener.reloginKey == _a.reloginKey; });

        // banned for two days, the next login gets the suspension window, and no game
        _host.gameServer.banLogin(_a.uid, DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 2 * 86400);
        _dropConnections();
        WindowTestKit.RunUntil(() => GUIWndAccountLockout.instance.isShow);
        Assert.Equal(GarvaFen.ClientStat.DISCONNECTED, WCGGSClientListener.instance.getClientStat());
    }
}
