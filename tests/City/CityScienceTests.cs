// Research in the institute, as a player does: the institute's menu opens the academy, whose economics entry
// opens the economics tree (the sciences came with the institute's data, every one from level 0); its science opens the
// research window. The first level is researched by time (015_001) and ends with its notice; the second, within
// the free time, is finished by the window's free speed-up (015_002); the third at once (015_001 type 1, costing
// nothing within the free time). The details show the science's levels, the third marked. The fourth's wood is lacking:
// the research opens the wood's supply instead. The wall window's development button opens the research of General's
// bartizan science; its first level studied gives the wall its tower (100_043), which the wall window names.
using System.Linq;
using GameServerStandIn;
using SLGGame;
using SLGGame.RefData;
using UnityEngine;
using Xunit;

namespace Tests.City
{
    public class CityScienceTests : CityStage
    {
        public CityScienceTests() : base("scholarlord", h =>
        {
            lock (h.world)
            {
                h.world.createAccount("scholarlord", "pw").wood = 320;
                h.gameServer.startingBuildings = h.gameServer.startingBuildings.Concat(new[] { new[] { 4, 1, 1, 0, 0 } }).ToArray();
            }
        }) { }

        public override void Dispose()
        {
            SLGBasicUIWnd<GUIWndScience, GUIMonoScience>.instance.discard();
            GUIWndScienceTreeEconomics.instance.discard();
            SLGBasicUIWnd<GUIWndScienceResearch, GUIMonoScienceResearch>.instance.discard();
            SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.discard();
            GUIWndResBundleUse.instance.discard();
            SLGBasicUIWnd<GUIWndBuildingWall, GUIMonoBuildingWall>.instance.discard();
            SLGBasicUIWnd<GuiWndApparatusInfo, GuiMonoApparatusInfo>.instance.discard();
            base.Dispose();
        }

        static int Level() { return Singleton<ScienceModel>.instance.GetScienceItemModelBySciencId(1001).Level; }

