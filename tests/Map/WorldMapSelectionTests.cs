// The world map's selection, as a player reaches it: a new player logs in, goes from the main window's
// world map button to the map and selects a cell there; the selection window shows what the cell
// holds. The neighbour's city (a guildless player is an enemy) offers its attack: the expedition
// window, on team 0, whose battle button sends team 0's march there; an empty team chosen in it gets
// the "no hero" tip in words and sends nothing. A cell that one's own march is passing shows that
// march's information. A blank cell, a monster and a world city shared from their selection post their
// lines to the world chat (the player is of the world chat's level); the guild channel without a guild
// shows its tip and leaves the world channel chosen. A cell bookmarked from its selection shows in the main window's
// bookmark list under its type, where it is renamed, shared, gone to and deleted, and it is still there at the next login.
using System;
using System.Linq;
using GameServerStandIn;
using GarvaFen;
using SLGGame;
using SLGGame.RefData;
using Tests.Protocol;
using UnityEngine;
using Xunit;

namespace Tests.Map
{
    public class WorldMapSelectionTests : IDisposable
    {
        readonly GameServerHost host;
        readonly Account lord;
        readonly Vector2 neighbourCity;

        public WorldMapSelectionTests()
        {
            EngineHost.Reset();
            StartChainTests._discardSceneWindows();
            foreach (Type t in new[] { typeof(Singleton<WorldMapMgr>), typeof(Singleton<WorldMapResource>), typeof(Singleton<MarchingPathCacheMgr>),
                typeof(Singleton<CharacterMgr>), typeof(ALGameStageCore), typeof(WCGGStageMain) })
                StartChainTests._fresh(t);
            WorldMapTests._buildMainScene();
            EngineHost.Boot();
            CLRefDataModule.LoadRefData(() => CLRefDataModule.Init(null));
            // what the game init jobs load: the ref data, the game's common info and its language table
            bool commonInfo = false, language = false;
            SLGGameCommonInfo.instance.init(() => commonInfo = true);
            SLGLanguageSqlite.instance.initDB(() => language = true);
            WindowTestKit.RunUntil(() => commonInfo && language);

            host = new GameServerHost("127.0.0.1", 0, 0);
            // a player who came to the map first: the centre is its city
            lock (host.world)
                neighbourCity = host.gameServer.cityCellOf(host.world.createAccount("neighbour", "pw"));
            lock (host.world)
                host.world.createAccount("lord", "pw").level = GeneralTable.Instance.WorldChatLevel;
            lord = BattleStageTests.FreshLogin(host, "lord");

            // the main stage over the city, its world map button: the map around the player's city
            WCGGStageMain.instance.enterStage(SLGUIViewType.MAINCITY);
            WindowTestKit.RunUntil(() => GUIWndMain.instance.isShow && WCGGUISceneMain.instance.isInited);
            WindowTestKit.Press(GUIWndMain.instance.wnd.btnWorldMapBtn);
            WindowTestKit.RunUntil(() => WorldMapMgr.instance.isInit && WorldMapResource.instance.UserDic.Count == 2);
        }

        public void Dispose()
        {
            WorldMapMgr.instance.OnQuit();
            WCGGUISceneMain.instance.quitScene();
            StartChainTests._discardSceneWindows();
            GUIWndTeamExpedition.instance.discard();
            SLGBasicUIWnd<GUIWndPosShare, GUIMonoPosShare>.instance.discard();
            StartChainTests._fresh(typeof(Singleton<ChatMgr>));
            SLGBasicUIWnd<GUIWndMarchInformation, GUIMonoMarchInformation>.instance.discard();
            GUIWndBookmarks.instance.discard();
            SLGBasicUIWnd<GUIWndBookmarksView, GUIMonoBookmarksView>.instance.discard();
            StartChainTests._fresh(typeof(Singleton<BookmarksMgr>));
            StartChainTests._fresh(typeof(Singleton<GuildMgr>));
            StartChainTests._fresh(typeof(Singleton<TutorialMgr>));
            StartChainTests._fresh(typeof(Singleton<WCGOutCombatTutorialMgr>));
            SLGLanguageSqlite.instance.clear();
            WCGGSClientListener.instance?.logout();
            host.Dispose();
            EngineHost.Reset();
        }

