// The world city awards and hegemony as a player reaches them: a guild's president logs in, goes from the main window's
// world map button to the map and selects capital 26, which the guild holds; the selection shows the city's first
// guild and its top killer of defending teams (005_040, from the war reports of the fights there), and its award button
// opens the award window (005_042), where the president gives an award to a member (005_043), and not a second one
// to the same member. An area opened by the
// server is told in the system chat, whose message opens the hegemony window with the areas' state (005_053); an area
// opened while it is open shows there at once (005_058).
using System;
using GameServerStandIn;
using GarvaFen;
using GC2GS;
using SLGGame;
using SLGGame.RefData;
using Tests.Protocol;
using UnityEngine;
using Xunit;

namespace Tests.Map
{
    public class WorldCityAwardTests : IDisposable
    {
        readonly GameServerHost host;
        readonly Guild guild;
        readonly Account grunt;

        public WorldCityAwardTests()
        {
            EngineHost.Reset();
            StartChainTests._discardSceneWindows();
            foreach (Type t in new[] { typeof(Singleton<WorldMapMgr>), typeof(Singleton<WorldMapResource>), typeof(Singleton<MarchingPathCacheMgr>),
                typeof(Singleton<CharacterMgr>), typeof(Singleton<WCGInputListener>), typeof(Singleton<WorldMapCameraControl>), typeof(Singleton<WorldMapCityMgr>),
                typeof(Singleton<GuildMgr>), typeof(Singleton<ChatMgr>), typeof(ALGameStageCore), typeof(WCGGStageMain) })
                StartChainTests._fresh(t);
            WorldMapTests._buildMainScene();
            EngineHost.Boot();
            CLRefDataModule.LoadRefData(() => CLRefDataModule.Init(null));
            bool commonInfo = false, language = false;
            SLGGameCommonInfo.instance.init(() => commonInfo = true);
            SLGLanguageSqlite.instance.initDB(() => language = true);
            WindowTestKit.RunUntil(() => commonInfo && language);

            host = new GameServerHost("127.0.0.1", 0, 0);
            guild = GuildMembersTests.MakeGuild(host, "boss", "grunt");
            lock (host.world)
            {
                grunt = host.world.accountsByUser["grunt"];
                // the president has named itself (the chat asks a name first)
                host.world.accountsByUser["boss"].renameTimes = 1;
                // the guild holds capital 26, all its cells taken
                WorldCity capital = host.gameServer.worldCityOf(26);
                capital.ownGuildId = guild.id;
                for (int i = 1; i <= 9; i++)
                    capital.gridGuilds[i] = guild.id;
            }
        }

        public void Dispose()
        {
            foreach (_AALUGUIBasicWnd w in new _AALUGUIBasicWnd[] { GUIWndBestow.instance, SLGBasicUIWnd<GUIWndChat, GUIMonoChat>.instance,
                SLGBasicUIWnd<GUIWndCityContentionWar, GUIMonoCityContentionWar>.instance })
            {
                if (w.isShow)
                    w.hideWnd();
                w.discard();
            }
            if (WorldMapMgr.instance.isInit)
                WorldMapMgr.instance.OnQuit();
            WCGGUISceneMain.instance.quitScene();
            StartChainTests._discardSceneWindows();
            StartChainTests._fresh(typeof(Singleton<TutorialMgr>));
            StartChainTests._fresh(typeof(Singleton<WCGOutCombatTutorialMgr>));
            StartChainTests._fresh(typeof(Singleton<WCGInputListener>));
            HeroModule.BizHero.InitServerHero(new System.Collections.Generic.List<GC2GS.GC2GS_ActorInfo>());
            foreach (Type t in new[] { typeof(Singleton<MailMgr>), typeof(Singleton<CurrencyMgr>), typeof(Singleton<BattleTeamMgr>), typeof(Singleton<WorldMapCityMgr>),
                typeof(Singleton<CharacterMgr>), typeof(Singleton<GuildMgr>), typeof(Singleton<ChatMgr>), typeof(Singleton<LevelMgr>), typeof(Singleton<ItemMgr>),
                typeof(Singleton<PlayerInvadeMgr>), typeof(Singleton<InsightEyeMgr>), typeof(ALGameStageCore) })
                StartChainTests._fresh(t);
            Singleton<PlayAudioMgr>.instance.stopBackgroundMusic(false);
            SLGLanguageSqlite.instance.clear();
            WCGGSClientListener.instance?.logout();
            host.Dispose();
            EngineHost.Reset();
        }

