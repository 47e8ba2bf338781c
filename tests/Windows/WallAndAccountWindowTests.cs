// Windows a new player reaches after a login on the shipped data: the city wall's window, from the wall's
// building menu (the stand-in's new city has its wall, whose durability and garrison limits come from
// WallDoc), with its durability window, and the account window's third-party logins, from the settings window (the platform table
// lists the platforms the switch window offers, titled by their names' language rows).
using System;
using System.Linq;
using GameServerStandIn;
using GarvaFen;
using SLGGame;
using SLGGame.RefData;
using Tests.Protocol;
using UnityEngine;
using Xunit;

public class WallAndAccountWindowTests : IDisposable
{
    readonly GameServerHost host;

    public WallAndAccountWindowTests()
    {
        EngineHost.Reset();
        EngineHost.Boot();
        CLRefDataModule.LoadRefData(() => CLRefDataModule.Init(null));
        // the city of an earlier login in this process goes, as on a fresh start
        Singleton<CityMapModel>.instance.ClearData();
        Singleton<CityBuildModel>.instance.ClearData();
        Singleton<UserInfoTimerMgr>.instance.ClearData();
        // and the garrisons an earlier test's login listed
        StartChainTests._fresh(typeof(Singleton<WorldMapMgr>));
        StartChainTests._fresh(typeof(Singleton<BattleTeamMgr>));
        // and the SDK login and bind an earlier test made (a guest not yet bound, as on a fresh device)
        PlayerPrefs.DeleteAll();
        WCGSingleton<WCGSDKDataMgr>.instance.isBindGuest = false;
        host = new GameServerHost("127.0.0.1", 0, 0);
        WCGGSClientListener.reloginKey = null;
    }

    public void Dispose()
    {
        CityBuildGuiWndBuildingFuncMenu.instance.discard();
        SLGBasicUIWnd<GUIWndBuildingWall, GUIMonoBuildingWall>.instance.discard();
        SLGBasicUIWnd<GUIWndWallHp, GUIMonoWallHp>.instance.discard();
        GUIWndSetUp.instance.discard();
        SLGBasicUIWnd<GUIWndLandAndBinding, GUIMonoLandAndBinding>.instance.discard();
        GUIWndAppSwitch.instance.discard();
        SLGLanguageSqlite.instance.clear();
        WCGGSClientListener.instance?.logout();
        host.Dispose();
        EngineHost.Reset();
    }

    void login(string _user)
    {
        new LoginClient("127.0.0.1", host.loginPort, _user, "pw").start();
        WindowTestKit.RunUntil(() => WCGGSClientListener.instance != null && WCGGSClientListener.instance.getClientStat() == ClientStat.LOGIN);
    }

    [Fact]
    public void TheWallsMenuOpensTheWallWindowWithItsGarrisonsAndDurability()
    {
        login("waller");
        CityBuildModel city = Singleton<CityBuildModel>.instance;
        WindowTestKit.RunUntil(() => city.GetBuildingInfoByBuildingType(EnumBuildingType.CityWall) != null);
        WallBuidlingModel wall = Assert.IsType<WallBuidlingModel>(city.GetBuildingInfoByBuildingType(EnumBuildingType.CityWall));
        Assert.Equal(1000, (int)wall.CurrentDurable);

        // the wall's menu offers its guard function, which opens the wall window
        CityBuildGuiWndBuildingFuncMenu menu = CityBuildGuiWndBuildingFuncMenu.instance;
        menu.OpenWnd(wall);
        WindowTestKit.RunUntil(() => menu.isShow && menu.wnd != null);
        Assert.True(menu.wnd.guardBtn.activeSelf);
        GUIWndBuildingWall wallWnd = SLGBasicUIWnd<GUIWndBuildingWall, GUIMonoBuildingWall>.instance;
        WindowTestKit.Press(menu.wnd.guardBtn);
        WindowTestKit.RunUntil(() => wallWnd.isShow && wallWnd.wnd != null);
        Assert.False(menu.isShow);

        // no allied and no own team on the wall of WallDoc's 2 and 1; the wall whole
        Assert.Equal("0/2", wallWnd.wnd.helpDefenseItem.progressTxt.text);
        Assert.Equal("0/1", wallWnd.wnd.myselfDefenseItem.progressTxt.text);
        Assert.Equal("1000/1000", wallWnd.wnd.wallDurableItem.progressTxt.text);

        // the durability row opens the durability window: the wall whole, not recovering; its close goes back to the wall window
        GUIWndWallHp hpWnd = SLGBasicUIWnd<GUIWndWallHp, GUIMonoWallHp>.instance;
        WindowTestKit.Press(wallWnd.wnd.wallDurableItem.enterBtn);
        WindowTestKit.RunUntil(() => hpWnd.isShow && hpWnd.wnd != null);
        Assert.Equal("1000", hpWnd.wnd.durableTxt.text);
        Assert.Equal("1000/1000", hpWnd.wnd.progressTxt.text);
        Assert.True(hpWnd.wnd.maxGo.activeSelf);
        Assert.False(hpWnd.wnd.timeGo.activeSelf);
        WindowTestKit.Press(hpWnd.wnd.closeBtn);
        Assert.False(hpWnd.isShow);
        Assert.True(wallWnd.isShow);
    }

    [Fact]
    public void TheAccountWindowsThirdPartyLoginListsThePlatformTablesPlatforms()
    {
        login("binder");
        // the platform tables and the language table, as the start loads them
        bool platTables = false, language = false;
        WCGSingleton<WCGPRefCoreMgr>.instance.InitAllRefCore(() => platTables = true);
        SLGLanguageSqlite.instance.initDB(() => language = true);
        WindowTestKit.RunUntil(() => platTables && language);

        GUIWndSetUp.instance.showWnd();
        WindowTestKit.RunUntil(() => GUIWndSetUp.instance.isShow && GUIWndSetUp.instance.wnd != null);
        GUIWndLandAndBinding account = SLGBasicUIWnd<GUIWndLandAndBinding, GUIMonoLandAndBinding>.instance;
        WindowTestKit.Press(GUIWndSetUp.instance.wnd.btnAccount);
        WindowTestKit.RunUntil(() => account.isShow && account.wnd != null);
        // a guest's account: not bound, the bind button offered
        Assert.True(account.wnd.bindingBtn.activeSelf);

        GUIWndAppSwitch switchWnd = GUIWndAppSwitch.instance;
        WindowTestKit.Press(account.wnd.btnThirdLogin);
        WindowTestKit.RunUntil(() => switchWnd.isShow && switchWnd.wnd != null);
        // each tile titled by the language row of its platform's name in the table
        Assert.Equal(new[] { "Facebook", "VK" }, switchWnd.wnd.goParent.transform.Cast<Transform>()
            .Where(t => t.gameObject.activeSelf).Select(t => t.GetComponent<GUIMonoSubAppSwitch>().txtApp.text));
    }
}
