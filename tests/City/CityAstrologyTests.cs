// Astrology in the pet school, as a player does: the pet school's menu opens the astrology tree, whose first
// astrology opens its research window, its first level's effect shown. Its first level is studied by time (017_001) and ends with its notice;
// while the second runs, the tree's second astrology is refused (one study at a time), and the running one is
// cancelled (017_003), its wood given back.
using System.Linq;
using GameServerStandIn;
using SLGGame;
using SLGGame.RefData;
using UnityEngine;
using Xunit;

namespace Tests.City
{
    /// <summary>
    /// Each test here starts its own city through CityStage, with a setup callback that runs
    /// against the host before play begins, then drives the client only by pressing buttons and
    /// waiting for windows, and checks the server's records under the world lock.
    /// </summary>
    public class CityAstrologyTests : CityStage
    {
        /// <summary>
        /// The setup appends one row to the server's starting buildings under the world lock, so
        /// the city loaded for this test has one building more than the default list gives it.
        /// </summary>
        public CityAstrologyTests() : base("starlord", h =>
        {
            lock (h.world)
                h.gameServer.startingBuildings = h.gameServer.startingBuildings.Concat(new[] { new[] { 14, 1, 1, 0, 0 } }).ToArray();
        }) { }

        /// <summary>
        /// The tree, research and confirm windows are singletons, so they are discarded before the
        /// base teardown, and the next test then builds fresh ones instead of finding them still
        /// shown.
        /// </summary>
        public override void Dispose()
        {
            SLGBasicUIWnd<GUIWndAstrologyTree, GUIMonoAstrologyTree>.instance.discard();
            GUIWndAstrologyResearch.instance.discard();
            SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.discard();
            base.Dispose();
        }

        /// <summary>
        /// The model is looked up again on each call, so the Until conditions below read the level
        /// as it stands at that moment.
        /// </summary>
        static AstrologyItemModel First() { return Singleton<AstrologyModel>.instance.GetAstrologyItemModelBySciencId(1); }

        [Fact]
        public void ThePetSchoolStudiesAnAstrologyOneAtATimeAndCancelsIt()
        {
            WindowTestKit.Press(TapBuilding(EnumBuildingType.PetSchool).petSchoolBtn);
            GUIWndAstrologyTree tree = SLGBasicUIWnd<GUIWndAstrologyTree, GUIMonoAstrologyTree>.instance;
            Until(() => tree.isShow);
            WindowTestKit.Press(tree.wnd.monoItemlist[0].enterBtn);
            GUIWndAstrologyResearch research = GUIWndAstrologyResearch.instance;
            Until(() => research.isShow);
            GUIMonoAstrologyResearch wnd = research.wnd;
            // not yet studied: the first level's effect (SkillLevel 101), its cast and growth texts
            Assert.Equal(SLGLanguageSqlite.instance.getLanguage("AstrologySkillDes", 100f), wnd.desc.initiativeDescTxt.text);
            Assert.Equal(SLGLanguageSqlite.instance.getLanguage("AstrologySkillGrowth", 100f), wnd.desc.passiveDescTxt.text);

            WindowTestKit.Press(wnd.readyUpgradeInfo.upgradeBtn);
            // The running panel appearing shows that the study started; the next wait needs both
            // the level and the ready panel, so the study has ended and the window has been
            // redrawn.
            Until(() => wnd.upgradeInfo.parentGo.activeSelf);
            Until(() => First().Level == 1 && wnd.readyUpgradeInfo.parentGo.activeSelf);
            // Key 1 of the server's levels is the same science id that First reads on the client,
            // so both sides must agree on level 1.
            lock (host.world) Assert.Equal(1, host.gameServer.studiesOf(lord, TimerTypeEnum.PetSchool_AstologyUp).levels[1]);

            // the second level takes long enough to be refused and cancelled while it runs, however slow the machine
            int wood;
            // The wood is read and the time per level is set before the press, so the study
            // started next takes 600 seconds and its cost can be measured against this value.
            lock (host.world)
            {
                wood = lord.wood;
                host.gameServer.astrologySecPerLevel = 600;
            }
            WindowTestKit.Press(wnd.readyUpgradeInfo.upgradeBtn);
            Until(() => wnd.upgradeInfo.parentGo.activeSelf);
            // Starting the second level takes exactly 400 wood.
            lock (host.world) Assert.Equal(wood - 400, lord.wood);

            // the second astrology waits for the first
            WindowTestKit.Press(tree.wnd.monoItemlist[1].enterBtn);
            Until(() => wnd.readyUpgradeInfo.parentGo.activeSelf);
            WindowTestKit.Press(wnd.readyUpgradeInfo.upgradeBtn);
            // The refusal shows at once as a tip message, without any Until, so the press itself
            // must put up this text.
            Assert.Equal(SLGLanguageSqlite.instance.GetLanguage("AstrologyResearching1"), GUIWndTipMessage.instance.wnd.txtContent.text);

            // back to the first: cancelled, its wood back
            WindowTestKit.Press(tree.wnd.monoItemlist[0].enterBtn);
            Until(() => wnd.upgradeInfo.parentGo.activeSelf);
            // Cancelling asks first, and only the general confirm window's button sends the
            // cancel.
            WindowTestKit.Press(wnd.upgradeInfo.cancelBtn);
            WindowTestKit.Press(SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.wnd.btnConfirm);
            // The wait covers both the redrawn window and the client's empty upgrade queue, so the
            // checks below run after the cancel has fully come back.
            Until(() => wnd.readyUpgradeInfo.parentGo.activeSelf && Singleton<AstrologyModel>.instance.upgradeQueue.Count == 0);
            // The cancel takes back only the running level: the level already studied stays at 1.
            Assert.Equal(1, First().Level);
            lock (host.world)
            {
                // All 400 wood comes back, and the server keeps no running study for this lord.
                Assert.Equal(wood, lord.wood);
                Assert.Empty(host.gameServer.studiesOf(lord, TimerTypeEnum.PetSchool_AstologyUp).running);
            }
        }
    }
}

