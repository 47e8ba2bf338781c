// The main window's shortcut list, as a player reaches it: its button slides the list open over the queue and a second tap
// slides it back. Its rows show a new player's fourth team slot and second research slot locked, with their unlock text;
// each idle building's go-to closes the list and opens its window (the magic barracks, apparatus, observatory, altar);
// the academy's row leads to a research started, the barracks' row to soldiers recruited, the visit's row to the world
// map, where team 0 is sent to gather. The list then shows the team's march, the research and the recruiting, each with
// its time; the team's go-to moves the map to where the team is on its way; gathering, its row shows the gathering's time.
// Opened with soldiers recruiting, the list's times count down each second while it stays open. Right after the login,
// before any altar window, the altar's rows show the normal altar's free draw with its go-to and the time to the senior
// altar's free draw; once the go-to's altar has drawn the free normal draw, the normal row counts down to the next day.
using System;
using System.Linq;
using GameServerStandIn;
using GarvaFen;
using SLGGame;
using SLGGame.RefData;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests.City
{
    public class MainShortcutListTests : CityStage
    {
        public MainShortcutListTests() : base("shortcutlord", h =>
        {
            // a client that has heard nothing of the altar yet
            StartChainTests._fresh(typeof(Singleton<DrawCardMgr>));
            lock (h.world)
            {
                Account a = h.world.createAccount("shortcutlord", "pw");
                a.wood = 1000;
                a.grain = 20;
                // the march to the resource point beside the city takes its time (a cell each 4 s)
                h.gameServer.marchSpeed = 250;
                // and gathering its load (twenty) at 2 a second
                h.gameServer.gatherSpeed = 2;
                // the institute, barracks, magic barracks, ordnance, observatory and altar
                h.gameServer.startingBuildings = h.gameServer.startingBuildings.Concat(new[] { new[] { 4, 1, 1, 0, 0 }, new[] { 5, 1, 1, 2, 0 },
                    new[] { 6, 1, 1, 4, 0 }, new[] { 13, 1, 1, 6, 0 }, new[] { 14, 1, 1, 0, 2 }, new[] { 15, 1, 1, 2, 2 } }).ToArray();
            }
        }) { }

        public override void Dispose()
        {
            foreach (_AALUGUIBasicWnd w in new _AALUGUIBasicWnd[] { SLGBasicUIWnd<GUIWndScience, GUIMonoScience>.instance,
                GUIWndScienceTreeEconomics.instance, SLGBasicUIWnd<GUIWndScienceResearch, GUIMonoScienceResearch>.instance,
                SLGBasicUIWnd<GUIWndBarracks, GUIMonoBarracks>.instance, SLGBasicUIWnd<GUIWndMagicBarracks, GUIMonoMagicBarracks>.instance,
                SLGBasicUIWnd<GUIWndBuildingApparatus, GUIMonoBuildingApparatus>.instance, SLGBasicUIWnd<GUIWndAstrologyTree, GUIMonoAstrologyTree>.instance,
                GUIWndAltar.instance, SLGBasicUIWnd<GUIWndAltarAcquire, GUIMonoAltarAcquire>.instance, GUIWndTeamExpedition.instance, GUIWndWorldMapSelect.instance,
                SLGBasicUIWnd<GUIWndMarchInformation, GUIMonoMarchInformation>.instance, GUIWndTipMessage.instance })
            {
                if (w.isShow)
                    w.hideWnd();
                w.discard();
            }
            // the altar's effect calls back a second later, to the window discarded
            StartChainTests._fresh(typeof(ALMonoTaskMgr));
            base.Dispose();
        }

        static GuiMonoMainShortcutEntry List { get { return GUIWndMain.instance.wnd.ShortcutEntry; } }

        static GuiMonoMainShortcutEntryItme Row(ShortcutEntryItmeType _type, int _index)
        {
            return List.itemList.Single(r => r.type == _type && r.index == _index);
        }

        /// <summary>The list's button, once the list stands open or closed: it slides closed (the queue back) or open (the queue hidden).</summary>
        static void Tap()
        {
            Until(() => List.transform.localPosition.x == 0f || List.transform.localPosition.x == -400f);
            bool open = !List.GetIsShow();
            WindowTestKit.Press(List.ShortcutEntryBtn);
            Until(() => List.transform.localPosition.x == (open ? 0f : -400f) && GUIWndMain.instance.wnd.queueRootGo.activeSelf == !open);
            Assert.Equal(open, List.GetIsShow());
        }

        /// <summary>A row's go-to, from the list opened: the list closes, the queue comes back.</summary>
        static void GoTo(ShortcutEntryItmeType _type, int _index)
        {
            Tap();
            WindowTestKit.Press(Row(_type, _index).goToBtn);
            Until(() => List.transform.localPosition.x == -400f && GUIWndMain.instance.wnd.queueRootGo.activeSelf);
            Assert.False(List.GetIsShow());
        }

        /// <summary>The barracks' row, from the list closed: the barracks, where twenty soldiers are recruited.</summary>
        static void Recruit()
        {
            GoTo(ShortcutEntryItmeType.Solider, 0);
            GUIWndBarracks barracks = SLGBasicUIWnd<GUIWndBarracks, GUIMonoBarracks>.instance;
            Until(() => barracks.isShow);
            barracks.wnd.readyManageInfo.inputField.text = "20";
            barracks.wnd.readyManageInfo.inputField.onEndEdit.Invoke("20");
            WindowTestKit.Press(barracks.wnd.readyManageInfo.doneBtn);
            Until(() => barracks.wnd.managingInfo.parentGo.activeSelf);
            barracks.hideWnd();
        }

        [Fact]
        public void TheListOpensOverTheQueueItsRowsShowTheirJobsAndGoToThem()
        {
            // a new player's lord level is below the fourth team's; the second research slot comes with VIP
            Tap();
            foreach (GuiMonoMainShortcutEntryItme locked in new[] { Row(ShortcutEntryItmeType.Team, 3), Row(ShortcutEntryItmeType.Science, 1) })
            {
                Assert.True(locked.unlockTxt.gameObject.activeSelf);
                Assert.False(locked.goToBtn.activeSelf);
            }
            Assert.Equal("Unlocks at a higher lord level", Row(ShortcutEntryItmeType.Team, 3).unlockTxt.text);
            Assert.Equal("Unlocks with VIP", Row(ShortcutEntryItmeType.Science, 1).unlockTxt.text);
            Tap();

            // the idle buildings' rows: their windows
            var windows = new (ShortcutEntryItmeType, int, _AALUGUIBasicWnd)[] {
                (ShortcutEntryItmeType.Solider, 1, SLGBasicUIWnd<GUIWndMagicBarracks, GUIMonoMagicBarracks>.instance),
                (ShortcutEntryItmeType.Apparatus, 0, SLGBasicUIWnd<GUIWndBuildingApparatus, GUIMonoBuildingApparatus>.instance),
                (ShortcutEntryItmeType.Astrology, 0, SLGBasicUIWnd<GUIWndAstrologyTree, GUIMonoAstrologyTree>.instance),
                (ShortcutEntryItmeType.Altar, 0, GUIWndAltar.instance) };
            foreach ((ShortcutEntryItmeType type, int index, _AALUGUIBasicWnd wnd) in windows)
            {
                GoTo(type, index);
                Until(() => wnd.isShow);
                wnd.hideWnd();
            }

            // the academy's row: the academy, its economics, its first science's first level researched, then its second
            GoTo(ShortcutEntryItmeType.Science, 0);
            GUIWndScience academy = SLGBasicUIWnd<GUIWndScience, GUIMonoScience>.instance;
            Until(() => academy.isShow);
            WindowTestKit.Press(academy.wnd.subSciences[0].enterBtn);
            Until(() => GUIWndScienceTreeEconomics.instance.isShow);
            WindowTestKit.Press(GUIWndScienceTreeEconomics.instance.wnd.monoItemlist[0].enterBtn);
            GUIWndScienceResearch research = SLGBasicUIWnd<GUIWndScienceResearch, GUIMonoScienceResearch>.instance;
            Until(() => research.isShow);
            WindowTestKit.Press(research.wnd.readyUpgradeInfo.upgradeBtn);
            Until(() => Singleton<ScienceModel>.instance.GetScienceItemModelBySciencId(1001).Level == 1 && research.wnd.readyUpgradeInfo.parentGo.activeSelf);
            WindowTestKit.Press(research.wnd.readyUpgradeInfo.upgradeBtn);
            Until(() => research.wnd.upgradeInfo.parentGo.activeSelf);
            research.hideWnd();
            GUIWndScienceTreeEconomics.instance.hideWnd();
            academy.hideWnd();

            // the barracks' row: the barracks, where twenty soldiers are recruited
            Recruit();

            // the visit's row: the world map (no world city near to visit, a tip says so); team 0 sent to gather beside the city
            GoTo(ShortcutEntryItmeType.Visit, 0);
            Vector2 city = CharacterMgr.instance.Pos, point = city + host.gameServer.resourceOffset;
            Until(() => WorldMapMgr.instance.isEnter && WorldMapMgr.instance.isInit && WorldMapResource.instance.ResourceDic.ContainsKey(point));
            Assert.True(GUIWndTipMessage.instance.isShow);
            WorldMapMgr.instance.SelectCoordinate(point);
            Until(() => GUIWndWorldMapSelect.instance.isShow);
            WindowTestKit.Press(GUIWndWorldMapSelect.instance.wnd.btnGather);
            Until(() => GUIWndTeamExpedition.instance.isShow);
            WindowTestKit.Press(GUIWndTeamExpedition.instance.wnd.btnBattle);
            Until(() => BattleTeamMgr.instance.GetBattleTeamInfo(0).MarchingStatu == MarchingStatus.Marching && BattleTeamMgr.instance.GetMyMarchInfo(0).SeverMarchInfo != null);

            // the list: the team's march, the research and the recruiting, each with its time
            Tap();
            GuiMonoMainShortcutEntryItme team = Row(ShortcutEntryItmeType.Team, 0), science = Row(ShortcutEntryItmeType.Science, 0), soldiers = Row(ShortcutEntryItmeType.Solider, 0);
            Assert.Equal(new[] { "Marching", "Researching", "Recruiting" }, new[] { team, science, soldiers }.Select(r => r.doingTxt.text));
            Assert.Equal(new[] { "To (" + point.x + ", " + point.y + ")", "Economics Lv.2", "Footman 20" }, new[] { team, science, soldiers }.Select(r => r.sldContentTxt.text));
            foreach (GuiMonoMainShortcutEntryItme row in new[] { team, science, soldiers })
            {
                Assert.True(row.slider.gameObject.activeSelf && row.teamGoToBtn.activeSelf);
                Assert.False(row.goToBtn.activeSelf);
                Assert.Matches("^00:00:[0-2]\\d$", row.timeTxt.text);
            }

            // the team's go-to: the map moves to where the team is on its way
            Assert.Equal(city, WorldMapMgr.instance.lastCenterCoordinate);
            WindowTestKit.Press(team.teamGoToBtn);
            Vector2 centre = WorldMapMgr.instance.lastCenterCoordinate;
            Assert.NotEqual(city, centre);
            Assert.Equal(Vector2.Distance(city, point), Vector2.Distance(city, centre) + Vector2.Distance(centre, point), 2);
            Tap();

            // gathering, two seconds in: its row shows the gathering and the time left of its load
            Until(() => BattleTeamMgr.instance.GetMyMarchInfo(0).SeverMarchInfo?.getStageType() == (int)MarchingStatus.Collection
                && BattleTeamMgr.instance.GetBattleTeamInfo(0).MarchingStatu == MarchingStatus.Collection);
            var watch = System.Diagnostics.Stopwatch.StartNew();
            Until(() => watch.ElapsedMilliseconds > 2000);
            Tap();
            Assert.Equal("Gathering", team.doingTxt.text);
            Assert.True(team.slider.value > 0f);
            Assert.Matches("^00:00:0[5-9]$", team.timeTxt.text);
            Tap();
        }

        [Fact]
        public void TheOpenListsTimesCountDownEachSecond()
        {
            // soldiers recruited, the list opened: the recruiting's time counts down while the list stays open
            Recruit();
            Tap();
            Text time = Row(ShortcutEntryItmeType.Solider, 0).timeTxt;
            string first = time.text;
            var watch = System.Diagnostics.Stopwatch.StartNew();
            Until(() => watch.ElapsedMilliseconds > 2000);
            // the second's tick (the started game's timer task sends it; the test's login skips the launch that adds the task)
            SlgMsgSend.SendMsg(SlgMsgType.TimerInSecond);
            Assert.True(System.TimeSpan.Parse(time.text) < System.TimeSpan.Parse(first));
            Assert.True(List.GetIsShow());
            Tap();
        }

        /// <summary>A row's time left, against the seconds from now to _at.</summary>
        static void CountsDownTo(GuiMonoMainShortcutEntryItme _row, DateTime _at)
        {
            Assert.True(_row.donateTimesTxt.gameObject.activeSelf);
            Assert.False(_row.goToBtn.activeSelf);
            Assert.InRange(TimeSpan.Parse(_row.donateTimesTxt.text).TotalSeconds, (_at - DateTime.UtcNow).TotalSeconds - 3, (_at - DateTime.UtcNow).TotalSeconds + 1);
        }

        [Fact]
        public void TheAltarRowsShowTheFreeDrawsFromTheLoginAndCountDownToTheNextDay()
        {
            GuiMonoMainShortcutEntryItme normal = Row(ShortcutEntryItmeType.Altar, 0);
            Tap();
            Assert.Equal("Free normal draws: 1", normal.donateTimesTxt.text);
            Assert.True(normal.donateTimesTxt.gameObject.activeSelf && normal.goToBtn.activeSelf);
            Assert.False(normal.unlockTxt.gameObject.activeSelf || normal.slider.gameObject.activeSelf);
            DateTime senior;
            lock (host.world)
                senior = host.gameServer.altarOf(lord).seniorFreeAt;
            CountsDownTo(Row(ShortcutEntryItmeType.Altar, 1), senior);
            Tap();

            // the go-to's altar: its free normal draw
            GoTo(ShortcutEntryItmeType.Altar, 0);
            Until(() => GUIWndAltar.instance.isShow && Singleton<DrawCardMgr>.instance.canContinueClick);
            WindowTestKit.Press(GUIWndAltar.instance.wnd.btnOneNormalDraw);
            Until(() => GUIWndAltar.instance.wnd.btnSkipEffect.activeInHierarchy);
            WindowTestKit.Press(GUIWndAltar.instance.wnd.btnSkipEffect);
            Until(() => Singleton<DrawCardMgr>.instance.canContinueClick && SLGBasicUIWnd<GUIWndAltarAcquire, GUIMonoAltarAcquire>.instance.isShow);
            WindowTestKit.Press(SLGBasicUIWnd<GUIWndAltarAcquire, GUIMonoAltarAcquire>.instance.wnd.btnSure);
            GUIWndAltar.instance.hideWnd();
            Assert.Equal(0, Singleton<DrawCardMgr>.instance.remainNormalTimes);

            Tap();
            CountsDownTo(normal, DateTime.UtcNow.Date.AddDays(1));
            Tap();
        }
    }
}
