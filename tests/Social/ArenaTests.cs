using System;
using System.Collections.Generic;
using GameServerStandIn;
using GC2GS;
using GarvaFen;
using SLGGame;
using SLGGame.RefData;
using UnityEngine;
using Xunit;

/// <summary>
/// The arena, reached as the code names its opener: the main-line task after the castle's (103, a challenge
/// in the arena) goes to the arena window (026_001); the bronze arena lists the ranking (026_008), the fight
/// button the opponents, an opponent's fight the arena team; the challenge (026_004) is won, the settlement shows it, the task is reached, the record is kept (026_005) and
/// the new rank's reward is taken (026_007).
/// </summary>
public class ArenaTests : IDisposable
{
    private readonly GameServerHost _m_host;

    public ArenaTests()
    {
        EngineHost.Reset();
        EngineHost.Boot();
        CLRefDataModule.LoadRefData(() => CLRefDataModule.Init(null));
        _m_host = new GameServerHost("127.0.0.1", 0, 0);
        BattleStageTests.StartMainCamera();
    }

    public void Dispose()
    {
        foreach (_AALUGUIBasicWnd _w in new _AALUGUIBasicWnd[] { GUIWndArena.instance, GUIWndArenaBronze.instance, GUIWndArenaChoice.instance,
            GUIWndArenaTeamEdit.instance, SLGBasicUIWnd<GUIWndArenaSettlement, GUIMonoArenaSettlement>.instance, GUIWndArenaRecord.instance,
            SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance, GUIWndTipMessage.instance })
            _w.discard();
        WCGGSClientListener.instance?.logout();
        _m_host.Dispose();
        HeroModule.BizHero.InitServerHero(new List<GC2GS_ActorInfo>());
        StartChainTests._fresh(typeof(Singleton<BattleTeamMgr>));
        StartChainTests._fresh(typeof(Singleton<ArenaMgr>));
        StartChainTests._fresh(typeof(Singleton<TaskNewMgr>));
        EngineHost.Reset();
    }

    [Fact]
    public void TheArenaTaskLeadsToAChallengeThatIsWonRecordedAndRewarded()
    {
        Account _rival, _champ;
        lock (_m_host.world)
        {
            // the rival came first, so he holds the first place; the player has done the castle's tasks and
            // set his arena team, hero 9101 and its soldiers (a new slot's add asks for a barracks, which no
            // shipped building gives)
            _rival = _m_host.world.createAccount("rival", "pw");
            _champ = _m_host.world.createAccount("champ", "pw");
            Dictionary<int, GC2GS_TaskInfo> _tasks = _m_host.gameServer.tasksOf(_champ);
            _tasks[101].setTaskStage((int)TaskStatusType.Recieved);
            foreach (int _id in new[] { 102, 103 })
            {
                GC2GS_TaskInfo _t = new GC2GS_TaskInfo();
                _t.setTaskId(_id);
                _t.setFinishValue(_id == 102 ? 3 : 1);
                _t.setTaskStage((int)(_id == 102 ? TaskStatusType.Recieved : TaskStatusType.UnReach));
                _tasks[_id] = _t;
            }
            Dictionary<int, List<TeamSlot>> _teams = _m_host.gameServer.teamsOf(_champ);
            _m_host.gameServer.heroesOf(_champ);
            TeamSlot _from = _teams[0].Find(x => x.heroId == 9101), _to = _teams[BattleTeamMgr.ArenaTeamIndex][0];
            (_to.heroId, _to.armyType, _to.quantity) = (_from.heroId, _from.armyType, _from.quantity);
            (_from.heroId, _from.armyType, _from.quantity) = (0, 0, 0);
        }
        BattleStageTests.FreshLogin(_m_host, "champ");
        TaskNewMgr _taskMgr = Singleton<TaskNewMgr>.instance;
        WindowTestKit.RunUntil(() => _taskMgr.recommendTask != null && _taskMgr.recommendTask.refId == 103);

        // The main window's task bar goes to the task's place: the arena.
        GUIWndMain _main = BattleStageTests.ShowMainWindow();
        WindowTestKit.Press(_main.wnd.btnGotoTask);
        GUIWndArena _arena = GUIWndArena.instance;
        WindowTestKit.RunUntil(() => _arena.isShow && Singleton<ArenaMgr>.instance.Rank == 2);
        WindowTestKit.Press(_arena.wnd.bronzeArenaBtn);
        GUIWndArenaBronze _bronze = GUIWndArenaBronze.instance;
        WindowTestKit.RunUntil(() => _bronze.isShow && WindowTestKit.ShownCopies(_bronze.wnd.rankGrid.itemTemplate).Count == 2);
        Assert.Equal("2", _bronze.wnd.rankNumTxt.text);
        Assert.Equal("5", _bronze.wnd.numTxt.text);

        // The rival is the opponent; his fight button opens the arena team, where the first hero goes in.
        WindowTestKit.Press(_bronze.wnd.fightBtn);
        GUIWndArenaChoice _choice = GUIWndArenaChoice.instance;
        WindowTestKit.RunUntil(() => _choice.isShow && _choice.wnd.opponentItemArray[0].gameObject.activeSelf && _choice.wnd.opponentItemArray[0].nameTxt.text == _rival.name);
        Assert.False(_choice.wnd.opponentItemArray[1].gameObject.activeSelf);
        WindowTestKit.Press(_choice.wnd.opponentItemArray[0].battleBtn);
        GUIWndArenaTeamEdit _edit = GUIWndArenaTeamEdit.instance;
        WindowTestKit.RunUntil(() => _edit.isShow);
        Assert.Contains(SLGLanguageSqlite.instance.GetLanguage("ActorName_9101").ToLower(), _edit.wnd.teamDetailItemList[0].txtHeroName.text.ToLower());

        // The challenge: won (the rival's arena team is empty), the first place taken, the medals of a win given.
        WindowTestKit.Press(_edit.wnd.btnFight);
        GUIWndArenaSettlement _settlement = SLGBasicUIWnd<GUIWndArenaSettlement, GUIMonoArenaSettlement>.instance;
        WindowTestKit.RunUntil(() => _settlement.isShow);
        Assert.True(_settlement.wnd.winGo.activeSelf);
        Assert.Equal(1, Singleton<ArenaMgr>.instance.Rank);
        WindowTestKit.RunUntil(() => Singleton<CurrencyMgr>.instance.Medal == 20);
        WindowTestKit.RunUntil(() => _taskMgr.mainLineTaskDic[103].state == TaskStatusType.Reach);
        lock (_m_host.world)
            Assert.Equal(new long[] { _champ.uid, _rival.uid }, _m_host.gameServer.arenaRanking.ToArray());
        _settlement.hideWnd();

        // The record, and the first place's reward of the day.
        WindowTestKit.Press(_bronze.wnd.recordBtn);
        GUIWndArenaRecord _records = GUIWndArenaRecord.instance;
        WindowTestKit.RunUntil(() => _records.isShow && WindowTestKit.ShownCopies(_records.wnd.recordGrid.itemTemplate).Count == 1);
        _records.hideWnd();
        WindowTestKit.Press(_arena.wnd.bronzeArenaBtn);
        WindowTestKit.RunUntil(() => _bronze.wnd.getRewardBtn.activeSelf);
        WindowTestKit.Press(_bronze.wnd.getRewardBtn);
        WindowTestKit.RunUntil(() => Singleton<CurrencyMgr>.instance.Medal == 120 && !_bronze.wnd.getRewardBtn.activeSelf);
    }
}
