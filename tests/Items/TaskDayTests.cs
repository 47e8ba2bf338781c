using System;
using System.Collections.Generic;
using System.Linq;
using GameServerStandIn;
using GC2GS;
using GarvaFen;
using SLGGame;
using SLGGame.RefData;
using UnityEngine;
using Xunit;

/// <summary>
/// The daily tasks and the novice guide chapters, after a login to the game server stand-in: the task
/// button lists the day's tasks; a lord buff bought and used reaches the first, whose claim gives its
/// activity, which opens the first box, claimed for its bundle (once); a claim of a task the player
/// does not have brings the whole list; the tutorial button's chapter lists its
/// tasks, reached by the castle's level, each claimed, then the chapter's reward, shown by its window, and so
/// to the last chapter.
/// </summary>
public class TaskDayTests : IDisposable
{
    private readonly GameServerHost _m_host;

    public TaskDayTests()
    {
        // an earlier test's level-up window, which holds the chapter's reward window back
        GUIWndPlayerLevelUp.instance.discard();
        EngineHost.Reset();
        EngineHost.Boot();
        // the tables that register after the first scene (the buffs') have, as at the game's start, before the ref data loads
        EngineHost.RunFrame();
        CLRefDataModule.LoadRefData(() => CLRefDataModule.Init(null));
        _m_host = new GameServerHost("127.0.0.1", 0, 0);
        BattleStageTests.StartMainCamera();
    }

    public void Dispose()
    {
        SLGBasicUIWnd<GUIWndTaskListNew, GUIMonoTaskListNew>.instance.discard();
        SLGBasicUIWnd<GUIWndRewardBagInfo, GUIMonoRewardBagInfo>.instance.discard();
        SLGBasicUIWnd<GUIWndPlayerBuff, GUIMonoPlayerBuff>.instance.discard();
        SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.discard();
        SLGBasicUIWnd<GUIWndNoviceGuideChapter, GUIMonoNoviceGuideChapter>.instance.discard();
        SLGBasicUIWnd<GUIWndNoviceGuideChapterReward, GUIMonoNoviceGuideChapterReward>.instance.discard();
        SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.discard();
        GUIWndTipMessage.instance.discard();
        WCGGSClientListener.instance?.logout();
        _m_host.Dispose();
        HeroModule.BizHero.InitServerHero(new List<GC2GS_ActorInfo>());
        foreach (Type _mgr in new[] { typeof(Singleton<BattleTeamMgr>), typeof(Singleton<CharacterMgr>), typeof(Singleton<CurrencyMgr>), typeof(Singleton<ItemMgr>), typeof(Singleton<TaskNewMgr>), typeof(Singleton<TutorialMgr>) })
            StartChainTests._fresh(_mgr);
        EngineHost.Reset();
    }

