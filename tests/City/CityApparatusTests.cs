// The ordnance's apparatus, as a player does: the ordnance's menu lists its four kinds of apparatus (level 0
// once it stands); the magic gun's upgrade (003_012) runs by time and ends with its notice (the next level's
// row); meanwhile the land ship's is refused (one at a time); the next level is finished by the free speed-up
// (003_013), the last at once.
using System.Linq;
using GameServerStandIn;
using SLGGame;
using SLGGame.RefData;
using UnityEngine;
using Xunit;

namespace Tests.City
{
    public class CityApparatusTests : CityStage
    {
        public CityApparatusTests() : base("gunnerlord", h =>
        {
            lock (h.world)
                h.gameServer.startingBuildings = h.gameServer.startingBuildings.Concat(new[] { new[] { 13, 1, 1, 0, 0 } }).ToArray();
        }) { }

        public override void Dispose()
        {
            SLGBasicUIWnd<GUIWndBuildingApparatus, GUIMonoBuildingApparatus>.instance.discard();
            SLGBasicUIWnd<GUIWndBuildingApparatusNew, GUIMonoBuildingApparatusNew>.instance.discard();
            base.Dispose();
        }

        static ApparatusItemModel Kind(EnumAppType _kind) { return Singleton<ApparatusModel>.instance.GetApparatusByType((int)_kind); }

        /// <summary>
        /// A tap on the list's apparatus _index: its toggle on, the others off, as the list's one toggle group has them
        /// (the placeholder gives each toggle a blank group of its own, which keeps it on).
        /// </summary>
        static void Select(GUIMonoBuildingApparatus _list, int _index)
        {
            foreach (GUIMonoApparatusItem item in _list.itemlist)
            {
                item.itemToggle.group = null;
                item.itemToggle.isOn = false;
            }
            _list.itemlist[_index].itemToggle.isOn = true;
        }

        [Fact]
        public void TheOrdnanceUpgradesAnApparatusByTimeOneAtATimeForFreeAndAtOnce()
        {
            WindowTestKit.Press(TapBuilding(EnumBuildingType.Ordnance).ordnanceBtn);
            GUIWndBuildingApparatus list = SLGBasicUIWnd<GUIWndBuildingApparatus, GUIMonoBuildingApparatus>.instance;
            Until(() => list.isShow);
            Assert.Equal(4, list.wnd.itemlist.Count(i => i.gameObject.activeSelf));
            Select(list.wnd, 0);
            GUIWndBuildingApparatusNew apparatus = SLGBasicUIWnd<GUIWndBuildingApparatusNew, GUIMonoBuildingApparatusNew>.instance;
            Until(() => apparatus.isShow);
            GUIMonoBuildingApparatusNew wnd = apparatus.wnd;
            Assert.Equal("Magic Gun Lv.0", wnd.apparatusNameTxt.text);

            WindowTestKit.Press(wnd.apparatusReadyUpgradeInfo.upgradeBtn);
            Until(() => Kind(EnumAppType.MagicGun).IsUpgrade);

            // the land ship waits: the stand-in refuses it
            Select(list.wnd, 1);
            Until(() => wnd.apparatusNameTxt.text == "Land Ship Lv.0");
            WindowTestKit.Press(wnd.apparatusReadyUpgradeInfo.upgradeBtn);

            Until(() => Kind(EnumAppType.MagicGun).RefData.AppLv == 1);
            Assert.False(Kind(EnumAppType.LandShip).IsUpgrade);
            lock (host.world) Assert.False(host.gameServer.studiesOf(lord, TimerTypeEnum.Ordnance_ApparatusUp).levels[(int)EnumAppType.LandShip] > 0);

            Select(list.wnd, 0);
            Until(() => wnd.apparatusNameTxt.text == "Magic Gun Lv.1" && wnd.apparatusReadyUpgradeInfo.parentGo.activeSelf);
            WindowTestKit.Press(wnd.apparatusReadyUpgradeInfo.upgradeBtn);
            Until(() => wnd.apparatusUpgradeInfo.parentGo.activeSelf && wnd.apparatusUpgradeInfo.freeBtn.activeSelf);
            WindowTestKit.Press(wnd.apparatusUpgradeInfo.freeBtn);
            Until(() => Kind(EnumAppType.MagicGun).RefData.AppLv == 2 && wnd.apparatusReadyUpgradeInfo.parentGo.activeSelf);

            WindowTestKit.Press(wnd.apparatusReadyUpgradeInfo.gradeInstantlyBtn);
            Until(() => wnd.maxGo.activeSelf);
            Assert.Equal("Magic Gun Lv.3", wnd.apparatusNameTxt.text);
            lock (host.world) Assert.Equal(1000 - 100 - 200 - 300, lord.wood);
        }
    }
}
