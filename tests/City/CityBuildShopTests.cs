// Building a new building, as a player does: the main window's shop button opens the building shop, whose
// tabs list the buildable buildings; a building's buy button closes the shop and places the building on
// the first free ground of the city with a confirm over it; the confirm sends it to the stand-in, which
// takes its cost and builds it in its level 1 row's time (one building queue for each, here). One of each
// type is built so. With too little wood, the buy opens the wood's supply instead and nothing is placed. With the
// building queue full (the castle upgrading), the confirm tells so, as an upgrade does, and nothing is built.
using System.Linq;
using GameServerStandIn;
using GarvaFen;
using UnityEngine;
using SLGGame;
using SLGGame.RefData;
using Xunit;

namespace Tests.City
{
    public class CityBuildShopTests : CityStage
    {
        public CityBuildShopTests() : base("shoplord", h => { lock (h.world) h.world.createAccount("shoplord", "pw").buildQueueNum = 20; }) { }

        public override void Dispose()
        {
            CityBuildGuiWndBuildingShop.instance.discard();
            CityBuildGuiWndBuildingCreate.instance.discard();
            GUIWndResBundleUse.instance.discard();
            base.Dispose();
        }

        /// <summary>The shop's tab: the names of the buildings it lists, and their goods.</summary>
        static CityBuildGuiMonoBuildingShopGoods[] OpenTab(int _tab)
        {
            WindowTestKit.Press(GUIWndMain.instance.wnd.btnBuildingShop);
            CityBuildGuiWndBuildingShop shop = CityBuildGuiWndBuildingShop.instance;
            Until(() => shop.isShow);
            WindowTestKit.Press(shop.wnd.tagBtnArray[_tab]);
            return WindowTestKit.ShownCopies(shop.wnd.buildingShopGrid.itemTemplate).Select(i => i.goods).ToArray();
        }

        static string Name(EnumBuildingType _type) { return SLGLanguageSqlite.instance.GetLanguage("Building_" + _type); }

        [Fact]
        public void EveryBuildingTypeIsBuiltFromTheShop()
        {
            foreach (var (id, type, tab, _) in RefDataFiles.CityBuildings)
            {
                CityBuildGuiMonoBuildingShopGoods[] goods = OpenTab(tab);
                Assert.Equal(RefDataFiles.CityBuildings.Where(c => c.tab == tab).Select(c => Name(c.type)).OrderBy(n => n), goods.Select(g => g.goodName.text).OrderBy(n => n));
                CityBuildGuiMonoBuildingShopGoods good = goods.Single(g => g.goodName.text == Name(type));
                Assert.Equal("0/1", good.canBuyNum.text);
                WindowTestKit.Press(good.buyBtn);
                Assert.False(CityBuildGuiWndBuildingShop.instance.isShow);
                Until(() => CityBuildGuiWndBuildingCreate.instance.isShow);
                BaseBuildingModel placed = Singleton<CityBuildMgr>.instance.FixingBuilding;
                Assert.Equal(id, placed.RefData.Id);
                WindowTestKit.Press(CityBuildGuiWndBuildingCreate.instance.wnd.confirmBtn);
                Assert.False(CityBuildGuiWndBuildingCreate.instance.isShow);
                // the stand-in's new building at level 0, being built where it was placed, with its view in the city
                // (the building, its timer and its view may come in different frames)
                Until(() => Building(type) != null && (Building(type).Level == 1 || Building(type).IsUpgrade) && View(type) != null);
                Assert.Equal((placed.Position.x, placed.Position.z), (Building(type).Position.x, Building(type).Position.z));
            }
            Until(() => RefDataFiles.CityBuildings.All(c => Building(c.type).Level == 1) && Singleton<CityBuildModel>.instance.upgradeQueue.Count == 0);
            lock (host.world)
            {
                Assert.Equal(2 + RefDataFiles.CityBuildings.Length, host.gameServer.cityOf(lord).buildings.Count);
                // (their stone: the wood also comes back from the infernal challenge's first points tier, which building reaches)
                Assert.Equal(1000 - 20 * RefDataFiles.CityBuildings.Length, lord.stone);
            }
            // built: the shop shows it at its count
            Assert.Equal("1/1", OpenTab(0).Single(g => g.goodName.text == Name(EnumBuildingType.Sawmill)).canBuyNum.text);
        }
    }

