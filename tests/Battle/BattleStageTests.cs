// The battle stages: a stage enters the battle scene, runs the battle with its views (actors, life
// bars, the battle window) and opens the result window when it is over. A level stage fights the
// player's team (its hero casting its skill from its portrait) against the level's monsters and
// shows the defeat; the result window's replay plays the battle's record, the skill cast on its
// frame, to the same end. A level the team wins is committed to the game server stand-in, which
// records it and answers its rewards and the hero's exp for the win window; a fresh login's level
// list shows the won level with its stars in the chapter window. A war report (the record of
// BattleRunTests' battle, run without views as a server runs it, delivered in its protocol form)
// replayed by the replay stage ends as its record did.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using GameServerStandIn;
using GarvaFen;
using GC2GS;
using Google.FlatBuffers;
using SLGBattle;
using SLGBattle.View;
using SLGGame;
using SLGGame.RefData;
using Tests.Protocol;
using UnityEngine;
using Xunit;

public class BattleStageTests : System.IDisposable
{
    /// <summary>
    /// The game's main camera once the game has started (its login chain is not run here): its
    /// mask plane and effect camera, the UI root; kept across scene loads, as LuaMainMono on it
    /// keeps it.
    /// </summary>
    class StartedMainCamera : WCGMainCameraMono
    {
        protected override void _onStart() { WCGCameraController.instance.setControlCamera(GetComponent<Camera>()); }
    }

    readonly string _m_actorBundle = Path.Combine(Application.streamingAssetsPath, "actor", "actor_1");
    readonly bool _m_refLoadAB = ALSOGlobalSetting.Instance.isRefLoadAB;

    public BattleStageTests()
    {
        EngineHost.Boot();
        BattleRunTests.WriteTables();
        CLRefDataModule.LoadRefData(() => CLRefDataModule.Init(null));
        EngineHost.Reset();
        ALSOGlobalSetting.Instance.isRefLoadAB = false;
        SLGGameCommonInfo.instance.init(null);
        // The actors' model bundle (ActorLvl's model 1): blank, the art is not here.
        Directory.CreateDirectory(Path.GetDirectoryName(_m_actorBundle));
        File.WriteAllBytes(_m_actorBundle, new byte[0]);
        // The life bar window's prefab names its two bars' kinds in the inspector.
        SLGGameResModule.instance.loadAssetBundle(WCGGGUIMonoBlood.assetPath, (_ok, _bundle) =>
        {
            WCGGGUIMonoBlood _blood = _bundle.load<WCGGGUIMonoBlood>(WCGGGUIMonoBlood.objName);
            _blood.selfHeroBloodBarUI.bar_type = BRIDAVEXBloodBarType.HERO_BLOOD;
            _blood.enemyHeroBloodBarUI.bar_type = BRIDAVEXBloodBarType.ENEMY_HERO_BLOOD;
        });

        GameObject _camera = new GameObject("Main Camera");
        _camera.SetActive(false);
        _camera.AddComponent<Camera>();
        StartedMainCamera _main = _camera.AddComponent<StartedMainCamera>();
        _main.maskPlane = new GameObject("MaskPlane", typeof(MeshRenderer));
        _main.maskPlane.transform.SetParent(_camera.transform);
        _main.effectCamera = new GameObject("Effect Camera").AddComponent<Camera>();
        _main.effectCamera.transform.SetParent(_camera.transform);
        _main.uiRootRectTrans = new GameObject("UIRoot", typeof(RectTransform)).GetComponent<RectTransform>();
        _main.uiRootRectTrans.SetParent(_camera.transform);
        Object.DontDestroyOnLoad(_camera);
        _camera.SetActive(true);
        EngineHost.RunFrame();
    }

