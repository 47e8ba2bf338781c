// The battle stages: a stage enters the battle scene, runs the battle with its views (actors, life
// bars, the battle window) and opens the result window when it is over. A new player, logged in to
// the game server stand-in, goes from the main window's level button to the chapter, a level and
// the expedition window: an empty team shows the "no hero" tip and starts nothing; its team 0 (the
// heroes the tables give a new player) fights the level, the win is committed to the stand-in, which
// records it and answers its rewards and the heroes' exp for the win window, the rewards reach the
// player, and a fresh login's level list shows the won level with its stars in the chapter window,
// whose first star box lists its reward, is claimed once and shows claimed. The win takes the level's
// energy; the three-star level's sweeps, once and several times, open their results and take theirs,
// and a fight without energy is refused by the level window and the stand-in. After a win the level window's
// energy button shows the time to the next point, which the stand-in gives back at its interval.
// In the first level the first hero's portrait casts its active skill, whose bleeding ticks on the
// monster archer with its icon over the archer's life bar; the result window's replay plays the won
// battle's record, the skill cast on its frame and the archer's arrows, to the same end. A level stage
// its team loses shows the defeat. A war report (the record of
// BattleRunTests' battle, run without views as a server runs it, delivered in its protocol form)
// replayed by the replay stage ends as its record did.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using GameServerStandIn;
using GarvaFen;
using GC2GS;
using SLGBattle;
using SLGBattle.View;
using SLGGame;
using SLGGame.RefData;
using Tests.Protocol;
using UnityEngine;
using Xunit;

public class BattleStageTests : System.IDisposable
{
    /// <summary>The game's main camera once the game has started (its login chain is not run here).</summary>
    class StartedMainCamera : WCGMainCameraMono
    {
        protected override void _onStart() { WCGCameraController.instance.setControlCamera(GetComponent<Camera>()); }
    }

    readonly bool _m_refLoadAB = ALSOGlobalSetting.Instance.isRefLoadAB;

    public BattleStageTests()
    {
        EngineHost.Boot();
        // The tables that register after the first scene (the buffs') have, as at the game's start, before the ref data loads.
        EngineHost.RunFrame();
        CLRefDataModule.LoadRefData(() => CLRefDataModule.Init(null));
        EngineHost.Reset();
        ALSOGlobalSetting.Instance.isRefLoadAB = false;
        SLGGameCommonInfo.instance.init(null);

        StartMainCamera();
        EngineHost.RunFrame();
    }

