// The world map job: the player enters the main stage in its world map view (as the main window's
// world map button does from another stage); the game loads the map blocks
// around the player's city, gets the cities there from the game server stand-in and points the map
// camera at the player's city. A team the player sends to attack a castle shows on the map: its
// march path from the city to the target, with its ship going along it.
using System;
using System.Linq;
using GameServerStandIn;
using GarvaFen;
using SLGGame;
using SLGGame.RefData;
using Tests.Protocol;
using UnityEngine;
using Xunit;

namespace Tests.Map
{
    /// <summary>The game's main camera object without its start chain (the test logs in itself): its start only takes the camera.</summary>
    public class MapMainCamera : WCGMainCameraMono
    {
        protected override void _onStart() { WCGCameraController.instance.setControlCamera(GetComponent<Camera>()); }
    }

    public class WorldMapTests : IDisposable
    {
        readonly GameServerHost host;

        public WorldMapTests()
        {
            EngineHost.Reset();
            foreach (Type t in new[] { typeof(Singleton<WorldMapMgr>), typeof(Singleton<WorldMapResource>), typeof(Singleton<MarchingPathCacheMgr>),
                typeof(Singleton<CharacterMgr>), typeof(Singleton<BattleTeamMgr>), typeof(ALGameStageCore), typeof(WCGGStageMain) })
                StartChainTests._fresh(t);
            _buildMainScene();
            // what the game init jobs load: the ref data and the game's common info
            EngineHost.Boot();
            CLRefDataModule.LoadRefData(() => CLRefDataModule.Init(null));
            bool commonInfo = false;
            SLGGameCommonInfo.instance.init(() => commonInfo = true);
            WindowTestKit.RunUntil(() => commonInfo);

            host = new GameServerHost("127.0.0.1", 0, 0);
            WCGGSClientListener.reloginKey = null;
            new LoginClient("127.0.0.1", host.loginPort, "lord", "pw").start();
            WindowTestKit.RunUntil(() => WCGGSClientListener.instance != null && WCGGSClientListener.instance.getClientStat() == ClientStat.LOGIN);
            CharacterMgr.instance.reqPlayerInfo();
            WindowTestKit.RunUntil(() => CharacterMgr.instance.PlayerId != 0);
        }

        public void Dispose()
        {
            WorldMapMgr.instance.OnQuit();
            WCGGUISceneMain.instance.quitScene();
            StartChainTests._discardSceneWindows();
            // the main scene checked for tutorials
            StartChainTests._fresh(typeof(Singleton<TutorialMgr>));
            StartChainTests._fresh(typeof(Singleton<WCGOutCombatTutorialMgr>));
            WCGGSClientListener.instance?.logout();
            host.Dispose();
            EngineHost.Reset();
        }

        /// <summary>The main camera with its UI layers (the main stage loads the main scene with the roots of the city and of the world map).</summary>
        internal static void _buildMainScene()
        {
            var uiRoot = new GameObject("UIRoot", typeof(RectTransform));
            var camera = new GameObject("Main Camera");
            camera.SetActive(false);
            camera.AddComponent<Camera>();
            camera.AddComponent<MapMainCamera>().uiLayerInfos = Array.ConvertAll((EALUIWndLayer[])Enum.GetValues(typeof(EALUIWndLayer)), layer =>
            {
                var layerGo = new GameObject(layer.ToString(), typeof(RectTransform));
                layerGo.transform.SetParent(uiRoot.transform, false);
                return new ALUILayerInfo { layer = layer, layerRootGo = layerGo.transform, cavasObj = layerGo.AddComponent<Canvas>() };
            });
            camera.SetActive(true);
            // kept across the main scene's load, as the game keeps its main camera and UI
            UnityEngine.Object.DontDestroyOnLoad(camera);
            UnityEngine.Object.DontDestroyOnLoad(uiRoot);
        }

        Vector2 cityCell() { lock (host.world) return host.gameServer.cityCellOf(host.world.accountsByUser["lord"]); }

