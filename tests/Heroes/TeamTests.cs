using System.Linq;
using System.Collections.Generic;
using GameServerStandIn;
using SLGGame;
using UnityEngine.EventSystems;
using Xunit;

/// <summary>
/// A team's heroes and soldiers in the team edit window the main window's team button opens (its halo button the halos' bonuses): a hero dragged onto
/// another slot of its team changes places with that slot's hero, its soldiers with it (008_007); the soldier window
/// (the supply button) sets the soldiers a hero leads, the rest going back to the barracks (004_003), and its switch
/// sends the kinds they lead; the team's auto-supply needs a barracks in the city. A team's war skill is an
/// astrology the player studied in the pet school, put on and taken off in the skill select (008_010/011).
/// </summary>
public class TeamTests : HeroTestKit
{
    public override void Dispose()
    {
        SLGBasicUIWnd<GUIWndAstrologySelect, GUIMonoAstrologySelect>.instance.discard();
        SLGBasicUIWnd<GUIWndTeamSwitchSolider, GUIMonoTeamSwitchSolider>.instance.discard();
        SLGBasicUIWnd<GUIWndTeamAllocate, GUIMonoTeamAllocate>.instance.discard();
        SLGBasicUIWnd<GUIWndTeamEdit, GUIMonoTeamEdit>.instance.discard();
        GUIWndHaloOverview.instance.discard();
        base.Dispose();
    }

    [Fact]
    public void AHeroDraggedToAnotherSlotChangesPlacesAndTheSupplySetsItsSoldiers()
    {
        var (_a, _main) = Start("teamlord2");
        BattleTeamInfo _team = Singleton<BattleTeamMgr>.instance.GetBattleTeamInfo(0);
        int _first = _team.HeroList[0].HeroID, _second = _team.HeroList[1].HeroID;
        WindowTestKit.Press(_main.wnd.btnBattleTeam);
        GUIWndTeamEdit _edit = SLGBasicUIWnd<GUIWndTeamEdit, GUIMonoTeamEdit>.instance;
        Assert.True(_edit.isShow);

        // the halo button: the halos' overview on the first halo, its bonus the heroes' attack +5%
        WindowTestKit.Press(_edit.wnd.btnHalo);
        GUIMonoHaloOverview _halo = GUIWndHaloOverview.instance.wnd;
        Assert.Equal(new[] { true, false }, _halo.gUIMonoSoliderAttributeList.Take(2).Select(a => a.gameObject.activeSelf));
        Assert.Equal((SLGLanguageSqlite.instance.GetLanguage("heroPhyAtk"), "+5%"), (_halo.gUIMonoSoliderAttributeList[0].attributeNameTxt.text, _halo.gUIMonoSoliderAttributeList[0].attributeTxt.text));
        WindowTestKit.Press(_halo.btnClosed);

        // the first slot's hero dragged onto the second slot
        PointerEventData _pointer = new PointerEventData(EventSystem.current);
        GUITeamDetailMoveMono _dragged = _edit.wnd.teamDetailItemList[0].goHeroInfo.GetComponent<GUITeamDetailMoveMono>();
        _dragged.OnBeginDrag(_pointer);
        _edit.wnd.teamDetailItemList[1].teamDropMeMono.OnDrop(_pointer);
        _dragged.OnEndDrag(_pointer);
        WindowTestKit.RunUntil(() => _team.HeroList[0].HeroID == _second);
        Assert.Equal(_first, _team.HeroList[1].HeroID);
        Assert.Equal(10, _team.HeroList[1].ArmyQuanity);

        // the supply button's soldier window (every hero leading soldiers, it shows as supplied): the second slot's hero
        // down to 4 soldiers, 6 back to the barracks
        WindowTestKit.Press(_edit.wnd.btnSupplyComplete);
        GUIWndTeamAllocate _allocate = SLGBasicUIWnd<GUIWndTeamAllocate, GUIMonoTeamAllocate>.instance;
        Assert.True(_allocate.isShow);
        _allocate.wnd.teamAllocateItemList[1].sldQuantity.value = 0.4f;
        Assert.Equal("4", _allocate.wnd.teamAllocateItemList[1].txtHasSoldierQuantity.text);
        WindowTestKit.Press(_allocate.wnd.btnAddSoldier);
        WindowTestKit.RunUntil(() => _team.HeroList[1].ArmyQuanity == 4);
        Assert.Equal(10, _team.HeroList[0].ArmyQuanity);
        lock (host.world)
        {
            List<TeamSlot> _saved = host.gameServer.teams[_a.uid][0];
            Assert.Equal(new[] { _second, _first }, new[] { _saved[0].heroId, _saved[1].heroId });
            Assert.Equal(4, _saved[1].quantity);
            Assert.Equal(86, host.gameServer.armyOf(_a).soldiers[9102]);
        }

        // the soldier window's switch: each hero's row with the kind it leads (its stars), kept as they are (004_003)
        WindowTestKit.Press(_edit.wnd.btnSupplyComplete);
        WindowTestKit.Press(_allocate.wnd.btnSwitchSolider);
        GUIWndTeamSwitchSolider _switch = SLGBasicUIWnd<GUIWndTeamSwitchSolider, GUIMonoTeamSwitchSolider>.instance;
        Assert.True(_switch.isShow && !_allocate.isShow);
        Assert.True(_switch.wnd.SwitchSoliderItemList[1].gameObject.activeSelf);
        WindowTestKit.Press(_switch.wnd.btnSwitchSolide);
        WindowTestKit.RunUntil(() => _allocate.isShow && !_switch.isShow);
        Assert.Equal(4, _team.HeroList[1].ArmyQuanity);

        // no barracks in the city: its auto-supply is refused with the barracks' tip
        WindowTestKit.Press(_allocate.wnd.btnAutoSupply);
        Assert.Equal(SLGLanguageSqlite.instance.GetLanguage("TeamAllocateNoSBarracksTip"), GUIWndTipMessage.instance.wnd.txtContent.text);
        NoFaults();
    }

