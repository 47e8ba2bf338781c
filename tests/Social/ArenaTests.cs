using System.Collections.Generic;
using System.Linq;
using GameServerStandIn;
using GC2GS;
using GarvaFen;
using SLGGame;
using SLGGame.RefData;
using Tests.City;
using Xunit;

/// <summary>
/// The arena, reached as a player reaches it: the castle's main-line tasks, upgraded and claimed from the main window's task bar, lead to
/// the arena's (103, a challenge in the arena), whose jump opens the arena window (026_001); the bronze arena lists the
/// ranking (026_008), the fight button the opponents, an opponent's fight the arena team, whose slot's add (a barracks
/// built from the shop, as it asks for one) puts a hero in; the challenge (026_004) is won, the settlement shows it, the
/// task is reached, the record is kept (026_005) and the new rank's reward is taken (026_007). The bronze arena's team
/// button edits the same team as the defence team, with no challenge: a hero put in is saved (008_003).
/// </summary>
public class ArenaTests : CityStage
{
    // the rival came first, so he holds the first place
    public ArenaTests() : base("champ", h =>
    {
        StartChainTests._fresh(typeof(Singleton<TaskNewMgr>));
        StartChainTests._fresh(typeof(Singleton<ArenaMgr>));
        lock (h.world)
            h.world.createAccount("rival", "pw");
    }) { }

    public override void Dispose()
    {
        foreach (_AALUGUIBasicWnd _w in new _AALUGUIBasicWnd[] { GUIWndArena.instance, GUIWndArenaBronze.instance, GUIWndArenaChoice.instance,
            GUIWndArenaTeamEdit.instance, SLGBasicUIWnd<GUIWndArenaSettlement, GUIMonoArenaSettlement>.instance, GUIWndArenaRecord.instance,
            CityBuildGuiWndBuildingShop.instance, CityBuildGuiWndBuildingCreate.instance, GUIWndBuildingUpLevel.instance, GUIWndTipMessage.instance })
            _w.discard();
        base.Dispose();
        HeroModule.BizHero.InitServerHero(new List<GC2GS_ActorInfo>());
        StartChainTests._fresh(typeof(Singleton<BattleTeamMgr>));
        StartChainTests._fresh(typeof(Singleton<ArenaMgr>));
        StartChainTests._fresh(typeof(Singleton<TaskNewMgr>));
    }

