// The hospital: a lost fight left five soldiers wounded (the stand-in's woundSoldiers, which a fight calls).
// The hospital's menu cure opens the hospital with the five, as many chosen as the grain pays for (three);
// its cure sends them to the stand-in, which takes the grain and heals them after its cure time into the
// barracks' soldiers, the other two still wounded. With the grain spent none can be chosen: the cure
// button sends nothing.
using System.Linq;
using GameServerStandIn;
using SLGGame;
using SLGGame.RefData;
using UnityEngine;
using Xunit;

namespace Tests.City
{
    public class CityHospitalTests : CityStage
    {
        public CityHospitalTests() : base("healerlord", h =>
        {
            lock (h.world)
            {
                Account a = h.world.createAccount("healerlord", "pw");
                a.grain = 3;
                h.gameServer.startingBuildings = h.gameServer.startingBuildings.Concat(new[] { new[] { 7, 1, 1, 0, 0 }, new[] { 5, 1, 1, 2, 0 } }).ToArray();
                h.gameServer.woundSoldiers(a, 9102, 5);
            }
        }) { }

        public override void Dispose()
        {
            GUIWndHospital.instance.discard();
            base.Dispose();
        }

        [Fact]
        public void TheHospitalCuresTheWoundedItsGrainPaysFor()
        {
            ArmyBuildingModel hospital = (ArmyBuildingModel)Building(EnumBuildingType.Hospital);
            Until(() => hospital.GetWoundedAllNum() == 5);
            WindowTestKit.Press(TapBuilding(EnumBuildingType.Hospital).cureBtn);
            GUIMonoHospital wnd = GUIWndHospital.instance.wnd;
            Until(() => GUIWndHospital.instance.isShow);
            Assert.Equal("5", wnd.readyManageInfo.totalTxt.text);
            Assert.Equal("3", wnd.readyManageInfo.currentTxt.text);
            int ready = ((ArmyBuildingModel)Building(EnumBuildingType.Barracks)).GetCanUseArmyModel(9102).soliderNum;

            WindowTestKit.Press(wnd.readyManageFunction.doneBtn);
            Until(() => wnd.managingInfo.parentGo.activeSelf);
            lock (host.world) Assert.Equal(0, lord.grain);
            Until(() => ((ArmyBuildingModel)Building(EnumBuildingType.Barracks)).GetCanUseArmyModel(9102).soliderNum == ready + 3);
            Until(() => wnd.readyManageInfo.parentGo.activeSelf);
            Assert.Equal(2, hospital.GetWoundedAllNum());

            // no grain: none chosen, the cure sends nothing
            Assert.Equal("0", wnd.readyManageInfo.currentTxt.text);
            WindowTestKit.Press(wnd.readyManageFunction.doneBtn);
            for (int i = 0; i < 30; i++)
                EngineHost.RunFrame();
            lock (host.world) Assert.Empty(host.gameServer.armyOf(lord).curing);
            Assert.False(wnd.managingInfo.parentGo.activeSelf);
        }
    }
}
