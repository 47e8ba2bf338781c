// Recruiting, as a player does: the barracks' menu recruit opens the army buildings' management on the
// barracks, whose soldier opens the barracks' recruit page (its stars); two soldiers recruited there take their grain at
// the stand-in and come after its recruit time, the page counting them. The magic barracks recruits its
// mage so for iron. With the grain spent, a barracks' recruit is refused by the stand-in: nothing starts.
using System.Linq;
using GameServerStandIn;
using SLGGame;
using SLGGame.RefData;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests.City
{
    public class CityRecruitTests : CityStage
    {
        public CityRecruitTests() : base("recruitlord", h =>
        {
            lock (h.world)
            {
                h.world.createAccount("recruitlord", "pw").grain = 2;
                h.gameServer.startingBuildings = h.gameServer.startingBuildings.Concat(new[] { new[] { 5, 1, 1, 0, 0 }, new[] { 6, 1, 1, 2, 0 } }).ToArray();
            }
        }) { }

        public override void Dispose()
        {
            SLGBasicUIWnd<GuiWndSoliderManage, GuiMonoSoliderManage>.instance.discard();
            SLGBasicUIWnd<GUIWndBarracks, GUIMonoBarracks>.instance.discard();
            SLGBasicUIWnd<GUIWndMagicBarracks, GUIMonoMagicBarracks>.instance.discard();
            base.Dispose();
        }

        int Soldiers(EnumBuildingType _barracks, int _id) { return ((ArmyBuildingModel)Building(_barracks)).GetCanUseArmyModel(_id).soliderNum; }

        /// <summary>The recruit page's number typed in and its recruit button.</summary>
        static void Recruit(InputField _input, GameObject _done, int _num)
        {
            _input.text = _num.ToString();
            _input.onEndEdit.Invoke(_input.text);
            WindowTestKit.Press(_done);
        }

        [Fact]
        public void TheBarracksAndTheMagicBarracksRecruitFromTheirMenus()
        {
            GuiWndSoliderManage manage = SLGBasicUIWnd<GuiWndSoliderManage, GuiMonoSoliderManage>.instance;
            WindowTestKit.Press(TapBuilding(EnumBuildingType.Barracks).recruitBtn);
            Until(() => manage.isShow);
            Assert.True(manage.wnd.subBarrack.gameObject.activeSelf);
            WindowTestKit.Press(manage.wnd.subBarrack.barrackGroupItemList[0].soliderItem[0].goBtn);
            GUIMonoBarracks barracks = SLGBasicUIWnd<GUIWndBarracks, GUIMonoBarracks>.instance.wnd;
            Until(() => SLGBasicUIWnd<GUIWndBarracks, GUIMonoBarracks>.instance.isShow);
            Assert.True(barracks.readyManageInfo.parentGo.activeSelf);
            // the soldier's stars: attack, hp, physical and magic defence
            Assert.Equal(new[] { 3, 3, 2, 1 }, barracks.starsList.Take(4).Select(s => s.stars.Count(i => i.gameObject.activeSelf)));
            int had = Soldiers(EnumBuildingType.Barracks, 9102);
            Recruit(barracks.readyManageInfo.inputField, barracks.readyManageInfo.doneBtn, 2);
            Until(() => barracks.managingInfo.parentGo.activeSelf);
            lock (host.world) Assert.Equal(0, lord.grain);
            Until(() => Soldiers(EnumBuildingType.Barracks, 9102) == had + 2);
            Assert.Equal((had + 2).ToString(), barracks.num.text);
            Assert.True(barracks.readyManageInfo.parentGo.activeSelf);

            // the grain spent: the stand-in refuses the next recruit
            Recruit(barracks.readyManageInfo.inputField, barracks.readyManageInfo.doneBtn, 2);
            for (int i = 0; i < 30; i++)
                EngineHost.RunFrame();
            Assert.False(barracks.managingInfo.parentGo.activeSelf);
            lock (host.world) Assert.Empty(host.gameServer.armyOf(lord).recruiting);

            WindowTestKit.Press(TapBuilding(EnumBuildingType.MagicBarracks).magicRecruitBtn);
            Until(() => manage.wnd.subMagicBarrack.gameObject.activeSelf);
            WindowTestKit.Press(manage.wnd.subMagicBarrack.barrackGroupItemList[0].soliderItem[0].goBtn);
            GUIMonoMagicBarracks magic = SLGBasicUIWnd<GUIWndMagicBarracks, GUIMonoMagicBarracks>.instance.wnd;
            Until(() => SLGBasicUIWnd<GUIWndMagicBarracks, GUIMonoMagicBarracks>.instance.isShow);
            Assert.Equal("Mage", magic.soliderNameTxt_0.text);
            Recruit(magic.readyManageInfo.inputField, magic.readyManageInfo.doneBtn, 2);
            Until(() => Soldiers(EnumBuildingType.MagicBarracks, 9103) == 2);
            lock (host.world) Assert.Equal(998, lord.iron);
        }
    }
}
