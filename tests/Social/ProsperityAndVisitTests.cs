/*
 * Drives the client against an in-process game server through two flows: a castle upgrade that
 * raises maximum prosperity while current prosperity stays behind, followed by the prosperity
 * window's diamond restore; and a visit to a guild member's city from the guild's member list and
 * back. Each class resets the engine host and the singletons its flow touches in its constructor.
 * Its Dispose discards the windows it opened, logs out, stops the server and clears that state
 * again, so no login, city or prosperity carries into the next test. Windows are driven with
 * WindowTestKit.Press and awaited with RunUntil, because server replies land over later frames.
 */
using System;
using System.Collections.Generic;
using GameServerStandIn;
using GC2GS;
using GarvaFen;
using SLGGame;
using SLGGame.RefData;
using UnityEngine;
using Xunit;

/// <summary>
/// The castle's prosperity, short of its most after an upgrade, shown by the main window's prosperity button
/// and restored for diamonds (013_001, 100_020).
/// </summary>
public class ProsperityTests : IDisposable
{
    /// <summary>
    /// Server this class's test logs into; it is created only after the reference data has loaded,
    /// and disposed after the client logs out.
    /// </summary>
    private readonly GameServerHost _m_host;

    public ProsperityTests()
    {
        EngineHost.Reset();
        // the city as a fresh start has it (an earlier login's buildings are not this player's)
        Singleton<CityMapModel>.instance.ClearData();
        Singleton<CityBuildModel>.instance.ClearData();
        Singleton<UserInfoTimerMgr>.instance.ClearData();
        EngineHost.Boot();
        CLRefDataModule.LoadRefData(() => CLRefDataModule.Init(null));
        // The server is started last, after the engine has booted and LoadRefData has run Init
        // from its callback.
        _m_host = new GameServerHost("127.0.0.1", 0, 0);
        BattleStageTests.StartMainCamera();
    }

    public void Dispose()
    {
        // Every window this flow can open is discarded, including the upgrade window, confirm
        // dialog and tip, so a later test opens fresh instances.
        foreach (_AALUGUIBasicWnd _w in new _AALUGUIBasicWnd[] { SLGBasicUIWnd<GUIWndProsperity, GUIMonoProsperity>.instance, GUIWndBuildingUpLevel.instance, GUIWndGeneralConfirm.instance,
            SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance, GUIWndTipMessage.instance })
            _w.discard();
        // The null-conditional skips logout when no client listener was ever made, for example
        // when the test failed before logging in.
        WCGGSClientListener.instance?.logout();
        _m_host.Dispose();
        // The hero list is reset to an empty server list, and the team and prosperity singletons
        // are replaced, so the 20 of 20 left here does not reach the next login.
        HeroModule.BizHero.InitServerHero(new List<GC2GS_ActorInfo>());
        StartChainTests._fresh(typeof(Singleton<BattleTeamMgr>));
        StartChainTests._fresh(typeof(Singleton<ProsperityModel>));
        Singleton<CityBuildModel>.instance.ClearData();
        EngineHost.Reset();
    }

