// The protocol job: the client logs in to the login server, waits in its queue, logs in to the game
// server, and the game server's answers reach their sub dealers, all on the engine's frame loop.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using ALBasicProtocolPack;
using GameServerStandIn;
using GarvaFen;
using SLGGame;
using SLGGame.RefData;
using UnityEngine;
using Xunit;

namespace Tests.Protocol
{
    /// <summary>The login server's client as WCGLSClientListener joins it: it hands what it
    /// receives to WCGLSProtocolDispather and asks for the basic info once logged in.</summary>
    class LoginClient : _AALBasicClient
    {
        /// <summary>
        /// Set by LoginFail; WrongPasswordFailsTheLogin polls this flag.
        /// </summary>
        public bool loginFailed;
        public LoginClient(string _ip, int _port, string _user, string _password) : base(_ip, _port, 4, _user, _password, "") { }
        /// <summary>
        /// 64 * 1024 * 16 works out to 1048576, the value handed to the base class's login.
        /// </summary>
        protected override void login() { base.login(64 * 1024 * 16); }
        /// <summary>
        /// login is protected, so the tests start the client through this method.
        /// </summary>
        public void start() { login(); }
        public override void receiveMes(byte[] _mes) { Singleton<WCGLSProtocolDispather>.instance.DealProtocol(this, _mes); }
        public override void InitFail() { }
        public override void ConnectFail() { }
        public override void LoginFail() { loginFailed = true; }
        public override void Disconnect(DisconnectReason _reason) { }
        /// <summary>
        /// Asking for the basic info right after login is what starts the queue and game server
        /// steps that the tests wait on.
        /// </summary>
        public override void LoginSuc(string _customRetMsg) { sendMes(WCGLSWriter_001_LoginOp.make_001_001_ReqBasicInfo()); }
        /// <summary>
        /// Returning true lets the connection go ahead without a setup step.
        /// </summary>
        protected override bool _onInitConnection() { return true; }
    }

    public class ProtocolRoundTripTests : IDisposable
    {
        readonly GameServerHost host;
        /// <summary>
        /// Holds the text of error-level log lines; both the handler and the checks that read it
        /// take a lock on it.
        /// </summary>
        readonly List<string> errors = new List<string>();

        public ProtocolRoundTripTests()
        {
            EngineHost.Reset();
            // the login asks for the player info once the ref data is loaded
            EngineHost.Boot();
            CLRefDataModule.LoadRefData(() => CLRefDataModule.Init(null));
            host = new GameServerHost("127.0.0.1", 0, 0);
            // Clearing the static relogin key stops a key left by an earlier test from satisfying
            // the waits below.
            WCGGSClientListener.reloginKey = null;
            // Hooked so the tests can see the error lines that the sub dealers log; Dispose
            // unhooks it.
            Application.logMessageReceived += onLog;
        }

        public void Dispose()
        {
            Application.logMessageReceived -= onLog;
            // The null check covers tests whose client never reached the game server or was
            // already dropped by it.
            WCGGSClientListener.instance?.logout();
            host.Dispose();
            EngineHost.Reset();
        }

        void onLog(string _condition, string _stack, LogType _type)
        {
            if (_type == LogType.Error) lock (errors) errors.Add(_condition);
        }

        /// <summary>
        /// Runs one frame at a time and checks the condition after each; returns false after 60
        /// seconds. The 2 ms sleep gives the host time to answer between frames.
        /// </summary>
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

        /// <summary>
        /// The world is read under its own lock, the same lock the tests use when they change it.
        /// </summary>
        int queued() { lock (host.world) return host.world.queue.Count; }
        int online() { lock (host.world) return host.world.online; }