    public class CityBuildShopRefusalTests : CityStage
    {
        public CityBuildShopRefusalTests() : base("poorbuilder", h => { lock (h.world) h.world.createAccount("poorbuilder", "pw").wood = 30; }) { }

        public override void Dispose()
        {
            CityBuildGuiWndBuildingShop.instance.discard();
            GUIWndResBundleUse.instance.discard();
            base.Dispose();
        }

        [Fact]
        public void WithTooLittleWoodTheShopsBuyOpensTheWoodsSupply()
        {
            Until(() => Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Wood) == 30);
            WindowTestKit.Press(GUIWndMain.instance.wnd.btnBuildingShop);
            CityBuildGuiWndBuildingShop shop = CityBuildGuiWndBuildingShop.instance;
            Until(() => shop.isShow);
            WindowTestKit.Press(shop.wnd.tagBtnArray[0]);
            CityBuildGuiMonoBuildingShopGoods sawmill = null;
            Until(() => (sawmill = WindowTestKit.ShownCopies(shop.wnd.buildingShopGrid.itemTemplate).Select(i => i.goods)
                .SingleOrDefault(g => g.goodName.text == SLGLanguageSqlite.instance.GetLanguage("Building_Sawmill"))) != null);
            WindowTestKit.Press(sawmill.buyBtn);
            Until(() => GUIWndResBundleUse.instance.isShow);
            Assert.Equal("30", GUIWndResBundleUse.instance.wnd.txtHaveRes.text);
            Assert.Null(Singleton<CityBuildMgr>.instance.FixingBuilding);
            Assert.True(shop.isShow);
        }
    }

    public class CityBuildShopQueueTests : CityStage
    {
        public CityBuildShopQueueTests() : base("busybuilder", h =>
        {
            lock (h.world)
            {
                Account a = h.world.createAccount("busybuilder", "pw");
                a.wood = a.stone = 30000;
                h.gameServer.startingBuildings = new[] { new[] { 1, 12, 1, 10, 10 }, new[] { 2, 1, 1, 16, 10 } };
            }
        }) { }

        public override void Dispose()
        {
            GUIWndBuildingUpLevel.instance.discard();
            CityBuildGuiWndBuildingShop.instance.discard();
            CityBuildGuiWndBuildingCreate.instance.discard();
            base.Dispose();
        }

        [Fact]
        public void WithTheBuildingQueueFullTheShopsBuildingIsRefusedWithATip()
        {
            // the castle's upgrade takes the one building queue
            BaseBuildingModel castle = Building(EnumBuildingType.Castle);
            WindowTestKit.Press(TapBuilding(EnumBuildingType.Castle).updateBtn);
            Until(() => GUIWndBuildingUpLevel.instance.isShow);
            WindowTestKit.Press(GUIWndBuildingUpLevel.instance.wnd.upgradeReadyFunction.upgradeBtn);
            Until(() => castle.IsUpgrade);
            GUIWndBuildingUpLevel.instance.hideWnd();
            int wood;
            lock (host.world) wood = lord.wood;

            WindowTestKit.Press(GUIWndMain.instance.wnd.btnBuildingShop);
            CityBuildGuiWndBuildingShop shop = CityBuildGuiWndBuildingShop.instance;
            Until(() => shop.isShow);
            WindowTestKit.Press(shop.wnd.tagBtnArray[0]);
            WindowTestKit.Press(WindowTestKit.ShownCopies(shop.wnd.buildingShopGrid.itemTemplate).Select(i => i.goods)
                .Single(g => g.goodName.text == SLGLanguageSqlite.instance.GetLanguage("Building_Sawmill")).buyBtn);
            Until(() => CityBuildGuiWndBuildingCreate.instance.isShow);
            WindowTestKit.Press(CityBuildGuiWndBuildingCreate.instance.wnd.confirmBtn);
            Assert.Equal("The building queue is full", GUIWndTipMessage.instance.wnd.txtContent.text);
            Assert.Null(Singleton<CityBuildMgr>.instance.FixingBuilding);
            for (int i = 0; i < 30; i++)
                EngineHost.RunFrame();
            Assert.Null(Building(EnumBuildingType.Sawmill));
            lock (host.world)
            {
                Assert.Equal(wood, lord.wood);
                Assert.Equal(2, host.gameServer.cityOf(lord).buildings.Count);
            }
        }
    }
}
