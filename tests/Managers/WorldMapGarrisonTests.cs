// The managers' protocol job: a request goes out from WorldMapMgr, the game server stand-in
// answers from the state it keeps, and the answer reaches its sub dealer, which updates
// WorldMapMgr and calls the request's callback.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using GameServerStandIn;
using GarvaFen;
using SLGGame;
using Tests.Protocol;
using UnityEngine;
using Xunit;

namespace Tests.Managers
{
    public class WorldMapGarrisonTests : IDisposable
    {
        readonly GameServerHost host;
        readonly List<string> logs = new List<string>();

        public WorldMapGarrisonTests()
        {
            EngineHost.Reset();
            host = new GameServerHost("127.0.0.1", 0, 0);
            WCGGSClientListener.reloginKey = null;
            Application.logMessageReceived += onLog;
            LoginClient ls = new LoginClient("127.0.0.1", host.loginPort, "lord", "pw");
            ls.start();
            Assert.True(runFramesUntil(() => WCGGSClientListener.instance != null
                && WCGGSClientListener.instance.getClientStat() == ClientStat.LOGIN), "no game server login");
        }

        public void Dispose()
        {
            Application.logMessageReceived -= onLog;
            WCGGSClientListener.instance?.logout();
            host.Dispose();
            EngineHost.Reset();
        }

        void onLog(string _condition, string _stack, LogType _type) { lock (logs) logs.Add(_condition); }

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

        Account account() { lock (host.world) return host.world.accountsByUser["lord"]; }

        [Fact]
        public void GarrisonWallAnswerReachesItsSubDealerAndUpdatesWorldMapMgr()
        {
            WorldMapMgr mgr = Singleton<WorldMapMgr>.instance;
            bool garrisoned = false, withdrawn = false;
            mgr.RequestGarrisonWall(3, () => garrisoned = true);
            Assert.True(runFramesUntil(() => garrisoned), "GSSubDealer_013_006_GarrisonWallRes did not reach WorldMapMgr");
            Assert.Equal(3, mgr.WallGarrisonTeamId);
            lock (host.world) Assert.Equal(3, account().wallGarrisonTeam);

            // a second team is refused while one is on the wall: the dealer only logs, and the
            // manager keeps the first team and the callback is not called
            bool again = false;
            mgr.RequestGarrisonWall(4, () => again = true);
            Assert.True(runFramesUntil(() => { lock (logs) return logs.Contains("GC2GS_013_006_GarrisonWallRes"); }));
            Assert.False(again);
            Assert.Equal(3, mgr.WallGarrisonTeamId);

            mgr.RequestWithdrawGarrisonWall(3, () => withdrawn = true);
            Assert.True(runFramesUntil(() => withdrawn), "GSSubDealer_013_007_WithdrawGarrisonWallRes did not reach WorldMapMgr");
            Assert.Equal(0, mgr.WallGarrisonTeamId);
        }

        [Fact]
        public void AlliedGarrisonsListAndRepatriateGoThroughTheServerState()
        {
            GC2GS.GC2GS_GarrisonUserInfo ally = new GC2GS.GC2GS_GarrisonUserInfo();
            ally.setUid(777);
            ally.setTeamId(2);
            ally.setName("ally");
            lock (host.world) host.gameServer.wallGarrisons[account().uid] = new List<GC2GS.GC2GS_GarrisonUserInfo> { ally };

            WorldMapMgr mgr = Singleton<WorldMapMgr>.instance;
            bool listed = false;
            mgr.RequestGetGarrisonList(() => listed = true);
            Assert.True(runFramesUntil(() => listed));
            Assert.Equal(1, mgr.OtherPlayerGarrisonCount);
            Assert.Equal("ally", mgr.MyGarrisonList[0].getName());

            int code = -1;
            mgr.RequestTeamRepatriatedRes(0, c => code = c);
            Assert.True(runFramesUntil(() => code == 0));
            lock (host.world) Assert.Empty(host.gameServer.wallGarrisons[account().uid]);

            // the server tells the wall's garrisons now (100_037): none, so there is no team to send home again
            Assert.True(runFramesUntil(() => mgr.OtherPlayerGarrisonCount == 0));
        }
    }
}
