// The forge's treasure, as a player does: the forge's menu treasure → its forge button → the select window,
// which a new device opens on the red tab (no red artifact); the orange tab lists the artifact 4301, whose pick
// and forge send 014_009: the stand-in takes its 500 gold and runs its minute, the forge window shows it forging
// with its time. A second forge while it runs is refused by the window ("already forging"); the minute, within
// the free time, is finished for free (014_013) and the artifact given.
using System.Linq;
using GameServerStandIn;
using SLGGame;
using SLGGame.RefData;
using UnityEngine;
using Xunit;

namespace Tests.City
{
    public class CityForgeTests : CityStage
    {
        public CityForgeTests() : base("smithlord", h =>
        {
            lock (h.world)
                h.gameServer.startingBuildings = h.gameServer.startingBuildings.Concat(new[] { new[] { 16, 1, 1, 4, 0 } }).ToArray();
            PlayerPrefs.DeleteKey("TreasureTogSelect");
        }) { }

        public override void Dispose()
        {
            GUIWndBuildingTreasure.instance.discard();
            SLGBasicUIWnd<GUIWndBuildingTreasureForgeSelect, GUIMonoBuildingTreasureForgeSelect>.instance.discard();
            GUIWndBuildingTreasureForge.instance.discard();
            base.Dispose();
            PlayerPrefs.DeleteKey("TreasureTogSelect");
        }

        static int Artifacts() { return Singleton<ItemMgr>.instance.equipList.Values.Count(e => e.refID == 4301); }

        [Fact]
        public void AnArtifactPickedAtTheForgeIsForgedOneAtATime()
        {
            int had = Artifacts();
            WindowTestKit.Press(TapBuilding(EnumBuildingType.Froge).treasureBtn);
            GUIWndBuildingTreasure treasure = GUIWndBuildingTreasure.instance;
            Until(() => treasure.isShow);
            WindowTestKit.Press(treasure.wnd.btnForge);
            GUIWndBuildingTreasureForgeSelect select = SLGBasicUIWnd<GUIWndBuildingTreasureForgeSelect, GUIMonoBuildingTreasureForgeSelect>.instance;
            Until(() => select.isShow);
            GUIMonoTreasureQualityTog orange = select.wnd.togList.Single(t => t.quality == EnumQuality.orange);
            Assert.True(select.wnd.togList.Single(t => t.quality == EnumQuality.red).togType.isOn);
            Assert.Empty(WindowTestKit.ShownCopies(select.wnd.monoGrid.itemTemplate));

            WindowTestKit.Press(orange.togType.gameObject);
            GUIMonoEquipInfoItem cell = WindowTestKit.ShownCopies(select.wnd.monoGrid.itemTemplate).Single();
            WindowTestKit.Press(cell.btnSelect);
            Until(() => select.wnd.goCanForge.activeSelf);
            WindowTestKit.Press(select.wnd.btnForge);
            GUIWndBuildingTreasureForge forge = GUIWndBuildingTreasureForge.instance;
            Until(() => forge.isShow);
            Assert.Equal("Horn of Valour", forge.wnd.txtName.text);
            WindowTestKit.Press(forge.wnd.btnForge);
            Until(() => forge.wnd.goForgeTime.activeSelf);
            Assert.Equal("Horn of Valour", forge.wnd.txtForgeName.text);
            Assert.Matches("^00:0[01]:", forge.wnd.txtForgeTime.text);
            Assert.NotEqual("00:00:00", forge.wnd.txtForgeTime.text);
            lock (host.world) Assert.Equal(1000 - 500, lord.gold);

            // the second forge: the window's tip
            WindowTestKit.Press(forge.wnd.btnForge);
            Assert.Equal("An artifact is already being forged", GUIWndTipMessage.instance.wnd.txtContent.text);

            // its minute is within the free time: finished for free (014_013), the artifact given
            Assert.True(forge.wnd.btnFree.activeSelf);
            WindowTestKit.Press(forge.wnd.btnFree);
            Until(() => Artifacts() == had + 1 && !forge.wnd.goForgeTime.activeSelf);
            Assert.Equal("Horn of Valour is forged", GUIWndTipMessage.instance.wnd.txtContent.text);
        }
    }
}