    [Fact]
    public void TheProsperityShortAfterAnUpgradeIsShownAndRestoredForDiamonds()
    {
        BattleStageTests.FreshLogin(_m_host, "mayor");
        // The castle model is read again below, so the test waits until the login's buildings have
        // arrived.
        WindowTestKit.RunUntil(() => Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(EnumBuildingType.Castle) != null);
        ProsperityModel _prosperity = Singleton<ProsperityModel>.instance;
        // Both values arrive after login; a new castle holds 10 of a maximum of 10.
        WindowTestKit.RunUntil(() => _prosperity.MaxProsperity == 10);
        Assert.Equal(10, _prosperity.CurrentProsperity);

        // The castle's upgrade (its window as the castle's menu opens it) raises the most to level 2's.
        BaseBuildingModel _castle = Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(EnumBuildingType.Castle);
        // The upgrade window is opened directly with the castle model, and its upgrade button
        // sends the upgrade.
        GUIWndBuildingUpLevel.instance.OpenWnd(_castle);
        WindowTestKit.RunUntil(() => GUIWndBuildingUpLevel.instance.isShow);
        WindowTestKit.Press(GUIWndBuildingUpLevel.instance.wnd.upgradeReadyFunction.upgradeBtn);
        // The maximum rises to 20 while the current value stays at 10. ReversionTime only has to
        // lie within 590 to 600, which leaves room for the frames that ran while waiting.
        WindowTestKit.RunUntil(() => _prosperity.MaxProsperity == 20);
        Assert.Equal(10, _prosperity.CurrentProsperity);
        Assert.InRange(_prosperity.ReversionTime, 590, 600);
        // The upgrade window is closed before the main window is shown and its prosperity button
        // pressed.
        GUIWndBuildingUpLevel.instance.hideWnd();

        // The window: 10 of 20, the ten missing for 20 diamonds; the restore makes it whole.
        GUIWndMain _main = BattleStageTests.ShowMainWindow();
        WindowTestKit.Press(_main.wnd.btnProsperity);
        GUIWndProsperity _wnd = SLGBasicUIWnd<GUIWndProsperity, GUIMonoProsperity>.instance;
        WindowTestKit.RunUntil(() => _wnd.isShow);
        // the second's tick the started game's timer sends
        SlgMsgSend.SendMsg(SlgMsgType.TimerInSecond);
        Assert.Equal("10/20", _wnd.wnd.prosperityTxt.text);
        Assert.Equal("20", _wnd.wnd.recoveryDiamodTxt.text);
        // Diamonds are read before buying so the drop can be checked as exactly the 20 shown on
        // the window.
        int _diamonds = Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Diamond);
        WindowTestKit.Press(_wnd.wnd.buyBtn);
        // The buy button only opens the general confirm dialog; pressing its confirm sends the
        // restore.
        WindowTestKit.Press(GUIWndGeneralConfirm.instance.wnd.btnConfirm);
        // Prosperity and diamonds are each awaited, since the server's answer updates them in
        // frames after the press.
        WindowTestKit.RunUntil(() => _prosperity.CurrentProsperity == 20);
        WindowTestKit.RunUntil(() => Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Diamond) == _diamonds - 20);
        SlgMsgSend.SendMsg(SlgMsgType.TimerInSecond);
        Assert.Equal("20/20", _wnd.wnd.prosperityTxt.text);
        // At full prosperity the buy button is hidden.
        Assert.False(_wnd.wnd.buyBtn.activeSelf);
    }
}

/// <summary>
/// A guild member's city visited from his row of the member list (013_009), over the main stage's city, and
/// left back to the guild window.
/// </summary>
public class OtherCityVisitTests : IDisposable
{
    /// <summary>
    /// Server the visiting test builds its guild on; disposed after logout.
    /// </summary>
    private readonly GameServerHost _m_host;

    public OtherCityVisitTests()
    {
        EngineHost.Reset();
        // The character manager, stage core and main stage are replaced before the main scene is
        // built, so the stage entered below starts from new instances.
        foreach (Type t in new[] { typeof(Singleton<CharacterMgr>), typeof(ALGameStageCore), typeof(WCGGStageMain) })
            StartChainTests._fresh(t);
        Tests.Map.WorldMapTests._buildMainScene();
        EngineHost.Boot();
        CLRefDataModule.LoadRefData(() => CLRefDataModule.Init(null));
        // Common game info reports completion through its callback; RunUntil pumps frames until it
        // has, before the server starts.
        bool _commonInfo = false;
        SLGGameCommonInfo.instance.init(() => _commonInfo = true);
        WindowTestKit.RunUntil(() => _commonInfo);
        _m_host = new GameServerHost("127.0.0.1", 0, 0);
    }


