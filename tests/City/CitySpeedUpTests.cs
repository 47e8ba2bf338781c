// Speeding up and cancelling a building's upgrade, as a player does, on a castle at level 17 (its upgrade
// takes longer than the player's free time) beside a sawmill: while the castle upgrades the building queue is
// full and the sawmill's upgrade is refused with a tip; the castle menu's speed-up opens the speed-up window,
// whose diamonds finish the upgrade for the price its row shows (a diamond a minute beyond the free time); the next upgrade is shortened
// by a speed-up item to within the free time (of the VIP level the first brought), and the window's free speed-up finishes it; the one after is
// cancelled from the upgrade window, its wood given back, and then finished at once from it for the diamonds it shows.
using System.Linq;
using GameServerStandIn;
using SLGGame;
using SLGGame.RefData;
using UnityEngine;
using Xunit;

namespace Tests.City
{
    public class CitySpeedUpTests : CityStage
    {
        public CitySpeedUpTests() : base("hastylord", h =>
        {
            lock (h.world)
            {
                Account a = h.world.createAccount("hastylord", "pw");
                a.wood = a.stone = 40000;
                h.gameServer.startingBuildings = new[] { new[] { 1, 17, 1, 10, 10 }, new[] { 2, 1, 1, 16, 10 }, new[] { 9, 1, 1, 0, 0 } };
                h.gameServer.startingItems = new[] { new[] { 101, 1 } };
            }
        }) { }

        public override void Dispose()
        {
            GUIWndBuildingUpLevel.instance.discard();
            SLGBasicUIWnd<GuiWndSpeedUp, GuiMonoSpeedUp>.instance.discard();
            SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.discard();
            base.Dispose();
        }

        static GUIMonoBuildingUpLevel UpgradeWindow(EnumBuildingType _type)
        {
            WindowTestKit.Press(TapBuilding(_type).updateBtn);
            Until(() => GUIWndBuildingUpLevel.instance.isShow);
            return GUIWndBuildingUpLevel.instance.wnd;
        }

        /// <summary>The castle menu's speed-up: the speed-up window's row whose button is shown.</summary>
        static GuiMonoSpeedUpItem SpeedUpRow(System.Func<GuiMonoSpeedUpItem, GameObject> _button)
        {
            WindowTestKit.Press(TapBuilding(EnumBuildingType.Castle).speedBtn);
            GuiWndSpeedUp speed = SLGBasicUIWnd<GuiWndSpeedUp, GuiMonoSpeedUp>.instance;
            Until(() => speed.isShow);
            return WindowTestKit.ShownCopies(speed.wnd.listGird.itemTemplate).First(r => _button(r).activeSelf);
        }

        [Fact]
        public void TheCastlesUpgradeIsSpedUpWithDiamondsAnItemAndForFreeAndCancelled()
        {
            BaseBuildingModel castle = Building(EnumBuildingType.Castle);
            WindowTestKit.Press(UpgradeWindow(EnumBuildingType.Castle).upgradeReadyFunction.upgradeBtn);
            Until(() => castle.IsUpgrade);
            Assert.True(castle.UpgradeTime > Singleton<CharacterMgr>.instance.FreeTime);

            // one building queue: the sawmill waits
            WindowTestKit.Press(UpgradeWindow(EnumBuildingType.Sawmill).upgradeReadyFunction.upgradeBtn);
            Assert.Equal("The building queue is full", GUIWndTipMessage.instance.wnd.txtContent.text);
            GUIWndBuildingUpLevel.instance.hideWnd();

            // diamonds: the row's price, a diamond a minute of the 11 minutes beyond VIP 0's 5 free
            GuiMonoSpeedUpItem diamonds = SpeedUpRow(r => r.diamondSpeedBtn);
            Assert.Equal("100/11", diamonds.goldCost.text);
            WindowTestKit.Press(diamonds.diamondSpeedBtn);
            Until(() => castle.Level == 18);
            Assert.False(SLGBasicUIWnd<GuiWndSpeedUp, GuiMonoSpeedUp>.instance.isShow);
            lock (host.world) Assert.Equal(100 - 11, lord.diamondFree);

            // VIP 2 now (15 minutes free): the item's 5 minutes bring the 17 minutes within it
            WindowTestKit.Press(UpgradeWindow(EnumBuildingType.Castle).upgradeReadyFunction.upgradeBtn);
            Until(() => castle.IsUpgrade);
            GUIWndBuildingUpLevel.instance.hideWnd();
            WindowTestKit.Press(SpeedUpRow(r => r.doneBtn).doneBtn);
            Until(() => castle.UpgradeTime <= Singleton<CharacterMgr>.instance.FreeTime);
            Assert.True(castle.IsUpgrade);
            lock (host.world) Assert.False(host.gameServer.itemsOf(lord).ContainsKey(101));
            GuiWndSpeedUp speed = SLGBasicUIWnd<GuiWndSpeedUp, GuiMonoSpeedUp>.instance;
            WindowTestKit.Press(WindowTestKit.ShownCopies(speed.wnd.listGird.itemTemplate).Select(r => r.freeBtn).First(b => b.activeSelf));
            Until(() => castle.Level == 19);

            // the next upgrade cancelled from its window: its 10800 wood back
            GUIMonoBuildingUpLevel upgrade = UpgradeWindow(EnumBuildingType.Castle);
            int wood;
            lock (host.world) wood = lord.wood;
            WindowTestKit.Press(upgrade.upgradeReadyFunction.upgradeBtn);
            Until(() => castle.IsUpgrade);
            lock (host.world) Assert.Equal(wood - 10800, lord.wood);
            WindowTestKit.Press(upgrade.upgradeFunction.cancleBtn);
            WindowTestKit.Press(SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.wnd.btnConfirm);
            Until(() => !castle.IsUpgrade && Singleton<CityBuildModel>.instance.upgradeQueue.Count == 0);
            Until(() => Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Wood) == wood);
            Assert.True(upgrade.upgradeReadyFunction.parentGo.activeSelf);
            Assert.Equal(19, castle.Level);
            lock (host.world) Assert.Equal(wood, lord.wood);