    [Fact]
    public void ADailyTasksActivityOpensABoxClaimedForItsBundle()
    {
        GUIWndMain _main = ItemEffectTests.Login(_m_host, "dailylord");
        WindowTestKit.Press(_main.wnd.btnTask);
        GUIWndTaskListNew _tasks = SLGBasicUIWnd<GUIWndTaskListNew, GUIMonoTaskListNew>.instance;
        WindowTestKit.RunUntil(() => _tasks.isShow);
        Assert.True(_tasks.wnd.goActivity.activeSelf);
        Assert.Equal(2, WindowTestKit.ShownCopies(_tasks.wnd.monoTaskActivityContainer.itemTemplate).Count);
        Assert.Equal("0", _tasks.wnd.txtActivity.text);
        List<GUIMonoTaskBoxItem> _boxes = _tasks.wnd.monoRewardItemList;
        Assert.All(_boxes, _b => Assert.True(_b.goUnopenBox.activeSelf));
        Assert.Equal("20", _boxes[0].txtActivity.text);

        // A lord buff (the march boost) bought and used: the first daily task is reached, first in the list.
        WindowTestKit.Press(_tasks.wnd.btnClose);
        WindowTestKit.Press(_main.wnd.btnBuffShop);
        GUIWndPlayerBuff _buffs = SLGBasicUIWnd<GUIWndPlayerBuff, GUIMonoPlayerBuff>.instance;
        WindowTestKit.RunUntil(() => _buffs.isShow);
        WindowTestKit.Press(_buffs.wnd.itemMarchSpdAllBonusPer.btnBuy);
        GUIWndGeneralConfirm _confirm = SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance;
        WindowTestKit.RunUntil(() => _confirm.isShow);
        WindowTestKit.Press(_confirm.wnd.btnConfirm);
        WindowTestKit.RunUntil(() => Singleton<TaskNewMgr>.instance.activityTaskDic[301].state == TaskStatusType.Reach);
        WindowTestKit.Press(_buffs.wnd.btnClose);
        WindowTestKit.Press(_main.wnd.btnTask);
        WindowTestKit.RunUntil(() => _tasks.isShow);
        GUIMonoTaskListNewItem _first = WindowTestKit.ShownCopies(_tasks.wnd.monoTaskActivityContainer.itemTemplate)[0];
        Assert.True(_first.btnReceive.activeSelf);
        Assert.Equal("1/1", _first.txtCompleteness.text);

        // Its claim: 500 wood and 20 activity, which reach the first box.
        int _wood = Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Wood);
        WindowTestKit.Press(_first.btnReceive);
        WindowTestKit.RunUntil(() => _boxes[0].goOpenedBox.activeSelf && _tasks.wnd.txtActivity.text == "20");
        Assert.Equal(_wood + 500, Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Wood));
        Assert.True(_boxes[1].goUnopenBox.activeSelf);

        // The box's rewards: a wood bundle, claimed once.
        WindowTestKit.Press(_boxes[0].btnClick);
        GUIWndRewardBagInfo _bag = SLGBasicUIWnd<GUIWndRewardBagInfo, GUIMonoRewardBagInfo>.instance;
        WindowTestKit.RunUntil(() => _bag.isShow);
        WindowTestKit.Press(_bag.wnd.btnCanReceive);
        WindowTestKit.RunUntil(() => _boxes[0].goAchieve.activeSelf);
        Assert.Equal(1, Singleton<ItemMgr>.instance.GetItemCount(3101));
        // opened again it shows it received; the second box, not reached, offers none
        _bag.hideWnd();
        WindowTestKit.Press(_boxes[0].btnClick);
        WindowTestKit.RunUntil(() => _bag.isShow);
        Assert.True(_bag.wnd.btnReceived.activeSelf);
        Assert.False(_bag.wnd.btnCanReceive.activeSelf);
        _bag.hideWnd();
        WindowTestKit.Press(_boxes[1].btnClick);
        WindowTestKit.RunUntil(() => _bag.isShow);
        Assert.True(_bag.wnd.btnUnReached.activeSelf);
        Assert.False(_bag.wnd.btnCanReceive.activeSelf);

        // A task the player does not have (as one of a past day): the whole list comes again.
        int _lists = 0;
        MsgCallBack _count = _o => _lists++;
        SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_TASK, _count);
        WCGGSClientListener.instance.sendMesByLog(GCWriter_024_002_GainTaskReward.make_024_002_GainTaskReward(999));
        WindowTestKit.RunUntil(() => _lists == 1);
        SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_TASK, _count);
    }

    [Fact]
    public void ANoviceChaptersTasksAndThenItsRewardAreClaimedToTheLastChapter()
    {
        // the castle at level 5: chapter 1's tasks (levels 2 and 3) are reached, and chapter 2 opens after it
        GUIWndMain _main = ItemEffectTests.Login(_m_host, "novicelord", _a => _m_host.gameServer.cityOf(_a).buildings[0].level = 5);
        WindowTestKit.RunUntil(() => Singleton<TaskNewMgr>.instance.guideTaskList.Count == 2);
        WindowTestKit.Press(_main.wnd.btnTutorial);
        GUIWndNoviceGuideChapter _chapter = SLGBasicUIWnd<GUIWndNoviceGuideChapter, GUIMonoNoviceGuideChapter>.instance;
        WindowTestKit.RunUntil(() => _chapter.isShow);
        Assert.True(_chapter.wnd.goUnReach.activeSelf);
        Assert.False(_chapter.wnd.btnRec.activeSelf);
        List<GUIMonoTaskListNewItem> _rows = WindowTestKit.ShownCopies(_chapter.wnd.monoTaskContainer.itemTemplate);
        Assert.Equal(2, _rows.Count);
        Assert.All(_rows, _r => Assert.True(_r.btnReceive.activeSelf));

        // each task claimed for its reward; then the chapter's reward is reached
        int _stone = Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Stone);
        WindowTestKit.Press(_rows[0].btnReceive);
        WindowTestKit.RunUntil(() => Singleton<TaskNewMgr>.instance.guideTaskList.Count(t => t.state == TaskStatusType.Recieved) == 1);
        WindowTestKit.Press(WindowTestKit.ShownCopies(_chapter.wnd.monoTaskContainer.itemTemplate).First(r => r.btnReceive.activeSelf).btnReceive);
        WindowTestKit.RunUntil(() => Singleton<TaskNewMgr>.instance.recGuideTaskReward == TaskStatusType.Reach && _chapter.wnd.btnRec.activeSelf);
        Assert.Equal(_stone + 300, Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Stone));

        // the chapter's reward: two wood bundles, shown by its window (no chapter-end tutorial ships), which names the next chapter
        WindowTestKit.Press(_chapter.wnd.btnRec);
        Assert.False(_chapter.isShow);
        GUIWndNoviceGuideChapterReward _reward = SLGBasicUIWnd<GUIWndNoviceGuideChapterReward, GUIMonoNoviceGuideChapterReward>.instance;
        WindowTestKit.RunUntil(() => _reward.isShow && Singleton<ItemMgr>.instance.GetItemCount(3101) == 2);
        Assert.True(_reward.wnd.txtChapter.gameObject.activeSelf);
        WindowTestKit.Press(_reward.wnd.btnClose);

        // chapter 2: its task claimed, then its reward, a shield; its window names no chapter after it
        WindowTestKit.RunUntil(() => Singleton<TaskNewMgr>.instance.curGuideTaskChapter == 2 && Singleton<TaskNewMgr>.instance.guideTaskList.Count == 1);
        WindowTestKit.Press(_main.wnd.btnTutorial);
        WindowTestKit.RunUntil(() => _chapter.isShow);
        WindowTestKit.Press(Assert.Single(WindowTestKit.ShownCopies(_chapter.wnd.monoTaskContainer.itemTemplate)).btnReceive);
        WindowTestKit.RunUntil(() => Singleton<TaskNewMgr>.instance.recGuideTaskReward == TaskStatusType.Reach && _chapter.wnd.btnRec.activeSelf);
        WindowTestKit.Press(_chapter.wnd.btnRec);
        WindowTestKit.RunUntil(() => _reward.isShow && Singleton<ItemMgr>.instance.GetItemCount(3121) == 1);
        Assert.False(_reward.wnd.txtChapter.gameObject.activeSelf);
        WindowTestKit.Press(_reward.wnd.btnClose);
        WindowTestKit.RunUntil(() => Singleton<TaskNewMgr>.instance.recGuideTaskReward == TaskStatusType.Recieved);
        Assert.False(Singleton<TaskNewMgr>.instance.ChapterEnd);
        Assert.False(Singleton<TaskNewMgr>.instance.IsHaveGuideTask());
    }
}