        void loginToMainWindow()
        {
            BattleStageTests.FreshLogin(host, "boss");
            WCGGStageMain.instance.enterStage(SLGUIViewType.MAINCITY);
            WindowTestKit.RunUntil(() => GUIWndMain.instance.isShow && WCGGUISceneMain.instance.isInited && GuildMgr.instance.memberList.Count == 2);
        }

        [Fact]
        public void TheCapitalsSelectionShowsItsFirstGuildAndItsHolderAwardsAMember()
        {
            // grunt's fight before: a defending team of the capital beaten on its corner cell, told in a war report
            GC2GS_MailInfo report = new GC2GS_MailInfo();
            report.setMainType((int)MailMainType.WarReport);
            report.setReportId((int)EnumBattleReport.WCNpcBattleWin_Army);
            report.setPosX(480);
            report.setPosY(480);
            host.gameServer.deliverMail(grunt.uid, report);
            int wood;
            lock (host.world)
                wood = grunt.wood;

            loginToMainWindow();
            WindowTestKit.Press(GUIWndMain.instance.wnd.btnWorldMapBtn);
            WindowTestKit.RunUntil(() => WorldMapMgr.instance.isInit);
            Vector2 corner = new Vector2(480, 480);
            WorldMapMgr.instance.GoToCoordinate(corner, false, true);
            WindowTestKit.RunUntil(() => WorldMapCityMgr.instance.WorldCityDic[26].ownGuildId == guild.id);
            WorldMapMgr.instance.SelectCoordinate(corner);
            GUIMonoWorldMapSelect select = GUIWndWorldMapSelect.instance.wnd;
            WindowTestKit.RunUntil(() => GUIWndWorldMapSelect.instance.isShow && select.txtGuildTop.text == "[RVN] Ravens");
            Assert.Equal(("Crownhold", grunt.name, "None"), (select.txtWorldCityName.text, select.txtKillTop.text, select.txtWallTop.text));
            Assert.True(select.btnWorldCityAward.activeSelf);

            // the award window: the capital's two awards (NormalReward 1 for two members, 2 for one)
            WindowTestKit.Press(select.btnWorldCityAward);
            GUIWndBestow bestow = GUIWndBestow.instance;
            // (the server's list of what was given has come: the window has shown it)
            WindowTestKit.RunUntil(() => bestow.isShow && WorldMapCityMgr.instance.reqAction == null && bestow.wnd.itemList[0].txtRemainNum.text == "2/2");
            Assert.Equal(("Wood", "1/1"), (bestow.wnd.itemList[0].txtName.text, bestow.wnd.itemList[1].txtRemainNum.text));

            // the first award for grunt: picked from the members, given; the window asks again and lists grunt
            WindowTestKit.Press(bestow.wnd.itemList[0].btnArrange);
            GUIMonoBestowItem member = WindowTestKit.ShownCopies(bestow.wnd.monoBestowGrid.itemTemplate).Find(x => x.txtName.text == grunt.name);
            WindowTestKit.Press(member.btnSelect);
            Assert.Equal("1", bestow.wnd.txtArrangeTip.text);
            WindowTestKit.Press(bestow.wnd.btnArrange);
            WindowTestKit.RunUntil(() => bestow.wnd.itemList[0].txtRemainNum.text == "1/2");
            WindowTestKit.Press(bestow.wnd.itemList[0].btnView);
            Assert.Equal("[RVN]" + grunt.name, bestow.wnd.txtViewTitle.text);
            int stone;
            lock (host.world)
            {
                Assert.Equal(wood + 500, grunt.wood);
                stone = grunt.stone;
            }

            // the second award for grunt too: he is marked as having one of the city's, and the server refuses it
            WindowTestKit.Press(bestow.wnd.itemList[1].btnArrange);
            member = WindowTestKit.ShownCopies(bestow.wnd.monoBestowGrid.itemTemplate).Find(x => x.txtName.text == grunt.name);
            Assert.True(member.goLock.activeSelf);
            WindowTestKit.Press(member.btnSelect);
            WindowTestKit.Press(bestow.wnd.btnArrange);
            WindowTestKit.RunUntil(() => WorldMapCityMgr.instance.reqAction == null);
            Assert.Equal(("1/2", "1/1"), (bestow.wnd.itemList[0].txtRemainNum.text, bestow.wnd.itemList[1].txtRemainNum.text));
            lock (host.world)
                Assert.Equal(stone, grunt.stone);
        }