        GC2GS.GC2GS_MyWorldMarchInfo[] marchesOnServer() { lock (host.world) return host.gameServer.marchesOf(lord).ToArray(); }

        [Fact]
        public void ExpeditionFromTheWorldMap()
        {
            WorldMapMgr.instance.SelectCoordinate(neighbourCity);
            WindowTestKit.RunUntil(() => GUIWndWorldMapSelect.instance.isShow);
            GUIMonoWorldMapSelect select = GUIWndWorldMapSelect.instance.wnd;
            Assert.True(select.goPlayerCity.activeSelf && select.goPlayerCityEnemy.activeSelf);
            Assert.False(select.goPlayerCitySelf.activeSelf || select.goPlayerCityGuildMember.activeSelf || select.goBlank.activeSelf);

            // its attack: the expedition window on team 0, the city its target; the selection closes
            WindowTestKit.Press(select.btnEnemyAttack);
            GUIWndTeamExpedition expedition = GUIWndTeamExpedition.instance;
            WindowTestKit.RunUntil(() => expedition.isShow);
            Assert.False(GUIWndWorldMapSelect.instance.isShow);
            Assert.Equal(0, expedition.SelectTeam);
            Assert.True(expedition.wnd.goGOInfo.activeSelf);
            Assert.Equal(neighbourCity.x + "," + neighbourCity.y, expedition.wnd.txtTargetPos.text);

            // an empty team, chosen in the window's team list: its battle button shows the tip in words and sends nothing
            int empty = BattleTeamMgr.instance.GetAllTeams().First(t => t.GetBattleTeamHeroCount() == 0).index;
            WindowTestKit.Press(expedition.wnd.teamListItemList[empty].btnTeam);
            Assert.Equal(empty, expedition.SelectTeam);
            WindowTestKit.Press(expedition.wnd.btnBattle);
            Assert.Equal("A team without heroes cannot march", GUIWndTipMessage.instance.wnd.txtContent.text);
            EngineHost.RunFrame();
            Assert.Empty(marchesOnServer());

            // team 0's battle button: its march to the neighbour's city; the window closes as it sets out
            WindowTestKit.Press(expedition.wnd.teamListItemList[0].btnTeam);
            WindowTestKit.Press(expedition.wnd.btnBattle);
            WindowTestKit.RunUntil(() => !expedition.isShow);
            GC2GS.GC2GS_MyWorldMarchInfo march = Assert.Single(marchesOnServer());
            Assert.Equal((0, (int)MarchTypeEnum.OtherCastles, neighbourCity.x, neighbourCity.y), (march.getTeamId(), march.getMarchType(), march.getTargetX(), march.getTargetY()));
            Assert.Equal("The march has set out", GUIWndTipMessage.instance.wnd.txtContent.text);
        }

        [Fact]
        public void WorldMapsSelection()
        {
            // the player's own city: its own part of the window, not the attack
            WorldMapMgr.instance.SelectCoordinate(CharacterMgr.instance.Pos);
            WindowTestKit.RunUntil(() => GUIWndWorldMapSelect.instance.isShow);
            GUIMonoWorldMapSelect select = GUIWndWorldMapSelect.instance.wnd;
            Assert.True(select.goPlayerCity.activeSelf && select.goPlayerCitySelf.activeSelf);
            Assert.False(select.goPlayerCityEnemy.activeSelf);

            // a cell that team 0's march to the monster beside the city is passing: its information (the player's, from the city to the target)
            long uid = CharacterMgr.instance.PlayerId;
            Vector2 target;
            lock (host.world) target = CharacterMgr.instance.Pos + host.gameServer.monsterOffset;
            WorldMapMgr.instance.RequestMarchMonster(new DLMapPos(target), 0);
            WindowTestKit.RunUntil(() => MarchingPathCacheMgr.instance.GetDicMarchingPathGoCacheItem(uid, 0) != null);
            for (int i = 0; i < 60; i++)
                EngineHost.RunFrame();
            MarchingAirShipMono ship = MarchingPathCacheMgr.instance.GetDicMarchingPathGoCacheItem(uid, 0).GetComponent<MarchingPathMono>()._CurShowShip;
            Vector2 passing = WorldMapMgr.instance.GetArrayCoordinates(ship.transform.position);
            Assert.NotEqual(CharacterMgr.instance.Pos, passing);
            WorldMapMgr.instance.SelectCoordinate(passing);
            GUIWndMarchInformation information = SLGBasicUIWnd<GUIWndMarchInformation, GUIMonoMarchInformation>.instance;
            WindowTestKit.RunUntil(() => information.isShow);
            Assert.Same(ship, WorldMapMgr.instance.SelectMarchingShowMono);
            Assert.Equal(CharacterMgr.instance.PlayerName, information.wnd.txtName.text);
            Assert.Equal(target.x + "," + target.y, information.wnd.txtTargetPos.text);
            Assert.True(information.wnd.goResPointMyTeam.activeSelf);
        }