    public void Dispose()
    {
        GUIWndGuild.instance.discard();
        SLGBasicUIWnd<GUIWndOtherCity, GUIMonoOtherCity>.instance.discard();
        // The scene is quit before the bubbles are released and the city models cleared.
        WCGGUISceneMain.instance.quitScene();
        BuildingBubbleMgr.instance.Release();
        // buildingRoot is static, so without this it would keep the quit scene's root into the
        // next test.
        BuildingBubbleMgr.buildingRoot = null;
        Singleton<CityMapModel>.instance.ClearData();
        Singleton<CityBuildModel>.instance.ClearData();
        StartChainTests._discardSceneWindows();
        StartChainTests._fresh(typeof(Singleton<TutorialMgr>));
        StartChainTests._fresh(typeof(Singleton<WCGOutCombatTutorialMgr>));
        StartChainTests._fresh(typeof(Singleton<GuildMgr>));
        // The visit manager is replaced so its lock flag starts cleared for the next test.
        StartChainTests._fresh(typeof(Singleton<OtherPlayerCityBuildingMgr>));
        WCGGSClientListener.instance?.logout();
        _m_host.Dispose();
        EngineHost.Reset();
    }

    [Fact]
    public void AMembersCityIsVisitedFromHisRowAndLeftBackToTheGuild()
    {
        GuildMembersTests.MakeGuild(_m_host, "boss", "grunt");
        Account _grunt;
        // The server's world is read under its lock, the same lock the server's state is guarded
        // by elsewhere in these tests.
        lock (_m_host.world)
            _grunt = _m_host.world.accountsByUser["grunt"];
        BattleStageTests.FreshLogin(_m_host, "boss");
        // The main city view is entered, then both the main window and the main scene are awaited.
        WCGGStageMain.instance.enterStage(SLGUIViewType.MAINCITY);
        WindowTestKit.RunUntil(() => GUIWndMain.instance.isShow && WCGGUISceneMain.instance.isInited);
        // the city's building bubbles, which a visit hides and shows again (the city's part starts them; nothing
        // calls BuildingBubbleMgr.Init on this branch)
        BuildingBubbleMgr.instance.Init();
        WindowTestKit.Press(GUIWndMain.instance.wnd.btnGuild);
        GUIWndGuild _guild = GUIWndGuild.instance;
        WindowTestKit.RunUntil(() => _guild.isShow);
        // Turning the member toggle on shows the member page. Its rows fill in as the list
        // arrives, so the grunt's row is looked for among the shown copies of the grid's template
        // until it appears.
        _guild.wnd.togMember.isOn = true;
        GUIMonoGuildMemberItem _row = null;
        WindowTestKit.RunUntil(() => (_row = WindowTestKit.ShownCopies(_guild.wnd.monoGuildMember.monoMemberGrid.itemTemplate).Find(r => r.txtName.text == _grunt.name)) != null);
        // Look over opens the member's info panel; its view button starts the visit.
        WindowTestKit.Press(_row.btnLookOver);
        WindowTestKit.Press(_guild.wnd.monoViewInfo.btnViewInfo);

        GUIWndOtherCity _city = SLGBasicUIWnd<GUIWndOtherCity, GUIMonoOtherCity>.instance;
        WindowTestKit.RunUntil(() => _city.isShow);
        Assert.Equal("[RVN]" + _grunt.name, _city.wnd.playerNameTxt.text);
        // While a city is being visited the other player's buildings are locked. Closing returns
        // to the guild window, which stays shown, and clears the lock.
        Assert.True(Singleton<OtherPlayerCityBuildingMgr>.instance.IsLockOtherPlayerCityBuilding);
        WindowTestKit.Press(_city.wnd.closeBtn);
        WindowTestKit.RunUntil(() => !_city.isShow && _guild.isShow);
        Assert.False(Singleton<OtherPlayerCityBuildingMgr>.instance.IsLockOtherPlayerCityBuilding);
    }

}
