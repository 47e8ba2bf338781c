using System;
using System.Collections.Generic;
using System.Linq;
using GameServerStandIn;
using GC2GS;
using SLGGame;
using SLGGame.RefData;
using UnityEngine;
using Xunit;

/// <summary>
/// The pub's tasks, from the guild window of a player in a guild, after a login to the game server
/// stand-in: the day's three tasks are listed; a hero chosen in a task's window is sent on it, which
/// starts its countdown and reaches the daily task of a pub task sent; a cancel brings it back to its
/// start; a diamond refresh draws the tasks not begun anew for their price; a task sent and sped up from its
/// row's speed-up window for free ends and gives its reward.
/// </summary>
public class PubTaskTests : IDisposable
{
    private readonly GameServerHost _m_host;

    public PubTaskTests()
    {
        EngineHost.Reset();
        EngineHost.Boot();
        CLRefDataModule.LoadRefData(() => CLRefDataModule.Init(null));
        _m_host = new GameServerHost("127.0.0.1", 0, 0);
        BattleStageTests.StartMainCamera();
    }

    public void Dispose()
    {
        SLGBasicUIWnd<GuiWndSpeedUp, GuiMonoSpeedUp>.instance.discard();
        SLGBasicUIWnd<GUIWndPubTaskConditions, GUIMonoPubTaskConditions>.instance.discard();
        SLGBasicUIWnd<GUIWndGuildPub, GUIMonoGuildPub>.instance.discard();
        SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.discard();
        SLGBasicUIWnd<GUIWndGuild, GUIMonoGuild>.instance.discard();
        SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.discard();
        GUIWndTipMessage.instance.discard();
        WCGGSClientListener.instance?.logout();
        _m_host.Dispose();
        HeroModule.BizHero.InitServerHero(new List<GC2GS_ActorInfo>());
        foreach (Type _mgr in new[] { typeof(Singleton<BattleTeamMgr>), typeof(Singleton<CharacterMgr>), typeof(Singleton<CurrencyMgr>),
            typeof(Singleton<GuildMgr>), typeof(Singleton<GuildPubMgr>), typeof(Singleton<TaskNewMgr>), typeof(Singleton<UserInfoTimerMgr>) })
            StartChainTests._fresh(_mgr);
        EngineHost.Reset();
    }

    private static List<GUIMonoGuildPubItem> _rows(GUIWndGuildPub _pub)
    {
        return WindowTestKit.ShownCopies(_pub.wnd.monoContainer.itemTemplate);
    }

    [Fact]
    public void AHeroIsSentOnAPubTaskWhichIsCancelledRefreshedAndSpedUp()
    {
        GUIWndMain _main = ItemEffectTests.Login(_m_host, "publord", _a =>
        {
            Guild _guild = _m_host.world.createGuild(_a, "Inn");
            _guild.jobs[_a.uid] = (int)GuildJob.President;
            _guild.joinTimes[_a.uid] = 0;
        });
        WindowTestKit.RunUntil(() => Singleton<GuildMgr>.instance.IsGuildMember());
        WindowTestKit.Press(_main.wnd.btnGuild);
        WindowTestKit.RunUntil(() => GUIWndGuild.instance.isShow && GUIWndGuild.instance.WndSubGuildInfo.isShow);
        WindowTestKit.Press(GUIWndGuild.instance.WndSubGuildInfo.wnd.btnGuildPub);
        GUIWndGuildPub _pub = SLGBasicUIWnd<GUIWndGuildPub, GUIMonoGuildPub>.instance;
        WindowTestKit.RunUntil(() => _pub.isShow && _rows(_pub).Count == 3);
        Assert.All(_rows(_pub), _r => Assert.True(_r.goTime.activeSelf));
        Assert.Equal("60", _pub.wnd.txtCost.text);

        // The first task (a hero for a minute): its window, a hero chosen, sent.
        PubTask _task = GUIWndGuildPub.GetSortedTaskList()[0];
        Assert.Equal(1001, _task.taskRef.Id);
        WindowTestKit.Press(_rows(_pub)[0].btnSelect);
        GUIWndPubTaskConditions _send = SLGBasicUIWnd<GUIWndPubTaskConditions, GUIMonoPubTaskConditions>.instance;
        WindowTestKit.RunUntil(() => _send.isShow);
        GUIMonoHeroSelectNewItem _hero = WindowTestKit.ShownCopies(_send.wnd.monoSubHeroSelect.monoHeroSelectNewGrid.itemTemplate)[0];
        WindowTestKit.Press(_hero.btnSelected);
        int _heroId = Assert.Single(_send.selectHeroList);
        WindowTestKit.Press(_send.wnd.btnStart);
        WindowTestKit.RunUntil(() => _task.taskStatus == PubTaskStatusType.Processing);
        GUIMonoGuildPubItem _row = _rows(_pub).Single(r => r.btnCancel.activeSelf);
        Assert.Matches("^00:0(1:00|0:5.)$", _row.txtSliderProgress.text);
        Assert.Equal(_send.selectHeroList.Count, Singleton<GuildPubMgr>.instance.inActionHeroList.Count);
        WindowTestKit.RunUntil(() => Singleton<TaskNewMgr>.instance.activityTaskDic[302].state == TaskStatusType.Reach);

        // Cancelled: the hero back, the task at its start.
        WindowTestKit.Press(_row.btnCancel);
        GUIWndGeneralConfirm _confirm = SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance;
        WindowTestKit.RunUntil(() => _confirm.isShow);
        WindowTestKit.Press(_confirm.wnd.btnConfirm);
        WindowTestKit.RunUntil(() => _task.taskStatus == PubTaskStatusType.Init && Singleton<GuildPubMgr>.instance.inActionHeroList.Count == 0);

        // Refreshed for 3 × 20 diamonds: three tasks not begun, drawn anew.
        List<long> _before = Singleton<GuildPubMgr>.instance.pubTaskDic.Keys.ToList();
        WindowTestKit.Press(_pub.wnd.btnRefresh);
        WindowTestKit.RunUntil(() => _confirm.isShow);
        WindowTestKit.Press(_confirm.wnd.btnConfirm);
        WindowTestKit.RunUntil(() => !Singleton<GuildPubMgr>.instance.pubTaskDic.Keys.Intersect(_before).Any());
        Assert.Equal(40, Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Diamond));
        Assert.Equal(3, _rows(_pub).Count);

