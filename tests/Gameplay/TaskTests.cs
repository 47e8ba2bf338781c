// The task job: after the player info at login the game server stand-in sends the player's main-line
// tasks (024_001) from the shipped TaskListDoc table, their progress from the city it keeps; the
// dealer hands them to TaskNewMgr and the task window lists them. The claim button of the finished
// task sends 024_002; the stand-in gives the row's reward (100_005) and answers with the task done
// and its next task (100_030), which the window lists in its place, with the go button, not the claim.
// The main window's task bar offers the finished task's claim; its mail and task buttons open the
// mail list and the task window.
using System;
using System.Diagnostics;
using GameServerStandIn;
using GarvaFen;
using SLGGame;
using SLGGame.RefData;
using Tests.Protocol;
using UnityEngine;
using Xunit;

namespace Tests.Gameplay
{
    public class TaskTests : IDisposable
    {
        readonly GameServerHost host;

        public TaskTests()
        {
            EngineHost.Reset();
            EngineHost.Boot();
            CLRefDataModule.LoadRefData(() => CLRefDataModule.Init(null));
            Singleton<CityMapModel>.instance.ClearData();
            Singleton<CityBuildModel>.instance.ClearData();
            Singleton<UserInfoTimerMgr>.instance.ClearData();
            // the tasks as a new client has them, not as an earlier login in this process left them
            StartChainTests._fresh(typeof(Singleton<TaskNewMgr>));
            host = new GameServerHost("127.0.0.1", 0, 0);
            WCGGSClientListener.reloginKey = null;
        }

        public void Dispose()
        {
            SLGBasicUIWnd<GUIWndTaskListNew, GUIMonoTaskListNew>.instance.discard();
            SLGBasicUIWnd<GUIWndMailList, GUIMonoMailList>.instance.discard();
            SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.discard();
            WCGGSClientListener.instance?.logout();
            host.Dispose();
            EngineHost.Reset();
        }

        static bool runFramesUntil(Func<bool> _done)
        {
            Stopwatch _watch = Stopwatch.StartNew();
            while (_watch.ElapsedMilliseconds < 60000)
            {
                EngineHost.RunFrame();
                if (_done()) return true;
                System.Threading.Thread.Sleep(2);
            }
            return false;
        }

        [Fact]
        public void TheFinishedTaskIsListedAndItsRewardClaimedFromTheTaskWindow()
        {
            // the castle already stands at level 2: task 101 (castle level 2) is finished, 102 comes after it
            Account account;
            lock (host.world)
            {
                account = host.world.createAccount("tasker", "pw");
                host.gameServer.cityOf(account).buildings[0].level = 2;
            }
            TaskNewMgr tasks = Singleton<TaskNewMgr>.instance;
            new LoginClient("127.0.0.1", host.loginPort, "tasker", "pw").start();
            Task finished;
            Assert.True(runFramesUntil(() => tasks.mainLineTaskDic.TryGetValue(101, out finished) && finished.state == TaskStatusType.Reach),
                "no task list after the game server login");
            Assert.Single(tasks.mainLineTaskDic);
            Assert.Equal(new[] { 101 }, tasks.canReceiveTaskList);
            Assert.True(tasks.IsHaveTaskRed());
            Assert.True(runFramesUntil(() => Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Wood) == 1000));

            // the task window's main-line tab lists it as its one row, 2/2, with the claim button
            GUIWndTaskListNew wnd = SLGBasicUIWnd<GUIWndTaskListNew, GUIMonoTaskListNew>.instance;
            wnd.OpenWnd();
            Assert.True(runFramesUntil(() => wnd.isShow && wnd.wnd != null));
            wnd.wnd.togMainLine.isOn = true;
            Assert.True(wnd.wnd.goMainline.activeSelf);
            Assert.True(wnd.wnd.goMainlineRed.activeSelf);
            GUIMonoTaskListNewItem1 row = Assert.Single(WindowTestKit.ShownCopies(wnd.wnd.monoTaskMainlineGrid.itemTemplate));
            Assert.Equal("2/2", row.txtCompleteness.text);
            Assert.True(row.btnReceive.activeSelf);
            Assert.False(row.btnGoto.activeSelf);

            // the claim: the reward reaches the player, the task is done and the next one is listed in its place
            WindowTestKit.Press(row.btnReceive);
            Assert.True(runFramesUntil(() => tasks.mainLineTaskDic.ContainsKey(102)), "the claim's answer did not reach TaskNewMgr");
            Assert.Equal(1500, Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Wood));
            Assert.False(tasks.mainLineTaskDic.ContainsKey(101));
            Assert.Empty(tasks.canReceiveTaskList);
            Assert.Equal(TaskStatusType.UnReach, tasks.mainLineTaskDic[102].state);
            row = Assert.Single(WindowTestKit.ShownCopies(wnd.wnd.monoTaskMainlineGrid.itemTemplate));
            Assert.Equal("2/3", row.txtCompleteness.text);
            Assert.False(row.btnReceive.activeSelf);
            Assert.True(row.btnGoto.activeSelf);
            Assert.False(wnd.wnd.goMainlineRed.activeSelf);
            lock (host.world)
            {
                Assert.Equal(1500, account.wood);
                Assert.Equal((int)TaskStatusType.Recieved, host.gameServer.tasksOf(account)[101].getTaskStage());
                Assert.Equal((int)TaskStatusType.UnReach, host.gameServer.tasksOf(account)[102].getTaskStage());
            }
        }

        [Fact]
        public void TheMainWindowsMailAndTaskButtonsOpenTheMailListAndTheServersTask()
        {
            lock (host.world)
                host.gameServer.cityOf(host.world.createAccount("hudder", "pw")).buildings[0].level = 2;
            TaskNewMgr tasks = Singleton<TaskNewMgr>.instance;
            new LoginClient("127.0.0.1", host.loginPort, "hudder", "pw").start();
            Task finished;
            Assert.True(runFramesUntil(() => tasks.mainLineTaskDic.TryGetValue(101, out finished) && finished.state == TaskStatusType.Reach));

            GUIWndMain main = SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance;
            main.showWnd();
            Assert.True(runFramesUntil(() => main.isShow && main.wnd != null));
            // the task bar offers the finished task's claim
            Assert.True(main.wnd.btnTaskReceive.activeSelf);
            Assert.False(main.wnd.btnGotoTask.activeSelf);

            GUIWndMailList mail = SLGBasicUIWnd<GUIWndMailList, GUIMonoMailList>.instance;
            Assert.False(mail.isShow);
            WindowTestKit.Press(main.wnd.btnMail);
            Assert.True(runFramesUntil(() => mail.isShow && mail.wnd != null), "the mail button did not open the mail list");

            GUIWndTaskListNew taskWnd = SLGBasicUIWnd<GUIWndTaskListNew, GUIMonoTaskListNew>.instance;
            WindowTestKit.Press(main.wnd.btnTask);
            Assert.True(runFramesUntil(() => taskWnd.isShow && taskWnd.wnd != null), "the task button did not open the task window");
            taskWnd.wnd.togMainLine.isOn = true;
            GUIMonoTaskListNewItem1 row = Assert.Single(WindowTestKit.ShownCopies(taskWnd.wnd.monoTaskMainlineGrid.itemTemplate));
            Assert.Equal("2/2", row.txtCompleteness.text);
            Assert.True(row.btnReceive.activeSelf);
        }
    }
}
