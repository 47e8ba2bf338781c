// The road to conquest: the game server stand-in sends a player's road-to-conquest tasks (the shipped
// TaskRoadToConquestDoc rows) after the task list at login (100_059), their progress from the city it
// keeps. The main window shows the road-to-conquest button while the player has one not yet claimed;
// its window has a card per task (the prefab's refIds), the reached one's claim (024_002) gives the
// task's reward and the card turns to received. With every task claimed the button stays hidden.
using System;
using GameServerStandIn;
using GarvaFen;
using SLGGame;
using SLGGame.RefData;
using UnityEngine;
using Xunit;

namespace Tests.Gameplay
{
    public class RoadToConquestTests : IDisposable
    {
        readonly GameServerHost host;

        public RoadToConquestTests()
        {
            EngineHost.Reset();
            EngineHost.Boot();
            CLRefDataModule.LoadRefData(() => CLRefDataModule.Init(null));
            // what earlier logins in this process left: the tasks and the functions already shown
            StartChainTests._fresh(typeof(Singleton<TaskNewMgr>));
            StartChainTests._fresh(typeof(Singleton<UnlockFunctionMgr>));
            host = new GameServerHost("127.0.0.1", 0, 0);
            BattleStageTests.StartMainCamera();
        }

        public void Dispose()
        {
            SLGBasicUIWnd<GUIWndActivityRoadToConquest, GUIMonoActivityRoadToConquest>.instance.discard();
            SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.discard();
            GUIWndTipMessage.instance.discard();
            WCGGSClientListener.instance?.logout();
            host.Dispose();
            StartChainTests._fresh(typeof(Singleton<BattleTeamMgr>));
            EngineHost.Reset();
        }

        /// <summary>_user, past the forced tutorials (which hide the main window's functions), its castle at _castleLevel, logged in: its road-to-conquest tasks come; the main window.</summary>
        GUIWndMain loginWithRoadTasks(string _user, int _castleLevel, Action<Account> _state = null)
        {
            lock (host.world)
            {
                Account a = host.world.createAccount(_user, "pw");
                a.guideInfo = DmConstant.ForceTutorialEndId;
                host.gameServer.cityOf(a).buildings[0].level = _castleLevel;
                _state?.Invoke(a);
            }
            BattleStageTests.FreshLogin(host, _user);
            WindowTestKit.RunUntil(() => Singleton<TaskNewMgr>.instance.roadToConquestTaskDic.Count == 2 && !Singleton<TutorialMgr>.instance.hideMainUI);
            return BattleStageTests.ShowMainWindow();
        }

        [Fact]
        public void TheRoadToConquestButtonOpensItsTasksWhereTheReachedOneIsClaimed()
        {
            // the castle at level 2: task 201 (castle level 2) is reached, 202 (level 3) is not
            GUIWndMain main = loginWithRoadTasks("roadlord", 2);
            Assert.True(main.wnd.btnRoadTodConquest.activeSelf);
            WindowTestKit.Press(main.wnd.btnRoadTodConquest);
            GUIWndActivityRoadToConquest road = SLGBasicUIWnd<GUIWndActivityRoadToConquest, GUIMonoActivityRoadToConquest>.instance;
            WindowTestKit.RunUntil(() => road.isShow);

            GUIMonoActivityRoadToConquestItem reached = road.wnd.monoItemList[0], next = road.wnd.monoItemList[1];
            Assert.Equal(201, reached.refId);
            Assert.True(reached.btnReach.activeSelf);
            Assert.False(reached.btnGo.activeSelf);
            Assert.True(next.btnGo.activeSelf);
            Assert.False(next.btnReach.activeSelf);
            // the first task not claimed is selected, its text shown
            Assert.True(reached.goSelected.activeSelf);
            Assert.Equal(SLGLanguageSqlite.instance.GetLanguage("RoadToConquestDes_201"), road.wnd.txtDesc.text);

            int stone = Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Stone);
            WindowTestKit.Press(reached.btnReach);
            WindowTestKit.RunUntil(() => reached.btnReceived.activeSelf);
            Assert.False(reached.btnReach.activeSelf);
            Assert.Equal(stone + 200, Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Stone));
            lock (host.world)
                Assert.Equal((int)TaskStatusType.Recieved, host.gameServer.tasksOf(host.world.accountsByUser["roadlord"])[201].getTaskStage());
        }

        [Fact]
        public void APlayerWhoClaimedEveryRoadToConquestTaskHasNoRoadToConquestButton()
        {
            GUIWndMain main = loginWithRoadTasks("roaddone", 3, a =>
            {
                foreach (int id in new[] { 201, 202 })
                    host.gameServer.tasksOf(a)[id].setTaskStage((int)TaskStatusType.Recieved);
            });
            Assert.False(main.wnd.btnRoadTodConquest.activeSelf);
        }
    }
}
