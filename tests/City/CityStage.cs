// What the city's tests share: a new player logged in to the game server stand-in, the main stage entered
// on the city (the main scene, the city's map, its buildings' views and bubbles, the main window), a tap
// on the screen as a player's finger gives it (the device's mouse, pressed and let go), and waits with
// a deadline in wall-clock time.
using System;
using System.Diagnostics;
using GameServerStandIn;
using GarvaFen;
using SLGGame;
using SLGGame.RefData;
using UnityEngine;
using Xunit;

namespace Tests.City
{
    public abstract class CityStage : IDisposable
    {
        protected readonly GameServerHost host;
        protected readonly Account lord;

        protected CityStage(string _user, Action<GameServerHost> _before = null)
        {
            EngineHost.Reset();
            StartChainTests._discardSceneWindows();
            foreach (Type t in new[] { typeof(Singleton<WorldMapMgr>), typeof(Singleton<WorldMapResource>), typeof(Singleton<CharacterMgr>),
                typeof(ALGameStageCore), typeof(WCGGStageMain), typeof(Singleton<CurrencyMgr>) })
                StartChainTests._fresh(t);
            Singleton<CityMapModel>.instance.ClearData();
            Singleton<CityBuildModel>.instance.ClearData();
            Singleton<UserInfoTimerMgr>.instance.ClearData();
            Tests.Map.WorldMapTests._buildMainScene();
            EngineHost.Boot();
            CLRefDataModule.LoadRefData(() => CLRefDataModule.Init(null));
            bool commonInfo = false, language = false;
            SLGGameCommonInfo.instance.init(() => commonInfo = true);
            SLGLanguageSqlite.instance.initDB(() => language = true);
            Until(() => commonInfo && language);

            host = new GameServerHost("127.0.0.1", 0, 0);
            _before?.Invoke(host);
            lord = BattleStageTests.FreshLogin(host, _user);
            WCGGStageMain.instance.enterStage(SLGUIViewType.MAINCITY);
            Until(() => GUIWndMain.instance.isShow && WCGGUISceneMain.instance.isInited && View(EnumBuildingType.Castle) != null);
        }

        public virtual void Dispose()
        {
            WorldMapMgr.instance.OnQuit();
            WCGGUISceneMain.instance.quitScene();
            WCGInputListener.instance.currentInput = null;
            Singleton<BuildingBubbleMgr>.instance.Release();
            Singleton<CityBuildMgr>.instance.Release();
            StartChainTests._fresh(typeof(ALGameStageCore));
            StartChainTests._fresh(typeof(WCGGStageMain));
            StartChainTests._discardSceneWindows();
            CityBuildGuiWndBuildingFuncMenu.instance.discard();
            // the VIP level a castle's upgrade brought pops its window up
            GUIWndVipUp.instance.discard();
            // the studies the login's buildings brought, the passive effects and the player they gave
            foreach (Type t in new[] { typeof(Singleton<ScienceModel>), typeof(Singleton<AstrologyModel>), typeof(Singleton<ApparatusModel>), typeof(Singleton<BuildingSetJobMgr>),
                typeof(Singleton<MainCityModel>), typeof(Singleton<CharacterMgr>) })
                StartChainTests._fresh(t);
            StartChainTests._fresh(typeof(Singleton<TutorialMgr>));
            StartChainTests._fresh(typeof(Singleton<WCGOutCombatTutorialMgr>));
            SLGLanguageSqlite.instance.clear();
            WCGGSClientListener.instance?.logout();
            host.Dispose();
            Input.SetMouse(Vector3.zero, 0, false);
            EngineHost.Reset();
        }

        /// <summary>Runs frames until _done holds, failing after _ms of wall-clock time.</summary>
        internal static void Until(Func<bool> _done, int _ms = 60000)
        {
            Stopwatch _watch = Stopwatch.StartNew();
            while (!_done())
            {
                Assert.True(_watch.ElapsedMilliseconds < _ms, "timed out");
                EngineHost.RunFrame();
                System.Threading.Thread.Sleep(2);
            }
        }

        /// <summary>The first building of a type, and its view in the city.</summary>
        internal static BaseBuildingModel Building(EnumBuildingType _type) { return Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(_type); }
        internal static CityBuildingView View(EnumBuildingType _type) { return Singleton<CityBuildMgr>.instance.GetCityBuildingView(_type); }

        /// <summary>A finger's tap (pressed and let go) at the point of the city where the camera sees _world.</summary>
        internal static void Tap(Vector3 _world)
        {
            Vector3 _screen = WCGCameraController.instance.controlCamera.WorldToScreenPoint(_world);
            Input.SetMouse(_screen, 0, true);
            EngineHost.RunFrame();
            Input.SetMouse(_screen, 0, false);
            EngineHost.RunFrame();
        }

        /// <summary>A tap on a building of the type: its menu opens.</summary>
        internal static CityBuildGuiMonoBuildingFuncMenu TapBuilding(EnumBuildingType _type)
        {
            Tap(View(_type).Trans.position);
            CityBuildGuiWndBuildingFuncMenu _menu = CityBuildGuiWndBuildingFuncMenu.instance;
            Until(() => _menu.isShow && _menu.wnd != null);
            Assert.Same(Building(_type), Singleton<CityBuildMgr>.instance.CurrentBuildingInfo);
            return _menu.wnd;
        }
    }
}