        [Fact]
        public void TheInstituteResearchesByTimeForFreeAtOnceAndNotWithoutWood()
        {
            WindowTestKit.Press(TapBuilding(EnumBuildingType.Institute).scienceBtn);
            GUIWndScience academy = SLGBasicUIWnd<GUIWndScience, GUIMonoScience>.instance;
            Until(() => academy.isShow);
            WindowTestKit.Press(academy.wnd.subSciences[0].enterBtn);
            Until(() => GUIWndScienceTreeEconomics.instance.isShow);
            WindowTestKit.Press(GUIWndScienceTreeEconomics.instance.wnd.monoItemlist[0].enterBtn);
            GUIWndScienceResearch research = SLGBasicUIWnd<GUIWndScienceResearch, GUIMonoScienceResearch>.instance;
            Until(() => research.isShow);
            GUIMonoScienceResearch wnd = research.wnd;
            // its effect (its PassiveSkillDoc rows): the first level's energy limit, then the level's and the next one's gain
            Assert.Equal("Energy limit: <color=#3D301FFF>5</color>", wnd.desc.nextDescTxt.text);

            // The first press must take the timed path: the upgrading panel shows before the level
            // reaches 1, and only then does the ready panel come back.
            WindowTestKit.Press(wnd.readyUpgradeInfo.upgradeBtn);
            Until(() => wnd.upgradeInfo.parentGo.activeSelf);
            Until(() => Level() == 1 && wnd.readyUpgradeInfo.parentGo.activeSelf);
            lock (host.world) Assert.Equal(1, host.gameServer.studiesOf(lord, TimerTypeEnum.Institute_Study).levels[1001]);
            // The description refreshes after the level change rather than with it, so the test
            // waits for the new text: the held level's 5, then the next level's +5.
            Until(() => wnd.desc.nextDescTxt.text.StartsWith("Energy limit: <color=#3D301FFF>5</color>") && wnd.desc.nextDescTxt.text.Contains("+5"));
            // The finished level reaches the city's passive effects, so the energy limit gains a
            // fixed 5.
            Assert.Equal(5, Singleton<MainCityModel>.instance.GetValueByPassiveEffectType(EnumPassiveEffectType.EnergyLimit, BuffValueType.FixedValue));

            WindowTestKit.Press(wnd.readyUpgradeInfo.upgradeBtn);
            // The free button shows only once the running study is within the free time, so the
            // test waits for it before pressing.
            Until(() => wnd.upgradeInfo.parentGo.activeSelf && wnd.upgradeInfo.freeBtn.activeSelf);
            WindowTestKit.Press(wnd.upgradeInfo.freeBtn);
            Until(() => Level() == 2 && wnd.readyUpgradeInfo.parentGo.activeSelf);

            // The instant button asks first; only the confirm sends the request.
            WindowTestKit.Press(wnd.readyUpgradeInfo.gradeInstantlyBtn);
            WindowTestKit.Press(SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.wnd.btnConfirm);
            Until(() => Level() == 3);
            // Three levels took 300 of the 320 wood, leaving 20, while the diamonds stay at 100,
            // so the instant third level cost none.
            lock (host.world)
            {
                Assert.Equal(3, host.gameServer.studiesOf(lord, TimerTypeEnum.Institute_Study).levels[1001]);
                Assert.Equal(20, lord.wood);
                Assert.Equal(100, lord.diamondFree);
            }

            WindowTestKit.Press(wnd.detailsBtn);
            GuiWndApparatusInfo details = SLGBasicUIWnd<GuiWndApparatusInfo, GuiMonoApparatusInfo>.instance;
            Until(() => details.isShow);
            // The shown copies of the row template are the science's five levels; the third, index
            // 2, is the level now held and carries the selection background.
            var levels = WindowTestKit.ShownCopies(details.wnd.infoGrid.itemTemplate);
            Assert.Equal(new[] { "1", "2", "3", "4", "5" }, levels.Select(l => l.levelTxt.text));
            Assert.True(levels[2].selBgGo.activeSelf);
            // Hidden so that the research window's button takes the next press.
            details.hideWnd();

            // With 20 wood the fourth level can't be paid for: the supply window opens showing the
            // 20 held.
            WindowTestKit.Press(wnd.readyUpgradeInfo.upgradeBtn);
            Until(() => GUIWndResBundleUse.instance.isShow);
            Assert.Equal("20", GUIWndResBundleUse.instance.wnd.txtHaveRes.text);
            Assert.Equal(3, Level());
            lock (host.world) Assert.Empty(host.gameServer.studiesOf(lord, TimerTypeEnum.Institute_Study).running);
        }

        [Fact]
        public void TheWallsDevelopmentButtonOpensTheBartizansResearchWhichGivesTheTower()
        {
            // The wall's guard button opens the wall window, which names no tower while the
            // bartizan science is unstudied.
            WindowTestKit.Press(TapBuilding(EnumBuildingType.CityWall).guardBtn);
            GUIWndBuildingWall wall = SLGBasicUIWnd<GUIWndBuildingWall, GUIMonoBuildingWall>.instance;
            Until(() => wall.isShow);
            Assert.Equal("No tower yet", wall.wnd.levelTxt.text);
            WindowTestKit.Press(wall.wnd.developmentBtn);
            GUIWndScienceResearch research = SLGBasicUIWnd<GUIWndScienceResearch, GUIMonoScienceResearch>.instance;
            Until(() => research.isShow);
            // not studied yet: its first level's 5% of the wall's durability
            Assert.Equal(("Bartizan", "0/5"), (research.wnd.icon.itemNameTxt.text, research.wnd.icon.progressTxt.text));
            Assert.True(research.wnd.icon.lockGo.activeSelf);
            Assert.Equal("Wall durability +<color=#3D301FFF>5.00%</color>", research.wnd.desc.nextDescTxt.text);
            // A single press is all the test gives, so the wait below covers both the study and
            // the wall window's refresh to the tower's name.
            WindowTestKit.Press(research.wnd.readyUpgradeInfo.upgradeBtn);
            Until(() => wall.wnd.levelTxt.text == "Arrow Tower");
            Assert.Equal(1, Singleton<ScienceModel>.instance.GetScienceItemModelBySciencId(6011).Level);
        }
    }
}

