// The hospital, as a player fills it: from the main window's world map button the player's first team attacks
// the monster beside the city; the soldiers the fight costs it are wounded in part (General's
// WoundedSoldiersPercent), and the hospital holds them. Home again, the hospital's menu cure opens the hospital
// with them, as many chosen as the grain pays for (one); its cure sends it to the stand-in, which takes the grain
// and heals it after its cure time into the barracks' soldiers, the others still wounded. With the grain spent
// none can be chosen: the cure button sends nothing. With the grain for all, all are cured and the hospital shows none.
using System;
using System.Linq;
using GameServerStandIn;
using GarvaFen;
using SLGGame;
using SLGGame.RefData;
using UnityEngine;
using Xunit;

namespace Tests.City
{
    /// <summary>A city with a hospital and a barracks, whose player's grain is _grain, and its first team's fight that fills the hospital.</summary>
    public abstract class HospitalStage : CityStage
    {
        protected HospitalStage(string _user, int _grain) : base(_user, h =>
        {
            lock (h.world)
            {
                Account a = h.world.createAccount(_user, "pw");
                a.grain = _grain;
                h.gameServer.startingBuildings = h.gameServer.startingBuildings.Concat(new[] { new[] { 7, 1, 1, 0, 0 }, new[] { 5, 1, 1, 2, 0 } }).ToArray();
            }
        }) { }

        public override void Dispose()
        {
            foreach (_AALUGUIBasicWnd w in new _AALUGUIBasicWnd[] { GUIWndHospital.instance, GUIWndTeamExpedition.instance, GUIWndWorldMapSelect.instance,
                GUIWndWorldGridInfo.instance, SLGBasicUIWnd<GUIWndMarchInformation, GUIMonoMarchInformation>.instance })
            {
                if (w.isShow)
                    w.hideWnd();
                w.discard();
            }
            base.Dispose();
            // what the march and its fight set
            HeroModule.BizHero.InitServerHero(new System.Collections.Generic.List<GC2GS.GC2GS_ActorInfo>());
            foreach (Type t in new[] { typeof(Singleton<MailMgr>), typeof(Singleton<BattleTeamMgr>), typeof(Singleton<MarchingPathCacheMgr>), typeof(Singleton<WorldMapCityMgr>),
                typeof(Singleton<PlayerInvadeMgr>), typeof(Singleton<ItemMgr>), typeof(Singleton<CurrencyMgr>), typeof(Singleton<LevelMgr>),
                typeof(Singleton<WCGInputListener>), typeof(Singleton<WorldMapCameraControl>) })
                StartChainTests._fresh(t);
        }

        /// <summary>The first team attacks the monster beside the city; home again, the hospital's menu opens the hospital with the wounded (their count).</summary>
        protected int WoundAndOpenTheHospital()
        {
            ArmyBuildingModel hospital = (ArmyBuildingModel)Building(EnumBuildingType.Hospital);
            Assert.Equal(0, hospital.GetWoundedAllNum());

            // the world map: the monster beside the city, attacked by the first team
            WindowTestKit.Press(GUIWndMain.instance.wnd.btnWorldMapBtn);
            Until(() => WorldMapMgr.instance.isInit && WorldMapResource.instance.MonsterDic.Count > 0);
            Vector2 monster;
            lock (host.world) monster = CharacterMgr.instance.Pos + host.gameServer.monsterOffset;
            WorldMapMgr.instance.SelectCoordinate(monster);
            Until(() => GUIWndWorldMapSelect.instance.isShow);
            WindowTestKit.Press(GUIWndWorldMapSelect.instance.wnd.btnAttackMob);
            Until(() => GUIWndTeamExpedition.instance.isShow);
            // the team as the battle button asks it: heroes leading soldiers, not marching
            BattleTeamInfo team = BattleTeamMgr.instance.GetBattleTeamInfo(0);
            Until(() => team.GetBattleTeamHeroCount() > 0 && team.SearchHeroHasSoldier() && team.IsMarchingFree());
            WindowTestKit.Press(GUIWndTeamExpedition.instance.wnd.btnBattle);
            int wounded = 0;
            Until(() =>
            {
                lock (host.world) wounded = host.gameServer.armyOf(lord).wounded.Values.Sum();
                return wounded > 0 && hospital.GetWoundedAllNum() == wounded;
            });
            Assert.True(wounded > 1, "wounded " + wounded);

            // home: the hospital's cure
            WindowTestKit.Press(GUIWndMain.instance.wnd.btnHome);
            // the city in the camera's sight again
            Until(() =>
            {
                Vector3 seen = WCGCameraController.instance.controlCamera.WorldToScreenPoint(View(EnumBuildingType.Hospital).Trans.position);
                return WCGGUISceneMain.instance.viewType == SLGUIViewType.MAINCITY && seen.z > 0 && seen.x >= 0 && seen.x <= Screen.width && seen.y >= 0 && seen.y <= Screen.height;
            });
            WindowTestKit.Press(TapBuilding(EnumBuildingType.Hospital).cureBtn);
            Until(() => GUIWndHospital.instance.isShow);
            Assert.Equal(wounded.ToString(), GUIWndHospital.instance.wnd.readyManageInfo.totalTxt.text);
            return wounded;
        }
    }

