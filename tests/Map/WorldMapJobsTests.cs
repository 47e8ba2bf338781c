// The world map's jobs as a player reaches them: a new player logs in beside a neighbour who came to the map
// first, goes from the main window's world map button to the map, and works it with fingers on the screen
// (the engine stand-in's touches, read by the game's input listener each frame).
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using GameServerStandIn;
using GarvaFen;
using SLGBattle;
using SLGBattle.View;
using SLGGame;
using SLGGame.RefData;
using Tests.Protocol;
using UnityEngine;
using Xunit;

namespace Tests.Map
{
    public class WorldMapJobsTests : IDisposable
    {
        readonly GameServerHost host;
        readonly Account lord, neighbour;
        readonly Vector2 neighbourCity;
        /// <summary>What the windows log of a fault: exceptions, missing rows, language keys read as null, the map's atlas not loaded, missing art.</summary>
        readonly System.Collections.Generic.List<string> faults = new System.Collections.Generic.List<string>();

        void _onLog(string _message, string _stack, LogType _type)
        {
            if (_type == LogType.Exception || _message.Contains("的数据不存在") || _message.Contains("KEY为NULL") || _message.Contains("图集没有被正确加载")
                || _message.Contains("Unable to open archive file") || _message.Contains("资源对象加载失败") || _message.Contains("Ref Load err"))
                lock (faults) faults.Add(_message);
        }

        public WorldMapJobsTests()
        {
            EngineHost.Reset();
            StartChainTests._discardSceneWindows();
            // an earlier test's city: its upgrades would head the main window's queue before the player's own
            Singleton<CityBuildModel>.instance.ClearData();
            foreach (Type t in new[] { typeof(Singleton<WorldMapMgr>), typeof(Singleton<WorldMapResource>), typeof(Singleton<MarchingPathCacheMgr>),
                typeof(Singleton<CharacterMgr>), typeof(Singleton<WCGInputListener>), typeof(Singleton<WorldMapCameraControl>), typeof(ALGameStageCore), typeof(WCGGStageMain) })
                StartChainTests._fresh(t);
            WorldMapTests._buildMainScene();
            // the main camera's battle parts, as the boot scene gives them (a war report's replay fights under it)
            MapMainCamera main = UnityEngine.Object.FindObjectOfType<MapMainCamera>();
            main.maskPlane = new GameObject("MaskPlane", typeof(MeshRenderer));
            main.maskPlane.transform.SetParent(main.transform);
            main.effectCamera = new GameObject("Effect Camera").AddComponent<Camera>();
            main.effectCamera.transform.SetParent(main.transform);
            EngineHost.Boot();
            CLRefDataModule.LoadRefData(() => CLRefDataModule.Init(null));
            bool commonInfo = false, language = false;
            SLGGameCommonInfo.instance.init(() => commonInfo = true);
            SLGLanguageSqlite.instance.initDB(() => language = true);
            WindowTestKit.RunUntil(() => commonInfo && language);

            host = new GameServerHost("127.0.0.1", 0, 0);
            lock (host.world)
            {
                // neighbours 12 cells apart (a march between them takes 12 s); a new player has a recall token, a march speed-up,
                // a random and a chosen move
                host.gameServer.citySpacing = 12;
                host.gameServer.startingItems = new[] { new[] { 37, 1 }, new[] { 29, 1 }, new[] { 4001, 1 }, new[] { 4002, 1 } };
                neighbour = host.world.createAccount("neighbour", "pw");
                neighbourCity = host.gameServer.cityCellOf(neighbour);
                host.gameServer.cityOf(neighbour);
                // the player has a scout building, the insight eye (building 17), beside its castle and wall
                host.gameServer.startingBuildings = host.gameServer.startingBuildings.Append(new[] { 17, 1, 1, 4, 10 }).ToArray();
            }
            lord = BattleStageTests.FreshLogin(host, "lord");
            WCGGStageMain.instance.enterStage(SLGUIViewType.MAINCITY);
            WindowTestKit.RunUntil(() => GUIWndMain.instance.isShow && WCGGUISceneMain.instance.isInited);
            WindowTestKit.Press(GUIWndMain.instance.wnd.btnWorldMapBtn);
            WindowTestKit.RunUntil(() => WorldMapMgr.instance.isInit && WorldMapResource.instance.UserDic.Count == 2);
            Application.logMessageReceived += _onLog;
        }

        public void Dispose()
        {
            Application.logMessageReceived -= _onLog;
            if (BattleControllerMono.IsValid())
                BattleControllerMono.Instance.DestroyBattle();
            SLGBattleScene.instance.quitScene();
            foreach (_AALUGUIBasicWnd w in new _AALUGUIBasicWnd[] { GUIWndBattle.instance, WCGGGUIWndBlood.instance, GUIWndLoading.instance, GUIWndReplaySettlement.instance,
                GUIWndTeamExpedition.instance, SLGBasicUIWnd<GUIWndTeamEdit, GUIMonoTeamEdit>.instance, GUIWndMailBattleRecord.instance, SLGBasicUIWnd<GUIWndMailList, GUIMonoMailList>.instance,
                SLGBasicUIWnd<GUIWndMarchInformation, GUIMonoMarchInformation>.instance, GUIWndItemUse.instance, GUIWndGeneralConfirm.instance,
                SLGBasicUIWnd<GUIWndRechargeShopItemUse, GUIMonoRechargeShopItemUse>.instance,
                SLGBasicUIWnd<GUIWndInvade, GUIMonoInvade>.instance, SLGBasicUIWnd<GUIWndPlayerInfoView, GUIMonoPlayerInfoView>.instance,
                SLGBasicUIWnd<GUIWndTeamGarrisonManage, GUIMonoTeamGarrisonManage>.instance, SLGBasicUIWnd<GUIWndMagicInfo, GUIMonoMagicInfo>.instance,
                GUIWndWorldGridInfo.instance, GuiWndVisitCity.instance, GuiWndVisitTeamArrange.instance, GuiWndVisitTeam.instance,
                SLGBasicUIWnd<GUIWndBackpackView, GUIMonoBackpackView>.instance, GUIWndKing.instance, SLGBasicUIWnd<GUIWndMiniMap, GUIMonoMiniMap>.instance,
                GUIWndGuildNone.instance, GUIWndGuildNoneBehavior.instance, SLGBasicUIWnd<GUIWndRadar, GUIMonoRadar>.instance, SLGBasicUIWnd<GUIWndMobInfo, GUIMonoMobInfo>.instance })
            {
                // hidden first: a shown window's hide takes back the messages it listens to
                if (w.isShow)
                    w.hideWnd();
                w.discard();
            }
            WorldMapMgr.instance.OnQuit();
            WCGGUISceneMain.instance.quitScene();
            StartChainTests._discardSceneWindows();
            StartChainTests._fresh(typeof(Singleton<TutorialMgr>));
            StartChainTests._fresh(typeof(Singleton<WCGOutCombatTutorialMgr>));
            StartChainTests._fresh(typeof(Singleton<WCGInputListener>));
            // what the login, the march and the replay set
            HeroModule.BizHero.InitServerHero(new System.Collections.Generic.List<GC2GS.GC2GS_ActorInfo>());
            foreach (Type t in new[] { typeof(Singleton<MailMgr>), typeof(Singleton<CurrencyMgr>), typeof(Singleton<BattleTeamMgr>), typeof(Singleton<WorldMapCityMgr>),
                typeof(Singleton<CharacterMgr>), typeof(Singleton<LevelMgr>), typeof(Singleton<ItemMgr>), typeof(Singleton<PlayerInvadeMgr>), typeof(Singleton<InsightEyeMgr>), typeof(Singleton<MiniWorldMapMgr>), typeof(Singleton<GuildMgr>), typeof(Singleton<DailyRefreshMgr>), typeof(ALGameStageCore) })
                StartChainTests._fresh(t);
            Time.timeScale = 1f;
            Singleton<PlayAudioMgr>.instance.stopBackgroundMusic(false);
            SLGLanguageSqlite.instance.clear();
            WCGGSClientListener.instance?.logout();
            host.Dispose();
            EngineHost.Reset();
        }