        [Fact]
        public void AnAreaOpenedIsToldInTheChatWhoseMessageShowsTheAreasState()
        {
            // the guild holds cells of world city 1, the capital's sub-city, that nobody holds: the area is fought over
            lock (host.world)
                host.gameServer.worldCityOf(1).gridGuilds[2] = guild.id;
            loginToMainWindow();
            host.gameServer.openHegemonyArea((int)EnumHegemonyAreaType.Border);
            WindowTestKit.RunUntil(() => Singleton<ChatMgr>.instance.GetChatInfoList(ChatChannel.System).Count == 1);

            // the chat's system channel: the message opens the hegemony window, which asks the areas' state
            WindowTestKit.Press(GUIWndMain.instance.wnd.monoMainChat.btnChat);
            GUIWndChat chat = SLGBasicUIWnd<GUIWndChat, GUIMonoChat>.instance;
            WindowTestKit.RunUntil(() => chat.isShow);
            chat.wnd.tgSystemChat.isOn = true;
            GUIMonoChatItem row = Assert.Single(WindowTestKit.ShownCopies(chat.wnd.monoContainer.itemTemplate));
            Assert.Contains("The fight for the Borderlands has begun!", row.monoChatLeft.txtContent.text);
            WindowTestKit.Press(row.monoChatLeft.btnMsgClick);
            GUIWndCityContentionWar war = SLGBasicUIWnd<GUIWndCityContentionWar, GUIMonoCityContentionWar>.instance;
            WindowTestKit.RunUntil(() => war.isShow && war.wnd.areaTabList[0].gameObject.activeSelf);
            GUIMonoSubHegemonyAreaTab tab = war.wnd.areaTabList[0];
            Assert.Equal("Borderlands", tab.txtName.text);
            Assert.True(tab.goOpened.activeSelf && tab.goScramble.activeSelf && !tab.goUnOpen.activeSelf);

            // the area's capital with its two sub-cities
            GUIMonoCityContentionWarItem item = Assert.Single(WindowTestKit.ShownCopies(war.wnd.monoCityContentionWarGrid.itemTemplate));
            Assert.Equal(("Crownhold", "x:480,y:480"), (item.monoMainCity.txtCityName.text, item.monoMainCity.txtCityPos.text));
            Assert.Equal(("Stonebridge", "Millbrook"), (item.monoSubCityOne.txtCityName.text, item.monoSubCityTwo.txtCityName.text));

            // the second area, closed, opens while the window is open
            GUIMonoSubHegemonyAreaTab rich = war.wnd.areaTabList[1];
            Assert.True(rich.gameObject.activeSelf && rich.goUnOpen.activeSelf);
            host.gameServer.openHegemonyArea((int)EnumHegemonyAreaType.Rich);
            WindowTestKit.RunUntil(() => rich.goOpened.activeSelf && !rich.goUnOpen.activeSelf);
        }
    }
}