    public class CityHospitalTests : HospitalStage
    {
        public CityHospitalTests() : base("healerlord", 1) { }

        [Fact]
        public void TheWoundedOfAFightAreCuredAsTheGrainPays()
        {
            ArmyBuildingModel hospital = (ArmyBuildingModel)Building(EnumBuildingType.Hospital);
            int wounded = WoundAndOpenTheHospital();
            GUIMonoHospital wnd = GUIWndHospital.instance.wnd;
            Assert.Equal("1", wnd.readyManageInfo.currentTxt.text);
            int ready = ((ArmyBuildingModel)Building(EnumBuildingType.Barracks)).GetCanUseArmyModel(9102).soliderNum;

            WindowTestKit.Press(wnd.readyManageFunction.doneBtn);
            Until(() => wnd.managingInfo.parentGo.activeSelf);
            lock (host.world) Assert.Equal(0, lord.grain);
            Until(() => ((ArmyBuildingModel)Building(EnumBuildingType.Barracks)).GetCanUseArmyModel(9102).soliderNum == ready + 1);
            Until(() => wnd.readyManageInfo.parentGo.activeSelf);
            Assert.Equal(wounded - 1, hospital.GetWoundedAllNum());

            // no grain: none chosen, the cure sends nothing
            Assert.Equal("0", wnd.readyManageInfo.currentTxt.text);
            WindowTestKit.Press(wnd.readyManageFunction.doneBtn);
            for (int i = 0; i < 30; i++)
                EngineHost.RunFrame();
            lock (host.world) Assert.Empty(host.gameServer.armyOf(lord).curing);
            Assert.False(wnd.managingInfo.parentGo.activeSelf);
        }
    }

    public class CityHospitalShortcutTests : HospitalStage
    {
        public CityHospitalShortcutTests() : base("shortcutcurelord", 1000) { }

        [Fact]
        public void TheShortcutListsHospitalRowShowsTheWoundedThenAsManyCuring()
        {
            int wounded = WoundAndOpenTheHospital();
            // the main window's shortcut list open: the hospital's row shows the wounded
            GuiMonoMainShortcutEntry list = GUIWndMain.instance.wnd.ShortcutEntry;
            WindowTestKit.Press(list.ShortcutEntryBtn);
            GuiMonoMainShortcutEntryItme row = list.itemList.Single(r => r.type == ShortcutEntryItmeType.Hospital);
            string count = SLGLanguageSqlite.instance.getLanguage("Treatmenting2", wounded);
            Assert.Equal((true, count), (row.soliderTxt.gameObject.activeSelf, row.soliderTxt.text));
            // all of them cured (10 minutes a soldier); the second's tick (the test's login skips the timer task): the row shows as many curing
            lock (host.world) host.gameServer.cureSecPerSoldier = 600;
            WindowTestKit.Press(GUIWndHospital.instance.wnd.readyManageFunction.doneBtn);
            Until(() => GUIWndHospital.instance.wnd.managingInfo.parentGo.activeSelf);
            SlgMsgSend.SendMsg(SlgMsgType.TimerInSecond);
            Assert.Equal((true, count), (row.doingTxt.gameObject.activeSelf, row.sldContentTxt.text));
        }
    }

    public class CityHospitalCureAllTests : HospitalStage
    {
        public CityHospitalCureAllTests() : base("curealllord", 1000) { }

        [Fact]
        public void AfterCuringAllTheHospitalShowsNone()
        {
            ArmyBuildingModel hospital = (ArmyBuildingModel)Building(EnumBuildingType.Hospital);
            int wounded = WoundAndOpenTheHospital();
            GUIMonoHospital wnd = GUIWndHospital.instance.wnd;
            Assert.Equal(wounded.ToString(), wnd.readyManageInfo.currentTxt.text);

            WindowTestKit.Press(wnd.readyManageFunction.doneBtn);
            Until(() => wnd.managingInfo.parentGo.activeSelf);
            // cured: the hospital empty, its empty page shown
            Until(() => !wnd.managingInfo.parentGo.activeSelf);
            lock (host.world) Assert.Equal(0, host.gameServer.armyOf(lord).wounded.Values.Sum());
            Until(() => wnd.nullGo.activeSelf);
            Assert.Equal(0, hospital.GetWoundedAllNum());
            Assert.False(wnd.readyManageInfo.parentGo.activeSelf);
            Assert.False(wnd.readyManageInfo.totalTxt.gameObject.activeInHierarchy);
            Assert.False(wnd.readyManageFunction.doneBtn.activeInHierarchy);
            Assert.DoesNotContain(wnd.readyManageInfo.resouceItemList, r => r.gameObject.activeInHierarchy);
            Assert.False(wnd.grid.gameObject.activeInHierarchy);
        }
    }
}