        [Fact]
        public void ClientGetsThroughTheQueueIntoTheGameServerAndAnAnswerReachesItsSubDealer()
        {
            // A capacity of 0 holds the client in the queue, and the gold value marks this account
            // so its arrival in CurrencyMgr can be recognised.
            lock (host.world) { host.world.capacity = 0; host.world.createAccount("player1", "pw").gold = 4321; }
            LoginClient ls = new LoginClient("127.0.0.1", host.loginPort, "player1", "pw");
            ls.start();
            Assert.True(runFramesUntil(() => queued() == 1), "the client did not reach the login queue");
            Assert.Equal(0, online());

            // Raising the capacity to 1 and admitting from the queue lets exactly this one client
            // through to the game server.
            lock (host.world) { host.world.capacity = 1; host.loginServer.admitFromQueue(); }
            Assert.True(runFramesUntil(() => WCGGSClientListener.instance != null
                && WCGGSClientListener.instance.getClientStat() == ClientStat.LOGIN && online() == 1),
                "the client did not log in to the game server");
            // Once the client has moved on to the game server, the login server client is left
            // disconnected.
            Assert.Equal(ClientStat.DISCONNECTED, ls.getClientStat());

            // The basic info answer reaches WCGGSSubDealer_001_001 (which asks for the user and
            // guide info) and the relogin key reaches WCGGSSubDealer_001_003.
            string key() { lock (host.world) return host.world.accountsByUser["player1"].reloginKey; }
            // Compares against the key the world stores for the account, so only the key the
            // server actually issued counts.
            Assert.True(runFramesUntil(() => WCGGSClientListener.reloginKey != null && WCGGSClientListener.reloginKey == key()),
                "the relogin key did not reach WCGGSSubDealer_001_003_ReRetReloginKey");

            // The user info the server keeps reaches GSSubDealer_001_002_GetMyUserInfo and CurrencyMgr.
            Assert.True(runFramesUntil(() => Singleton<CurrencyMgr>.instance.NormalGold == 4321),
                "the user info did not reach CurrencyMgr");

            // Nothing is being forged, so the server refuses the free speed-up with code 1, and
            // GSSubDealer_014_013_EquipForgeFreeTimeRes reports it.
            WCGGSClientListener.instance.sendMesByLog(new GC2GS.p014_EquipOp.GC2GS_014_013_EquipForgeFreeTime());
            // Waits for the error line that the forge dealer logs for this refusal.
            Assert.True(runFramesUntil(() => { lock (errors) return errors.Contains("错误结果：1"); }),
                "the answer did not reach GSSubDealer_014_013_EquipForgeFreeTimeRes");
        }

        [Fact]
        public void ThePlayerInfoIsAskedForOnceTheRefDataIsLoaded()
        {
            // as at a start whose init jobs are still loading the tables
            FieldInfo inited = typeof(CLRefDataModule).GetField("_m_Inited", BindingFlags.Static | BindingFlags.NonPublic);
            // Clearing the private _m_Inited flag by reflection makes the client behave as if the
            // ref data were still loading.
            inited.SetValue(null, false);
            // City data is cleared, so the castle check at the end proves the city arrived with
            // the later player info.
            Singleton<CityBuildModel>.instance.ClearData();
            try
            {
                lock (host.world) host.world.createAccount("player5", "pw").gold = 8642;
                new LoginClient("127.0.0.1", host.loginPort, "player5", "pw").start();
                Assert.True(runFramesUntil(() => WCGGSClientListener.reloginKey != null));
                // the answer to a later request comes back with no player info before it
                WCGGSClientListener.instance.sendMesByLog(new GC2GS.p014_EquipOp.GC2GS_014_013_EquipForgeFreeTime());
                Assert.True(runFramesUntil(() => { lock (errors) return errors.Contains("错误结果：1"); }));
                // The player info has not been applied while the ref data counts as not inited.
                Assert.NotEqual(8642, Singleton<CurrencyMgr>.instance.NormalGold);
            }
            finally
            {
                // In a finally block, so the ref data is marked inited again even if an assert
                // above fails.
                CLRefDataModule.Init(null);
            }
            // the end of the init jobs sends the kept requests: the player info and its city arrive
            WCGGSClientListener.onLocalResLoadOver();
            // Both the gold and a castle building must arrive, which shows that the kept request
            // for the player info and its city was sent.
            Assert.True(runFramesUntil(() => Singleton<CurrencyMgr>.instance.NormalGold == 8642
                && Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(EnumBuildingType.Castle) != null));
        }

