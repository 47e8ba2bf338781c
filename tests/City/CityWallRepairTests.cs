// The wall's repair, as a player does: a fight left the wall 600 short of its 1000 (the stand-in's damageWall,
// which fights call), recovering 1 a second. The wall's menu opens the wall window, whose durability row opens
// the durability window; its speed-up window's item gives 5 minutes' recovery (019_002), the window's diamonds
// the rest at once (a diamond a minute). Whole, the wall's repair is not offered again. The durability window
// logs nothing while it opens, refreshes and finishes at once (its price reads the wall repair science's level 0 row).
using System.Collections.Generic;
using System.Linq;
using GameServerStandIn;
using SLGGame;
using SLGGame.RefData;
using UnityEngine;
using Xunit;

namespace Tests.City
{
    public class CityWallRepairTests : CityStage
    {
        public CityWallRepairTests() : base("masonlord", h =>
        {
            lock (h.world)
            {
                Account a = h.world.createAccount("masonlord", "pw");
                h.gameServer.startingItems = new[] { new[] { 101, 1 } };
                h.gameServer.damageWall(a, 600);
            }
        }) { }

        public override void Dispose()
        {
            SLGBasicUIWnd<GUIWndBuildingWall, GUIMonoBuildingWall>.instance.discard();
            SLGBasicUIWnd<GUIWndWallHp, GUIMonoWallHp>.instance.discard();
            SLGBasicUIWnd<GuiWndSpeedUp, GuiMonoSpeedUp>.instance.discard();
            SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.discard();
            base.Dispose();
        }

        [Fact]
        public void TheWallIsRepairedWithAnItemAndDiamonds()
        {
            WallBuidlingModel wall = (WallBuidlingModel)Building(EnumBuildingType.CityWall);
            Until(() => wall.IsRecover);
            Assert.InRange(wall.CurrentDurable, 400, 460);
            var logged = new List<string>();
            Application.LogCallback onLog = (_msg, _stack, _type) => { if (_type == LogType.Error) lock (logged) logged.Add(_msg); };
            Application.logMessageReceived += onLog;
            WindowTestKit.Press(TapBuilding(EnumBuildingType.CityWall).guardBtn);
            GUIWndBuildingWall wallWnd = SLGBasicUIWnd<GUIWndBuildingWall, GUIMonoBuildingWall>.instance;
            Until(() => wallWnd.isShow);
            WindowTestKit.Press(wallWnd.wnd.wallDurableItem.enterBtn);
            GUIWndWallHp hp = SLGBasicUIWnd<GUIWndWallHp, GUIMonoWallHp>.instance;
            Until(() => hp.isShow);
            Assert.True(hp.wnd.timeGo.activeSelf);

            // the speed-up window's item: 300 more
            WindowTestKit.Press(hp.wnd.speedBtn);
            GuiWndSpeedUp speed = SLGBasicUIWnd<GuiWndSpeedUp, GuiMonoSpeedUp>.instance;
            Until(() => speed.isShow);
            WindowTestKit.Press(WindowTestKit.ShownCopies(speed.wnd.listGird.itemTemplate).Select(r => r.doneBtn).First(b => b.activeSelf));
            Until(() => wall.CurrentDurable >= 700);
            lock (host.world) Assert.False(host.gameServer.itemsOf(lord).ContainsKey(101));
            WindowTestKit.Press(speed.wnd.closeBtn);
            Until(() => hp.isShow);

            // the diamonds: the minutes left, at once
            int left = (int)wall.RecoverTime;
            WindowTestKit.Press(hp.wnd.immediatelyBtn);
            WindowTestKit.Press(SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.wnd.btnConfirm);
            Until(() => !wall.IsRecover && hp.wnd.maxGo.activeSelf);
            Assert.Equal("1000/1000", hp.wnd.progressTxt.text);
            Application.logMessageReceived -= onLog;
            Assert.Empty(logged);
            int paid;
            lock (host.world) paid = 100 - lord.diamondFree;
            Assert.InRange(paid, (left + 59) / 60 - 1, (left + 59) / 60);

            // whole: the repair sends nothing
            WindowTestKit.Press(hp.wnd.immediatelyBtn);
            lock (host.world) Assert.Equal(100 - paid, lord.diamondFree);
        }
    }
}