    [Fact]
    public void ATeamPutsOnAnAstrologyThePlayerStudiedAndTakesItOff()
    {
        // a player whose pet school (building 14) has studied astrology 1 to level 1 (the server's city and studies)
        Account _a;
        lock (host.world)
        {
            host.gameServer.startingBuildings = host.gameServer.startingBuildings.Concat(new[] { new[] { 14, 1, 1, 0, 0 } }).ToArray();
            _a = host.world.createAccount("skilllord", "pw");
            host.gameServer.studiesOf(_a, TimerTypeEnum.PetSchool_AstologyUp).levels[1] = 1;
        }
        GUIWndMain _main = Start("skilllord").main;
        BattleTeamInfo _team = Singleton<BattleTeamMgr>.instance.GetBattleTeamInfo(0);
        WindowTestKit.Press(_main.wnd.btnBattleTeam);
        GUIWndTeamEdit _edit = SLGBasicUIWnd<GUIWndTeamEdit, GUIMonoTeamEdit>.instance;

        // the first skill slot: the astrologies listed, the studied one chosen and put on
        WindowTestKit.Press(_edit.wnd.btnTeamSkill1);
        GUIWndAstrologySelect _select = SLGBasicUIWnd<GUIWndAstrologySelect, GUIMonoAstrologySelect>.instance;
        Assert.True(_select.isShow);
        List<GUIMonoAstrologyTeamItem> _rows = WindowTestKit.ShownCopies(_select.wnd.teamAstrologyGrid.itemTemplate);
        Assert.Equal(3, _rows.Count);
        WindowTestKit.Press(_rows[0].btnAstrologyItem);
        Assert.Equal(1, _select.SelectID);
        Assert.True(_select.wnd.btnEquip.activeSelf);
        WindowTestKit.Press(_select.wnd.btnEquip);
        WindowTestKit.RunUntil(() => _team.WarSkillArrange1 == 1 && !_select.isShow);
        lock (host.world)
            Assert.Equal(1, host.gameServer.teamSettingOf(_a, 0).warSkill1);

        // and taken off again
        WindowTestKit.Press(_edit.wnd.btnTeamSkill1);
        Assert.True(_select.wnd.btnDischarge.activeSelf);
        WindowTestKit.Press(_select.wnd.btnDischarge);
        WindowTestKit.RunUntil(() => _team.WarSkillArrange1 == 0 && !_select.isShow);
        lock (host.world)
            Assert.Equal(0, host.gameServer.teamSettingOf(_a, 0).warSkill1);
        NoFaults();
    }
}
