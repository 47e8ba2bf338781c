// The castle's jobs, as a player does: the castle's menu opens its jobs; the first job's select opens the
// heroes, and the hero picked takes the job (004_011); the second job opens at castle level 6, so the stand-in
// refuses a hero there; the first job's select again takes its hero out (004_012).
using System.Linq;
using GameServerStandIn;
using SLGGame;
using SLGGame.RefData;
using UnityEngine;
using Xunit;

namespace Tests.City
{
    public class CityCastleJobTests : CityStage
    {
        public CityCastleJobTests() : base("governorlord") { }

        public override void Dispose()
        {
            SLGBasicUIWnd<GUIWndBuildingSetJob, GUIMonoBuildingSetJob>.instance.discard();
            base.Dispose();
        }

        [Fact]
        public void TheCastlesJobsTakeAHeroOnceOpenAndLetItGo()
        {
            WindowTestKit.Press(TapBuilding(EnumBuildingType.Castle).setJobBtn);
            GUIWndBuildingSetJob jobs = SLGBasicUIWnd<GUIWndBuildingSetJob, GUIMonoBuildingSetJob>.instance;
            Until(() => jobs.isShow);
            GUIMonoBuildingSetJobItem row = WindowTestKit.ShownCopies(jobs.wnd.BuildingSetJobContainerMono.itemTemplate).First();
            BuildingSetJobMgr mgr = Singleton<BuildingSetJobMgr>.instance;

            // the first job: the first hero listed
            WindowTestKit.Press(row.itemList[0].btnSelect);
            GUIMonoHeroSelectNewItem hero = WindowTestKit.ShownCopies(jobs.wnd.monoSubHeroSelect.monoHeroSelectNewGrid.itemTemplate).First();
            WindowTestKit.Press(hero.btnSelected);
            Until(() => mgr.GetSetJob(0) != -1);
            int heroId = mgr.GetSetJob(0);
            lock (host.world) Assert.Equal(heroId, host.gameServer.castleJobsOf(lord)[0]);

            // the second job waits for the castle's level 6
            WindowTestKit.Press(row.itemList[1].btnSelect);
            WindowTestKit.Press(WindowTestKit.ShownCopies(jobs.wnd.monoSubHeroSelect.monoHeroSelectNewGrid.itemTemplate).First(h => h != hero).btnSelected);
            for (int i = 0; i < 30; i++)
                EngineHost.RunFrame();
            Assert.Equal(-1, mgr.GetSetJob(1));
            lock (host.world) Assert.False(host.gameServer.castleJobsOf(lord).ContainsKey(1));

            // the first job's hero taken out
            WindowTestKit.Press(row.itemList[0].btnSelect);
            Until(() => mgr.GetSetJob(0) == -1);
            lock (host.world) Assert.Empty(host.gameServer.castleJobsOf(lord));
            Assert.Equal(-1, mgr.ExistJobConfig(heroId));
        }
    }
}
