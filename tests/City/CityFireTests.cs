// The castle's fire, as a player meets it: a fight broke the wall (the stand-in's damageWall to 0), so the
// castle burns (the CastleFire timer). The castle's menu offers its quench, whose window puts the fire out for
// General's 10 diamonds (013_012). With fewer diamonds, the window asks to buy diamonds instead and the fire
// burns on.
using GameServerStandIn;
using SLGGame;
using SLGGame.RefData;
using UnityEngine;
using Xunit;

namespace Tests.City
{
    public abstract class CityFireStage : CityStage
    {
        protected CityFireStage(string _user, int _diamonds) : base(_user, h =>
        {
            lock (h.world)
            {
                Account a = h.world.createAccount(_user, "pw");
                a.diamondFree = _diamonds;
                h.gameServer.damageWall(a, 1000);
            }
        }) { }

        public override void Dispose()
        {
            SLGBasicUIWnd<GUIWndQuench, GUIMonoQuench>.instance.discard();
            SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.discard();
            Singleton<MainCityModel>.instance.SetFire(false);
            base.Dispose();
        }

        /// <summary>The burning castle's menu: its quench window's button pressed.</summary>
        protected void Quench()
        {
            Until(() => Singleton<MainCityModel>.instance.Fire);
            CityBuildGuiMonoBuildingFuncMenu menu = TapBuilding(EnumBuildingType.Castle);
            Assert.True(menu.fireBtn.activeSelf);
            WindowTestKit.Press(menu.fireBtn);
            GUIWndQuench quench = SLGBasicUIWnd<GUIWndQuench, GUIMonoQuench>.instance;
            Until(() => quench.isShow);
            WindowTestKit.Press(quench.wnd.btnSure);
        }
    }

    public class CityFireTests : CityFireStage
    {
        public CityFireTests() : base("burninglord", 100) { }

        [Fact]
        public void TheBurningCastleIsQuenchedFromItsMenu()
        {
            Quench();
            Until(() => !Singleton<MainCityModel>.instance.Fire);
            lock (host.world) Assert.Equal(90, lord.diamondFree);
            Assert.False(TapBuilding(EnumBuildingType.Castle).fireBtn.activeSelf);
        }
    }

    public class CityFireRefusalTests : CityFireStage
    {
        public CityFireRefusalTests() : base("poorburninglord", 5) { }

        [Fact]
        public void WithTooFewDiamondsTheFireBurnsOn()
        {
            Quench();
            Assert.True(SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.isShow);
            for (int i = 0; i < 30; i++)
                EngineHost.RunFrame();
            Assert.True(Singleton<MainCityModel>.instance.Fire);
            lock (host.world) Assert.Equal(5, lord.diamondFree);
        }
    }
}
