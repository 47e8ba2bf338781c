// The items job: the game server stand-in sends the player's items after the city, the item notice
// reaches its sub dealer and ItemMgr; an item use goes out through its writer, the server takes the
// items away and its delete notice brings ItemMgr the count left.
using System;
using System.Diagnostics;
using System.IO;
using Google.FlatBuffers;
using GameServerStandIn;
using GarvaFen;
using SLGGame;
using SLGGame.RefData;
using Tests.Protocol;
using UnityEngine;
using Xunit;

namespace Tests.Managers
{
    public class ItemMgrTests : IDisposable
    {
        readonly GameServerHost host;

        public ItemMgrTests()
        {
            EngineHost.Reset();
            loadItemTable();
            host = new GameServerHost("127.0.0.1", 0, 0);
            host.gameServer.startingItems = new[] { new[] { 2001, 5 }, new[] { 2002, 1 } };
            WCGGSClientListener.reloginKey = null;
            new LoginClient("127.0.0.1", host.loginPort, "itemlord", "pw").start();
            Assert.True(runFramesUntil(() => WCGGSClientListener.instance != null
                && WCGGSClientListener.instance.getClientStat() == ClientStat.LOGIN), "no game server login");
        }

        public void Dispose()
        {
            WCGGSClientListener.instance?.logout();
            host.Dispose();
            // what the login brought goes with it: the items and the shop's goods (their rows, of this test's table, have no
            // icon: a later backpack and diamond shop threw on them), the player, his currencies, heroes, teams, city, timers and tasks
            HeroModule.BizHero.InitServerHero(new System.Collections.Generic.List<GC2GS.GC2GS_ActorInfo>());
            Singleton<CityMapModel>.instance.ClearData();
            Singleton<CityBuildModel>.instance.ClearData();
            Singleton<UserInfoTimerMgr>.instance.ClearData();
            foreach (Type t in new[] { typeof(Singleton<ItemMgr>), typeof(Singleton<ShopMgr>), typeof(Singleton<CurrencyMgr>), typeof(Singleton<CharacterMgr>),
                typeof(Singleton<BattleTeamMgr>), typeof(Singleton<TaskNewMgr>) })
                StartChainTests._fresh(t);
            RefDataFiles.Restore("Item.bytes");
            EngineHost.Reset();
        }

        /// <summary>The item table with the two items the player starts with (an ItemInfo reads its row).</summary>
        static void loadItemTable()
        {
            var b = new FlatBufferBuilder(256);
            var scroll = Item.CreateItem(b, id: 2001, itemType: EnumItemType.SpeedUp, showInBag: true);
            var chest = Item.CreateItem(b, id: 2002, itemType: EnumItemType.ResBundle, showInBag: true);
            ItemRefData.FinishItemRefDataBuffer(b, ItemRefData.CreateItemRefData(b, ItemRefData.CreateItemsVector(b, new[] { scroll, chest })));
            string dir = Path.Combine(Application.streamingAssetsPath, CLRefDataModule.RefDataFolder);
            Directory.CreateDirectory(dir);
            File.WriteAllBytes(Path.Combine(dir, "Item.bytes"), b.SizedByteArray());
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
        public void ItemsArriveAfterLoginAndAUseTakesThemAway()
        {
            ItemMgr mgr = Singleton<ItemMgr>.instance;
            Assert.True(runFramesUntil(() => mgr.GetItemCount(2001) == 5), "GSSubDealer_100_002_GainNewItemNotice did not reach ItemMgr");
            Assert.True(mgr.IsEnough(2002, 1));

            WCGGSClientListener.instance.sendMesByLog(GCWriter_006_001_ItemUse.make_006_001_ItemUse(2001, 2));
            Assert.True(runFramesUntil(() => mgr.GetItemCount(2001) == 3), "GSSubDealer_100_006_DeleteItemNotice did not reach ItemMgr");

            // using the last one takes the item out of the backpack
            WCGGSClientListener.instance.sendMesByLog(GCWriter_006_001_ItemUse.make_006_001_ItemUse(2002, 1));
            Assert.True(runFramesUntil(() => !mgr.itemList.ContainsKey(2002)));
            Assert.False(mgr.IsEnough(2002, 1));
        }
    }
}
