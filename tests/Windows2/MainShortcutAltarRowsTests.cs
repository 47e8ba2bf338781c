// The main window's shortcut list's altar rows, as a player with the altar built reads them right after the login,
// before any altar window: the normal altar's free draw with its go-to, the time to the senior altar's free draw. The
// go-to's altar window draws the free normal draw; the normal row then counts down to the next day's start.
using System;
using System.Linq;
using GameServerStandIn;
using GarvaFen;
using SLGGame;
using Xunit;

namespace Tests.City
{
    public class MainShortcutAltarRowsTests : CityStage
    {
        public MainShortcutAltarRowsTests() : base("altarrowlord", h =>
        {
            // a client that has heard nothing of the altar yet
            StartChainTests._fresh(typeof(Singleton<DrawCardMgr>));
            lock (h.world)
            {
                h.world.createAccount("altarrowlord", "pw");
                // the altar
                h.gameServer.startingBuildings = h.gameServer.startingBuildings.Concat(new[] { new[] { 15, 1, 1, 2, 2 } }).ToArray();
            }
        }) { }

        public override void Dispose()
        {
            foreach (_AALUGUIBasicWnd w in new _AALUGUIBasicWnd[] { SLGBasicUIWnd<GUIWndAltarAcquire, GUIMonoAltarAcquire>.instance, GUIWndAltar.instance })
            {
                if (w.isShow)
                    w.hideWnd();
                w.discard();
            }
            // the altar's effect calls back a second later, to the window discarded
            StartChainTests._fresh(typeof(ALMonoTaskMgr));
            base.Dispose();
        }

        static GuiMonoMainShortcutEntry List { get { return GUIWndMain.instance.wnd.ShortcutEntry; } }

        static GuiMonoMainShortcutEntryItme Row(int _index)
        {
            return List.itemList.Single(r => r.type == ShortcutEntryItmeType.Altar && r.index == _index);
        }

        /// <summary>The list's button: it slides open or closed.</summary>
        static void Tap()
        {
            Until(() => List.transform.localPosition.x == 0f || List.transform.localPosition.x == -400f);
            bool open = !List.GetIsShow();
            WindowTestKit.Press(List.ShortcutEntryBtn);
            Until(() => List.transform.localPosition.x == (open ? 0f : -400f));
        }

        /// <summary>A row's time left, against the seconds from now to _at.</summary>
        static void CountsDownTo(GuiMonoMainShortcutEntryItme _row, DateTime _at)
        {
            Assert.True(_row.donateTimesTxt.gameObject.activeSelf);
            Assert.False(_row.goToBtn.activeSelf);
            Assert.InRange(TimeSpan.Parse(_row.donateTimesTxt.text).TotalSeconds, (_at - DateTime.UtcNow).TotalSeconds - 3, (_at - DateTime.UtcNow).TotalSeconds + 1);
        }

        [Fact]
        public void TheAltarRowsShowTheFreeDrawsFromTheLoginAndCountDownToTheNextDay()
        {
            Tap();
            Assert.Equal("Free normal draws: 1", Row(0).donateTimesTxt.text);
            Assert.True(Row(0).donateTimesTxt.gameObject.activeSelf && Row(0).goToBtn.activeSelf);
            Assert.False(Row(0).unlockTxt.gameObject.activeSelf || Row(0).slider.gameObject.activeSelf);
            DateTime senior;
            lock (host.world)
                senior = host.gameServer.altarOf(lord).seniorFreeAt;
            CountsDownTo(Row(1), senior);

            // the go-to's altar: its free normal draw
            WindowTestKit.Press(Row(0).goToBtn);
            Until(() => GUIWndAltar.instance.isShow && Singleton<DrawCardMgr>.instance.canContinueClick);
            WindowTestKit.Press(GUIWndAltar.instance.wnd.btnOneNormalDraw);
            Until(() => GUIWndAltar.instance.wnd.btnSkipEffect.activeInHierarchy);
            WindowTestKit.Press(GUIWndAltar.instance.wnd.btnSkipEffect);
            Until(() => Singleton<DrawCardMgr>.instance.canContinueClick && SLGBasicUIWnd<GUIWndAltarAcquire, GUIMonoAltarAcquire>.instance.isShow);
            WindowTestKit.Press(SLGBasicUIWnd<GUIWndAltarAcquire, GUIMonoAltarAcquire>.instance.wnd.btnSure);
            GUIWndAltar.instance.hideWnd();
            Assert.Equal(0, Singleton<DrawCardMgr>.instance.remainNormalTimes);

            Tap();
            CountsDownTo(Row(0), DateTime.UtcNow.Date.AddDays(1));
            Tap();
        }
    }
}
