// The start, as the example runs it: the boot scene's WCGMainCameraMono (with the login background's
// LoginMono and LuaMainMono beside it) boots with the servers' stand-ins on this machine at the ports
// the game's settings name. The chain loads the platform tables, the PHP config and the remote version,
// reads the SDK platform tables, logs the guest in through the PHP service, the login server and the
// game server, runs the game init jobs and leaves the login stage: a new player runs the first
// tutorials in the tutorial stage, whose last switches to the main stage; a player whose battle
// tutorial is off goes there with the player info answer. The main stage loads the main scene (its
// roots from its placeholder bundle), the city's map and buildings, and shows the main window.
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using GameResStandIn;
using GameServerStandIn;
using GarvaFen;
using SdkStandIn;
using SLGGame;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class StartChainTests
{
    [Fact]
    public void ANewPlayerBootsThroughTheFirstTutorialsToTheMainWindowOverTheCity()
    {
        _boot(true, (servers, php) =>
        {
            bool tutorialStage = false;
            _runUntil(() =>
            {
                tutorialStage |= ALGameStageCore.instance.curGameStage == GStageTutorial.instance && GStageTutorial.instance.isInited;
                return _inMainCity();
            }, 120);
            // the forced tutorials ended as the city showed: the player's first tap is the player's
            Assert.False(Singleton<WCGGame>.instance.isInTutorial);

            // The platform tables came from the shipped plat_refdata bundle and gave the SDK its login addresses.
            Assert.Equal("guest", WCGSingleton<WCGPRefCoreMgr>.instance.appLoginPlatformMap.getRef((int)BRIDAVEXAppLoginPlatformType.GUEST).adfrom);
            Assert.Equal(php.baseUrl + "/Source/index/type/701", WCGSingleton<WCGSDKDataMgr>.instance.getSDKLoginPlatformInfo(BRIDAVEXAppLoginPlatformType.GUEST).loginSignUrl);
            // The login server holds the account the SDK login gave, and the game server let it in.
            string uid = WCGLoginTokenSetting.instance.GetLoginUID();
            Assert.True(servers.world.accountsByUser.ContainsKey(uid), "the login server has no account " + uid);
            Assert.Equal(1, servers.world.online);
            Assert.True(Singleton<GameInitJobMgr>.instance.IsDone);
            // The AppsFlyer SDK's answer reached the boot scene's callback object: the install's status.
            Assert.Equal("Organic", Singleton<AppsFlyerMgr>.instance.GetAFStatus());
            // A new player with the battle tutorial on went to the tutorial stage; its tutorials ran their
            // windows' steps, the forced tutorials' end switched to the main stage, and the game server keeps the progress.
            Assert.True(tutorialStage);
            Assert.True(Singleton<TutorialMgr>.instance.GetTutorialInfo(DmConstant.Head_Tutorial_Id));
            Assert.True(Singleton<TutorialMgr>.instance.GetTutorialInfo(DmConstant.First_Tutorial_Id));
            // (the progress the client sent as the tutorials ended, once the server has taken it)
            _runUntil(() => { lock (servers.world) return servers.world.accountsByUser[uid].guideInfo == DmConstant.ForceTutorialEndId; }, 60);
            Assert.Null(Singleton<WCGOutCombatTutorialMgr>.instance.curTutorialRef);
            // The main window over the city: the castle the server sent stands on the city's map, its view under the main scene's city root.
            BaseBuildingModel castle = Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(SLGGame.RefData.EnumBuildingType.Castle);
            Assert.NotNull(castle);
            Assert.Equal(castle.BuildingUid, Singleton<CityMapModel>.instance.GetBuildingTerrainsById(castle.MapId)[castle.Position.x, castle.Position.z]);
            CityBuildingView castleView = CityBuildMgr.instance.GetCityBuildingView(SLGGame.RefData.EnumBuildingType.Castle);
            Assert.NotNull(castleView);
            Assert.Same(WCGGUISceneMain.instance.MainCityRoot.transform, castleView.Trans.parent);
            Assert.True(castleView.Go.activeInHierarchy);
            Assert.True(GUIWndMain.instance.wnd.gameObject.activeInHierarchy);
            // The forced tutorials are done: the main window shows its whole look, not the tutorial's.
            Assert.True(GUIWndMain.instance.wnd.goShowMainUI.activeSelf);
            Assert.False(GUIWndMain.instance.wnd.goHideMainUI.activeSelf);
        });
    }

    [Fact]
    public void TheMainWindowGoesToTheWorldMapAndBackTwice()
    {
        // The battle tutorial switched off on this device: the player info answer starts normal play.
        _boot(false, (servers, php) =>
        {
            _runUntil(_inMainCity, 120);
            Assert.False(GStageTutorial.instance.isEntered);
            // The day's first login: the daily login shows over the city, the server gave the first day's VIP exp.
            _runUntil(() => GUIWndEveryDayLoad.instance.isShow, 60);
            Assert.Equal(1, Singleton<CharacterMgr>.instance.ContinuousLandingNum);
            Assert.Equal(10, Singleton<CharacterMgr>.instance.VipExp);
            WindowTestKit.Press(GUIWndEveryDayLoad.instance.wnd.btnClose);
            Assert.False(Singleton<CharacterMgr>.instance.HintDailyLogIn);
            GameObject city = WCGGUISceneMain.instance.MainCityRoot, map = WCGGUISceneMain.instance.MapRoot;
            for (int i = 0; i < 2; i++)
            {
                WindowTestKit.Press(GUIWndMain.instance.wnd.btnWorldMapBtn);
                _runUntil(() => WCGGUISceneMain.instance.viewType == SLGUIViewType.WORLDMAP && WorldMapMgr.instance.isInit, 60);
                Assert.True(map.activeSelf, "the world map's root is hidden, time " + (i + 1));
                Assert.False(city.activeSelf);
                Assert.False(GUIWndMain.instance.wnd.btnWorldMapBtn.activeSelf);

                WindowTestKit.Press(GUIWndMain.instance.wnd.btnHome);
                _runUntil(() => WCGGUISceneMain.instance.viewType == SLGUIViewType.MAINCITY, 60);
                Assert.True(city.activeSelf);
                Assert.False(map.activeSelf);
                Assert.True(GUIWndMain.instance.wnd.btnWorldMapBtn.activeSelf);
            }
        });
    }

    static bool _inMainCity()
    {
        return ALGameStageCore.instance.curGameStage == WCGGStageMain.instance && WCGGStageMain.instance.isInited
            && WCGGUISceneMain.instance.viewType == SLGUIViewType.MAINCITY && GUIWndMain.instance.isShow;
    }

    /// <summary>Runs frames until _done, or fails after _seconds: a deadline in time, as the servers' threads may lag on a busy machine.</summary>
    static void _runUntil(Func<bool> _done, int _seconds)
    {
        for (var _watch = System.Diagnostics.Stopwatch.StartNew(); _watch.Elapsed.TotalSeconds < _seconds && !_done();)
        {
            EngineHost.RunFrame();
            Thread.Sleep(10);
        }
        Assert.True(_done(), "in " + ALGameStageCore.instance.curGameStage + ", tutorial " + Singleton<WCGOutCombatTutorialMgr>.instance.curTutorialRef?.id);
    }

    /// <summary>Boots the boot scene on a fresh device (its battle tutorial on or off) with the servers' stand-ins on this
    /// machine, as the example does, runs _body, and ends the run.</summary>
    static void _boot(bool _battleTutorial, Action<GameServerHost, PhpWebService> _body)
    {
        _discardSceneWindows();
        EngineHost.Reset();
        EngineHost.Boot();
        PlayerPrefs.DeleteAll();
        if (!_battleTutorial)
            LocalSave.SetBool("SLGTutorialBattleToggle", false);
        foreach (Type t in new[] { typeof(LANRARIASingleton<WCGPHPConfigMgr>), typeof(LANRARIASingleton<WCGSDKDataMgr>), typeof(Singleton<GameInitJobMgr>),
            typeof(ALGameStageCore), typeof(WCGPStageLogin), typeof(GStageTutorial), typeof(WCGGStageMain), typeof(Singleton<TutorialMgr>),
            typeof(Singleton<WCGOutCombatTutorialMgr>), typeof(Singleton<TutorialMapMgr>), typeof(Singleton<WorldMapMgr>), typeof(Singleton<CharacterMgr>) })
            _fresh(t);
        // The main camera makes the object that takes the device's replies, as on a fresh start (an earlier boot's went with the reset).
        typeof(SDKUtils).GetField("inited", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, false);
        Singleton<CityMapModel>.instance.ClearData();
        Singleton<CityBuildModel>.instance.ClearData();
        RefDataFiles.Restore("Tutorial.bytes");
        WCGSDK.AppsFlyerCallbacks.AFCoversionData = null;
        WCGPlatLoginInfo settings = ALSOGlobalSetting.Instance.platInfo;
        try
        {
            using (var resServer = new GameResServer(GameResServer.DefaultContent, new Uri(settings.gameResURL).Port))
            using (var php = new PhpWebService(KeyUtils.SignKey, KeyUtils.RechargeOrderSignKey, new Uri(settings.phpUrlForLoginList[0]).Port))
            using (var servers = new GameServerHost(settings))
            {
                _buildBootScene();
                _body(servers, php);

                // The clients leave, and the event points the chain queued (one sent a frame) go out while the PHP service is here.
                WCGLSClientListener.instance?.logout();
                WCGGSClientListener.instance?.logout();
                for (int quiet = 0, i = 0, sent = -1; quiet < 20 && i < 1000; i++)
                {
                    int now = php.requestLog.Count;
                    quiet = now == sent ? quiet + 1 : 0;
                    sent = now;
                    EngineHost.RunFrame();
                    Thread.Sleep(10);
                }
            }
        }
        finally
        {
            WCGLSClientListener.instance?.logout();
            WCGGSClientListener.instance?.logout();
            WorldMapMgr.instance.OnQuit();
            WCGGUISceneMain.instance.quitScene();
            _discardSceneWindows();
            EngineHost.Reset();
            PlayerPrefs.DeleteAll();
            // The tests after this one find no PHP config or SDK login addresses of this one's servers, and no tutorial running.
            _fresh(typeof(LANRARIASingleton<WCGPHPConfigMgr>));
            _fresh(typeof(LANRARIASingleton<WCGSDKDataMgr>));
            _fresh(typeof(Singleton<TutorialMgr>));
            _fresh(typeof(Singleton<WCGOutCombatTutorialMgr>));
        }
    }

    /// <summary>The windows the main and tutorial scenes load go with the run's UI (an earlier test's are on its destroyed UI).</summary>
    internal static void _discardSceneWindows()
    {
        GUIWndMain.instance.discard();
        GUIWndTipMessage.instance.discard();
        GUIWndWorldMapSelect.instance.discard();
        SLGBasicUIWnd<GUIWndNoviceGuideDialogue, GUIMonoNoviceGuideDialogue>.instance.discard();
        // the level-up and VIP-up notices an earlier test's upgrades opened
        GUIWndPlayerLevelUp.instance.discard();
        GUIWndVipUp.instance.discard();
    }

    /// <summary>A manager as a fresh start has it: earlier tests in this process leave theirs set up for their own servers.</summary>
    internal static void _fresh(Type _singleton)
    {
        _singleton.GetField("_g_instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
    }

    /// <summary>The boot scene's objects and the inspector fields of its scripts, as example/BootScene.cs builds them.</summary>
    static void _buildBootScene()
    {
        Camera uiCamera = new GameObject("UI Camera").AddComponent<Camera>();
        var uiRoot = new GameObject("UIRoot", typeof(RectTransform));
        uiRoot.transform.SetParent(uiCamera.transform, false);
        Canvas fullCanvas = uiRoot.AddComponent<Canvas>();
        CanvasScaler canvasScaler = uiRoot.AddComponent<CanvasScaler>();
        var layers = (EALUIWndLayer[])Enum.GetValues(typeof(EALUIWndLayer));
        ALUILayerInfo[] layerInfos = layers.Select((layer, i) =>
        {
            var layerGo = new GameObject(layer.ToString(), typeof(RectTransform));
            layerGo.transform.SetParent(uiRoot.transform, false);
            Canvas layerCanvas = layerGo.AddComponent<Canvas>();
            layerCanvas.sortingOrder = i * 100;
            return new ALUILayerInfo { layer = layer, layerRootGo = layerGo.transform, cavasObj = layerCanvas };
        }).ToArray();
        EventSystem eventSystem = new GameObject("EventSystem").AddComponent<EventSystem>();
        eventSystem.transform.SetParent(uiCamera.transform, false);

        var camera = new GameObject("Main Camera");
        camera.SetActive(false);
        camera.AddComponent<Camera>();
        GameObject audioListener = _child(camera, "AudioListener");
        GameObject effectCamera = _child(camera, "Effect Camera");
        var flyItemRoot = new GameObject("FlyItemRoot", typeof(RectTransform));
        flyItemRoot.transform.SetParent(uiRoot.transform, false);

        var loginBG = new GameObject("LoginBG");
        loginBG.SetActive(false);
        LoginMono loginMono = loginBG.AddComponent<LoginMono>();
        loginMono.mainCamera = camera;
        loginMono.canvas_bk = _child(loginBG, "canvas_bk");
        loginMono.canvas_bk_noop = _child(loginBG, "canvas_bk_noop");
        loginMono.normal_ui = _child(loginBG, "normal_ui");
        loginMono.top_ui = _child(loginBG, "top_ui");
        loginMono.top_ui_noop = _child(loginBG, "top_ui_noop");
        loginMono.luaMain = camera;

        WCGMainCameraMono main = camera.AddComponent<WCGMainCameraMono>();
        main.wcgGameSetting = new WCGGameSettingInfo();
        main.uiCamera = uiCamera;
        main.audioListenerGo = audioListener;
        main.maskPlane = _child(camera, "MaskPlane");
        main.maskPlane.AddComponent<MeshRenderer>();
        main.effectCamera = effectCamera.AddComponent<Camera>();
        main.canvasScaler = canvasScaler;
        main.loginBG = loginBG;
        main.flyItemRoot = flyItemRoot;
        main.fullCanvas = fullCanvas;
        main.uiEventSystem = eventSystem;
        main.uiRootRectTrans = uiRoot.GetComponent<RectTransform>();
        main.uiLayerInfos = layerInfos;
        camera.AddComponent<LuaMainMono>();
        _child(camera, "AppsFlyerCallbacks").AddComponent<WCGSDK.AppsFlyerCallbacks>();

        camera.SetActive(true);
        loginBG.SetActive(true);
    }

    static GameObject _child(GameObject _parent, string _name)
    {
        var go = new GameObject(_name);
        go.transform.SetParent(_parent.transform, false);
        return go;
    }
}