namespace Tests.City
{
    public class CityFullAstrologyTests : CityStage
    {
        public CityFullAstrologyTests() : base("fullstarlord", h =>
        {
            lock (h.world)
            {
                // The account is created here with 30000 wood and stone, enough for both studies
                // and the pet school's own upgrade. Every city building is started with it.
                // OrderBy on a bool puts false first, so the pet school comes first at k = 0. The
                // last two values are 2*(k%7) and 2*(k/7); for k = 9 they are 4 and 2, so no two
                // buildings share a pair.
                Account a = h.world.createAccount("fullstarlord", "pw");
                a.wood = a.stone = 30000;
                h.gameServer.startingBuildings = h.gameServer.startingBuildings.Concat(RefDataFiles.CityBuildings.OrderBy(c => c.type != EnumBuildingType.PetSchool).Select((c, k) => new[] { c.id, 1, 1, 2 * (k % 7), 2 * (k / 7) })).ToArray();
            }
        }) { }

        /// <summary>
        /// Besides the astrology windows, this teardown also discards the building upgrade and
        /// speed-up windows, because UpgradePetSchoolForFree opens them.
        /// </summary>
        public override void Dispose()
        {
            SLGBasicUIWnd<GUIWndAstrologyTree, GUIMonoAstrologyTree>.instance.discard();
            GUIWndAstrologyResearch.instance.discard();
            GUIWndBuildingUpLevel.instance.discard();
            SLGBasicUIWnd<GuiWndSpeedUp, GuiMonoSpeedUp>.instance.discard();
            base.Dispose();
        }

        /// <summary>While the second level runs, the pet school is upgraded (finished for free): its data comes again, with the astrology it studies.</summary>
        void UpgradePetSchoolForFree()
        {
            // The building model is taken before the upgrade, and the waits below watch the flags
            // and level of this same object.
            BaseBuildingModel petSchool = Building(EnumBuildingType.PetSchool);
            WindowTestKit.Press(TapBuilding(EnumBuildingType.PetSchool).updateBtn);
            Until(() => GUIWndBuildingUpLevel.instance.isShow);
            WindowTestKit.Press(GUIWndBuildingUpLevel.instance.wnd.upgradeReadyFunction.upgradeBtn);
            Until(() => petSchool.IsUpgrade);
            // The upgrade window is hidden before the building is tapped again for its speed-up
            // button.
            GUIWndBuildingUpLevel.instance.hideWnd();
            WindowTestKit.Press(TapBuilding(EnumBuildingType.PetSchool).speedBtn);
            GuiWndSpeedUp speed = SLGBasicUIWnd<GuiWndSpeedUp, GuiMonoSpeedUp>.instance;
            Until(() => speed.isShow);
            // The first shown row whose free button is active is pressed, which finishes the
            // building at no cost.
            WindowTestKit.Press(WindowTestKit.ShownCopies(speed.wnd.listGird.itemTemplate).Select(r => r.freeBtn).First(b => b.activeSelf));
            Until(() => petSchool.Level == 2);
            speed.hideWnd();
            // Exactly one study is still running after the upgrade, so the building's new data has
            // not dropped it.
            lock (host.world) Assert.Single(host.gameServer.studiesOf(lord, TimerTypeEnum.PetSchool_AstologyUp).running);
        }