    public void Dispose()
    {
        if (BattleControllerMono.IsValid())
            BattleControllerMono.Instance.DestroyBattle();
        SLGBattleScene.instance.quitScene();
        GUIWndBattle.instance.discard();
        WCGGGUIWndBlood.instance.discard();
        GUIWndLoading.instance.discard();
        GUIWndReplaySettlement.instance.discard();
        DMGGUIWndBattleResult.instance.discard();
        SLGBasicUIWnd<GUIWndChapter, GUIMonoChapter>.instance.discard();
        SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.discard();
        // No stage is left entered for the tests after this one.
        typeof(ALGameStageCore).GetField("_g_instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
        File.Delete(_m_actorBundle);
        // What LevelAndTeam set.
        HeroModule.BizHero.InitServerHero(new List<GC2GS_ActorInfo>());
        foreach (System.Type mgr in new[] { typeof(Singleton<BattleTeamMgr>), typeof(Singleton<CharacterMgr>), typeof(Singleton<LevelMgr>), typeof(Singleton<CurrencyMgr>) })
            mgr.GetField("_g_instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
        foreach (string table in new[] { "LevelDoc.bytes", "ChapterDoc.bytes", "SoliderDoc.bytes", "HeroStar.bytes" })
            File.Delete(Path.Combine(Application.streamingAssetsPath, CLRefDataModule.RefDataFolder, table));
        ALSOGlobalSetting.Instance.isRefLoadAB = _m_refLoadAB;
        Time.timeScale = 1f;
        EngineHost.Reset();
    }

    /// <summary>Runs frames until the battle is over; the frame it ended on.</summary>
    static int RunToOver(LogicContext _logic)
    {
        for (int i = 0; i < 3000 && _logic.battleState.BattleState != BattleState.Over; i++)
            EngineHost.RunFrame();
        Assert.Equal(BattleState.Over, _logic.battleState.BattleState);
        return (int)_logic.time.FrameCount;
    }

    /// <summary>How each actor ended: dead or alive, with the hp it kept.</summary>
    static List<string> Ends(LogicContext _logic)
    {
        return _logic.GetEntities().Where(e => e.hasActorInstance).OrderBy(e => e.actorInstance.InstanceId)
            .Select(e => e.actorInstance.InstanceId + (e.isActorDead ? " dead " : " alive ") + e.actorHp.Hp).ToList();
    }

    [Fact]
    public void AReportReplayedByTheReplayStageEndsAsItsRecordDidAndShowsItsResult()
    {
        var host = new GameObject("Battle Controller").AddComponent<BattleControllerMono>();
        host.QuickRun = true;
        host.CreateGuildBattle(9121, 9122);
        LogicContext logic = host.CurrentBattle.Contexts.logic;
        RunToOver(logic);
        BattleRecord record = host.CurrentBattle.Contexts.meta.replayData.RecordData;
        List<string> ends = Ends(logic);
        Assert.True(record.Head.Victory);
        Assert.Contains(ends, end => end.Contains(" dead "));

        // The report comes in the record's protocol form, read back as the arena and mail read it.
        var wire = new ALBasicProtocolPack.ALProtocolBuf();
        record.GetSerializableStruct().writeBuf(wire);
        var delivered = new US2FS.US2FS_BattleRecord();
        delivered.readPackage(wire.toArray());
        var report = new BattleRecord();
        report.InitBySerializableStruct(delivered);

        new ReplayBattleStage(report).enterStage();
        // The battle window opens when the fight starts.
        WindowTestKit.RunUntil(() => logic.battleState.BattleState == BattleState.Doing);
        Assert.True(GUIWndBattle.instance.isShow);
        Assert.Equal(record.Head.TotalFrameCount, RunToOver(logic));
        Assert.True(logic.battleState.Victory);
        Assert.Equal(ends, Ends(logic));
        // The settlement shows the win.
        WindowTestKit.RunUntil(() => GUIWndReplaySettlement.instance.isShow);
        Assert.True(GUIWndReplaySettlement.instance.wnd.goWin.activeSelf);
        Assert.False(GUIWndReplaySettlement.instance.wnd.goLose.activeSelf);
    }

    static void Table(string _file, FlatBufferBuilder _b)
    {
        File.WriteAllBytes(Path.Combine(Application.streamingAssetsPath, CLRefDataModule.RefDataFolder, _file), _b.SizedByteArray());
    }

    /// <summary>
    /// Level 9161 (its scene the first fight scene of chapter 1, whose normal levels are 9161 and
    /// 9162) is held by monster team 9121, level 9162 by team 9122 (its first pass gives 500 wood, then reward 1 each time); the
    /// player's (1001) team 0 is hero 9101 at _heroLevel leading _soldiers soldiers 9102, as the server
    /// sends them.
    /// </summary>
    static void LevelAndTeam(int _heroLevel, int _soldiers)
    {
        var b = new FlatBufferBuilder(128);
        var level = LevelDoc.CreateLevelDoc(b, id: 9161, monsterIdsListOffset: LevelDoc.CreateMonsterIdsListVector(b, new[] { 9121 }), sceneChapterId: 1);
        LevelDoc.StartFirstRewardVector(b, 1);
        StructCostMaterialList.CreateStructCostMaterialList(b, (int)EnumItemType.Wood, 500);
        var first = b.EndVector();
        var won = LevelDoc.CreateLevelDoc(b, id: 9162, monsterIdsListOffset: LevelDoc.CreateMonsterIdsListVector(b, new[] { 9122 }), reward: 1, sceneChapterId: 1, firstRewardOffset: first);
        LevelDocRefData.FinishLevelDocRefDataBuffer(b, LevelDocRefData.CreateLevelDocRefData(b, LevelDocRefData.CreateLevelDocsVector(b, new[] { level, won })));
        Table("LevelDoc.bytes", b);
        b = new FlatBufferBuilder(128);
        ChapterDoc.StartSceneFightVector(b, 1);
        StructCommonResource.CreateStructCommonResource(b, 4, 2);
        var scenes = b.EndVector();
        var stages = ChapterDoc.CreateNormalStagesVector(b, new[] { 9161, 9162 });
        ChapterDoc.StartChapterDoc(b);
        ChapterDoc.AddId(b, 1);
        ChapterDoc.AddSceneFight(b, scenes);
        ChapterDoc.AddNormalStages(b, stages);
        ChapterDoc.AddSceneChapter(b, StructCommonResource.CreateStructCommonResource(b, 4, 1));
        var chapter = ChapterDoc.EndChapterDoc(b);
        ChapterDocRefData.FinishChapterDocRefDataBuffer(b, ChapterDocRefData.CreateChapterDocRefData(b, ChapterDocRefData.CreateChapterDocsVector(b, new[] { chapter })));
        Table("ChapterDoc.bytes", b);
        b = new FlatBufferBuilder(64);
        SoliderDocRefData.FinishSoliderDocRefDataBuffer(b, SoliderDocRefData.CreateSoliderDocRefData(b, SoliderDocRefData.CreateSoliderDocsVector(b, new[] { SoliderDoc.CreateSoliderDoc(b, id: 9102) })));
        Table("SoliderDoc.bytes", b);
        b = new FlatBufferBuilder(64);
        HeroStarRefData.FinishHeroStarRefDataBuffer(b, HeroStarRefData.CreateHeroStarRefData(b, HeroStarRefData.CreateHeroStarsVector(b, new[] { HeroStar.CreateHeroStar(b, id: TransitionUtil.GetHeroStarID(9101, 0)) })));
        Table("HeroStar.bytes", b);
        CLRefDataModule.LoadRefData(() => CLRefDataModule.Init(null));

        var me = new GC2GS.p001_BasicOp.GC2GS_001_002_GetMyUserInfoRes();
        me.setUid(1001);
        Singleton<CharacterMgr>.instance.Init(me);
        var hero = new GC2GS_ActorInfo();
        hero.setRefId(9101);
        hero.setLevel(_heroLevel);
        hero.setRuneList(new List<GC2GS_RuneInfo>());
        hero.setEquipSid(new List<long>());
        HeroModule.BizHero.InitServerHero(new List<GC2GS_ActorInfo> { hero });
        var member = new GC2GS_TeamHeroInfo();
        member.setHeroId(9101);
        member.setArmyType(9102);
        member.setArmyQuanity(_soldiers);
        var team = new GC2GS_BattleTeamInfo();
        team.setHeroes(new List<GC2GS_TeamHeroInfo> { member });
        Singleton<BattleTeamMgr>.instance.SetTeams(new List<GC2GS_BattleTeamInfo> { team });
    }

    [Fact]
    public void ALevelStageLosesToItsMonstersShowsTheDefeatAndItsReplayEndsTheSame()
    {
        LevelAndTeam(1, 10);
        // The expedition window enters the level's stage with the chosen team.
        new NewBattleStage(9161, 0).enterStage();
        LogicContext logic = Contexts.sharedInstance.logic;
        WindowTestKit.RunUntil(() => logic.battleState.BattleState == BattleState.Doing);
        // The battle window shows the first of the level's one battleground; a life bar is over
        // each of the three heroes (the player's and the two monsters).
        Assert.True(GUIWndBattle.instance.isShow);
        Assert.Equal("1/1", GUIWndBattle.instance.wnd.txtWave.text);
        Assert.Equal(3, WindowTestKit.ShownCopies(WCGGGUIWndBlood.instance.wnd.selfHeroBloodBarUI.monoBloodBar).Count);
        // The hero starts with full rage: once it fights a monster, its portrait casts its
        // active skill, a command the record keeps, and the rage is spent.
        LogicEntity hero = logic.GetEntitiesWithActorInstanceComp(Comp.Attacker).Single();
        WindowTestKit.RunUntil(() => hero.attacktarget.AttackTargetId != 0);
        WindowTestKit.Press(GUIWndBattle.instance.wnd.gUIMonoBattleHeroItem[0].btnHeroSkill);
        EngineHost.RunFrame();
        Assert.Single(Contexts.sharedInstance.meta.replayData.RecordData.Data);
        Assert.Equal(0, (int)hero.actorSp.Sp);
        int over = RunToOver(logic);
        Assert.False(logic.battleState.Victory);
        List<string> ends = Ends(logic);
        Assert.Contains(ends, end => end.Contains(" dead "));
        WindowTestKit.RunUntil(() => DMGGUIWndBattleResult.instance.isShow);
        DMGGUIMonoBattleResult result = DMGGUIWndBattleResult.instance.wnd;
        Assert.True(result.imagefaild.activeSelf);
        Assert.False(result.imagewin.activeSelf);
        Assert.DoesNotContain(result.goStartList, star => star.activeSelf);

        // Its replay button plays the battle's record again, to the same end.
        WindowTestKit.Press(result.btnReplay);
        WindowTestKit.RunUntil(() => logic.battleState.BattleState == BattleState.Doing);
        Assert.False(DMGGUIWndBattleResult.instance.isShow);
        Assert.Equal(over, RunToOver(logic));
        Assert.False(logic.battleState.Victory);
        Assert.Equal(ends, Ends(logic));
        WindowTestKit.RunUntil(() => DMGGUIWndBattleResult.instance.isShow);
        Assert.True(result.imagefaild.activeSelf);
    }

    /// <summary>Logs _user in to the server stand-in with hero 9101 (level 5) as its team 0 and wins level 9162 with it.</summary>
    static Account WinLevel(GameServerHost _host, string _user)
    {
        WCGGSClientListener.reloginKey = null;
        new LoginClient("127.0.0.1", _host.loginPort, _user, "pw").start();
        WindowTestKit.RunUntil(() => WCGGSClientListener.instance != null && WCGGSClientListener.instance.getClientStat() == ClientStat.LOGIN);
        Account account = _host.world.accountsByUser[_user];
        lock (_host.world)
        {
            _host.gameServer.heroes[account.uid] = new Dictionary<int, PlayerHero> { { 9101, new PlayerHero { level = 5 } } };
            _host.gameServer.teams[account.uid] = new Dictionary<int, List<int>> { { 0, new List<int> { 9101 } } };
        }
        LevelAndTeam(5, 30);

        new NewBattleStage(9162, 0).enterStage();
        LogicContext logic = Contexts.sharedInstance.logic;
        WindowTestKit.RunUntil(() => logic.battleState.BattleState == BattleState.Doing);
        RunToOver(logic);
        Assert.True(logic.battleState.Victory);
        // The win goes to the server, whose answer opens the result window.
        WindowTestKit.RunUntil(() => DMGGUIWndBattleResult.instance.isShow);
        return account;
    }

    [Fact]
    public void ALevelStageItsTeamWinsShowsItsStarsAndTheRewardsTheServerAnswered()
    {
        var host = new GameServerHost("127.0.0.1", 0, 0);
        try
        {
            Account account = WinLevel(host, "levellord");
            // The result window: three stars (the team lost no hero), the first pass's wood and
            // the drop, and the hero's exp.
            DMGGUIMonoBattleResult result = DMGGUIWndBattleResult.instance.wnd;
            Assert.True(result.imagewin.activeSelf);
            Assert.False(result.imagefaild.activeSelf);
            Assert.Equal(3, result.goStartList.Count(star => star.activeSelf));
            WindowTestKit.RunUntil(() => result.goScrollItem.activeSelf);
            var rewards = WindowTestKit.ShownCopies(result.gUIMonoItemReceiveGrid.itemTemplate);
            Assert.Equal(3, rewards.Count);
            Assert.True(rewards[0].txtTip.gameObject.activeSelf);
            Assert.Equal("500", rewards[0].monobackpackItem.number.text);
            var hero = WindowTestKit.ShownCopies(result.monoHeroUpgradeGrid.itemTemplate).Single();
            Assert.Equal("+50", hero.txtExp.text);
            lock (host.world)
            {
                Assert.Equal(3, host.gameServer.levels[account.uid][9162].getStar());
                Assert.Equal(1500, account.wood);
                int stone = account.stone - 1000;
                Assert.Contains(rewards, r => r.monobackpackItem.number.text == stone.ToString());
                Assert.InRange(stone, 80, 120);
                Assert.Equal(50, host.gameServer.heroes[account.uid][9101].exp);
            }
        }
        finally
        {
            WCGGSClientListener.instance?.logout();
            host.Dispose();
        }
    }

    [Fact]
    public void AFreshLoginsLevelListShowsTheWonLevelWithItsStarsInTheChapterWindow()
    {
        var host = new GameServerHost("127.0.0.1", 0, 0);
        try
        {
            Account account = WinLevel(host, "chapterlord");
            // The rewarded wood and stone reached the player's resources.
            int wood, stone;
            lock (host.world)
            {
                wood = account.wood;
                stone = account.stone;
            }
            WindowTestKit.RunUntil(() => Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Stone) == stone);
            Assert.Equal(1500, wood);
            Assert.Equal(wood, Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Wood));

            // A fresh login: the client knows no level until the server's list comes.
            WCGGSClientListener.instance.logout();
            typeof(Singleton<LevelMgr>).GetField("_g_instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            WCGGSClientListener.reloginKey = null;
            new LoginClient("127.0.0.1", host.loginPort, "chapterlord", "pw").start();
            WindowTestKit.RunUntil(() => Singleton<LevelMgr>.instance.GetLevelProgress(9162) != null);
            Assert.Null(Singleton<LevelMgr>.instance.GetLevelProgress(9161));

            // The main window's level button opens the chapter: level 9162 passed with its three
            // stars, level 9161 open to fight.
            GUIWndMain main = SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance;
            main.showWnd();
            WindowTestKit.RunUntil(() => main.isShow && main.wnd != null);
            WindowTestKit.Press(main.wnd.btnLevel);
            GUIWndChapter chapter = SLGBasicUIWnd<GUIWndChapter, GUIMonoChapter>.instance;
            WindowTestKit.RunUntil(() => chapter.isShow && chapter.wnd != null);
            GUIMonoSubLevel[] levels = chapter.wnd.GetComponentsInChildren<GUIMonoSubLevel>();
            GUIMonoSubLevel won = levels.Single(l => l.name == "Level_9162"), first = levels.Single(l => l.name == "Level_9161");
            Assert.True(won.goPassed.activeSelf);
            Assert.Equal(3, won.goStars.Count(star => star.activeSelf));
            Assert.False(first.goPassed.activeSelf);
            Assert.False(first.goLock.activeSelf);
            Assert.Equal("3/15", chapter.wnd.txtStarsProgress.text);
        }
        finally
        {
            WCGGSClientListener.instance?.logout();
            host.Dispose();
        }
    }
}
