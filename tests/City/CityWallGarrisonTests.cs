// The wall's own garrison, as a player sets it: the wall's menu opens the wall window, whose own-garrison row opens
// the expedition on the wall; its team change picks the second team, whose garrison the stand-in takes (013_006) and
// sends as on the wall; the wall window counts it. The first team is refused while it stands there (the wall takes
// one own team); the row opens on the team on the wall, whose retreat (013_007) brings it home, and on the first
// again, which then goes up. A guild mate's team garrisoning the city shows in the wall window's allied count as it
// arrives (100_037), and leaves it when sent home from the allied row's list (012_003).
using GameServerStandIn;
using SLGGame;
using SLGGame.RefData;
using UnityEngine;
using Xunit;

namespace Tests.City
{
    public class CityWallGarrisonTests : CityStage
    {
        public CityWallGarrisonTests() : base("wardenlord") { }

        public override void Dispose()
        {
            SLGBasicUIWnd<GUIWndBuildingWall, GUIMonoBuildingWall>.instance.discard();
            GUIWndTeamExpedition.instance.discard();
            SLGBasicUIWnd<GUIWndTeamEdit, GUIMonoTeamEdit>.instance.discard();
            SLGBasicUIWnd<GUIWndTeamGarrisonManage, GUIMonoTeamGarrisonManage>.instance.discard();
            base.Dispose();
        }

        /// <summary>The wall's menu, its window, its own-garrison row: the expedition on the wall.</summary>
        static GUIWndBuildingWall OwnGarrison()
        {
            WindowTestKit.Press(TapBuilding(EnumBuildingType.CityWall).guardBtn);
            GUIWndBuildingWall wall = SLGBasicUIWnd<GUIWndBuildingWall, GUIMonoBuildingWall>.instance;
            Until(() => wall.isShow);
            WindowTestKit.Press(wall.wnd.myselfDefenseItem.enterBtn);
            Until(() => GUIWndTeamExpedition.instance.isShow);
            return wall;
        }

        /// <summary>The expedition's team change: the team list's _team, closed back to the expedition on it.</summary>
        static void PickTeam(int _team)
        {
            WindowTestKit.Press(GUIWndTeamExpedition.instance.wnd.btnChangeTeam);
            GUIWndTeamEdit edit = SLGBasicUIWnd<GUIWndTeamEdit, GUIMonoTeamEdit>.instance;
            Until(() => edit.isShow);
            WindowTestKit.Press(edit.wnd.teamListItemList[_team].btnTeam);
            WindowTestKit.Press(edit.wnd.btnClosed);
            Until(() => GUIWndTeamExpedition.instance.isShow && GUIWndTeamExpedition.instance.SelectTeam == _team);
        }

        static MarchingStatus Status(int _team) { return BattleTeamMgr.instance.GetBattleTeamInfo(_team).MarchingStatu; }

        [Fact]
        public void ATeamGarrisonsTheWallOneAtATimeAndRetreats()
        {
            GUIWndTeamExpedition expedition = GUIWndTeamExpedition.instance;
            Assert.Equal("0/1", OwnGarrison().wnd.myselfDefenseItem.progressTxt.text);
            PickTeam(1);
            WindowTestKit.Press(expedition.wnd.btnCityWallGarrision);
            Until(() => !expedition.isShow && Status(1) == MarchingStatus.Garrison);
            lock (host.world) Assert.Equal(1, lord.wallGarrisonTeam);

            // the wall counts it; the first team waits while it stands there
            GUIWndBuildingWall wall = OwnGarrison();
            Assert.Equal("1/1", wall.wnd.myselfDefenseItem.progressTxt.text);
            PickTeam(0);
            WindowTestKit.Press(expedition.wnd.btnCityWallGarrision);
            for (int i = 0; i < 30; i++)
                EngineHost.RunFrame();
            Assert.True(expedition.isShow);
            Assert.Equal(MarchingStatus.None, Status(0));
            WindowTestKit.Press(expedition.wnd.btnClosed);

            // the row opens on the team on the wall: its retreat
            OwnGarrison();
            Assert.Equal(1, expedition.SelectTeam);
            WindowTestKit.Press(expedition.wnd.btnCityWallRetreat);
            Until(() => !expedition.isShow && Status(1) == MarchingStatus.None);
            lock (host.world) Assert.Equal(-1, lord.wallGarrisonTeam);
            Assert.Equal("0/1", OwnGarrison().wnd.myselfDefenseItem.progressTxt.text);
            Assert.Equal(0, expedition.SelectTeam);

            // the wall empty, the first team goes up
            WindowTestKit.Press(expedition.wnd.btnCityWallGarrision);
            Until(() => !expedition.isShow && Status(0) == MarchingStatus.Garrison);
            lock (host.world) Assert.Equal(0, lord.wallGarrisonTeam);
        }

        [Fact]
        public void AGuildMatesGarrisonShowsInTheWallsAlliedCountAsItComesAndGoes()
        {
            WindowTestKit.Press(TapBuilding(EnumBuildingType.CityWall).guardBtn);
            GUIWndBuildingWall wall = SLGBasicUIWnd<GUIWndBuildingWall, GUIMonoBuildingWall>.instance;
            Until(() => wall.isShow);
            Assert.Equal("0/2", wall.wnd.helpDefenseItem.progressTxt.text);

            // a guild mate's team garrisons the city: the open window counts it
            lock (host.world)
            {
                Account mate = host.world.createAccount("mate", "pw");
                host.gameServer.cityOf(mate);
                lord.guildId = host.world.createGuild(mate, "Wardens").id;
                host.gameServer.marchSpeed = 10000;
                Assert.Equal(0, host.gameServer.sendTeam(mate, 0, host.gameServer.cityCellOf(lord), MarchTypeEnum.Garrison));
            }
            Until(() => wall.wnd.helpDefenseItem.progressTxt.text == "1/2");

            // the allied row lists it; sent home, it leaves the count
            WindowTestKit.Press(wall.wnd.helpDefenseItem.enterBtn);
            GUIWndTeamGarrisonManage garrisons = SLGBasicUIWnd<GUIWndTeamGarrisonManage, GUIMonoTeamGarrisonManage>.instance;
            Until(() => garrisons.isShow);
            WindowTestKit.Press(garrisons.wnd.btnSendBack);
            Until(() => wall.wnd.helpDefenseItem.progressTxt.text == "0/2");
        }
    }
}