        [Fact]
        public void ThePetSchoolOfACityWithEveryBuildingStudiesTwoLevels()
        {
            WindowTestKit.Press(TapBuilding(EnumBuildingType.PetSchool).petSchoolBtn);
            GUIWndAstrologyTree tree = SLGBasicUIWnd<GUIWndAstrologyTree, GUIMonoAstrologyTree>.instance;
            Until(() => tree.isShow);
            WindowTestKit.Press(tree.wnd.monoItemlist[0].enterBtn);
            GUIMonoAstrologyResearch wnd = GUIWndAstrologyResearch.instance.wnd;
            Until(() => GUIWndAstrologyResearch.instance.isShow);
            for (int level = 1; level <= 2; level++)
            {
                // Level 1 takes 2 seconds. Level 2 takes 6 seconds, which must outlast
                // UpgradePetSchoolForFree, since that method's last check needs the study still
                // running.
                lock (host.world) host.gameServer.astrologySecPerLevel = level == 1 ? 2 : 6;
                WindowTestKit.Press(wnd.readyUpgradeInfo.upgradeBtn);
                Until(() => wnd.upgradeInfo.parentGo.activeSelf);
                if (level == 2)
                    UpgradePetSchoolForFree();
                // For level 2, this wait also proves that the study, resent with the upgraded
                // building, still ends on the client.
                Until(() => Singleton<AstrologyModel>.instance.GetAstrologyItemModelBySciencId(1).Level == level && wnd.readyUpgradeInfo.parentGo.activeSelf);
            }
            lock (host.world) Assert.Equal(2, host.gameServer.studiesOf(lord, TimerTypeEnum.PetSchool_AstologyUp).levels[1]);
        }
    }
}

namespace Tests.City
{
    public class CityAstrologyTopTests : CityStage
    {
        public CityAstrologyTopTests() : base("topstarlord", h =>
        {
            lock (h.world)
            {
                Account a = h.world.createAccount("topstarlord", "pw");
                // Here the account gets 3000 wood and stone, and each level takes 30 seconds,
                // short enough that the running panel offers its free button.
                a.wood = a.stone = 3000;
                h.gameServer.astrologySecPerLevel = 30;
                h.gameServer.startingBuildings = h.gameServer.startingBuildings.Concat(new[] { new[] { 14, 1, 1, 0, 0 } }).ToArray();
            }
        }) { }

        public override void Dispose()
        {
            SLGBasicUIWnd<GUIWndAstrologyTree, GUIMonoAstrologyTree>.instance.discard();
            GUIWndAstrologyResearch.instance.discard();
            base.Dispose();
        }

        [Fact]
        public void AnAstrologyAtItsTopShowsItsTopLevelAndNoUpgrade()
        {
            WindowTestKit.Press(TapBuilding(EnumBuildingType.PetSchool).petSchoolBtn);
            GUIWndAstrologyTree tree = SLGBasicUIWnd<GUIWndAstrologyTree, GUIMonoAstrologyTree>.instance;
            Until(() => tree.isShow);
            WindowTestKit.Press(tree.wnd.monoItemlist[0].enterBtn);
            Until(() => GUIWndAstrologyResearch.instance.isShow);
            GUIMonoAstrologyResearch wnd = GUIWndAstrologyResearch.instance.wnd;

            // each of its five levels studied and sped up for free (within the free time)
            for (int level = 1; level <= 5; level++)
            {
                WindowTestKit.Press(wnd.readyUpgradeInfo.upgradeBtn);
                // The free button is waited for separately, because it can become active after the
                // running panel has appeared.
                Until(() => wnd.upgradeInfo.parentGo.activeSelf && wnd.upgradeInfo.freeBtn.activeSelf);
                WindowTestKit.Press(wnd.upgradeInfo.freeBtn);
                // A level ends when the client shows the new level and the running panel has
                // closed.
                Until(() => Singleton<AstrologyModel>.instance.GetAstrologyItemModelBySciencId(1).Level == level && !wnd.upgradeInfo.parentGo.activeSelf);
            }
            lock (host.world) Assert.Equal(5, host.gameServer.studiesOf(lord, TimerTypeEnum.PetSchool_AstologyUp).levels[1]);
            Until(() => wnd.maxGo.activeSelf);
            // activeInHierarchy also catches buttons hidden through a parent panel, which
            // activeSelf would miss. Neither the upgrade button nor the instant button may show at
            // the top level.
            Assert.False(wnd.readyUpgradeInfo.upgradeBtn.activeInHierarchy);
            Assert.False(wnd.readyUpgradeInfo.gradeInstantlyBtn.activeInHierarchy);
        }
    }
}
