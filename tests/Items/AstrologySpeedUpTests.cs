// The pet school's astrology sped up (017_002), as a player does: the first astrology's first level, studied for 200 s
// beyond the player's free time, is shortened from its research window's speed-up button by a speed-up item (five
// minutes off) to within the free time, and the window's free button finishes it.
using System.Linq;
using GameServerStandIn;
using SLGGame;
using SLGGame.RefData;
using Tests.City;
using Xunit;

public class AstrologySpeedUpTests : CityStage
{
    public AstrologySpeedUpTests() : base("stargazer", h =>
    {
        lock (h.world)
        {
            h.gameServer.startingBuildings = h.gameServer.startingBuildings.Concat(new[] { new[] { 14, 1, 1, 0, 0 } }).ToArray();
            h.gameServer.startingItems = new[] { new[] { 101, 1 } };
        }
    }) { }

    public override void Dispose()
    {
        SLGBasicUIWnd<GuiWndSpeedUp, GuiMonoSpeedUp>.instance.discard();
        SLGBasicUIWnd<GUIWndAstrologyTree, GUIMonoAstrologyTree>.instance.discard();
        GUIWndAstrologyResearch.instance.discard();
        base.Dispose();
    }

    static AstrologyItemModel First() { return Singleton<AstrologyModel>.instance.GetAstrologyItemModelBySciencId(1); }

    [Fact]
    public void AnAstrologyIsSpedUpWithAnItemAndForFree()
    {
        lock (host.world) host.gameServer.astrologySecPerLevel = Singleton<CharacterMgr>.instance.FreeTime + 200;
        WindowTestKit.Press(TapBuilding(EnumBuildingType.PetSchool).petSchoolBtn);
        Until(() => SLGBasicUIWnd<GUIWndAstrologyTree, GUIMonoAstrologyTree>.instance.isShow);
        WindowTestKit.Press(SLGBasicUIWnd<GUIWndAstrologyTree, GUIMonoAstrologyTree>.instance.wnd.monoItemlist[0].enterBtn);
        GUIMonoAstrologyResearch wnd = GUIWndAstrologyResearch.instance.wnd;
        Until(() => GUIWndAstrologyResearch.instance.isShow);
        WindowTestKit.Press(wnd.readyUpgradeInfo.upgradeBtn);
        Until(() => wnd.upgradeInfo.parentGo.activeSelf && wnd.upgradeInfo.speedBtn.activeSelf);

        WindowTestKit.Press(wnd.upgradeInfo.speedBtn);
        GuiWndSpeedUp speed = SLGBasicUIWnd<GuiWndSpeedUp, GuiMonoSpeedUp>.instance;
        Until(() => speed.isShow);
        WindowTestKit.Press(WindowTestKit.ShownCopies(speed.wnd.listGird.itemTemplate).Select(r => r.doneBtn).First(b => b.activeSelf));
        Until(() => wnd.upgradeInfo.freeBtn.activeSelf);
        lock (host.world) Assert.False(host.gameServer.itemsOf(lord).ContainsKey(101));
        Assert.Equal(0, First().Level);

        speed.hideWnd();
        WindowTestKit.Press(wnd.upgradeInfo.freeBtn);
        Until(() => First().Level == 1 && wnd.readyUpgradeInfo.parentGo.activeSelf);
    }
}
