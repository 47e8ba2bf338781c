// The mail job as the player runs it: the game server stand-in delivers a system mail with a reward,
// its 100_017 notice reaches MailMgr through the notice dealer (one more unread mail), the mail list
// window lists it, opening it sends the read request and the stand-in's 100_042 marks it read, its
// reward button gains the items into ItemMgr; a second gain brings nothing, and deleting takes the
// mail out of MailMgr and out of the stand-in's mailbox.
using System;
using System.Diagnostics;
using System.IO;
using GameServerStandIn;
using GarvaFen;
using Google.FlatBuffers;
using SLGGame;
using SLGGame.RefData;
using Tests.Protocol;
using UnityEngine;
using Xunit;

namespace Tests.Dealers
{
    public class MailTests : IDisposable
    {
        const int RewardItem = 7301;
        readonly GameServerHost host;
        readonly string refDataFolder = Path.Combine(Application.streamingAssetsPath, CLRefDataModule.RefDataFolder);

        public MailTests()
        {
            EngineHost.Reset();
            loadTables();
            host = new GameServerHost("127.0.0.1", 0, 0);
            WCGGSClientListener.reloginKey = null;
        }

        public void Dispose()
        {
            SLGBasicUIWnd<GUIWndSystemMail, GUIMonoSystemMail>.instance.discard();
            SLGBasicUIWnd<GUIWndMailList, GUIMonoMailList>.instance.discard();
            WCGGSClientListener.instance?.logout();
            host.Dispose();
            // the reward and the shop's goods the login brought hold rows of this test's item table
            StartChainTests._fresh(typeof(Singleton<ItemMgr>));
            StartChainTests._fresh(typeof(Singleton<ShopMgr>));
            RefDataFiles.Restore("Item.bytes");
            EngineHost.Reset();
            EngineHost.Boot();
            CLRefDataModule.LoadRefData(() => CLRefDataModule.Init(null));
            EngineHost.Reset();
        }

        /// <summary>
        /// The item table with the reward item (an ItemInfo reads its row, the server its type); the
        /// mail windows' settings (title length, mail icons, item frames) are the shipped General table's.
        /// </summary>
        void loadTables()
        {
            Directory.CreateDirectory(refDataFolder);
            var b = new FlatBufferBuilder(256);
            Item.StartIconVector(b, 1);
            StructGuildFlag.CreateStructGuildFlag(b, 9, 1);
            VectorOffset icon = b.EndVector();
            var potion = Item.CreateItem(b, id: RewardItem, itemType: EnumItemType.RecoverPotion, showInBag: true,
                nameKeyOffset: b.CreateString("Potion"), iconOffset: icon);
            ItemRefData.FinishItemRefDataBuffer(b, ItemRefData.CreateItemRefData(b, ItemRefData.CreateItemsVector(b, new[] { potion })));
            File.WriteAllBytes(Path.Combine(refDataFolder, "Item.bytes"), b.SizedByteArray());
            RefDataFiles.Forget("Item.bytes");
            EngineHost.Boot();
            CLRefDataModule.LoadRefData(() => CLRefDataModule.Init(null));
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
        public void ADeliveredMailIsListedReadAndGainedOnceThenDeleted()
        {
            long uid;
            lock (host.world) uid = host.world.createAccount("postman", "pw").uid;
            int mailboxes = 0;
            MsgCallBack onMailbox = _ => mailboxes++;
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_MAIL_MAINTYPE, onMailbox);
            try
            {
                new LoginClient("127.0.0.1", host.loginPort, "postman", "pw").start();
                // the whole (empty) mailbox follows the player info at login
                Assert.True(runFramesUntil(() => WCGGSClientListener.instance != null
                    && WCGGSClientListener.instance.getClientStat() == ClientStat.LOGIN && mailboxes == 1), "no mailbox after the game server login");
            }
            finally
            {
                SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_MAIL_MAINTYPE, onMailbox);
            }
            MailMgr mail = Singleton<MailMgr>.instance;
            Assert.Empty(mail.mailInfoDic);
            ItemMgr items = Singleton<ItemMgr>.instance;
            int itemsBefore = items.GetItemCount(RewardItem);

            GC2GS.GC2GS_MailInfo sent = new GC2GS.GC2GS_MailInfo();
            sent.setMainType((int)MailMainType.System);
            sent.setMultiType((int)MailMultiType.None);
            sent.setSpecType(-1);
            sent.setMonsterId(-1);
            sent.setTitle("Supplies");
            sent.setContent("for the front");
            GC2GS.GC2GS_ItemInfo reward = new GC2GS.GC2GS_ItemInfo();
            reward.setItemId(RewardItem);
            reward.setQuanity(3);
            sent.getItems().Add(reward);
            long sid = host.gameServer.deliverMail(uid, sent);

            Assert.True(runFramesUntil(() => mail.GetUnReadCount() == 1), "GSSubDealer_100_017_MailNotice did not reach MailMgr");
            MailInfo info = mail.mailInfoDic[sid];
            Assert.Equal("Supplies", info.title);
            Assert.True(info.hasReward);
            Assert.Equal(1, mail.MailRedCount[(int)MailMainType.System]);

            // the mailbox lists it as its one row, unread
            GUIWndMailList list = SLGBasicUIWnd<GUIWndMailList, GUIMonoMailList>.instance;
            list.OpenWindow();
            Assert.True(list.isShow);
            Assert.Equal(1, list.GetMailCount());
            var rows = WindowTestKit.ShownCopies(list.wnd.MailListGridMono.itemTemplate);
            GUIMonoMailListItem row = Assert.Single(rows);
            Assert.Equal("Supplies", row.txtTitle.text);
            Assert.True(row.goUnRead.activeSelf);

            // opening it sends the read request; the stand-in's 100_042 marks it read
            WindowTestKit.Press(row.btnRead);
            GUIWndSystemMail letter = SLGBasicUIWnd<GUIWndSystemMail, GUIMonoSystemMail>.instance;
            Assert.True(letter.isShow);
            Assert.Equal("for the front", letter.wnd.txtContent.text);
            Assert.True(runFramesUntil(() => info.isRead && mail.GetUnReadCount() == 0), "GSSubDealer_100_042_MailUpdateNoticeRes (read) did not reach MailMgr");
            lock (host.world) Assert.True(host.gameServer.mailboxes[uid][sid].info.getIsRead());

            // the reward button gains the items into ItemMgr
            Assert.True(letter.wnd.btnRecReward.activeSelf);
            WindowTestKit.Press(letter.wnd.btnRecReward);
            Assert.True(runFramesUntil(() => info.isGain && items.GetItemCount(RewardItem) == itemsBefore + 3), "the gained items did not reach ItemMgr");
            Assert.False(letter.wnd.btnRecReward.activeSelf);

            // a second gain brings nothing: the delete asked for after it is answered with no items before it
            WCGGSClientListener.instance.sendMesByLog(GCWriter_011_MailOp.make_011_001_GainMailItem(sid));
            WindowTestKit.Press(letter.wnd.btnDel);
            Assert.True(runFramesUntil(() => !mail.mailInfoDic.ContainsKey(sid)), "GSSubDealer_100_042_MailUpdateNoticeRes (delete) did not reach MailMgr");
            Assert.Equal(itemsBefore + 3, items.GetItemCount(RewardItem));
            Assert.False(letter.isShow);
            Assert.Equal(0, list.GetMailCount());
            lock (host.world) Assert.Empty(host.gameServer.mailboxes[uid]);
        }
    }
}
