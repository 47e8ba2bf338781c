// The resource buildings: a city with a warehouse, a quarry and a sawmill (the stand-in's city of this
// player). The quarry makes stone as its row says; its bubble shows once it holds enough, and a tap on the
// bubble collects it (003_011) into the player's stone, the bubble gone; the sawmill's menu collect, with
// more wood held than the warehouse stores, shows that the warehouse is full and collects nothing. The sawmill's
// upgrade window lists its output an hour and capacity with level 2's gain (BuildingInfo's UpgradeDes rows).
using System.Linq;
using GameServerStandIn;
using SLGGame;
using SLGGame.RefData;
using UnityEngine;
using Xunit;

namespace Tests.City
{
    public class CityResourceTests : CityStage
    {
        public CityResourceTests() : base("quarrylord", h =>
        {
            lock (h.world)
            {
                h.world.createAccount("quarrylord", "pw").wood = 6000;
                h.gameServer.startingBuildings = h.gameServer.startingBuildings.Concat(new[] { new[] { 3, 1, 1, 0, 0 }, new[] { 10, 1, 1, 2, 0 }, new[] { 9, 1, 1, 4, 0 } }).ToArray();
            }
        }) { }

        static Transform Bubble()
        {
            return BuildingBubbleMgr.buildingRoot.transform.Cast<Transform>().FirstOrDefault(t => t.gameObject.activeSelf && (t.position - View(EnumBuildingType.Quarry).GetBubblePoint()).magnitude < 0.01f);
        }

        [Fact]
        public void AQuarrysBubbleCollectsItsStoneAndAFullWarehouseCollectsNoWood()
        {
            // the bubble shows by the client's clock (frames); the stand-in makes the stone in real time: a second's worth
            System.Diagnostics.Stopwatch made = System.Diagnostics.Stopwatch.StartNew();
            Until(() => Bubble() != null && made.ElapsedMilliseconds > 1000);
            int stone = Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Stone);
            Tap(View(EnumBuildingType.Quarry).GetBubblePoint());
            Until(() => Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Stone) > stone);
            lock (host.world) Assert.Equal(Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Stone), lord.stone);
            Until(() => Bubble() == null);
            Assert.False(CityBuildGuiWndBuildingFuncMenu.instance.isShow);

            WindowTestKit.Press(TapBuilding(EnumBuildingType.Sawmill).resourceCollectBtn);
            Assert.Equal("The warehouse is full", GUIWndTipMessage.instance.wnd.txtContent.text);
            for (int i = 0; i < 30; i++)
                EngineHost.RunFrame();
            lock (host.world) Assert.Equal(6000, lord.wood);
        }

        [Fact]
        public void ASawmillsUpgradeWindowListsItsOutputAndCapacityWithTheNextLevelsGain()
        {
            WindowTestKit.Press(TapBuilding(EnumBuildingType.Sawmill).updateBtn);
            GUIWndBuildingUpLevel upgrade = GUIWndBuildingUpLevel.instance;
            Until(() => upgrade.isShow);
            var info = upgrade.wnd.info;
            // 10 wood a second a level, 200 held a level; level 2 brings 5 prosperity more
            Assert.Equal(("Output an hour", "36000", "+36000"), (info.propertyTxtName[0].text, info.propertyTxt_1[0].text, info.propertyTxt_2[0].text));
            Assert.Equal(("Capacity", "200", "+200"), (info.propertyTxtName[1].text, info.propertyTxt_1[1].text, info.propertyTxt_2[1].text));
            Assert.False(info.propertyItemGo[2].activeSelf);
            Assert.Equal("5", info.prosperityTxt.text);
            GUIWndBuildingUpLevel.instance.discard();
        }
    }
}
