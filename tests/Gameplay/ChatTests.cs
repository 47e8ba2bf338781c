// The chat job: a message sent through the game server goes to the players of its channel and
// comes back through the chat sub dealers into ChatMgr; a blocked player's messages stay out.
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
    public class ChatTests : IDisposable
    {
        readonly GameServerHost host;

        public ChatTests()
        {
            EngineHost.Reset();
            // the login asks for the player info once the ref data is loaded; an earlier login's player may hold this one's uid
            EngineHost.Boot();
            CLRefDataModule.LoadRefData(() => CLRefDataModule.Init(null));
            StartChainTests._fresh(typeof(Singleton<CharacterMgr>));
            host = new GameServerHost("127.0.0.1", 0, 0);
            WCGGSClientListener.reloginKey = null;
            LoginClient ls = new LoginClient("127.0.0.1", host.loginPort, "talker", "pw");
            ls.start();
            // a message is the player's own when its sender is the player of the player info
            Assert.True(runFramesUntil(() => WCGGSClientListener.instance != null
                && WCGGSClientListener.instance.getClientStat() == ClientStat.LOGIN
                && Singleton<CharacterMgr>.instance.PlayerId != 0), "no game server login");
        }

        public void Dispose()
        {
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
        public void AWorldMessageComesBackIntoChatMgrAndABlockedSenderStaysOut()
        {
            ChatMgr chat = Singleton<ChatMgr>.instance;
            int before = chat.GetChatInfoList(ChatChannel.World).Count;
            int updates = 0;
            MsgCallBack onUpdate = o => updates++;
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CHAT_ALL, onUpdate);
            try
            {
                WCGGSClientListener.instance.sendMesByLog(GCWriter_018_001_ChatSend.make_018_001_ChatSend((int)ChatChannel.World, "hello (12,34)", -1));
                Assert.True(runFramesUntil(() => chat.GetChatInfoList(ChatChannel.World).Count == before + 1), "the message did not come back");
                ChatInfo info = chat.GetChatInfoList(ChatChannel.World)[before];
                Assert.True(info.isSelf());
                Assert.Equal(ChatClickType.Coordinate, info.clickType);
                Assert.Equal(new Vector2(12, 34), info.targetCoordinate);
                Assert.Same(info, chat.GetRecentChatInfoList()[chat.GetRecentChatInfoList().Count - 1]);
                Assert.Equal(1, updates);

                // a guild message from a player without a guild is refused and reaches nobody
                WCGGSClientListener.instance.sendMesByLog(GCWriter_018_001_ChatSend.make_018_001_ChatSend((int)ChatChannel.Guild, "hi", -1));
                // block another player: his messages no longer reach this one
                long other;
                lock (host.world) other = host.world.createAccount("other", "pw").uid;
                WCGGSClientListener.instance.sendMesByLog(GCWriter_018_004_BlacklistAdd.make_018_004_BlacklistAdd(other));
                Assert.True(runFramesUntil(() => chat.IsBlockPlayer(other)), "the blacklist answer did not reach ChatMgr");
                Assert.Empty(chat.GetChatInfoList(ChatChannel.Guild));
                WCGGSClientListener.instance.sendMesByLog(GCWriter_018_005_BlacklistDel.make_018_005_BlacklistDel(other));
                Assert.True(runFramesUntil(() => !chat.IsBlockPlayer(other)));
            }
            finally
            {
                SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CHAT_ALL, onUpdate);
            }
        }
    }
}

namespace Tests.Gameplay
{
    public class WorldChatCooldownTests
    {
        [Fact]
        public void TheWorldChatCooldownCountsDownOnceASecondToReady()
        {
            EngineHost.Reset();
            // no countdown of an earlier test's chat is pending
            StartChainTests._fresh(typeof(GarvaFen.ALMonoTaskMgr));
            StartChainTests._fresh(typeof(Singleton<ChatMgr>));
            new GameObject("main").AddComponent<TestMainMono>();
            System.Collections.Generic.List<int> told = new System.Collections.Generic.List<int>();
            MsgCallBack onTime = o => told.Add((int)o);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CHAT_WORLDTIME, onTime);
            try
            {
                ChatMgr chat = Singleton<ChatMgr>.instance;
                chat.WorldChatTime = 2;
                // a second send while it counts starts no second countdown
                chat.WorldChatTime = 2;
                for (int i = 0; i < 25; i++) EngineHost.RunFrame();
                Assert.Empty(told);
                for (int i = 0; i < 100; i++) EngineHost.RunFrame();
                Assert.Equal(new System.Collections.Generic.List<int> { 0, -1 }, told);
                Assert.Equal(0, chat.WorldChatTime);
            }
            finally
            {
                SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CHAT_WORLDTIME, onTime);
                EngineHost.Reset();
            }
        }
    }
}

namespace Tests.Gameplay
{
    /// <summary>
    /// Chat from the main window: its chat strip opens the chat window, whose world channel sends a message
    /// through the game server stand-in; it comes back into the window's list and the strip's last messages. An emoji
    /// picked in the emoji panel is sent (018_001's emoji id) and shown in its row.
    /// </summary>
    public class MainWindowChatTests : IDisposable
    {
        readonly GameServerHost host;