        [Fact]
        public void ABlankCellAMonsterAndAWorldCitySharedFromTheSelectionPostTheirLinesToTheWorldChat()
        {
            Vector2 blank = CharacterMgr.instance.Pos + new Vector2(1, 0), monster;
            lock (host.world) monster = CharacterMgr.instance.Pos + host.gameServer.monsterOffset;
            WindowTestKit.RunUntil(() => WorldMapResource.instance.MonsterDic.ContainsKey(monster) && WorldMapCityMgr.instance.WorldCityDic.ContainsKey(1));
            GUIWndPosShare share = SLGBasicUIWnd<GUIWndPosShare, GUIMonoPosShare>.instance;
            int before = ChatMgr.instance.GetChatInfoList(ChatChannel.World).Count;
            // the blank cell's ground, the monster's and world city 1's names (its middle cell) in words, each line at its cell
            var shares = new[] { (blank, "Grassland  "), (monster, "Lv.1Bandit  "), (new Vector2(519, 481), "Lv.1Stonebridge  ") };
            for (int i = 0; i < shares.Length; i++)
            {
                // the world chat's cooldown after the last share runs out
                WindowTestKit.RunUntil(() => ChatMgr.instance.WorldChatTime == 0);
                WorldMapMgr.instance.SelectCoordinate(shares[i].Item1);
                WindowTestKit.RunUntil(() => GUIWndWorldMapSelect.instance.isShow);
                GUIMonoWorldMapSelect select = GUIWndWorldMapSelect.instance.wnd;
                WindowTestKit.Press(select.goWorldCity.activeSelf ? select.btnWorldCityShare : select.btnShare);
                Assert.True(share.isShow);
                if (i == 0)
                {
                    // the guild channel tapped without a guild: the tip in words, the guild toggle on once and turned back off, the world channel on
                    int guildOn = 0;
                    share.wnd.tgGuild.onValueChanged.AddListener(on => guildOn += on ? 1 : 0);
                    share.wnd.tgGuild.OnPointerClick(new UnityEngine.EventSystems.PointerEventData(UnityEngine.EventSystems.EventSystem.current));
                    Assert.Equal("You are not in a guild.", GUIWndTipMessage.instance.wnd.txtContent.text);
                    Assert.Equal(1, guildOn);
                    Assert.True(share.wnd.tgWorld.isOn && !share.wnd.tgGuild.isOn);
                }
                WindowTestKit.Press(share.wnd.btnShare);
                Assert.False(share.isShow);
                WindowTestKit.RunUntil(() => ChatMgr.instance.GetChatInfoList(ChatChannel.World).Count == before + i + 1);
                ChatInfo line = ChatMgr.instance.GetChatInfoList(ChatChannel.World)[before + i];
                Assert.StartsWith(shares[i].Item2, line.content);
                Assert.Equal(shares[i].Item1, line.targetCoordinate);
            }
        }

        /// <summary>The bookmark list from the main window's bookmark button, on its tab of the type.</summary>
        static System.Collections.Generic.List<GUIMonoBookmarksViewObj> bookmarkRows(BookmarksType _tab)
        {
            GUIWndBookmarksView list = SLGBasicUIWnd<GUIWndBookmarksView, GUIMonoBookmarksView>.instance;
            if (!list.isShow)
                WindowTestKit.Press(GUIWndMain.instance.wnd.btnCollection);
            WindowTestKit.RunUntil(() => list.isShow);
            new[] { list.wnd.togAll, list.wnd.togCommon, list.wnd.togFriend, list.wnd.togEnemy }[(int)_tab].isOn = true;
            return WindowTestKit.ShownCopies(list.wnd.itemGrid.itemTemplate);
        }