            // at once from its window, for the diamonds it shows: the 3 minutes beyond VIP 2's 15 free
            Assert.Equal("3", upgrade.upgradeReadyFunction.goldTxt.text);
            WindowTestKit.Press(upgrade.upgradeReadyFunction.upgradeNowBtn);
            WindowTestKit.Press(SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.wnd.btnConfirm);
            Until(() => castle.Level == 20);
            lock (host.world) Assert.Equal(100 - 11 - 3, lord.diamondFree);
        }
    }
}

namespace Tests.City
{
    public class CityVipFreeTimeTests : CityStage
    {
        public CityVipFreeTimeTests() : base("viplord", h =>
        {
            lock (h.world)
            {
                Account a = h.world.createAccount("viplord", "pw");
                a.wood = a.stone = 30000;
                h.gameServer.startingBuildings = new[] { new[] { 1, 10, 1, 10, 10 }, new[] { 2, 1, 1, 16, 10 } };
            }
        }) { }

        public override void Dispose()
        {
            GUIWndBuildingUpLevel.instance.discard();
            SLGBasicUIWnd<GuiWndSpeedUp, GuiMonoSpeedUp>.instance.discard();
            base.Dispose();
        }

        /// <summary>The castle's upgrade started from its window; the castle menu's speed-up window's rows.</summary>
        static GuiMonoSpeedUpItem[] UpgradeAndSpeedUp(BaseBuildingModel _castle)
        {
            WindowTestKit.Press(TapBuilding(EnumBuildingType.Castle).updateBtn);
            Until(() => GUIWndBuildingUpLevel.instance.isShow);
            WindowTestKit.Press(GUIWndBuildingUpLevel.instance.wnd.upgradeReadyFunction.upgradeBtn);
            Until(() => _castle.IsUpgrade);
            GUIWndBuildingUpLevel.instance.hideWnd();
            WindowTestKit.Press(TapBuilding(EnumBuildingType.Castle).speedBtn);
            GuiWndSpeedUp speed = SLGBasicUIWnd<GuiWndSpeedUp, GuiMonoSpeedUp>.instance;
            Until(() => speed.isShow);
            return WindowTestKit.ShownCopies(speed.wnd.listGird.itemTemplate).ToArray();
        }

        [Fact]
        public void AfterAVipLevelUpTheNewFreeTimeFinishesForFree()
        {
            BaseBuildingModel castle = Building(EnumBuildingType.Castle);
            // 9 minutes, beyond VIP 0's 5 free: the free row locked, the diamonds finish it; the castle at 11 brings VIP 1 (10 minutes free)
            GuiMonoSpeedUpItem[] rows = UpgradeAndSpeedUp(castle);
            Assert.True(rows.First(r => r.freeBtn.activeSelf).freeLockGo.activeSelf);
            WindowTestKit.Press(rows.Select(r => r.diamondSpeedBtn).First(b => b.activeSelf));
            Until(() => castle.Level == 11 && Singleton<CharacterMgr>.instance.VipLevel == 1 && GUIWndVipUp.instance.isShow);
            WindowTestKit.Press(GUIWndVipUp.instance.wnd.btnClose);

            // 10 minutes: within it, finished for free; the castle at 12 brings VIP 2 (15 minutes free)
            int diamonds;
            lock (host.world) diamonds = lord.diamondFree;
            GuiMonoSpeedUpItem free = UpgradeAndSpeedUp(castle).First(r => r.freeBtn.activeSelf);
            Assert.True(free.freeetxtGo.activeSelf);
            WindowTestKit.Press(free.freeBtn);
            Until(() => castle.Level == 12 && Singleton<CharacterMgr>.instance.VipLevel == 2 && GUIWndVipUp.instance.isShow);
            WindowTestKit.Press(GUIWndVipUp.instance.wnd.btnClose);

            // 11 minutes: within the new free time too
            free = UpgradeAndSpeedUp(castle).First(r => r.freeBtn.activeSelf);
            Assert.True(free.freeetxtGo.activeSelf);
            WindowTestKit.Press(free.freeBtn);
            Until(() => castle.Level == 13);
            lock (host.world) Assert.Equal(diamonds, lord.diamondFree);
        }
    }
}
