// The battle stages: a stage enters the battle scene, runs the battle with its views (actors, life
// bars, the battle window) and opens the result window when it is over. Here a war report: the
// record of BattleRunTests' battle (run without views, as a server runs it) is replayed by the
// replay stage, as the mail and arena replays enter it, and ends as its record did.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using GarvaFen;
using SLGBattle;
using SLGBattle.View;
using SLGGame;
using SLGGame.RefData;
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
        // No stage is left entered for the tests after this one.
        typeof(ALGameStageCore).GetField("_g_instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
        File.Delete(_m_actorBundle);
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

    static List<uint> Dead(LogicContext _logic)
    {
        return _logic.GetEntities().Where(e => e.hasActorInstance && e.isActorDead).Select(e => e.actorInstance.InstanceId).OrderBy(i => i).ToList();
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
        List<uint> dead = Dead(logic);
        Assert.True(record.Head.Victory);
        Assert.NotEmpty(dead);

        new ReplayBattleStage(record).enterStage();
        // The battle window opens when the fight starts.
        WindowTestKit.RunUntil(() => logic.battleState.BattleState == BattleState.Doing);
        Assert.True(GUIWndBattle.instance.isShow);
        Assert.Equal(record.Head.TotalFrameCount, RunToOver(logic));
        Assert.True(logic.battleState.Victory);
        Assert.Equal(dead, Dead(logic));
        // The settlement shows the win.
        WindowTestKit.RunUntil(() => GUIWndReplaySettlement.instance.isShow);
        Assert.True(GUIWndReplaySettlement.instance.wnd.goWin.activeSelf);
        Assert.False(GUIWndReplaySettlement.instance.wnd.goLose.activeSelf);
    }
}