    /// <summary>
    /// The game's main camera once the game has started: its mask plane and effect camera, the UI
    /// root and the flying items' root under it; kept across scene loads, as LuaMainMono on it keeps it.
    /// </summary>
    internal static void StartMainCamera()
    {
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
        _main.flyItemRoot = new GameObject("FlyItemRoot", typeof(RectTransform));
        _main.flyItemRoot.transform.SetParent(_main.uiRootRectTrans, false);
        Object.DontDestroyOnLoad(_camera);
        _camera.SetActive(true);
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
        // No stage is left entered, nor its music playing, for the tests after this one.
        Singleton<PlayAudioMgr>.instance.stopBackgroundMusic(false);
        typeof(ALGameStageCore).GetField("_g_instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
        SLGBasicUIWnd<GUIWndDungeonInfo, GUIMonoDungeonInfo>.instance.discard();
        SLGBasicUIWnd<GUIWndRushResult, GUIMonoRushResult>.instance.discard();
        SLGBasicUIWnd<GUIWndChapterBagInfo, GUIMonoChapterBagInfo>.instance.discard();
        GUIAddSceneItemReceive.instance.quitScene();
        SLGBasicUIWnd<GUIWndItemUse, GUIMonoItemUse>.instance.discard();
        GUIWndTeamExpedition.instance.discard();
        GUIWndTipMessage.instance.discard();
        WCGGSClientListener.instance?.logout();
        _m_host?.Dispose();
        // What the logins set.
        HeroModule.BizHero.InitServerHero(new List<GC2GS_ActorInfo>());
        foreach (System.Type mgr in new[] { typeof(Singleton<BattleTeamMgr>), typeof(Singleton<CharacterMgr>), typeof(Singleton<LevelMgr>), typeof(Singleton<CurrencyMgr>) })
            mgr.GetField("_g_instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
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

    GameServerHost _m_host;

    /// <summary>Logs _user in to a game server stand-in as a new player; its heroes and teams come after the login.</summary>
    Account Login(string _user)
    {
        _m_host = _m_host ?? new GameServerHost("127.0.0.1", 0, 0);
        return FreshLogin(_m_host, _user);
    }

    /// <summary>Logs _user in to _host, the client's heroes and teams as a fresh start has them (none), until the server's come.</summary>
    internal static Account FreshLogin(GameServerHost _host, string _user)
    {
        StartChainTests._fresh(typeof(Singleton<BattleTeamMgr>));
        HeroModule.BizHero.InitServerHero(new List<GC2GS_ActorInfo>());
        WCGGSClientListener.reloginKey = null;
        new LoginClient("127.0.0.1", _host.loginPort, _user, "pw").start();
        WindowTestKit.RunUntil(() => Singleton<BattleTeamMgr>.instance.GetBattleTeamInfo(0) != null && HeroModule.BizHero.GetDataHeroList().Count > 0);
        lock (_host.world)
            return _host.world.accountsByUser[_user];
    }

    [Fact]
    public void ALevelStageLostToItsMonstersShowsTheDefeat()
    {
        Login("loselord");
        // The expedition window enters the level's stage (9162: two monsters of level 20) with the chosen team.
        new NewBattleStage(9162, 0).enterStage();
        LogicContext logic = Contexts.sharedInstance.logic;
        WindowTestKit.RunUntil(() => logic.battleState.BattleState == BattleState.Doing);
        // The battle window shows the first of the level's one battleground; a life bar is over
        // each of the four heroes (the player's two and the two monsters).
        Assert.True(GUIWndBattle.instance.isShow);
        Assert.Equal("1/1", GUIWndBattle.instance.wnd.txtWave.text);
        Assert.Equal(4, WindowTestKit.ShownCopies(WCGGGUIWndBlood.instance.wnd.selfHeroBloodBarUI.monoBloodBar).Count);
        RunToOver(logic);
        Assert.False(logic.battleState.Victory);
        Assert.Contains(Ends(logic), end => end.Contains(" dead "));
        WindowTestKit.RunUntil(() => DMGGUIWndBattleResult.instance.isShow);
        DMGGUIMonoBattleResult result = DMGGUIWndBattleResult.instance.wnd;
        Assert.True(result.imagefaild.activeSelf);
        Assert.False(result.imagewin.activeSelf);
        Assert.DoesNotContain(result.goStartList, star => star.activeSelf);
    }

    [Fact]
    public void AWonLevelsResultWindowReplaysItsRecordToTheSameEnd()
    {
        Login("replaylord");
        DMGGUIMonoBattleResult result = WinWithTeam0(FirstLevelsExpedition());
        LogicContext logic = Contexts.sharedInstance.logic;
        BattleRecord record = Contexts.sharedInstance.meta.replayData.RecordData;
        List<string> ends = Ends(logic);

        // Its replay button plays the battle's record again (the portrait's cast on its frame, the
        // archer's arrows), to the same end.
        NoExceptionLogged(() =>
        {
            WindowTestKit.Press(result.btnReplay);
            WindowTestKit.RunUntil(() => logic.battleState.BattleState == BattleState.Doing);
            Assert.False(DMGGUIWndBattleResult.instance.isShow);
            WindowTestKit.RunUntil(ArrowShown);
            Assert.Equal(record.Head.TotalFrameCount, RunToOver(logic));
        });
        Assert.True(logic.battleState.Victory);
        Assert.Equal(ends, Ends(logic));
        WindowTestKit.RunUntil(() => DMGGUIWndBattleResult.instance.isShow);
        Assert.True(result.imagewin.activeSelf);
    }

    /// <summary>The main window, and the tip window the main scene shows (as a fresh start has them: an earlier test's are gone with its scene).</summary>
    internal static GUIWndMain ShowMainWindow()
    {
        GUIWndTipMessage.instance.discard();
        GUIWndTipMessage.instance.showWnd();
        GUIWndMain main = SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance;
        main.discard();
        main.showWnd();
        WindowTestKit.RunUntil(() => main.isShow && main.wnd != null);
        return main;
    }

    /// <summary>The main window's level button: the chapter window.</summary>
    static GUIWndChapter OpenChapter()
    {
        WindowTestKit.Press(ShowMainWindow().wnd.btnLevel);
        GUIWndChapter chapter = SLGBasicUIWnd<GUIWndChapter, GUIMonoChapter>.instance;
        WindowTestKit.RunUntil(() => chapter.isShow && chapter.wnd != null);
        return chapter;
    }

    /// <summary>Main window, level button, chapter 1's first level: its level window.</summary>
    static GUIWndDungeonInfo FirstLevel()
    {
        GUIMonoSubLevel level = OpenChapter().wnd.GetComponentsInChildren<GUIMonoSubLevel>().Single(l => l.name == "Level_9161");
        WindowTestKit.Press(level.btnGo);
        GUIWndDungeonInfo dungeon = SLGBasicUIWnd<GUIWndDungeonInfo, GUIMonoDungeonInfo>.instance;
        WindowTestKit.RunUntil(() => dungeon.isShow);
        return dungeon;
    }

    /// <summary>Main window, level button, chapter 1's first level, its fight button: the expedition window on team 0.</summary>
    static GUIWndTeamExpedition FirstLevelsExpedition()
    {
        WindowTestKit.Press(FirstLevel().wnd.btnFight);
        GUIWndTeamExpedition expedition = GUIWndTeamExpedition.instance;
        WindowTestKit.RunUntil(() => expedition.isShow);
        Assert.True(expedition.wnd.goBattle.activeSelf);
        Assert.Equal(0, expedition.SelectTeam);
        return expedition;
    }

    /// <summary>Runs _run, which logs no exception.</summary>
    static void NoExceptionLogged(System.Action _run)
    {
        List<string> faults = new List<string>();
        Application.LogCallback onLog = (_condition, _stack, _type) => { if (_condition.Contains("Exception")) lock (faults) faults.Add(_condition); };
        Application.logMessageReceived += onLog;
        try
        {
            _run();
        }
        finally
        {
            Application.logMessageReceived -= onLog;
        }
        Assert.Empty(faults);
    }

    /// <summary>An arrow of the monster archer is drawn (its effect under the actors' views).</summary>
    static bool ArrowShown()
    {
        return BattleControllerMono.Instance.ActorViewRoot.Cast<Transform>().Any(t => t.gameObject.activeSelf && t.GetComponent<WCGSfxMono>() != null);
    }

    /// <summary>
    /// The expedition's team 0 fights the level and wins, its views (the monster archer's arrows too)
    /// shown without a fault: the first hero starts with full rage, and once it fights the archer its
    /// portrait casts its active skill (a command the record keeps), whose bleeding deals its 20 to the
    /// archer every half second, the debuff's icon over the archer's life bar. The server's answer opens
    /// the result window.
    /// </summary>
    static DMGGUIMonoBattleResult WinWithTeam0(GUIWndTeamExpedition _expedition)
    {
        WindowTestKit.Press(_expedition.wnd.teamListItemList[0].btnTeam);
        WindowTestKit.Press(_expedition.wnd.btnBattleLevel);
        WindowTestKit.RunUntil(() => ALGameStageCore.instance.curGameStage is NewBattleStage);
        LogicContext logic = Contexts.sharedInstance.logic;
        WindowTestKit.RunUntil(() => logic.battleState.BattleState == BattleState.Doing);
        LogicEntity hero = logic.GetEntitiesWithActorInstanceComp(Comp.Attacker).OrderBy(e => e.actorInstance.InstanceId).First();
        LogicEntity archer = logic.GetEntitiesWithActorInstanceComp(Comp.Defender).Single(e => e.actorInstance.ActorRef.ActorType == EnumActorType.HERO);
        // The life bars (both sides' are copies of like-named templates) that show the debuff's icon.
        System.Func<int> barsWithIcon = () => WindowTestKit.ShownCopies(WCGGGUIWndBlood.instance.wnd.selfHeroBloodBarUI.monoBloodBar)
            .Count(bar => bar.imgBuffIcon[0].gameObject.activeSelf && !bar.imgBuffIcon[1].gameObject.activeSelf);
        List<int> bleeding = new List<int>();
        Entitas.IGroup<LogicEntity> wounds = logic.GetGroup(LogicMatcher.Wound);
        Entitas.GroupChanged<LogicEntity> onWound = (_group, _e, _index, _component) =>
        {
            if (_e.wound.HurtTipType == BRIDAVEXSpecialHurtTipType.BLEED && _e.wound.InjuredInstanceId == archer.actorInstance.InstanceId)
                bleeding.Add((int)_e.wound.DamageValue);
        };
        NoExceptionLogged(() =>
        {
            WindowTestKit.RunUntil(() => hero.attacktarget.AttackTargetId != 0);
            Assert.Equal(0, barsWithIcon());
            wounds.OnEntityAdded += onWound;
            try
            {
                WindowTestKit.Press(GUIWndBattle.instance.wnd.gUIMonoBattleHeroItem[0].btnHeroSkill);
                EngineHost.RunFrame();
                Assert.Single(Contexts.sharedInstance.meta.replayData.RecordData.Data);
                Assert.Equal(0, (int)hero.actorSp.Sp);
                WindowTestKit.RunUntil(() => bleeding.Count >= 2);
            }
            finally
            {
                wounds.OnEntityAdded -= onWound;
            }
            Assert.All(bleeding, wound => Assert.Equal(20, wound));
            Assert.Equal(1, barsWithIcon());
            RunToOver(logic);
        });
        Assert.True(logic.battleState.Victory);
        WindowTestKit.RunUntil(() => DMGGUIWndBattleResult.instance.isShow);
        return DMGGUIWndBattleResult.instance.wnd;
    }

    [Fact]
    public void ANewPlayerFightsTheFirstLevelFromTheMainWindowWithItsTeamAndTheWinIsRewarded()
    {
        Account account = Login("levellord");
        GUIWndTeamExpedition expedition = FirstLevelsExpedition();

        // Team 1 has no hero: the fight shows the tip and starts nothing.
        WindowTestKit.Press(expedition.wnd.teamListItemList[1].btnTeam);
        Assert.Equal(1, expedition.SelectTeam);
        WindowTestKit.Press(expedition.wnd.btnBattleLevel);
        Assert.Equal(SLGLanguageSqlite.instance.getLanguage("TeamNoHero"), GUIWndTipMessage.instance.wnd.txtContent.text);
        for (int i = 0; i < 10; i++)
            EngineHost.RunFrame();
        Assert.IsNotType<NewBattleStage>(ALGameStageCore.instance?.curGameStage);

        // Team 0, the new player's two heroes with 10 soldiers each, wins: three stars (the team
        // lost no hero), the first pass's wood, the drop and the heroes' exp.
        Assert.Equal(2, Singleton<BattleTeamMgr>.instance.GetBattleTeamInfo(0).GetBattleTeamHeroCount());
        Assert.Equal(20f, Singleton<BattleTeamMgr>.instance.GetBattleTeamInfo(0).TotalTroops);
        DMGGUIMonoBattleResult result = WinWithTeam0(expedition);
        Assert.True(result.imagewin.activeSelf);
        Assert.Equal(3, result.goStartList.Count(star => star.activeSelf));
        WindowTestKit.RunUntil(() => result.goScrollItem.activeSelf);
        var rewards = WindowTestKit.ShownCopies(result.gUIMonoItemReceiveGrid.itemTemplate);
        Assert.Equal(3, rewards.Count);
        Assert.Equal("500", rewards[0].monobackpackItem.number.text);
        var heroes = WindowTestKit.ShownCopies(result.monoHeroUpgradeGrid.itemTemplate);
        Assert.Equal(2, heroes.Count);
        Assert.All(heroes, hero => Assert.Equal("+50", hero.txtExp.text));
        int wood, stone;
        lock (_m_host.world)
        {
            Assert.Equal(3, _m_host.gameServer.levels[account.uid][9161].getStar());
            Assert.Equal(50, _m_host.gameServer.heroes[account.uid][9101].exp);
            wood = account.wood;
            stone = account.stone;
        }
        // The rewards reach the player's resources.
        Assert.Equal(1500, wood);
        Assert.InRange(stone - 1000, 80, 120);
        WindowTestKit.RunUntil(() => Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Stone) == stone);
        Assert.Equal(wood, Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Wood));
    }

    /// <summary>The level window's sweep button (_button): the sweep result, skipped to its end, and its rows shown (one a fight, each with its team exp).</summary>
    static List<GUIMonoSubRushResult> Sweep(GameObject _button)
    {
        GUIWndRushResult rush = SLGBasicUIWnd<GUIWndRushResult, GUIMonoRushResult>.instance;
        WindowTestKit.Press(_button);
        WindowTestKit.RunUntil(() => rush.isShow);
        WindowTestKit.Press(rush.wnd.btnClose);
        List<GUIMonoSubRushResult> rows = rush.wnd.monoItemList.Where(row => row.gameObject.activeSelf).ToList();
        Assert.All(rows, row => Assert.Equal("+50", row.txtExp.text));
        WindowTestKit.Press(rush.wnd.btnClose);
        Assert.False(rush.isShow);
        return rows;
    }

    [Fact]
    public void AWonLevelTakesItsEnergyItsSweepsOpenTheirRewardsAndAFightWithoutEnergyIsRefused()
    {
        Account account = Login("sweeplord");
        WinWithTeam0(FirstLevelsExpedition());
        // The win took level 9161's 5 energy, at the stand-in and the client.
        lock (_m_host.world)
            Assert.Equal(45, account.energy);
        Assert.Equal(45, Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Energy));

        // At three stars the level window shows the sweeps; one sweep lists one fight's drop and
        // takes its energy; the several sweeps, as many as the attempts, the energy and General's
        // SweepLimit (5) allow, list theirs, until the energy is spent.
        GUIWndDungeonInfo dungeon = FirstLevel();
        Assert.True(dungeon.wnd.goSweepBtn.activeSelf);
        Assert.Single(Sweep(dungeon.wnd.btnSweep));
        Assert.Equal("40 / 60", dungeon.wnd.txtEnergy.text);
        Assert.Equal("5", dungeon.wnd.txtMultiSweep.text);
        Assert.Equal(5, Sweep(dungeon.wnd.btnMultiSweep).Count);
        Assert.Equal("3", dungeon.wnd.txtMultiSweep.text);
        Assert.Equal(3, Sweep(dungeon.wnd.btnMultiSweep).Count);
        Assert.Equal("0 / 60", dungeon.wnd.txtEnergy.text);
        int stone;
        lock (_m_host.world)
        {
            Assert.Equal(0, account.energy);
            Assert.Equal(10, _m_host.gameServer.levels[account.uid][9161].getAttempts());
            stone = account.stone;
        }
        // The sweeps' stone (80 to 120 a fight, after the win's) reached the player.
        Assert.InRange(stone - 1000, 9 * 80, 9 * 120);
        WindowTestKit.RunUntil(() => Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Stone) == stone);

