// The world map's jobs as a player reaches them: a new player logs in beside a neighbour who came to the map
// first, goes from the main window's world map button to the map, and works it with fingers on the screen
// (the engine stand-in's touches, read by the game's input listener each frame).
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
    public class WorldMapJobsTests : IDisposable
    {
        readonly GameServerHost host;
        readonly Account lord, neighbour;
        readonly Vector2 neighbourCity;

        public WorldMapJobsTests()
        {
            EngineHost.Reset();
            foreach (Type t in new[] { typeof(Singleton<WorldMapMgr>), typeof(Singleton<WorldMapResource>), typeof(Singleton<MarchingPathCacheMgr>),
                typeof(Singleton<CharacterMgr>), typeof(Singleton<WCGInputListener>), typeof(Singleton<WorldMapCameraControl>), typeof(ALGameStageCore), typeof(WCGGStageMain) })
                StartChainTests._fresh(t);
            WorldMapTests._buildMainScene();
            EngineHost.Boot();
            CLRefDataModule.LoadRefData(() => CLRefDataModule.Init(null));
            bool commonInfo = false, language = false;
            SLGGameCommonInfo.instance.init(() => commonInfo = true);
            SLGLanguageSqlite.instance.initDB(() => language = true);
            WindowTestKit.RunUntil(() => commonInfo && language);

            host = new GameServerHost("127.0.0.1", 0, 0);
            lock (host.world)
            {
                neighbour = host.world.createAccount("neighbour", "pw");
                neighbourCity = host.gameServer.cityCellOf(neighbour);
            }
            lord = BattleStageTests.FreshLogin(host, "lord");
            WCGGStageMain.instance.enterStage(SLGUIViewType.MAINCITY);
            WindowTestKit.RunUntil(() => GUIWndMain.instance.isShow && WCGGUISceneMain.instance.isInited);
            WindowTestKit.Press(GUIWndMain.instance.wnd.btnWorldMapBtn);
            WindowTestKit.RunUntil(() => WorldMapMgr.instance.isInit && WorldMapResource.instance.UserDic.Count == 2);
        }

        public void Dispose()
        {
            WorldMapMgr.instance.OnQuit();
            WCGGUISceneMain.instance.quitScene();
            StartChainTests._discardSceneWindows();
            StartChainTests._fresh(typeof(Singleton<TutorialMgr>));
            StartChainTests._fresh(typeof(Singleton<WCGOutCombatTutorialMgr>));
            StartChainTests._fresh(typeof(Singleton<WCGInputListener>));
            SLGLanguageSqlite.instance.clear();
            WCGGSClientListener.instance?.logout();
            host.Dispose();
            EngineHost.Reset();
        }

        static Camera camera { get { return WCGCameraController.instance.controlCamera; } }

        static Vector2 screenOf(Vector2 _cell)
        {
            return camera.WorldToScreenPoint(WorldMapMgr.instance.GetArrayToScreenCoordinates(_cell));
        }

        /// <summary>Fingers on the screen for a frame (phase Began the first frame a finger is down, Moved after, Ended as it lifts).</summary>
        static void fingers(TouchPhase _phase, params Vector2[] _at)
        {
            Input.SetTouches(_at.Select((p, i) => new Touch { fingerId = i, position = p, phase = _phase }).ToArray());
            EngineHost.RunFrame();
        }

        static void lift()
        {
            Input.SetTouches();
            EngineHost.RunFrame();
        }

        static void tap(Vector2 _at)
        {
            fingers(TouchPhase.Began, _at);
            fingers(TouchPhase.Ended, _at);
            lift();
        }

        [Fact]
        public void ATapSelectsTheTappedCellADragMovesTheMapAndAPinchZoomsIt()
        {
            Assert.True(camera.orthographic);
            // the neighbour's city, then the blank cell beside the player's own city
            tap(screenOf(neighbourCity));
            Assert.Equal(neighbourCity, WorldMapMgr.instance.selectCoordinate);
            Assert.True(GUIWndWorldMapSelect.instance.isShow && GUIWndWorldMapSelect.instance.wnd.goPlayerCityEnemy.activeSelf);
            Vector2 blank = CharacterMgr.instance.Pos + new Vector2(1, 0);
            tap(screenOf(blank));
            Assert.Equal(blank, WorldMapMgr.instance.selectCoordinate);
            Assert.True(GUIWndWorldMapSelect.instance.wnd.goBlank.activeSelf);

            // a finger pressed on the neighbour's city and drawn 300 px to the right, 30 px a frame: the map follows it
            // from where the drag began (its first step, past the drag's threshold)
            Vector2 from = screenOf(neighbourCity), to = from + new Vector2(300, 0);
            Vector3 before = camera.transform.position;
            fingers(TouchPhase.Began, from);
            for (int i = 1; i <= 10; i++)
                fingers(TouchPhase.Moved, Vector2.Lerp(from, to, i / 10f));
            fingers(TouchPhase.Ended, to);
            lift();
            Assert.True(camera.transform.position.x < before.x);
            Assert.True((screenOf(neighbourCity) - (to - new Vector2(30, 0))).magnitude < 1f);
            Assert.False(GUIWndWorldMapSelect.instance.isShow);

            // two fingers drawn apart: the map comes closer (a smaller view)
            float size = camera.orthographicSize;
            Vector2 centre = new Vector2(Screen.width / 2f, Screen.height / 2f);
            fingers(TouchPhase.Began, centre - new Vector2(100, 0), centre + new Vector2(100, 0));
            for (int i = 1; i <= 5; i++)
                fingers(TouchPhase.Moved, centre - new Vector2(100 + 4 * i, 0), centre + new Vector2(100 + 4 * i, 0));
            fingers(TouchPhase.Ended, centre - new Vector2(120, 0), centre + new Vector2(120, 0));
            lift();
            Assert.Equal(size * 100 / 120, camera.orthographicSize, 3);
        }
    
        [Fact]
        public void TheMapHoldsAMonsterAndAResourcePointBesideTheCityAndAWorldCity()
        {
            Vector2 city = CharacterMgr.instance.Pos, monster, point;
            lock (host.world)
            {
                monster = city + host.gameServer.monsterOffset;
                point = city + host.gameServer.resourceOffset;
            }
            GUIMonoWorldMapSelect select = GUIWndWorldMapSelect.instance.wnd;
            tap(screenOf(monster));
            Assert.True(select.goMob.activeSelf);
            Assert.Equal(("Bandit", "Lv.1", "1/1"), (select.txtMobName.text, select.txtMobLv.text, select.txtMobTimes.text));
            tap(screenOf(point));
            Assert.True(select.goResPoint.activeSelf && !select.goMob.activeSelf);
            Assert.Equal(("Sawmill", "Lv.1", "5000"), (select.txtResourceName.text, select.txtLevel.text, select.txtResNum.text));

            // world city 1's nine cells end at (520, 480): the map goes there, a tap on its middle cell
            WorldMapMgr.instance.GoToCoordinate(new Vector2(519, 481), false, true);
            tap(screenOf(new Vector2(519, 481)));
            Assert.True(select.goWorldCity.activeSelf);
            Assert.Equal(("Stonebridge", "Lv.1", "520,480", "None"), (select.txtWorldCityName.text, select.txtWorldCityLv.text, select.txtWorldCityPos.text, select.txtBelongGuild.text));
        }
    }
}
