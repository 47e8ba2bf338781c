using System;
using System.Collections.Generic;
using System.Reflection;
using GameServerStandIn;
using GarvaFen;
using GC2GS;
using SLGGame;
using SLGGame.RefData;
using UnityEngine;

/// <summary>
/// What the hero tests share: a game server stand-in and a new player logged in to it, the main window, and the
/// windows and singletons the hero jobs touch put back as a fresh start has them.
/// </summary>
public abstract class HeroTestKit : IDisposable
{
    protected readonly GameServerHost host;
    /// <summary>The exceptions the game logged (a window's event handler logs what it throws).</summary>
    protected readonly List<string> faults = new List<string>();
    private readonly Application.LogCallback _m_onLog;

    protected HeroTestKit()
    {
        _m_onLog = (_condition, _stack, _type) => { if (_condition.Contains("Exception")) lock (faults) faults.Add(_condition + "\n" + _stack); };
        Application.logMessageReceived += _m_onLog;
        EngineHost.Reset();
        StartChainTests._fresh(typeof(ALGameStageCore));
        StartChainTests._fresh(typeof(WCGGStageMain));
        // the effects' pools of an earlier start (their objects went with its scene) and the functions it saw unlocked
        StartChainTests._fresh(typeof(Singleton<ManekiMgr>));
        StartChainTests._fresh(typeof(Singleton<UnlockFunctionMgr>));
        EngineHost.Boot();
        CLRefDataModule.LoadRefData(() => CLRefDataModule.Init(null));
        SLGGameCommonInfo.instance.init(null);
        // the city of an earlier login in this process goes, as on a fresh start
        Singleton<CityMapModel>.instance.ClearData();
        Singleton<CityBuildModel>.instance.ClearData();
        Singleton<UserInfoTimerMgr>.instance.ClearData();
        host = new GameServerHost("127.0.0.1", 0, 0);
        BattleStageTests.StartMainCamera();
        // the UI root's canvas, as the boot scene gives the main camera (the altar's effect draws over its layer)
        _AALMonoMain _camera = _AALMonoMain.instance;
        _camera.fullCanvas = _camera.uiRootRectTrans.gameObject.AddComponent<Canvas>();
    }