        [Fact]
        public void TheReloginKeyLogsInToTheGameServerOnceAndTheOldKeyIsRefused()
        {
            LoginClient ls = new LoginClient("127.0.0.1", host.loginPort, "player3", "pw");
            ls.start();
            Assert.True(runFramesUntil(() => WCGGSClientListener.reloginKey != null && online() == 1));
            string firstKey = WCGGSClientListener.reloginKey;
            // The port is read from the live connection, because the relogins below go straight to
            // the game server without the login server.
            int gsPort = WCGGSClientListener.instance.getConnectPort();
            WCGGSClientListener.instance.logout();
            Assert.True(runFramesUntil(() => online() == 0));

            // Logging in again with the first key succeeds once, and the server hands out a new
            // key; the wait checks for it by inequality.
            WCGGSClientListener.login("127.0.0.1", gsPort, (int)EWCGLSGameClientType.CHEAT, "player3", firstKey);
            Assert.True(runFramesUntil(() => WCGGSClientListener.reloginKey != firstKey && online() == 1));
            WCGGSClientListener.instance.logout();
            Assert.True(runFramesUntil(() => online() == 0));

            WCGGSClientListener.login("127.0.0.1", gsPort, (int)EWCGLSGameClientType.CHEAT, "player3", firstKey);
            // Using the same key again is refused: the listener instance returns to null instead
            // of logging in.
            Assert.True(runFramesUntil(() => WCGGSClientListener.instance == null), "a used relogin key was taken again");
        }

        [Fact]
        public void TheServerClosingTheConnectionDisconnectsTheGameServerClient()
        {
            LoginClient ls = new LoginClient("127.0.0.1", host.loginPort, "player4", "pw");
            ls.start();
            Assert.True(runFramesUntil(() => online() == 1 && WCGGSClientListener.instance != null
                && WCGGSClientListener.instance.getClientStat() == ClientStat.LOGIN));
            WCGGSClientListener client = WCGGSClientListener.instance;
            // Stopping the game server closes the connection from the server side.
            host.gameServer.stop();
            Assert.True(runFramesUntil(() => WCGGSClientListener.instance == null), "the disconnect did not reach the listener");
            // The reference kept from before the stop shows that the old listener itself ended up
            // disconnected, not just that the static instance was cleared.
            Assert.Equal(ClientStat.DISCONNECTED, client.getClientStat());
        }

        [Fact]
        public void WrongPasswordFailsTheLogin()
        {
            lock (host.world) host.world.createAccount("player2", "right");
            LoginClient ls = new LoginClient("127.0.0.1", host.loginPort, "player2", "wrong");
            ls.start();
            // The login server refuses the wrong password, and LoginFail sets the flag.
            Assert.True(runFramesUntil(() => ls.loginFailed));
            Assert.Equal(ClientStat.DISCONNECTED, ls.getClientStat());
        }

        [Fact]
        public void NestedStructuresAndListsReadBackAsWrittenAndTruncatedPackagesAreRefused()
        {
            GC2GS.GC2GS_BookmarkInfo info = new GC2GS.GC2GS_BookmarkInfo();
            info.setName("camp");
            // A value past 32 bits here and a negative x below check that long width and sign both
            // survive the round trip.
            info.setBId(1234567890123L);
            GC2GS.GC2GS_PositionInfo pos = new GC2GS.GC2GS_PositionInfo();
            pos.setX(-7);
            info.setPos(pos);
            // Built with one positive and one negative id, so reading the list back also checks
            // sign handling.
            GC2GS.p011_InteractionOp.GC2GS_011_003_ReadMail read = GCWriter_011_003_ReadMail.make_011_003_ReadMail(new List<long> { 5, -6 });

            byte[] infoBytes = ALProtocolBuf.pack(info);
            GC2GS.GC2GS_BookmarkInfo back = new GC2GS.GC2GS_BookmarkInfo();
            // Reading starts at offset 2 and covers the length minus 2, skipping the two leading
            // bytes that pack writes; for the mail request those two bytes are 11 and 3, as
            // checked below.
            back.readBuf(new ALProtocolBuf(infoBytes, 2, infoBytes.Length - 2));
            Assert.Equal("camp", back.getName());
            Assert.Equal(1234567890123L, back.getBId());
            Assert.Equal(-7, back.getPos().getX());

            byte[] readBytes = ALProtocolBuf.pack(read);
            Assert.Equal(new byte[] { 11, 3 }, new[] { readBytes[0], readBytes[1] });
            GC2GS.p011_InteractionOp.GC2GS_011_003_ReadMail readBack = new GC2GS.p011_InteractionOp.GC2GS_011_003_ReadMail();
            readBack.readBuf(new ALProtocolBuf(readBytes, 2, readBytes.Length - 2));
            Assert.Equal(new List<long> { 5, -6 }, readBack.getMailIds());

            // With the body one byte short, reading throws ALProtocolReadException.
            Assert.Throws<ALProtocolReadException>(() => readBack.readBuf(new ALProtocolBuf(readBytes, 2, readBytes.Length - 3)));
        }
    }
}