        public MainWindowChatTests()
        {
            EngineHost.Reset();
            EngineHost.Boot();
            CLRefDataModule.LoadRefData(() => CLRefDataModule.Init(null));
            StartChainTests._fresh(typeof(Singleton<ChatMgr>));
            host = new GameServerHost("127.0.0.1", 0, 0);
            BattleStageTests.StartMainCamera();
        }

        public void Dispose()
        {
            SLGBasicUIWnd<GUIWndChat, GUIMonoChat>.instance.discard();
            SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.discard();
            GUIWndTipMessage.instance.discard();
            WCGGSClientListener.instance?.logout();
            host.Dispose();
            StartChainTests._fresh(typeof(Singleton<BattleTeamMgr>));
            StartChainTests._fresh(typeof(Singleton<ChatMgr>));
            EngineHost.Reset();
        }

        [Fact]
        public void TheMainWindowsChatStripOpensTheChatWindowWhereAWorldMessageIsSentAndShown()
        {
            // a named player of the world chat's level, at VIP level 2
            lock (host.world)
            {
                Account a = host.world.createAccount("chatlord", "pw");
                a.level = GeneralTable.Instance.WorldChatLevel;
                a.renameTimes = 1;
                host.gameServer.growthOf(a).vipLevel = 2;
            }
            BattleStageTests.FreshLogin(host, "chatlord");
            GUIWndMain main = BattleStageTests.ShowMainWindow();
            WindowTestKit.Press(main.wnd.monoMainChat.btnChat);
            GUIWndChat chat = SLGBasicUIWnd<GUIWndChat, GUIMonoChat>.instance;
            WindowTestKit.RunUntil(() => chat.isShow);
            Assert.True(chat.wnd.goBlank.activeSelf);

            chat.wnd.inputMessage.text = "hello world";
            System.Collections.Generic.List<string> missing = new System.Collections.Generic.List<string>();
            // the sender's portrait is a row of the portraits' table, framed by its hero's item (a lookup of a missing key logs)
            Application.LogCallback onLog = (m, st, t) => { if (m.Contains("的数据不存在")) missing.Add(m); };
            Application.logMessageReceived += onLog;
            try
            {
                WindowTestKit.Press(chat.wnd.btnSend);
                WindowTestKit.RunUntil(() => Singleton<ChatMgr>.instance.GetChatInfoList(ChatChannel.World).Count == 1);
            }
            finally { Application.logMessageReceived -= onLog; }
            Assert.Empty(missing);
            Assert.False(chat.wnd.goBlank.activeSelf);
            GUIMonoChatItem row = Assert.Single(WindowTestKit.ShownCopies(chat.wnd.monoContainer.itemTemplate));
            // the player's own message, on the right
            Assert.True(row.monoChatRight.gameObject.activeSelf);
            Assert.Contains("hello world", row.monoChatRight.txtContent.text);
            // the sender's portrait and VIP level, as the server gives them
            Assert.NotNull(row.monoChatRight.imgPlayer.sprite);
            Assert.Equal("Vip 2", row.monoChatRight.txtVipLevel.text);
            Assert.Equal("hello world", main.wnd.monoMainChat.monoMainChatInfoList[0].txtSendContent.text);
            Assert.False(main.wnd.monoMainChat.monoMainChatInfoList[1].gameObject.activeSelf);
        }

        [Fact]
        public void AnEmojiPickedInTheChatWindowIsSentAndShownInItsRow()
        {
            lock (host.world)
            {
                Account a = host.world.createAccount("emojilord", "pw");
                a.level = GeneralTable.Instance.WorldChatLevel;
                a.renameTimes = 1;
            }
            BattleStageTests.FreshLogin(host, "emojilord");
            WindowTestKit.Press(BattleStageTests.ShowMainWindow().wnd.monoMainChat.btnChat);
            GUIWndChat chat = SLGBasicUIWnd<GUIWndChat, GUIMonoChat>.instance;
            WindowTestKit.RunUntil(() => chat.isShow);

            // the panel lists General's four emojis; the third picked and used
            WindowTestKit.Press(chat.wnd.btnEmoji);
            System.Collections.Generic.List<GUIMonoChatEmojiItem> emojis = WindowTestKit.ShownCopies(chat.wnd.chatEmojiGridMono.itemTemplate);
            Assert.Equal(4, emojis.Count);
            WindowTestKit.Press(emojis[2].tgSelect.gameObject);
            WindowTestKit.Press(chat.wnd.btnEmojiUse);
            Assert.False(chat.wnd.goEmoji.activeSelf);
            WindowTestKit.RunUntil(() => Singleton<ChatMgr>.instance.GetChatInfoList(ChatChannel.World).Count == 1);
            ChatInfo info = Singleton<ChatMgr>.instance.GetChatInfoList(ChatChannel.World)[0];
            Assert.Equal((true, 8, 93), (info.isEmoji, info.emojiMainId, info.emojiSubId));
            GUIMonoChatItem row = Assert.Single(WindowTestKit.ShownCopies(chat.wnd.monoContainer.itemTemplate));
            Assert.True(row.monoChatRight.goEmoji.activeSelf);
            Assert.False(row.monoChatRight.txtContent.gameObject.activeSelf);
        }
    }
}
