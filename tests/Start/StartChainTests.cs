// The start, as the example runs it: the boot scene's WCGMainCameraMono (with the login background's
// LoginMono and LuaMainMono beside it) boots with the servers' stand-ins on this machine at the ports
// the game's settings name. The chain loads the platform tables, the PHP config and the remote version,
// reads the SDK platform tables, logs the guest in through the PHP service, the login server and the
// game server, runs the game init jobs and leaves the login stage for the next stage.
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
    public void BootLogsTheGuestInRunsTheInitJobsAndEntersTheNextStage()
    {
        EngineHost.Reset();
        PlayerPrefs.DeleteAll();
        _fresh(typeof(LANRARIASingleton<WCGPHPConfigMgr>));
        _fresh(typeof(LANRARIASingleton<WCGSDKDataMgr>));
        _fresh(typeof(Singleton<GameInitJobMgr>));
        _fresh(typeof(ALGameStageCore));
        _fresh(typeof(WCGPStageLogin));
        _fresh(typeof(GStageTutorial));
        WCGPlatLoginInfo settings = ALSOGlobalSetting.Instance.platInfo;
        try
        {
            using (var resServer = new GameResServer(GameResServer.DefaultContent, new Uri(settings.gameResURL).Port))
            using (var php = new PhpWebService(KeyUtils.SignKey, KeyUtils.RechargeOrderSignKey, new Uri(settings.phpUrlForLoginList[0]).Port))
            using (var servers = new GameServerHost(settings))
            {
                _buildBootScene();
                Func<bool> nextStage = () => WCGPStageLogin.instance.LoginDone && Singleton<GameInitJobMgr>.instance.IsDone
                    && ALGameStageCore.instance.curGameStage == GStageTutorial.instance && GStageTutorial.instance.isInited;
                for (int i = 0; i < 1500 && !nextStage(); i++)
                {
                    EngineHost.RunFrame();
                    Thread.Sleep(10);
                }

                // The platform tables came from the shipped plat_refdata bundle and gave the SDK its login addresses.
                Assert.Equal("guest", WCGSingleton<WCGPRefCoreMgr>.instance.appLoginPlatformMap.getRef((int)BRIDAVEXAppLoginPlatformType.GUEST).adfrom);
                Assert.Equal(php.baseUrl + "/Source/index/type/701", WCGSingleton<WCGSDKDataMgr>.instance.getSDKLoginPlatformInfo(BRIDAVEXAppLoginPlatformType.GUEST).loginSignUrl);
                // The login server holds the account the SDK login gave, and the game server let it in.
                string uid = WCGLoginTokenSetting.instance.GetLoginUID();
                Assert.True(servers.world.accountsByUser.ContainsKey(uid), "the login server has no account " + uid);
                Assert.Equal(1, servers.world.online);
                Assert.True(WCGPStageLogin.instance.LoginDone);
                Assert.True(Singleton<GameInitJobMgr>.instance.IsDone);
                // A new player with the battle tutorial on goes to the tutorial stage, and its scene comes up.
                Assert.Same(GStageTutorial.instance, ALGameStageCore.instance.curGameStage);
                Assert.True(GStageTutorial.instance.isInited);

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
            EngineHost.Reset();
            PlayerPrefs.DeleteAll();
            // The tests after this one find no PHP config or SDK login addresses of this one's servers, and no tutorial running.
            _fresh(typeof(LANRARIASingleton<WCGPHPConfigMgr>));
            _fresh(typeof(LANRARIASingleton<WCGSDKDataMgr>));
            _fresh(typeof(Singleton<TutorialMgr>));
            _fresh(typeof(Singleton<WCGOutCombatTutorialMgr>));
        }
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
