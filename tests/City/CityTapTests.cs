// The city's tap: a finger's tap on a building selects it and opens its menu over it; the menu's upgrade
// opens the building's upgrade window, its info the building's levels (the castle's: BuildingCastle's
// rows); a tap where no building stands closes the menu.
using SLGGame;
using SLGGame.RefData;
using UnityEngine;
using Xunit;

namespace Tests.City
{
    public class CityTapTests : CityStage
    {
        public CityTapTests() : base("taplord") { }

        public override void Dispose()
        {
            GUIWndBuildingUpLevel.instance.discard();
            GuiWndBuildingInfo.instance.discard();
            base.Dispose();
        }

        [Fact]
        public void ATapOnTheCastleOpensItsMenuWhoseUpgradeOpensAndATapElsewhereClosesIt()
        {
            CityBuildGuiMonoBuildingFuncMenu menu = TapBuilding(EnumBuildingType.Castle);
            Assert.Equal("1", menu.buildingLevel.text);
            Assert.True(menu.setJobBtn.activeSelf);
            Assert.True(menu.updateBtn.activeSelf);

            WindowTestKit.Press(menu.updateBtn);
            Assert.False(CityBuildGuiWndBuildingFuncMenu.instance.isShow);
            Until(() => GUIWndBuildingUpLevel.instance.isShow);
            GUIWndBuildingUpLevel.instance.hideWnd();

            // its info: the castle's 25 levels, the first unlocking the castle's first job
            WindowTestKit.Press(TapBuilding(EnumBuildingType.Castle).infoBtn);
            GuiMonoBuildingInfo info = GuiWndBuildingInfo.instance.wnd;
            Until(() => GuiWndBuildingInfo.instance.isShow);
            Assert.Equal("Castle", info.buildingName.text);
            Assert.Equal("1/25", info.levelProgress.text);
            var levels = WindowTestKit.ShownCopies(info.infoGrid.itemTemplate);
            Assert.Equal(25, levels.Count);
            Assert.Equal("Job 1 unlocked", levels[0].contentList[0].text);
            GuiWndBuildingInfo.instance.hideWnd();

            // a tap on the castle again, then on the ground away from every building
            TapBuilding(EnumBuildingType.Castle);
            BaseMapModel area = Singleton<CityMapModel>.instance.GetMapInfoByMapId(1);
            Tap(area.MapPointToWorldPoint(new DLMapPos(2, 2)));
            Assert.False(CityBuildGuiWndBuildingFuncMenu.instance.isShow);
            Assert.Null(Singleton<CityBuildMgr>.instance.CurrentBuildingInfo);
        }
    }
}