        [Fact]
        public void ACellsBookmarkIsListedUnderItsTypeRenamedKeptSharedGoneToAndDeleted()
        {
            // the neighbour's city, its bookmark button: saved as an enemy's (009_002)
            WorldMapMgr.instance.SelectCoordinate(neighbourCity);
            WindowTestKit.RunUntil(() => GUIWndWorldMapSelect.instance.isShow);
            WindowTestKit.Press(GUIWndWorldMapSelect.instance.wnd.btnBookmark);
            GUIMonoBookmarks edit = GUIWndBookmarks.instance.wnd;
            WindowTestKit.RunUntil(() => GUIWndBookmarks.instance.isShow);
            WindowTestKit.Press(edit.togEnemy.gameObject);
            edit.inputField.text = "Rival";
            WindowTestKit.Press(edit.btnConfirm);
            WindowTestKit.RunUntil(() => Singleton<BookmarksMgr>.instance.bookmarksDic.Count == 1);
            GUIWndWorldMapSelect.instance.hideWnd();
            Assert.Empty(bookmarkRows(BookmarksType.Common));
            GUIMonoBookmarksViewObj row = Assert.Single(bookmarkRows(BookmarksType.Enemy));
            Assert.Equal(("Rival", neighbourCity.x + "," + neighbourCity.y), (row.txtName.text, row.txtPosition.text));
            Assert.Equal("1/50", SLGBasicUIWnd<GUIWndBookmarksView, GUIMonoBookmarksView>.instance.wnd.txtLimitNum.text);

            // its edit button: renamed, a common one now (009_003)
            WindowTestKit.Press(row.btnEdit);
            WindowTestKit.RunUntil(() => GUIWndBookmarks.instance.isShow);
            Assert.Equal("Rival", edit.inputField.text);
            WindowTestKit.Press(edit.togCommon.gameObject);
            edit.inputField.text = "Foe";
            WindowTestKit.Press(edit.btnConfirm);
            WindowTestKit.RunUntil(() => bookmarkRows(BookmarksType.Common).Count == 1 && bookmarkRows(BookmarksType.Common)[0].txtName.text == "Foe");
            Assert.Empty(bookmarkRows(BookmarksType.Enemy));

            // the next login (the player now heads a guild): the server's list (009_001) holds it
            SLGBasicUIWnd<GUIWndBookmarksView, GUIMonoBookmarksView>.instance.hideWnd();
            lock (host.world) host.world.createGuild(lord, "Marks");
            WCGGSClientListener.instance.logout();
            StartChainTests._fresh(typeof(Singleton<BookmarksMgr>));
            BattleStageTests.FreshLogin(host, "lord");
            WindowTestKit.RunUntil(() => Singleton<BookmarksMgr>.instance.bookmarksDic.Count == 1);
            row = Assert.Single(bookmarkRows(BookmarksType.Common));
            Assert.Equal("Foe", row.txtName.text);

            // its share button: the share window sends its position to the guild's chat
            WindowTestKit.Press(row.btnShare);
            GUIWndPosShare share = SLGBasicUIWnd<GUIWndPosShare, GUIMonoPosShare>.instance;
            WindowTestKit.RunUntil(() => share.isShow);
            share.wnd.tgGuild.isOn = true;
            WindowTestKit.Press(share.wnd.btnShare);
            WindowTestKit.RunUntil(() => Singleton<ChatMgr>.instance.GetChatInfoList(ChatChannel.Guild).Count == 1);
            Assert.Equal(neighbourCity, Singleton<ChatMgr>.instance.GetChatInfoList(ChatChannel.Guild)[0].targetCoordinate);

            // its go-to button: the map goes to the city and selects it
            WindowTestKit.Press(row.btnGo);
            WindowTestKit.RunUntil(() => GUIWndWorldMapSelect.instance.isShow && WorldMapMgr.instance.lastCenterCoordinate == neighbourCity);
            Assert.False(SLGBasicUIWnd<GUIWndBookmarksView, GUIMonoBookmarksView>.instance.isShow);

            // its delete button (009_004): the list is empty, as the server's
            WindowTestKit.Press(bookmarkRows(BookmarksType.All)[0].btnDel);
            WindowTestKit.RunUntil(() => bookmarkRows(BookmarksType.All).Count == 0);
            lock (host.world) Assert.Empty(host.gameServer.bookmarks[lord.uid]);
        }
    }
}