    [Fact]
    public void TheArenaTaskLeadsToAChallengeThatIsWonRecordedAndRewarded()
    {
        // The castle's tasks: the task bar goes to its upgrade, finished for free (within the free time of the player's
        // VIP level), then claims the task. The arena's comes after them.
        TaskNewMgr _taskMgr = Singleton<TaskNewMgr>.instance;
        GUIMonoMain _main = GUIWndMain.instance.wnd;
        GUIWndBuildingUpLevel _upgrade = GUIWndBuildingUpLevel.instance;
        foreach (int _id in new[] { 101, 102 })
        {
            Until(() => _taskMgr.recommendTask?.refId == _id && _main.btnGotoTask.activeSelf);
            WindowTestKit.Press(_main.btnGotoTask);
            Until(() => _upgrade.isShow && _upgrade.wnd.upgradeReadyFunction.upgradeBtn.activeSelf);
            WindowTestKit.Press(_upgrade.wnd.upgradeReadyFunction.upgradeBtn);
            Until(() => Building(EnumBuildingType.Castle).IsUpgrade && _upgrade.wnd.upgradeFunction.freeBtn.activeSelf);
            WindowTestKit.Press(_upgrade.wnd.upgradeFunction.freeBtn);
            Until(() => _main.btnTaskReceive.activeSelf);
            _upgrade.hideWnd();
            WindowTestKit.Press(_main.btnTaskReceive);
        }
        Until(() => _taskMgr.recommendTask?.refId == 103 && _main.btnGotoTask.activeSelf);

        // A barracks from the building shop.
        WindowTestKit.Press(_main.btnBuildingShop);
        CityBuildGuiWndBuildingShop _shop = CityBuildGuiWndBuildingShop.instance;
        Until(() => _shop.isShow);
        WindowTestKit.Press(_shop.wnd.tagBtnArray[1]);
        WindowTestKit.Press(WindowTestKit.ShownCopies(_shop.wnd.buildingShopGrid.itemTemplate).Select(i => i.goods)
            .Single(g => g.goodName.text == SLGLanguageSqlite.instance.GetLanguage("Building_Barracks")).buyBtn);
        Until(() => CityBuildGuiWndBuildingCreate.instance.isShow);
        WindowTestKit.Press(CityBuildGuiWndBuildingCreate.instance.wnd.confirmBtn);
        Until(() => Building(EnumBuildingType.Barracks) != null);

        // The task bar goes to the task's place: the arena.
        WindowTestKit.Press(_main.btnGotoTask);
        GUIWndArena _arena = GUIWndArena.instance;
        Until(() => _arena.isShow && Singleton<ArenaMgr>.instance.Rank == 2);
        WindowTestKit.Press(_arena.wnd.bronzeArenaBtn);
        GUIWndArenaBronze _bronze = GUIWndArenaBronze.instance;
        Until(() => _bronze.isShow && WindowTestKit.ShownCopies(_bronze.wnd.rankGrid.itemTemplate).Count == 2);
        Assert.Equal("2", _bronze.wnd.rankNumTxt.text);
        Assert.Equal("5", _bronze.wnd.numTxt.text);

        // The rival is the opponent; his fight button opens the arena team, empty: the first slot's add lists the heroes, one goes in.
        WindowTestKit.Press(_bronze.wnd.fightBtn);
        GUIWndArenaChoice _choice = GUIWndArenaChoice.instance;
        Account _rival;
        lock (host.world)
            _rival = host.world.accountsByUser["rival"];
        Until(() => _choice.isShow && _choice.wnd.opponentItemArray[0].gameObject.activeSelf && _choice.wnd.opponentItemArray[0].nameTxt.text == _rival.name);
        Assert.False(_choice.wnd.opponentItemArray[1].gameObject.activeSelf);
        WindowTestKit.Press(_choice.wnd.opponentItemArray[0].battleBtn);
        GUIWndArenaTeamEdit _edit = GUIWndArenaTeamEdit.instance;
        Until(() => _edit.isShow);
        GUIMonoTeamDetailItem _slot = _edit.wnd.teamDetailItemList[0];
        Assert.False(_slot.goHeroInfo.activeSelf);
        WindowTestKit.Press(_slot.btnAdd);
        Until(() => _edit.wnd.goHeroSelect.activeSelf && WindowTestKit.ShownCopies(_edit.wnd.heroSelectGrid.itemTemplate).Count == 2);
        WindowTestKit.Press(WindowTestKit.ShownCopies(_edit.wnd.heroSelectGrid.itemTemplate)[0].btnSelect);
        Until(() => _slot.goHeroInfo.activeSelf && !_edit.wnd.goHeroSelect.activeSelf);
        int _hero = Singleton<BattleTeamMgr>.instance.GetBattleTeamInfo(BattleTeamMgr.ArenaTeamIndex).HeroList[0].HeroID;
        Assert.Contains(SLGLanguageSqlite.instance.GetLanguage(ActorTable.ActorsByKey(_hero).Name).ToLower(), _slot.txtHeroName.text.ToLower());

        // The challenge: won (the rival's arena team is empty), the first place taken, the medals of a win given.
        WindowTestKit.Press(_edit.wnd.btnFight);
        GUIWndArenaSettlement _settlement = SLGBasicUIWnd<GUIWndArenaSettlement, GUIMonoArenaSettlement>.instance;
        Until(() => _settlement.isShow);
        Assert.True(_settlement.wnd.winGo.activeSelf);
        Assert.Equal(1, Singleton<ArenaMgr>.instance.Rank);
        Until(() => Singleton<CurrencyMgr>.instance.Medal == 20);
        Until(() => _taskMgr.mainLineTaskDic[103].state == TaskStatusType.Reach);
        lock (host.world)
            Assert.Equal(new long[] { lord.uid, _rival.uid }, host.gameServer.arenaRanking.ToArray());
        _settlement.hideWnd();

        // The defence team: the other hero into its second slot, kept by the server.
        WindowTestKit.Press(_bronze.wnd.teamEditorBtn);
        Until(() => _edit.isShow && _slot.goHeroInfo.activeSelf);
        Assert.Equal(SLGLanguageSqlite.instance.getLanguage("$ArenaTeamEdit4"), _edit.wnd.teamItem.txtTeamNum.text);
        Assert.False(_edit.wnd.btnFight.activeSelf);
        WindowTestKit.Press(_edit.wnd.teamDetailItemList[1].btnAdd);
        Until(() => _edit.wnd.goHeroSelect.activeSelf && WindowTestKit.ShownCopies(_edit.wnd.heroSelectGrid.itemTemplate).Count == 2);
        WindowTestKit.Press(WindowTestKit.ShownCopies(_edit.wnd.heroSelectGrid.itemTemplate).Single(h => !h.goAsyncTeam.activeSelf).btnSelect);
        Until(() => _edit.wnd.teamDetailItemList[1].goHeroInfo.activeSelf);
        lock (host.world)
            Assert.Equal(2, host.gameServer.teamsOf(lord)[BattleTeamMgr.ArenaTeamIndex].Count(t => t.heroId != 0));
        _edit.hideWnd();

        // The record, and the first place's reward of the day.
        WindowTestKit.Press(_bronze.wnd.recordBtn);
        GUIWndArenaRecord _records = GUIWndArenaRecord.instance;
        Until(() => _records.isShow && WindowTestKit.ShownCopies(_records.wnd.recordGrid.itemTemplate).Count == 1);
        _records.hideWnd();
        WindowTestKit.Press(_arena.wnd.bronzeArenaBtn);
        Until(() => _bronze.wnd.getRewardBtn.activeSelf);
        WindowTestKit.Press(_bronze.wnd.getRewardBtn);
        Until(() => Singleton<CurrencyMgr>.instance.Medal == 120 && !_bronze.wnd.getRewardBtn.activeSelf);
    }
}