    public virtual void Dispose()
    {
        Application.logMessageReceived -= _m_onLog;
        SLGBasicUIWnd<GUIWndAltarAcquire, GUIMonoAltarAcquire>.instance.discard();
        SLGBasicUIWnd<GUIWndAltar, GUIMonoAltar>.instance.discard();
        GUIWndHeroInfoNEW.instance.discard();
        // the hero info opens on the tab last shown: the rune page, as at the start
        typeof(GUIWndHeroInfoNEW).GetField("_m_eTogType", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(GUIWndHeroInfoNEW.instance, HeroInfoTogType.Rune);
        SLGBasicUIWnd<GUIWndHeroListNew, GUIMonoHeroListNew>.instance.discard();
        SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.discard();
        GUIWndTipMessage.instance.discard();
        // the main stage left: its city and scene
        WCGGUISceneMain.instance.quitScene();
        WCGInputListener.instance.currentInput = null;
        Singleton<BuildingBubbleMgr>.instance.Release();
        Singleton<CityBuildMgr>.instance.Release();
        StartChainTests._fresh(typeof(ALGameStageCore));
        StartChainTests._fresh(typeof(WCGGStageMain));
        WCGGSClientListener.instance?.logout();
        host.Dispose();
        HeroModule.BizHero.InitServerHero(new List<GC2GS_ActorInfo>());
        foreach (Type mgr in new[] { typeof(Singleton<BattleTeamMgr>), typeof(Singleton<CharacterMgr>), typeof(Singleton<CurrencyMgr>),
            typeof(Singleton<ItemMgr>), typeof(Singleton<LordModel>), typeof(Singleton<DrawCardMgr>),
            // the astrologies a login's pet school brought (the team's war skills)
            typeof(Singleton<AstrologyModel>),
            // the tasks the windows left waiting (the altar's effect calls back a second later)
            typeof(ALMonoTaskMgr) })
            mgr.GetField("_g_instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
        EngineHost.Reset();
    }

    /// <summary>The game logged no exception.</summary>
    protected void NoFaults()
    {
        lock (faults)
            Xunit.Assert.True(faults.Count == 0, string.Join("\n", faults));
    }

    /// <summary>Logs a new player in; the main stage entered on the city, its main window shown.</summary>
    protected (Account account, GUIWndMain main) Start(string _user)
    {
        Account _a = BattleStageTests.FreshLogin(host, _user);
        WCGGStageMain.instance.enterStage(SLGUIViewType.MAINCITY);
        GUIWndMain _main = GUIWndMain.instance;
        WindowTestKit.RunUntil(() => _main.isShow && WCGGUISceneMain.instance.isInited);
        return (_a, _main);
    }

    /// <summary>Presses the altar's draw button, then its skip button as the effect shows it, until the draw's cards are shown.</summary>
    protected void Draw(GUIWndAltar _altar, UnityEngine.GameObject _button)
    {
        DrawCardMgr _mgr = Singleton<DrawCardMgr>.instance;
        WindowTestKit.Press(_button);
        Xunit.Assert.False(_mgr.canContinueClick);
        WindowTestKit.RunUntil(() => _altar.wnd.btnSkipEffect.activeInHierarchy);
        WindowTestKit.Press(_altar.wnd.btnSkipEffect);
        WindowTestKit.RunUntil(() => _mgr.canContinueClick);
        NoFaults();
        Xunit.Assert.True(SLGBasicUIWnd<GUIWndAltarAcquire, GUIMonoAltarAcquire>.instance.isShow);
    }

    /// <summary>A new player (or one the server holds) at the altar: its free normal draw, the archer, then ten with its reels, the archer's cards; the cards shown.</summary>
    protected (Account account, GUIWndMain main) DrawTheArcherAndTenCards(string _user)
    {
        var (_a, _main) = Start(_user);
        WindowTestKit.Press(_main.wnd.btnAdventure);
        GUIWndAltar _altar = SLGBasicUIWnd<GUIWndAltar, GUIMonoAltar>.instance;
        WindowTestKit.RunUntil(() => _altar.isShow && Singleton<DrawCardMgr>.instance.remainNormalTimes == 1);
        Xunit.Assert.True(_altar.wnd.txtNormalFree.activeSelf);
        Xunit.Assert.Equal("10/10", _altar.wnd.txtNormalTenDrawNum.text);

        Draw(_altar, _altar.wnd.btnOneNormalDraw);
        Xunit.Assert.True(HeroModule.BizHero.IsHaveHero(9105));
        Xunit.Assert.Equal(0, Singleton<DrawCardMgr>.instance.remainNormalTimes);
        Xunit.Assert.False(_altar.wnd.txtNormalFree.activeSelf);
        Draw(_altar, _altar.wnd.btnTenNormalDraw);
        Xunit.Assert.Equal(10, ItemMgr.instance.GetItemCount(9105));
        Xunit.Assert.Equal(0, ItemMgr.instance.GetItemCount(65));
        return (_a, _main);
    }

    /// <summary>The main window's hero button, then the first hero's card: the hero info window.</summary>
    protected static GUIWndHeroInfoNEW OpenHeroInfo(GUIWndMain _main)
    {
        WindowTestKit.Press(_main.wnd.btnHeroInfo);
        GUIWndHeroListNew _list = SLGBasicUIWnd<GUIWndHeroListNew, GUIMonoHeroListNew>.instance;
        WindowTestKit.Press(WindowTestKit.ShownCopies(_list.wnd.monoHeroGrid.itemTemplate)[0].btnSelect);
        WindowTestKit.RunUntil(() => GUIWndHeroInfoNEW.instance.isShow);
        return GUIWndHeroInfoNEW.instance;
    }

    /// <summary>Taps the hero info's tab of _type (shown, not yet on): it turns on.</summary>
    protected static void Tab(GUIWndHeroInfoNEW _info, HeroInfoTogType _type)
    {
        UnityEngine.UI.Toggle _tab = _info.wnd.togList.Find(t => t.heroInfoType == _type).togType;
        _tab.OnPointerClick(null);
        Xunit.Assert.True(_tab.isOn);
    }
}