        // A task sent from its window and sped up from its row: its time within the free time, the speed-up window's
        // free row ends it and its reward comes.
        PubTask _next = _sendNext(_pub);
        StructRewardItemlList _reward = _next.taskRef.PubTaskReward(0).Value;
        int _held = Singleton<ItemMgr>.instance.GetItemCount(_reward.ItemId);
        WindowTestKit.Press(_rows(_pub).Single(r => r.btnSpeedUp.activeSelf).btnSpeedUp);
        GuiWndSpeedUp _window = SLGBasicUIWnd<GuiWndSpeedUp, GuiMonoSpeedUp>.instance;
        WindowTestKit.RunUntil(() => _window.isShow);
        WindowTestKit.Press(WindowTestKit.ShownCopies(_window.wnd.listGird.itemTemplate).Single(r => r.freeBtn.activeSelf).freeBtn);
        WindowTestKit.RunUntil(() => !Singleton<GuildPubMgr>.instance.pubTaskDic.ContainsKey(_next.taskSid) && !_window.isShow);
        WindowTestKit.RunUntil(() => Singleton<ItemMgr>.instance.GetItemCount(_reward.ItemId) == _held + _reward.ItemNum);
        Assert.Equal(2, _rows(_pub).Count);
        lock (_m_host.world) Assert.Equal(40, _m_host.world.accountsByUser["publord"].diamondFree);
    }

    /// <summary>
    /// The first task not begun, from its row's window: the first heroes it needs chosen (the refresh draws at random:
    /// one hero or two, the player has two), sent.
    /// </summary>
    private static PubTask _sendNext(GUIWndGuildPub _pub)
    {
        List<PubTask> _sorted = GUIWndGuildPub.GetSortedTaskList();
        PubTask _next = _sorted.First(t => t.taskStatus == PubTaskStatusType.Init);
        WindowTestKit.Press(_rows(_pub)[_sorted.IndexOf(_next)].btnSelect);
        GUIWndPubTaskConditions _send = SLGBasicUIWnd<GUIWndPubTaskConditions, GUIMonoPubTaskConditions>.instance;
        WindowTestKit.RunUntil(() => _send.isShow);
        for (int i = 0; i < _next.taskRef.PubTaskNeedHeros; i++)
            WindowTestKit.Press(WindowTestKit.ShownCopies(_send.wnd.monoSubHeroSelect.monoHeroSelectNewGrid.itemTemplate)[i].btnSelected);
        Assert.Equal(_next.taskRef.PubTaskNeedHeros, _send.selectHeroList.Count);
        WindowTestKit.Press(_send.wnd.btnStart);
        WindowTestKit.RunUntil(() => _next.taskStatus == PubTaskStatusType.Processing);
        return _next;
    }
}
