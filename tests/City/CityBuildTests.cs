// The city job: at login the game server stand-in sends the city's areas (100_034) and buildings
// (100_033); their dealers build CityMapModel's areas and CityBuildModel's buildings from the shipped
// ref data (CityMap, BuildingInfo). The castle's upgrade window sends the upgrade (003_002) when the
// player presses its button; the stand-in takes the cost (BuildingUpgrade, Item), starts the timer
// (100_028) and at the row's time sends 100_001, and the castle stands one level higher. With too
// little of a resource the button opens that resource's supply window instead, and nothing starts.
using System;
using System.Diagnostics;
using System.Linq;
using GameServerStandIn;
using GarvaFen;
using SLGGame;
using SLGGame.RefData;
using Tests.Protocol;
using UnityEngine;
using Xunit;

namespace Tests.City
{
    public class CityBuildTests : IDisposable
    {
        readonly GameServerHost host;

        public CityBuildTests()
        {
            EngineHost.Reset();
            EngineHost.Boot();
            CLRefDataModule.LoadRefData(() => CLRefDataModule.Init(null));
            // the city of an earlier login in this process goes, as on a fresh start
            Singleton<CityMapModel>.instance.ClearData();
            Singleton<CityBuildModel>.instance.ClearData();
            Singleton<UserInfoTimerMgr>.instance.ClearData();
            host = new GameServerHost("127.0.0.1", 0, 0);
            WCGGSClientListener.reloginKey = null;
        }

        public void Dispose()
        {
            GUIWndBuildingUpLevel.instance.discard();
            GUIWndResBundleUse.instance.discard();
            WCGGSClientListener.instance?.logout();
            host.Dispose();
            EngineHost.Reset();
        }

        static bool runFramesUntil(Func<bool> _done, int _ms = 60000)
        {
            Stopwatch _watch = Stopwatch.StartNew();
            while (_watch.ElapsedMilliseconds < _ms)
            {
                EngineHost.RunFrame();
                if (_done()) return true;
                System.Threading.Thread.Sleep(2);
            }
            return false;
        }

        /// <summary>Logs the player in and waits for the castle of the login's building notice.</summary>
        BaseBuildingModel loginToCastle(string _user)
        {
            new LoginClient("127.0.0.1", host.loginPort, _user, "pw").start();
            CityBuildModel city = Singleton<CityBuildModel>.instance;
            Assert.True(runFramesUntil(() => city.GetBuildingInfoByBuildingType(EnumBuildingType.Castle) != null), "no castle after the game server login");
            return city.GetBuildingInfoByBuildingType(EnumBuildingType.Castle);
        }

        Account account(string _user) { lock (host.world) return host.world.accountsByUser[_user]; }

        [Fact]
        public void TheCityLoadsAtLoginAndTheCastleUpgradesThroughTheServer()
        {
            BaseBuildingModel castle = loginToCastle("builder");
            // the area and the castle the stand-in sent, with their ref data rows
            BaseMapModel area = Singleton<CityMapModel>.instance.GetMapInfoByMapId(1);
            Assert.NotNull(area);
            Assert.Equal(CityMapUnlockState.Unlock, area.UnLockState);
            Assert.Equal("Map_1", area.RefData.MapTag);
            Assert.Equal(new[] { EnumBuildingType.Castle, EnumBuildingType.CityWall }, Singleton<CityBuildModel>.instance.GetBuildingInfo().Select(b => b.RefData.BuildingType));
            Assert.Equal(1, castle.Level);
            Assert.Equal(1, castle.MapId);
            Assert.Equal("Building_Castle", castle.RefData.BuildingName);
            Assert.Contains(castle, Singleton<CityBuildModel>.instance.canUpgradeList);
            Assert.Equal(1000, Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Wood));

            // the castle's upgrade window: the upgrade button, as the player presses it
            GUIWndBuildingUpLevel wnd = GUIWndBuildingUpLevel.instance;
            wnd.OpenWnd(castle);
            Assert.True(runFramesUntil(() => wnd.isShow && wnd.wnd != null));
            Assert.True(wnd.wnd.upgradeReadyFunction.parentGo.activeSelf);
            WindowTestKit.Press(wnd.wnd.upgradeReadyFunction.upgradeBtn);

            // the stand-in took the cost and runs the 3 seconds; the castle is upgrading and queued
            Assert.True(runFramesUntil(() => castle.IsUpgrade), "the upgrade timer did not reach the castle");
            Assert.Contains(castle, Singleton<CityBuildModel>.instance.upgradeQueue);
            Assert.Equal(800, Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Wood));
            Assert.Equal(900, Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Stone));
            lock (host.world) Assert.Equal(800, account("builder").wood);
            Assert.True(wnd.wnd.upgradeInfo.parentGo.activeSelf);
            Assert.False(wnd.wnd.upgradeReadyFunction.parentGo.activeSelf);

            // at the end the server's notice raises the level and the window shows the level 2 castle, no stale upgrade beside it
            Assert.True(runFramesUntil(() => castle.Level == 2), "no upgrade success notice");
            Assert.False(castle.IsUpgrade);
            Assert.Empty(Singleton<CityBuildModel>.instance.upgradeQueue);
            Assert.True(wnd.wnd.upgradeReadyFunction.parentGo.activeSelf);
            Assert.False(wnd.wnd.upgradeInfo.upgradeItem.upgradeName.gameObject.activeInHierarchy);
            lock (host.world) Assert.Equal(2, host.gameServer.cityOf(account("builder")).buildings[0].level);
        }

        [Fact]
        public void AnUpgradeWithTooLittleWoodOpensTheWoodSupplyInsteadOfStarting()
        {
            lock (host.world) host.world.createAccount("poor", "pw").wood = 150;
            BaseBuildingModel castle = loginToCastle("poor");
            Assert.True(runFramesUntil(() => Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Wood) == 150));

            GUIWndBuildingUpLevel wnd = GUIWndBuildingUpLevel.instance;
            wnd.OpenWnd(castle);
            Assert.True(runFramesUntil(() => wnd.isShow && wnd.wnd != null));
            WindowTestKit.Press(wnd.wnd.upgradeReadyFunction.upgradeBtn);

            // the first short resource of the row (the stone is enough, the wood is not) opens its supply window: 150 of 200
            GUIWndResBundleUse supply = GUIWndResBundleUse.instance;
            Assert.True(runFramesUntil(() => supply.isShow && supply.wnd != null), "the wood supply window did not open");
            Assert.Equal("150", supply.wnd.txtHaveRes.text);
            Assert.Contains("200", supply.wnd.txtCostRes.text);
            Assert.True(wnd.wnd.upgradeReadyFunction.parentGo.activeSelf);
            runFramesUntil(() => false, 500);
            Assert.False(castle.IsUpgrade);
            lock (host.world) Assert.Equal(150, account("poor").wood);
        }
    }
}