        // Without the energy the fight button offers energy instead of the team, and the stand-in
        // refuses a won fight's commit.
        WindowTestKit.Press(dungeon.wnd.btnFight);
        Assert.True(SLGBasicUIWnd<GUIWndItemUse, GUIMonoItemUse>.instance.isShow);
        int refused = -1;
        Singleton<LevelMgr>.instance.Send_GCWriter_016_006_LevelCommit(0, 3, 9161, 0, new List<CheckAttrValue>(), new List<CheckAttrValue>(), code => refused = code);
        WindowTestKit.RunUntil(() => refused != -1);
        Assert.Equal(3, refused);
    }

    [Fact]
    public void AfterAWonLevelTheEnergyWindowShowsTheTimeToTheNextPointAndTheEnergyComesBackAPointAtATime()
    {
        // The stand-in gives a point of energy back every 3 seconds below the cap (VIP 0's 60).
        _m_host = new GameServerHost("127.0.0.1", 0, 0);
        _m_host.gameServer.energyRestoreSec = 3;
        Account account = Login("restorelord");
        WinWithTeam0(FirstLevelsExpedition());

        // The level window's energy button: the item use window shows the energy and the time to its next point.
        WindowTestKit.Press(FirstLevel().wnd.btnEnergy);
        GUIMonoItemUse use = SLGBasicUIWnd<GUIWndItemUse, GUIMonoItemUse>.instance.wnd;
        int energy = Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Energy);
        Assert.InRange(energy, 45, 59);
        Assert.Equal(energy + " / 60", use.txtAll.text);
        Assert.Matches("^00:00:0[0-3]$", use.txtNext.text);
        // At the interval's end the energy rises by one at the client and the stand-in, the next point an interval away.
        WindowTestKit.RunUntil(() => use.txtAll.text == (energy + 1) + " / 60");
        Assert.Matches("^00:00:0[12]$", use.txtNext.text);
        lock (_m_host.world)
            Assert.Equal(energy + 1, account.energy);
    }

    [Fact]
    public void AFreshLoginsLevelListShowsTheWonLevelWithItsStarsInTheChapterWindow()
    {
        Login("chapterlord");
        WinWithTeam0(FirstLevelsExpedition());

        // A fresh login: the client knows no level until the server's list comes.
        WCGGSClientListener.instance.logout();
        typeof(Singleton<LevelMgr>).GetField("_g_instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
        SLGBasicUIWnd<GUIWndChapter, GUIMonoChapter>.instance.discard();
        WCGGSClientListener.reloginKey = null;
        new LoginClient("127.0.0.1", _m_host.loginPort, "chapterlord", "pw").start();
        WindowTestKit.RunUntil(() => Singleton<LevelMgr>.instance.GetLevelProgress(9161) != null);
        Assert.Null(Singleton<LevelMgr>.instance.GetLevelProgress(9162));

        // The main window's level button opens the chapter: level 9161 passed with its three
        // stars, level 9162 after it open to fight.
        GUIMonoSubLevel[] levels = OpenChapter().wnd.GetComponentsInChildren<GUIMonoSubLevel>();
        GUIMonoSubLevel won = levels.Single(l => l.name == "Level_9161"), next = levels.Single(l => l.name == "Level_9162");
        Assert.True(won.goPassed.activeSelf);
        Assert.Equal(3, won.goStars.Count(star => star.activeSelf));
        Assert.False(next.goPassed.activeSelf);
        Assert.False(next.goLock.activeSelf);
        GUIMonoChapter chapter = SLGBasicUIWnd<GUIWndChapter, GUIMonoChapter>.instance.wnd;
        Assert.Equal("3/15", chapter.txtStarsProgress.text);

        // Its first star box, reached at three stars, waits to be claimed; it lists its 500 wood,
        // is claimed once and shows claimed; the others are not reached.
        GUIMonoRewardBoxItem box = chapter.monoRewardBoxItemList[0];
        Assert.Equal("3", box.txtCondition.text);
        Assert.True(box.goAchieve.activeSelf);
        Assert.DoesNotContain(chapter.monoRewardBoxItemList.Skip(1), other => other.goAchieve.activeSelf || other.goOpenedBox.activeSelf);
        GUIWndChapterBagInfo bag = SLGBasicUIWnd<GUIWndChapterBagInfo, GUIMonoChapterBagInfo>.instance;
        WindowTestKit.Press(box.btnClick);
        WindowTestKit.RunUntil(() => bag.isShow);
        Assert.Equal("500", bag.wnd.goReward.GetComponentsInChildren<GUIMonoBackpackItem>().Single(item => item.gameObject.activeSelf).number.text);
        int wood;
        lock (_m_host.world)
            wood = _m_host.world.accountsByUser["chapterlord"].wood;
        WindowTestKit.Press(bag.wnd.btnReach);
        WindowTestKit.RunUntil(() => box.goOpenedBox.activeSelf && SLGBasicUIWnd<GUIWndItemReceive, GUIMonoItemReceive>.instance.isShow);
        Assert.False(box.goAchieve.activeSelf);
        lock (_m_host.world)
            Assert.Equal(wood + 500, _m_host.world.accountsByUser["chapterlord"].wood);
        WindowTestKit.Press(box.btnClick);
        Assert.True(bag.wnd.btnRecieved.activeSelf);
        Assert.False(bag.wnd.btnReach.activeSelf);
    }
}