namespace Tests.City
{
    /// <summary>
    /// The same research path on an account given no resources beyond the login's defaults, driven
    /// to the science's top level, 5.
    /// </summary>
    public class CityScienceTopTests : CityStage
    {
        public CityScienceTopTests() : base("topscholar", h =>
        {
            lock (h.world)
                h.gameServer.startingBuildings = h.gameServer.startingBuildings.Concat(new[] { new[] { 4, 1, 1, 0, 0 } }).ToArray();
        }) { }

        public override void Dispose()
        {
            SLGBasicUIWnd<GUIWndScience, GUIMonoScience>.instance.discard();
            GUIWndScienceTreeEconomics.instance.discard();
            SLGBasicUIWnd<GUIWndScienceResearch, GUIMonoScienceResearch>.instance.discard();
            SLGBasicUIWnd<GUIWndScienceLevelMax, GUIMonoScienceLevelMax>.instance.discard();
            SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.discard();
            base.Dispose();
        }

        static int Level() { return Singleton<ScienceModel>.instance.GetScienceItemModelBySciencId(1001).Level; }

        [Fact]
        public void EconomicsAtItsTopShowsItsTopLevelAndNoUpgrade()
        {
            WindowTestKit.Press(TapBuilding(EnumBuildingType.Institute).scienceBtn);
            GUIWndScience academy = SLGBasicUIWnd<GUIWndScience, GUIMonoScience>.instance;
            Until(() => academy.isShow);
            WindowTestKit.Press(academy.wnd.subSciences[0].enterBtn);
            Until(() => GUIWndScienceTreeEconomics.instance.isShow);
            WindowTestKit.Press(GUIWndScienceTreeEconomics.instance.wnd.monoItemlist[0].enterBtn);
            GUIWndScienceResearch research = SLGBasicUIWnd<GUIWndScienceResearch, GUIMonoScienceResearch>.instance;
            Until(() => research.isShow);
            GUIMonoScienceResearch wnd = research.wnd;

            // the first levels at once within the free time (the first of a science never studied too), the top one sped up for free
            for (int level = 1; level <= 4; level++)
            {
                WindowTestKit.Press(wnd.readyUpgradeInfo.gradeInstantlyBtn);
                WindowTestKit.Press(SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.wnd.btnConfirm);
                Until(() => Level() == level && wnd.readyUpgradeInfo.parentGo.activeSelf);
            }
            // The fifth level goes by the timed upgrade and is finished with the free speed-up
            // once its button shows.
            WindowTestKit.Press(wnd.readyUpgradeInfo.upgradeBtn);
            Until(() => wnd.upgradeInfo.parentGo.activeSelf && wnd.upgradeInfo.freeBtn.activeSelf);
            WindowTestKit.Press(wnd.upgradeInfo.freeBtn);
            Until(() => Level() == 5);
            lock (host.world) Assert.Equal(5, host.gameServer.studiesOf(lord, TimerTypeEnum.Institute_Study).levels[1001]);
            // At the top level the max marker replaces both upgrade panels.
            Until(() => wnd.maxGo.activeSelf);
            Assert.False(wnd.readyUpgradeInfo.parentGo.activeSelf);
            Assert.False(wnd.upgradeInfo.parentGo.activeSelf);
            // activeInHierarchy is checked because the buttons' panel is itself hidden, and the
            // buttons' own flags could still be set.
            Assert.False(wnd.readyUpgradeInfo.upgradeBtn.activeInHierarchy);
            Assert.False(wnd.readyUpgradeInfo.gradeInstantlyBtn.activeInHierarchy);

            // reopened from the tree: its top-level window
            WindowTestKit.Press(wnd.closeBtn);
            Until(() => GUIWndScienceTreeEconomics.instance.isShow);
            // Entering the same science again now opens the level-max window, and the research
            // window stays closed.
            WindowTestKit.Press(GUIWndScienceTreeEconomics.instance.wnd.monoItemlist[0].enterBtn);
            Until(() => SLGBasicUIWnd<GUIWndScienceLevelMax, GUIMonoScienceLevelMax>.instance.isShow);
            Assert.False(research.isShow);
        }
    }
}