        [Fact]
        public void TheWorldMapLoadsTheBlocksAroundThePlayersCityAndLooksAtIt()
        {
            WorldMapMgr mgr = WorldMapMgr.instance;
            WCGGStageMain.instance.enterStage(SLGUIViewType.WORLDMAP);
            WindowTestKit.RunUntil(() => mgr.isInit && WorldMapResource.instance.UserDic.Count > 0);

            // the city sits at the map centre (500, 500): the blocks of 100 x 100 cells within 15 cells of it
            Vector2 city = cityCell();
            Assert.Equal(city, CharacterMgr.instance.Pos);
            Assert.Equal(new[] { 44, 45, 54, 55 }.Select(b => ALCommon.mergeInt(b, 0)),
                GrandMapLoadMgr.instance._m_dGrandMap.Keys.OrderBy(k => k));
            Assert.True(WCGGUISceneMain.instance.MapRoot.activeSelf);
            Assert.False(WCGGUISceneMain.instance.MainCityRoot.activeSelf);
            Assert.Equal(CharacterMgr.instance.PlayerId, WorldMapResource.instance.UserDic[city].getUid());
            Transform cam = WCGCameraController.instance.controlCamera.transform;
            Assert.Equal(mgr.GetArrayToScreenCoordinates(city), new Vector2(cam.position.x, cam.position.y));
            Assert.Equal(Vector3.forward, cam.forward);
        }

        [Fact]
        public void AMainCameraInFieldOfViewModeTakesTheAngleItsViewIsSetTo()
        {
            WCGGStageMain.instance.enterStage(SLGUIViewType.WORLDMAP);
            WindowTestKit.RunUntil(() => WorldMapMgr.instance.isInit);
            WCGCameraSettingInfo main = SLGGameCommonInfo.instance.obj.mainCameraSettingInfo;
            try
            {
                // a perspective setting of 15 degrees, then the view set to the default field of view, 20 degrees
                WCGCameraController.instance.setCamera(new WCGCameraSettingInfo { cameraPosition = main.cameraPosition, cameraFocusPosition = main.cameraFocusPosition,
                    cameraFieldOfView = 15, orthographicSize = main.orthographicSize });
                EngineHost.RunFrame();
                Assert.Equal(15f, WCGCameraController.instance.controlCamera.fieldOfView);
                WCGCameraController.instance.setView(20);
                EngineHost.RunFrame();
                Assert.Equal(20f, WCGCameraController.instance.controlCamera.fieldOfView);
            }
            finally
            {
                WCGCameraController.instance.setCamera(main);
            }
        }

        [Fact]
        public void ATeamSentToAttackACastleShowsGoingFromTheCityToIt()
        {
            WorldMapMgr mgr = WorldMapMgr.instance;
            WCGGStageMain.instance.enterStage(SLGUIViewType.WORLDMAP);
            WindowTestKit.RunUntil(() => mgr.isInit);
            Vector2 city = cityCell(), target = city + new Vector2(6, 8);
            long uid = CharacterMgr.instance.PlayerId;

            mgr.RequestMarchHitCastleRes(777, target, 0);
            WindowTestKit.RunUntil(() => MarchingPathCacheMgr.instance.GetDicMarchingPathGoCacheItem(uid, 0) != null);
            lock (host.world) Assert.Equal(target.x, host.gameServer.marches[uid].Single(m => m.getTeamId() == 0).getTargetX());

            // the path starts at the city and its line ends at the target; the attack ship is on the line, on its way
            MarchingPathMono path = MarchingPathCacheMgr.instance.GetDicMarchingPathGoCacheItem(uid, 0).GetComponent<MarchingPathMono>();
            Vector2 from = mgr.GetArrayToScreenCoordinates(city), to = mgr.GetArrayToScreenCoordinates(target);
            Assert.True(path.gameObject.activeInHierarchy && path.SelfLine.gameObject.activeSelf);
            Assert.Equal(from, (Vector2)path.transform.localPosition);
            Assert.Equal(to - from, (Vector2)path.SelfLine.GetPosition(1));
            Assert.Same(path.AttackShip, path._CurShowShip);
            Assert.True(path.AttackShip.gameObject.activeSelf);
            Func<float> along = () =>
            {
                Vector2 ship = path._CurShowShip.transform.position;
                Assert.True(Mathf.Abs((ship - from).x * (to - from).y - (ship - from).y * (to - from).x) / (to - from).magnitude < 0.01f, "the ship is off its line");
                return Vector2.Dot(ship - from, to - from) / (to - from).sqrMagnitude;
            };
            float start = along();
            Assert.InRange(start, 0f, 0.5f);
            for (int i = 0; i < 30; i++)
                EngineHost.RunFrame();
            Assert.InRange(along() - start, 0.05f, 0.15f);
        }
    }
}