        static Camera camera { get { return WCGCameraController.instance.controlCamera; } }

        static Vector2 screenOf(Vector2 _cell)
        {
            return camera.WorldToScreenPoint(WorldMapMgr.instance.GetArrayToScreenCoordinates(_cell));
        }

        /// <summary>Fingers on the screen for a frame (phase Began the first frame a finger is down, Moved after, Ended as it lifts).</summary>
        static void fingers(TouchPhase _phase, params Vector2[] _at)
        {
            Input.SetTouches(_at.Select((p, i) => new Touch { fingerId = i, position = p, phase = _phase }).ToArray());
            EngineHost.RunFrame();
        }

        /// <summary>Runs frames until _done holds, for at most _seconds of wall-clock time.</summary>
        static void waitUntil(Func<bool> _done, int _seconds = 30)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!_done() && watch.Elapsed.TotalSeconds < _seconds)
            {
                EngineHost.RunFrame();
                Thread.Sleep(5);
            }
            Assert.True(_done());
        }

        /// <summary>Selects the cell as a tap on it does; its selection window shows.</summary>
        static GUIMonoWorldMapSelect select(Vector2 _cell)
        {
            WorldMapMgr.instance.SelectCoordinate(_cell);
            waitUntil(() => GUIWndWorldMapSelect.instance.isShow);
            return GUIWndWorldMapSelect.instance.wnd;
        }

        static MarchingStatus team0 { get { return BattleTeamMgr.instance.GetBattleTeamInfo(0).MarchingStatu; } }

        static void lift()
        {
            Input.SetTouches();
            EngineHost.RunFrame();
        }

        static void tap(Vector2 _at)
        {
            fingers(TouchPhase.Began, _at);
            fingers(TouchPhase.Ended, _at);
            lift();
        }

        /// <summary>The main window's guild button, the no-guild window's join tab: the guild's row joins it.</summary>
        static void joinGuild(long _guildId)
        {
            WindowTestKit.Press(GUIWndMain.instance.wnd.btnGuild);
            waitUntil(() => GUIWndGuildNone.instance.isShow);
            WindowTestKit.Press(GUIWndGuildNone.instance.wnd.btnJoinGuild);
            GUIMonoGuildListItem template = GUIWndGuildNoneBehavior.instance.wnd.subMonoJoin.monoJoinGrid.itemTemplate;
            waitUntil(() => WindowTestKit.ShownCopies(template).Count == 1);
            WindowTestKit.Press(WindowTestKit.ShownCopies(template).Single().btnJoin);
            waitUntil(() => GuildMgr.instance.IsGuildMember() && CharacterMgr.instance.GuildId == _guildId);
        }

        [Fact]
        public void ATapSelectsTheTappedCellADragMovesTheMapAndAPinchZoomsIt()
        {
            Assert.True(camera.orthographic);
            // the neighbour's city, then the blank cell beside the player's own city
            tap(screenOf(neighbourCity));
            Assert.Equal(neighbourCity, WorldMapMgr.instance.selectCoordinate);
            waitUntil(() => GUIWndWorldMapSelect.instance.isShow);
            Assert.True(GUIWndWorldMapSelect.instance.wnd.goPlayerCityEnemy.activeSelf);
            Vector2 blank = CharacterMgr.instance.Pos + new Vector2(1, 0);
            tap(screenOf(blank));
            Assert.Equal(blank, WorldMapMgr.instance.selectCoordinate);
            Assert.True(GUIWndWorldMapSelect.instance.wnd.goBlank.activeSelf);

            // a finger pressed on the neighbour's city and drawn 300 px to the right, 30 px a frame: the map follows it
            // from where the drag began (its first step, past the drag's threshold)
            Vector2 from = screenOf(neighbourCity), to = from + new Vector2(300, 0);
            Vector3 before = camera.transform.position;
            fingers(TouchPhase.Began, from);
            for (int i = 1; i <= 10; i++)
                fingers(TouchPhase.Moved, Vector2.Lerp(from, to, i / 10f));
            fingers(TouchPhase.Ended, to);
            lift();
            Assert.True(camera.transform.position.x < before.x);
            Assert.True((screenOf(neighbourCity) - (to - new Vector2(30, 0))).magnitude < 1f);
            Assert.False(GUIWndWorldMapSelect.instance.isShow);

            // two fingers drawn apart: the map comes closer (a smaller view)
            float size = camera.orthographicSize;
            Vector2 centre = new Vector2(Screen.width / 2f, Screen.height / 2f);
            fingers(TouchPhase.Began, centre - new Vector2(100, 0), centre + new Vector2(100, 0));
            for (int i = 1; i <= 5; i++)
                fingers(TouchPhase.Moved, centre - new Vector2(100 + 4 * i, 0), centre + new Vector2(100 + 4 * i, 0));
            fingers(TouchPhase.Ended, centre - new Vector2(120, 0), centre + new Vector2(120, 0));
            lift();
            Assert.Equal(size * 100 / 120, camera.orthographicSize, 3);
        }
    
        [Fact]
        public void TheMapHoldsAMonsterAndAResourcePointBesideTheCityAndAWorldCity()
        {
            Vector2 city = CharacterMgr.instance.Pos, monster, point;
            lock (host.world)
            {
                monster = city + host.gameServer.monsterOffset;
                point = city + host.gameServer.resourceOffset;
            }
            // the radar button's monster tab lists the monsters (the neighbour's too); the go-to button of the one beside the
            // city takes the map there and selects it
            WindowTestKit.Press(GUIWndMain.instance.wnd.btnRadar);
            GUIWndRadar radar = SLGBasicUIWnd<GUIWndRadar, GUIMonoRadar>.instance;
            waitUntil(() => radar.isShow);
            GUIMonoRadarGridItem row = WindowTestKit.ShownCopies(radar.wnd.radarContainer.itemTemplate).Single(r => r.lblPos.text == "X:" + monster.x + ", Y:" + monster.y);
            Assert.Equal(("Bandit", "1/1"), (row.lblName.text, row.txtHp.text));
            WindowTestKit.Press(row.btnGoto);
            waitUntil(() => !radar.isShow && GUIWndWorldMapSelect.instance.isShow && WorldMapMgr.instance.selectCoordinate == monster);
            GUIMonoWorldMapSelect select = GUIWndWorldMapSelect.instance.wnd;
            tap(screenOf(monster));
            waitUntil(() => GUIWndWorldMapSelect.instance.isShow);
            Assert.True(select.goMob.activeSelf);
            Assert.Equal(("Bandit", "Lv.1", "1/1"), (select.txtMobName.text, select.txtMobLv.text, select.txtMobTimes.text));
            // its view button: the monster's information
            WindowTestKit.Press(select.btnViewMob);
            GUIWndMobInfo mob = SLGBasicUIWnd<GUIWndMobInfo, GUIMonoMobInfo>.instance;
            waitUntil(() => mob.isShow && mob.wnd.txtName.text == "Bandit");
            mob.hideWnd();
            tap(screenOf(point));
            Assert.True(select.goResPoint.activeSelf && !select.goMob.activeSelf);
            Assert.Equal(("Sawmill", "Lv.1", "5000"), (select.txtResourceName.text, select.txtLevel.text, select.txtResNum.text));

            // world city 1's nine cells end at (520, 480): the map goes there, a tap on its middle cell
            WorldMapMgr.instance.GoToCoordinate(new Vector2(519, 481), false, true);
            tap(screenOf(new Vector2(519, 481)));
            Assert.True(select.goWorldCity.activeSelf);
            Assert.Equal(("Stonebridge", "Lv.1", "520,480", "None"), (select.txtWorldCityName.text, select.txtWorldCityLv.text, select.txtWorldCityPos.text, select.txtBelongGuild.text));
            Assert.Empty(faults);
        }

        [Fact]
        public void AMonsterAttackedIsFoughtItsRewardsComeWithAReportWhoseReplayPlays()
        {
            Vector2 monster;
            lock (host.world) monster = CharacterMgr.instance.Pos + host.gameServer.monsterOffset;
            CurrencyMgr money = CurrencyMgr.instance;
            int wood = money.GetItemAllValue(SLGGame.RefData.EnumItemType.Wood), stone = money.GetItemAllValue(SLGGame.RefData.EnumItemType.Stone);

            // the monster's attack button, the expedition window's battle button: team 0 sets out for a hunt token
            WindowTestKit.Press(select(monster).btnAttackMob);
            GUIWndTeamExpedition expedition = GUIWndTeamExpedition.instance;
            WindowTestKit.RunUntil(() => expedition.isShow);
            WindowTestKit.Press(expedition.wnd.btnBattle);
            waitUntil(() => team0 == MarchingStatus.Marching && money.HuntToken == 9);
            waitUntil(() => MarchingPathCacheMgr.instance.GetDicMarchingPathGoCacheItem(CharacterMgr.instance.PlayerId, 0) != null);

            // at the monster it fights (its one weak archer): the war report, the drop and the first kill's wood; it turns home
            waitUntil(() => MailMgr.instance.mailInfoDic.Count == 1);
            MailInfo report = MailMgr.instance.mailInfoDic.Values.Single();
            Assert.Equal((MailMainType.WarReport, (int)SLGGame.RefData.EnumBattleReport.MobBattle_Win, "Victory over the monsters"), (report.mailMainType, report.reportId, report.title));
            waitUntil(() => money.GetItemAllValue(SLGGame.RefData.EnumItemType.Wood) == wood + 100 + 200 && money.GetItemAllValue(SLGGame.RefData.EnumItemType.Stone) == stone + 50);
            waitUntil(() => team0 == MarchingStatus.BackCity);
            waitUntil(() => team0 == MarchingStatus.None);
            waitUntil(() => MarchingPathCacheMgr.instance.GetDicMarchingPathGoCacheItem(CharacterMgr.instance.PlayerId, 0) == null);
            lock (host.world) Assert.Empty(host.gameServer.marchesOf(lord));

            // the report from the main window's mail button, the war report tab, its record fetched; its replay plays the fight to its end
            GUIWndMailList list = SLGBasicUIWnd<GUIWndMailList, GUIMonoMailList>.instance;
            WindowTestKit.Press(GUIWndMain.instance.wnd.btnMail);
            waitUntil(() => list.isShow);
            list.wnd.tgWarReport.isOn = true;
            // its row's second line and the record's result part: the report's SubTitle
            GUIMonoMailListItem row = WindowTestKit.ShownCopies(list.wnd.MailListGridMono.itemTemplate).Single();
            Assert.Equal("The monsters' spoils are yours.", row.txtSubTitle.text);
            WindowTestKit.Press(row.btnRead);
            GUIWndMailBattleRecord record = GUIWndMailBattleRecord.instance;
            waitUntil(() => record.isShow && record.wnd.btnRePlay.activeSelf);
            Assert.True(record.wnd.txtSuccess.gameObject.activeSelf);
            Assert.True(record.wnd.goResult.activeSelf);
            Assert.Equal("The monsters' spoils are yours.", record.wnd.txtResultContent.text);
            WindowTestKit.Press(record.wnd.btnRePlay);
            LogicContext logic = Contexts.sharedInstance.logic;
            waitUntil(() => logic.hasBattleState && logic.battleState.BattleState == BattleState.Doing);
            // (a replay may run to the battle's time limit: 90 s of game time, 2700 frames)
            waitUntil(() => logic.battleState.BattleState == BattleState.Over, 120);
            waitUntil(() => GUIWndReplaySettlement.instance.isShow);
            Assert.Empty(faults);
        }

        [Fact]
        public void AResourcePointGatheredSendsItsResourcesHome()
        {
            Vector2 point;
            lock (host.world) point = CharacterMgr.instance.Pos + host.gameServer.resourceOffset;
            CurrencyMgr money = CurrencyMgr.instance;
            int wood = money.GetItemAllValue(SLGGame.RefData.EnumItemType.Wood);

            // the point's gather button, the expedition's battle button: team 0 sets out for a war token
            WindowTestKit.Press(select(point).btnGather);
            GUIWndTeamExpedition expedition = GUIWndTeamExpedition.instance;
            WindowTestKit.RunUntil(() => expedition.isShow);
            WindowTestKit.Press(expedition.wnd.btnBattle);
            waitUntil(() => team0 == MarchingStatus.Marching && money.WarToken == 9);

            // there it gathers its load (its 20 soldiers carry one each) at 10 a second, then carries it home
            waitUntil(() => team0 == MarchingStatus.Collection);
            waitUntil(() => BattleTeamMgr.instance.GetMyMarchInfo(0).SeverMarchInfo?.getStageType() == (int)MarchingStatus.Collection);
            Assert.NotNull(WorldMapResource.instance.GetResPlayerID((int)point.x, (int)point.y));
            waitUntil(() => team0 == MarchingStatus.BackCity);
            Assert.Equal(wood, money.GetItemAllValue(SLGGame.RefData.EnumItemType.Wood));
            waitUntil(() => team0 == MarchingStatus.None && money.GetItemAllValue(SLGGame.RefData.EnumItemType.Wood) == wood + 20);
            lock (host.world) Assert.Equal(5000 - 20, host.gameServer.resourcePoints[point].store);
        }

        [Fact]
        public void AnExpeditionBackFromTheTeamEditSetsOutForItsTarget()
        {
            Vector2 point;
            lock (host.world) point = CharacterMgr.instance.Pos + host.gameServer.resourceOffset;
            WindowTestKit.Press(select(point).btnGather);
            GUIWndTeamExpedition expedition = GUIWndTeamExpedition.instance;
            WindowTestKit.RunUntil(() => expedition.isShow);
            // its edit button: the team edit; closed, the expedition again, its battle button: team 0 gathers at the point
            WindowTestKit.Press(expedition.wnd.btnEdit);
            GUIWndTeamEdit edit = SLGBasicUIWnd<GUIWndTeamEdit, GUIMonoTeamEdit>.instance;
            waitUntil(() => edit.isShow);
            WindowTestKit.Press(edit.wnd.btnClosed);
            waitUntil(() => expedition.isShow);
            WindowTestKit.Press(expedition.wnd.btnBattle);
            waitUntil(() => team0 == MarchingStatus.Marching && BattleTeamMgr.instance.GetMyMarchInfo(0).SeverMarchInfo != null);
            GC2GS.GC2GS_MyWorldMarchInfo march = BattleTeamMgr.instance.GetMyMarchInfo(0).SeverMarchInfo;
            Assert.Equal(point, new Vector2(march.getTargetX(), march.getTargetY()));
        }

        [Fact]
        public void AMarchSpedUpGoesTwiceAsFastAndARecalledOneTurnsBack()
        {
            // an attack on the neighbour's city, 12 cells away, at a cell each 4 s (a busy machine still sees it on its way)
            lock (host.world) host.gameServer.marchSpeed = 250;
            WindowTestKit.Press(select(neighbourCity).btnEnemyAttack);
            GUIWndTeamExpedition expedition = GUIWndTeamExpedition.instance;
            WindowTestKit.RunUntil(() => expedition.isShow);
            WindowTestKit.Press(expedition.wnd.btnBattle);
            waitUntil(() => team0 == MarchingStatus.Marching && MarchingPathCacheMgr.instance.GetDicMarchingPathGoCacheItem(CharacterMgr.instance.PlayerId, 0) != null);
            MarchingPathMono path = MarchingPathCacheMgr.instance.GetDicMarchingPathGoCacheItem(CharacterMgr.instance.PlayerId, 0).GetComponent<MarchingPathMono>();
            GUIWndMarchInformation information = SLGBasicUIWnd<GUIWndMarchInformation, GUIMonoMarchInformation>.instance;
            Action selectShip = () =>
            {
                WorldMapMgr.instance.SelectCoordinate(WorldMapMgr.instance.GetArrayCoordinates(path._CurShowShip.transform.position));
                waitUntil(() => information.isShow);
            };

            // the march's information: its speed-up button, the speed-up item's use: twice as fast from where it is
            selectShip();
            Assert.True(information.wnd.btnRecall.activeSelf);
            WindowTestKit.Press(information.wnd.btnSpeedUp);
            GUIWndItemUse use = GUIWndItemUse.instance;
            waitUntil(() => use.isShow);
            WindowTestKit.Press(use.wnd.GetComponentsInChildren<GUIMonoItemUseItem>().First(r => r.gameObject.activeInHierarchy && r.btnUse.activeSelf).btnUse);
            waitUntil(() => path.MarchPathInfo.stageSpeed == 0.5f && ItemMgr.instance.GetItemCount(29) == 0);
            lock (host.world) Assert.Equal(500, host.gameServer.marchesOf(lord).Single().getStageSpeed());
            use.hideWnd();

            // its recall button asks to spend the recall token; confirmed, the march turns back home from where it is
            selectShip();
            WindowTestKit.Press(information.wnd.btnRecall);
            WindowTestKit.Press(GUIWndGeneralConfirm.instance.wnd.btnConfirm);
            waitUntil(() => team0 == MarchingStatus.BackCity && path.MarchPathInfo.stageType == (int)MarchingStatus.BackCity);
            Assert.False(information.isShow);
            Assert.Equal(0, ItemMgr.instance.GetItemCount(37));
            waitUntil(() => team0 == MarchingStatus.None);
            Assert.Empty(MailMgr.instance.mailInfoDic);

            // marching again, with no token left: the recall's confirm offers General's RecallTokenGoodId (a token for 20 diamonds);
            // bought, the recall spends it
            WindowTestKit.Press(select(neighbourCity).btnEnemyAttack);
            WindowTestKit.RunUntil(() => expedition.isShow);
            WindowTestKit.Press(expedition.wnd.btnBattle);
            waitUntil(() => team0 == MarchingStatus.Marching && MarchingPathCacheMgr.instance.GetDicMarchingPathGoCacheItem(CharacterMgr.instance.PlayerId, 0) != null);
            path = MarchingPathCacheMgr.instance.GetDicMarchingPathGoCacheItem(CharacterMgr.instance.PlayerId, 0).GetComponent<MarchingPathMono>();
            selectShip();
            WindowTestKit.Press(information.wnd.btnRecall);
            WindowTestKit.Press(GUIWndGeneralConfirm.instance.wnd.btnConfirm);
            GUIWndRechargeShopItemUse buy = SLGBasicUIWnd<GUIWndRechargeShopItemUse, GUIMonoRechargeShopItemUse>.instance;
            waitUntil(() => buy.isShow);
            int diamonds = CurrencyMgr.instance.GetItemAllValue(SLGGame.RefData.EnumItemType.Diamond);
            WindowTestKit.Press(buy.wnd.btnBuy);
            waitUntil(() => ItemMgr.instance.GetItemCount(37) == 1 && CurrencyMgr.instance.GetItemAllValue(SLGGame.RefData.EnumItemType.Diamond) == diamonds - 20);
            selectShip();
            WindowTestKit.Press(information.wnd.btnRecall);
            WindowTestKit.Press(GUIWndGeneralConfirm.instance.wnd.btnConfirm);
            waitUntil(() => (team0 == MarchingStatus.BackCity || team0 == MarchingStatus.None) && ItemMgr.instance.GetItemCount(37) == 0);
            lock (host.world) Assert.True(host.gameServer.marchesOf(lord).All(m => m.getStageType() == (int)MarchingStatus.BackCity));
            Assert.Empty(faults);
        }

        [Fact]
        public void ANeighboursMarchOnTheCityShowsAsAnInvasionAndPlundersIt()
        {
            CurrencyMgr money = CurrencyMgr.instance;
            int gold = money.GetItemAllValue(SLGGame.RefData.EnumItemType.Gold);
            lock (host.world) Assert.Equal(0, host.gameServer.sendTeam(neighbour, 0, CharacterMgr.instance.Pos, MarchTypeEnum.OtherCastles));

            // the march list comes to the player it aims at: the main window's count; its invade button lists the march
            waitUntil(() => PlayerInvadeMgr.instance.playerInvadeList.Count == 1 && GUIWndMain.instance.wnd.txtInvadeNum.text == "1");
            WindowTestKit.Press(GUIWndMain.instance.wnd.btnInvade);
            GUIWndInvade invade = SLGBasicUIWnd<GUIWndInvade, GUIMonoInvade>.instance;
            waitUntil(() => invade.isShow);
            Assert.Contains(neighbour.name, WindowTestKit.ShownCopies(invade.wnd.InvadeGridMono.itemTemplate).Single().txtName.text);
            Assert.Empty(faults);

            // at the city, no team on its wall: it falls, the attacker carries off its load (gold first) and damages the wall; the report of the fall comes
            waitUntil(() => MailMgr.instance.mailInfoDic.Count == 1, 40);
            MailInfo report = MailMgr.instance.mailInfoDic.Values.Single();
            Assert.Equal((MailMainType.WarReport, (int)SLGGame.RefData.EnumBattleReport.PCAtkedBattle_Lose), (report.mailMainType, report.reportId));
            int lost;
            lock (host.world) lost = gold - lord.gold;
            Assert.True(lost > 0);
            waitUntil(() => money.GetItemAllValue(SLGGame.RefData.EnumItemType.Gold) == gold - lost);
            // its soldiers left damaged the wall, which recovers
            waitUntil(() => ((WallBuidlingModel)Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(EnumBuildingType.CityWall)).IsRecover);
            // it turns home: no invasion any more
            waitUntil(() => PlayerInvadeMgr.instance.playerInvadeList.Count == 0 && GUIWndMain.instance.wnd.txtInvadeNum.text == "0");
        }

        [Fact]
        public void TheSelectionsButtonsViewTheNeighbourCallBackAGatheringListTheCitysGarrisonAndGoHome()
        {
            // the neighbour's city: its view button asks the server about him (001_006) and shows him
            WindowTestKit.Press(select(neighbourCity).btnEnemyView);
            GUIWndPlayerInfoView view = SLGBasicUIWnd<GUIWndPlayerInfoView, GUIMonoPlayerInfoView>.instance;
            waitUntil(() => view.isShow);
            Assert.Equal((neighbour.name, neighbour.uid.ToString()), (view.wnd.txtPlayerName.text, view.wnd.txtPlayerID.text));
            view.hideWnd();

            // a team gathering at the resource point (one a second): the point's call-back button brings it home with what it gathered so far
            Vector2 point;
            lock (host.world)
            {
                point = CharacterMgr.instance.Pos + host.gameServer.resourceOffset;
                host.gameServer.gatherSpeed = 1;
            }
            WindowTestKit.Press(select(point).btnGather);
            GUIWndTeamExpedition expedition = GUIWndTeamExpedition.instance;
            WindowTestKit.RunUntil(() => expedition.isShow);
            WindowTestKit.Press(expedition.wnd.btnBattle);
            waitUntil(() => team0 == MarchingStatus.Collection && BattleTeamMgr.instance.GetMyMarchInfo(0).SeverMarchInfo?.getStageType() == (int)MarchingStatus.Collection);
            WindowTestKit.Press(select(point).btnCallBack);
            waitUntil(() => team0 == MarchingStatus.BackCity);
            lock (host.world) Assert.True(host.gameServer.resourcePoints[point].store > 5000 - 20);

            // a guild member's team garrisons the city: at it, on its wall (DefendFriend); the own city's garrison button lists it
            lock (host.world)
            {
                lord.guildId = host.world.createGuild(neighbour, "Allies").id;
                Assert.Equal(0, host.gameServer.sendTeam(neighbour, 0, CharacterMgr.instance.Pos, MarchTypeEnum.Garrison));
            }
            Func<MarchingStatus> friend = () => { lock (host.world) return (MarchingStatus)host.gameServer.marchesOf(neighbour).Single().getStageType(); };
            waitUntil(() => friend() == MarchingStatus.DefendFriend, 40);
            WindowTestKit.Press(select(CharacterMgr.instance.Pos).btnGarrisionInfo);
            GUIWndTeamGarrisonManage garrisons = SLGBasicUIWnd<GUIWndTeamGarrisonManage, GUIMonoTeamGarrisonManage>.instance;
            waitUntil(() => garrisons.isShow);
            Assert.Equal(neighbour.uid, WorldMapMgr.instance.MyGarrisonList.Single().getUid());
            Assert.False(GUIWndWorldMapSelect.instance.isShow);
            garrisons.hideWnd();
            Assert.Empty(faults);

            // the own city's home button: the city
            WindowTestKit.Press(select(CharacterMgr.instance.Pos).btnHome);
            waitUntil(() => WCGGUISceneMain.instance.viewType == SLGUIViewType.MAINCITY);
        }

        [Fact]
        public void ATeamGarrisonsAGuildMembersCityAndIsCalledBack()
        {
            // the player joins the neighbour's guild, goes home and back to the map: his city is an ally's (marches at ten cells a second)
            lock (host.world)
            {
                host.gameServer.marchSpeed = 10000;
                Guild allies = host.world.createGuild(neighbour, "Allies");
                allies.jobs[neighbour.uid] = (int)GuildJob.President;
                allies.joinTimes[neighbour.uid] = 0;
            }
            joinGuild(neighbour.guildId);
            WindowTestKit.Press(select(CharacterMgr.instance.Pos).btnHome);
            waitUntil(() => WCGGUISceneMain.instance.viewType == SLGUIViewType.MAINCITY);
            WindowTestKit.Press(GUIWndMain.instance.wnd.btnWorldMapBtn);
            waitUntil(() => WorldMapResource.instance.UserDic[neighbourCity].getGuildId() == neighbour.guildId);

            // his city's garrison button, the expedition's battle button (005_018): at his city team 0 defends it
            Assert.True(select(neighbourCity).goPlayerCityGuildMember.activeSelf);
            WindowTestKit.Press(select(neighbourCity).btnGarrisonCityGuildMember);
            GUIWndTeamExpedition expedition = GUIWndTeamExpedition.instance;
            WindowTestKit.RunUntil(() => expedition.isShow);
            WindowTestKit.Press(expedition.wnd.btnBattle);
            waitUntil(() => team0 == MarchingStatus.DefendFriend && MarchingPathCacheMgr.instance.GetDicMarchingPathGoCacheItem(CharacterMgr.instance.PlayerId, 0) == null, 40);

            // his city's call-back button: team 0 turns home
            WindowTestKit.Press(select(neighbourCity).btnCallBackCityGuildMember);
            waitUntil(() => team0 == MarchingStatus.BackCity || team0 == MarchingStatus.None);
            lock (host.world) Assert.True(host.gameServer.marchesOf(lord).All(m => m.getStageType() != (int)MarchingStatus.DefendFriend));
        }

        [Fact]
        public void ANeighboursCityScoutedSpedUpSendsItsReportAndTellsHim()
        {
            // the neighbour's city: its scout button asks the scout's time (12 cells: 12 s); the scout window's button sends it
            WindowTestKit.Press(select(neighbourCity).btnInvestigation);
            GUIWndMagicInfo scout = SLGBasicUIWnd<GUIWndMagicInfo, GUIMonoMagicInfo>.instance;
            waitUntil(() => scout.isShow);
            WindowTestKit.Press(scout.wnd.btnSure);
            waitUntil(() => InsightEyeMgr.instance.SpyInfoList.Count == 1);
            Assert.Equal(neighbourCity, InsightEyeMgr.instance.SpyInfoList.Values.Single().targetVec);
            lock (host.world) Assert.Equal((lord.uid, neighbour.uid), (host.gameServer.scouts.Single().spyUid, host.gameServer.scouts.Single().targetUid));

            // the main window's queue lists it; its speed-up, confirmed, spends the march speed-up (29): the rest goes twice as fast
            GUIMonoMain main = GUIWndMain.instance.wnd;
            if (!main.queueRootGo.activeSelf)
                WindowTestKit.Press(main.queueBtn);
            GuiMonoQueueItem row = main.queueItemList[0];
            waitUntil(() => row.gameObject.activeInHierarchy);
            Assert.Equal(SLGLanguageSqlite.instance.getLanguage("Reconnaissaning2", neighbourCity.x, neighbourCity.y), row.contentTxt.text);
            WindowTestKit.Press(row.speedBtn);
            waitUntil(() => GUIWndGeneralConfirm.instance.isShow);
            WindowTestKit.Press(GUIWndGeneralConfirm.instance.wnd.btnConfirm);
            waitUntil(() => InsightEyeMgr.instance.SpyInfoList.Values.Single().acceleCount == 1 && ItemMgr.instance.GetItemCount(29) == 0);
            lock (host.world) Assert.True(host.gameServer.scouts.Single().endTime - host.gameServer.scouts.Single().startTime <= 6);

            // at its end: off the list, the scout's report comes; the scouted neighbour has his
            waitUntil(() => MailMgr.instance.mailInfoDic.Count == 1, 40);
            Assert.Equal((int)SLGGame.RefData.EnumBattleReport.ScoutTerritory_Success, MailMgr.instance.mailInfoDic.Values.Single().reportId);
            Assert.Empty(InsightEyeMgr.instance.SpyInfoList);
            lock (host.world) Assert.Equal((int)SLGGame.RefData.EnumBattleReport.ScoutTerritoryBeSpied, host.gameServer.mailboxes[neighbour.uid].Values.Single().info.getReportId());

            // a second scout, with no march speed-up left: its speed-up offers General's MarchSpeedUpGoodId (one for 20 diamonds);
            // bought, the speed-up spends it
            WindowTestKit.Press(select(neighbourCity).btnInvestigation);
            waitUntil(() => scout.isShow);
            WindowTestKit.Press(scout.wnd.btnSure);
            waitUntil(() => InsightEyeMgr.instance.SpyInfoList.Count == 1 && row.gameObject.activeInHierarchy);
            WindowTestKit.Press(row.speedBtn);
            waitUntil(() => GUIWndGeneralConfirm.instance.isShow);
            WindowTestKit.Press(GUIWndGeneralConfirm.instance.wnd.btnConfirm);
            GUIWndRechargeShopItemUse buy = SLGBasicUIWnd<GUIWndRechargeShopItemUse, GUIMonoRechargeShopItemUse>.instance;
            waitUntil(() => buy.isShow);
            int diamonds = CurrencyMgr.instance.GetItemAllValue(SLGGame.RefData.EnumItemType.Diamond);
            WindowTestKit.Press(buy.wnd.btnBuy);
            waitUntil(() => ItemMgr.instance.GetItemCount(29) == 1 && CurrencyMgr.instance.GetItemAllValue(SLGGame.RefData.EnumItemType.Diamond) == diamonds - 20);
            WindowTestKit.Press(row.speedBtn);
            waitUntil(() => GUIWndGeneralConfirm.instance.isShow);
            WindowTestKit.Press(GUIWndGeneralConfirm.instance.wnd.btnConfirm);
            waitUntil(() => InsightEyeMgr.instance.SpyInfoList.Values.Single().acceleCount == 1 && ItemMgr.instance.GetItemCount(29) == 0);
            Assert.Empty(faults);
        }

        [Fact]
        public void AWorldCityIsViewedVisitedAndItsVisitorCalledBackWithItsGifts()
        {
            // world city 1's corner cell (520, 480); marches at ten cells a second
            Vector2 corner = new Vector2(520, 480);
            lock (host.world) host.gameServer.marchSpeed = 10000;
            WorldMapMgr.instance.GoToCoordinate(corner, false, true);
            WindowTestKit.Press(select(corner).btnWorldCityView);
            waitUntil(() => GUIWndWorldGridInfo.instance.isShow);
            Assert.Equal("Stonebridge", GUIWndWorldGridInfo.instance.wnd.txtTitleName.text);
            GUIWndWorldGridInfo.instance.hideWnd();

            // its visit button: the city's visits (005_044); the visit window's button, the team window's: team 0 sets out (005_046)
            WindowTestKit.Press(select(corner).visitBtn);
            GuiWndVisitCity visit = GuiWndVisitCity.instance;
            waitUntil(() => visit.isShow && visit.wnd.teamNumTxt.text == "0");
            // a city of no guild, a player of none: no double gifts of the city's own guild
            Assert.False(visit.wnd.goDoubleReward.activeSelf);
            // the attributes its visits count marked (strength and charm), the teams of a side that may visit it at once
            Assert.Equal(new[] { true, true, false }, visit.wnd.buffImgArray.Take(3).Select(i => i.gameObject.activeSelf));
            Assert.Equal("0/10", visit.wnd.otherCountTxt.text);
            WindowTestKit.Press(visit.wnd.visitBtn);
            waitUntil(() => GuiWndVisitTeamArrange.instance.isShow);
            Assert.Empty(faults);
            WindowTestKit.Press(GuiWndVisitTeamArrange.instance.wnd.visitBtn);
            waitUntil(() => team0 == MarchingStatus.Visiting, 40);

            // the visit window again: one team there, its check button lists it (005_045)
            visit.hideWnd();
            WindowTestKit.Press(select(corner).visitBtn);
            waitUntil(() => visit.isShow && visit.wnd.teamNumTxt.text == "1");
            WindowTestKit.Press(visit.wnd.checkBtn);
            waitUntil(() => GuiWndVisitTeam.instance.isShow);
            // its row: the team's hero of the most strength, intellect, physique and charm (the Storm Warden); the chest of a whole visit
            GuiMonoVisitTeamGridItem row = GuiWndVisitTeam.instance.wnd.teamItemArray[0];
            Assert.Contains(SLGLanguageSqlite.instance.GetLanguage("ActorName_9104"), row.heroIcon.txtName.text);
            Assert.Equal(SLGLanguageSqlite.instance.GetLanguage("Boxreward_02"), row.boxNameTxt.text);
            GuiWndVisitTeam.instance.hideWnd();
            visit.hideWnd();

            // the city's call-back button ends the visit: its report comes, the team turns home
            WindowTestKit.Press(select(corner).btnWorldCityCallBack);
            waitUntil(() => MailMgr.instance.mailInfoDic.Count == 1);
            Assert.Equal((int)SLGGame.RefData.EnumBattleReport.CityVisit_Gift_over, MailMgr.instance.mailInfoDic.Values.Single().reportId);
            waitUntil(() => team0 == MarchingStatus.BackCity || team0 == MarchingStatus.None);

            // the visit counted among the day's records (100_024); the day turns (the stand-in's daily reset, 100_035): the
            // records and the day's visits start again
            Assert.Equal(1, DailyRefreshMgr.instance.GetDailyRefreshValue(DailyRefreshValueType.WorldCityVisit));
            lock (host.world) host.gameServer.dailyReset();
            waitUntil(() => DailyRefreshMgr.instance.GetDailyRefreshValue(DailyRefreshValueType.WorldCityVisit) == 0);
            WindowTestKit.Press(select(corner).visitBtn);
            waitUntil(() => visit.isShow && visit.wnd.myToDayTimesTxt.text == "5/5");
        }

        [Fact]
        public void TheCityMovesToAChosenCellAndToARandomOne()
        {
            // the blank cell beside the city: its move button (a chosen move, 005_002): the city is there, on the map too
            Vector2 old = CharacterMgr.instance.Pos, cell = old + new Vector2(1, 0);
            WindowTestKit.Press(select(cell).btnMove);
            GC2GS.GC2GS_WorldCityUserInfo user = null;
            waitUntil(() => CharacterMgr.instance.Pos == cell && WorldMapResource.instance.UserDic.TryGetValue(cell, out user) && user.getUid() == lord.uid);
            Assert.False(WorldMapResource.instance.UserDic.ContainsKey(old));
            Assert.Equal(0, ItemMgr.instance.GetItemCount(4002));
            lock (host.world) Assert.Equal(cell, host.gameServer.cityCellOf(lord));

            // the backpack's random move (005_010): a free cell elsewhere
            WindowTestKit.Press(GUIWndMain.instance.wnd.btnBackpack);
            GUIWndBackpackView pack = SLGBasicUIWnd<GUIWndBackpackView, GUIMonoBackpackView>.instance;
            waitUntil(() => pack.isShow);
            WindowTestKit.Press(WindowTestKit.ShownCopies(pack.wnd.backpackGrid.itemTemplate).Single(c => c.name.text.Contains("Random Move")).btnSelect);
            Assert.True(pack.wnd.itemDetails.btnUse.activeSelf);
            WindowTestKit.Press(pack.wnd.itemDetails.btnUse);
            waitUntil(() => CharacterMgr.instance.Pos != cell && ItemMgr.instance.GetItemCount(4001) == 0);
            lock (host.world) Assert.Equal(CharacterMgr.instance.Pos, host.gameServer.cityCellOf(lord));

            // a move again, with no move item left: the tip says so, the city stays
            Vector2 moved = CharacterMgr.instance.Pos;
            WindowTestKit.Press(select(moved + new Vector2(1, 0)).btnMove);
            waitUntil(() => GUIWndTipMessage.instance.wnd?.txtContent.text == "Not enough Advanced Move");
            Assert.Equal(moved, CharacterMgr.instance.Pos);
        }

        [Fact]
        public void TheKingWindowShowsTheCapitalsWar()
        {
            // a war for the capital for an hour: the capital button's king window shows it (005_041) and its time left
            lock (host.world)
            {
                host.gameServer.capitalState = WorldCityBattleType.Fight;
                host.gameServer.capitalStateEnd = DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 3600;
            }
            WindowTestKit.Press(GUIWndMain.instance.wnd.btnCapital);
            waitUntil(() => GUIWndKing.instance.isShow && GUIWndKing.instance.wnd.txtCityState.text == "At war" && GUIWndKing.instance.wnd.goRemainTime.activeSelf);
        }

        [Fact]
        public void TheMiniMapMarksTheWorldCitiesAndGoesToOneTapped()
        {
            // the mini map button: the mini map, drawn in closer by two fingers (a village's mark shows close up)
            WindowTestKit.Press(GUIWndMain.instance.wnd.btnMiniMap);
            GUIWndMiniMap mini = SLGBasicUIWnd<GUIWndMiniMap, GUIMonoMiniMap>.instance;
            waitUntil(() => mini.isShow);
            Vector2 centre = new Vector2(Screen.width / 2f, Screen.height / 2f);
            fingers(TouchPhase.Began, centre - new Vector2(100, 0), centre + new Vector2(100, 0));
            for (int i = 1; i <= 5; i++)
                fingers(TouchPhase.Moved, centre - new Vector2(100 + 20 * i, 0), centre + new Vector2(100 + 20 * i, 0));
            fingers(TouchPhase.Ended, centre - new Vector2(200, 0), centre + new Vector2(200, 0));
            lift();
            Assert.True(MiniWorldMapMgr.instance.miniMapScale >= DmConstant.MiniMapMiddleScale);

            // world city 1's mark: its name and level; tapped, the city is chosen; the go-to button takes the map to its middle cell
            GUIMonoMiniCity mark = mini.wnd.miniMapImg.GetComponentsInChildren<GUIMonoMiniCity>().Single(m => m.gameObject.activeInHierarchy && m.lblName.text == "Stonebridge");
            Assert.Equal("1", mark.lblLv.text);
            WindowTestKit.Press(mark.btnCity);
            Assert.Equal("Stonebridge", mini.wnd.lblCityName.text);
            WindowTestKit.Press(mini.wnd.btnGoto);
            waitUntil(() => !mini.isShow && GUIWndWorldMapSelect.instance.isShow && GUIWndWorldMapSelect.instance.wnd.goWorldCity.activeSelf);
            Assert.Equal(new Vector2(519, 481), WorldMapMgr.instance.lastCenterCoordinate);
        }

        [Fact]
        public void AWorldCitysCellTappedInItsViewShowsTheTeamsGarrisonedThereAndIsGarrisonedByItsGuild()
        {
            // the neighbour's guild holds world city 1's middle cell (grid 5), where his team 0 garrisons; the player joins the guild,
            // goes home and back to the map (the city's cells as the server keeps them)
            Vector2 middle = new Vector2(519, 481);
            Guild allies;
            lock (host.world)
            {
                host.gameServer.marchSpeed = 10000;
                allies = host.world.createGuild(neighbour, "Allies");
                allies.code = "ALY";
                allies.jobs[neighbour.uid] = (int)GuildJob.President;
                allies.joinTimes[neighbour.uid] = 0;
                host.gameServer.worldCityOf(1).gridGuilds[5] = allies.id;
                Assert.Equal(0, host.gameServer.sendTeam(neighbour, 0, middle, MarchTypeEnum.GarrisonCity));
            }
            waitUntil(() => { lock (host.world) return host.gameServer.marchesOf(neighbour).Single().getStageType() == (int)MarchingStatus.DefendCity; });
            joinGuild(allies.id);
            WindowTestKit.Press(select(CharacterMgr.instance.Pos).btnHome);
            waitUntil(() => WCGGUISceneMain.instance.viewType == SLGUIViewType.MAINCITY);
            WindowTestKit.Press(GUIWndMain.instance.wnd.btnWorldMapBtn);
            waitUntil(() => WorldMapMgr.instance.isInit && WorldMapCityMgr.instance.WorldCityDic[1].gridInfoList[4].ownGuildId == allies.id);
            // (what the guild's windows logged on the way is theirs)
            lock (faults) faults.Clear();

            // the cell's view button: the city's cells; the middle one tapped asks the server (005_026): the neighbour's team there
            WorldMapMgr.instance.GoToCoordinate(middle, false, true);
            WindowTestKit.Press(select(middle).btnWorldCityView);
            GUIWndWorldGridInfo grid = GUIWndWorldGridInfo.instance;
            waitUntil(() => grid.isShow);
            grid.wnd.monoCityList[0].btnGridList[4].OnPointerClick(null);
            waitUntil(() => grid.wnd.txtGarrisonNum.text == "1/3");
            GUIMonoWorldGridGarrisonPlayerInfo garrison = grid.wnd.monoGarrisonPlayerList[0];
            Assert.Equal(("Cell 5", "2/2", neighbour.name), (grid.wnd.txtGridName.text, grid.wnd.txtArmyNum.text, garrison.txtGarrisonName.text));
            Assert.NotEqual("0", garrison.txtGarrisonPower.text);
            // the cell keeps its holder, the player's guild
            Assert.Equal("[ALY]Allies", grid.wnd.txtGuildName.text);
            grid.hideWnd();

            // its garrison button, the expedition's battle button: team 0 garrisons it (005_025) beside the neighbour's
            WindowTestKit.Press(select(middle).btnWorldCityGarrison);
            GUIWndTeamExpedition expedition = GUIWndTeamExpedition.instance;
            WindowTestKit.RunUntil(() => expedition.isShow);
            WindowTestKit.Press(expedition.wnd.btnBattle);
            waitUntil(() => team0 == MarchingStatus.DefendCity, 40);
            lock (host.world) Assert.Equal(2, host.gameServer.worldCityOf(1).garrisons[5].Count);
            Assert.Empty(faults);
        }

        [Fact]
        public void AWorldCitysCellAttackedFightsItsDefendersAndTheReportComes()
        {
            // the player joins the neighbour's guild (a world city is attacked for a guild)
            Guild allies;
            lock (host.world)
            {
                host.gameServer.marchSpeed = 10000;
                allies = host.world.createGuild(neighbour, "Allies");
                allies.code = "ALY";
                allies.jobs[neighbour.uid] = (int)GuildJob.President;
                allies.joinTimes[neighbour.uid] = 0;
            }
            joinGuild(allies.id);

            // world city 1's middle cell: its attack button, the expedition's battle button: team 0 sets out (005_024)
            Vector2 middle = new Vector2(519, 481);
            WorldMapMgr.instance.GoToCoordinate(middle, false, true);
            WindowTestKit.Press(select(middle).btnWorldCityAttack);
            GUIWndTeamExpedition expedition = GUIWndTeamExpedition.instance;
            WindowTestKit.RunUntil(() => expedition.isShow);
            WindowTestKit.Press(expedition.wnd.btnBattle);
            waitUntil(() => team0 != MarchingStatus.None);

            // there it fights the city's first defending team (200 soldiers against its few): the report of the lost fight comes,
            // the city keeps its defenders and its cell, the team turns home
            waitUntil(() => MailMgr.instance.mailInfoDic.Count == 1, 40);
            MailInfo report = MailMgr.instance.mailInfoDic.Values.Single();
            Assert.Equal((MailMainType.WarReport, (int)SLGGame.RefData.EnumBattleReport.WCNpcBattleLose_Army), (report.mailMainType, report.reportId));
            lock (host.world) Assert.Equal((0, false), (host.gameServer.worldCityOf(1).npcBeaten, host.gameServer.worldCityOf(1).gridGuilds.ContainsKey(5)));
            waitUntil(() => team0 == MarchingStatus.None, 40);
        }
    }
}
