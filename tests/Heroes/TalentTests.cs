using System.Linq;
using System.Threading;
using GameServerStandIn;
using SLGGame;
using SLGGame.RefData;
using Xunit;

/// <summary>
/// The lord's talents: a level the lord reaches (the castle's first upgrade) gives a talent point of each tree
/// (PlayerExp's rewards); the main window's portrait opens the player's details, whose talent button opens the talent
/// trees, each tree's cells showing their talents (MasterSkillTypeDoc); a cell's upgrade window learns its talent with
/// the tree's point, showing its effect at the level and the next (its PassiveSkillDoc rows), which the attribute overview
/// (the details' attribute button: SkillSummaryDoc's rows, the city's passive effects) then counts; the tree's reset gives the point back.
/// </summary>
public class TalentTests : HeroTestKit
{
    public override void Dispose()
    {
        GUIWndPlayerTalentUpgrade.instance.discard();
        GUIWndPlayerAttributeBonus.instance.discard();
        GUIWndPlayerSKill.instance.discard();
        SLGBasicUIWnd<GUIWndPlayerInfoDetail, GUIMonoPlayerInfoDetail>.instance.discard();
        GUIWndGeneralConfirm.instance.discard();
        GUIWndBuildingUpLevel.instance.discard();
        GUIWndPlayerLevelUp.instance.discard();
        GUIWndVipUp.instance.discard();
        GUIWndPowerChange.instance.discard();
        base.Dispose();
    }

    [Fact]
    public void ALevelsTalentPointsLearnATalentOfTheTreeAndItsResetGivesThemBack()
    {
        var (_a, _main) = Start("talentlord");
        // the castle's upgrade (its 3 seconds) brings the lord to level 2: a point of each tree
        BaseBuildingModel _castle = Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(EnumBuildingType.Castle);
        GUIWndBuildingUpLevel.instance.OpenWnd(_castle);
        WindowTestKit.RunUntil(() => GUIWndBuildingUpLevel.instance.isShow && GUIWndBuildingUpLevel.instance.wnd != null);
        WindowTestKit.Press(GUIWndBuildingUpLevel.instance.wnd.upgradeReadyFunction.upgradeBtn);
        WindowTestKit.RunUntil(() => _castle.IsUpgrade);
        Thread.Sleep(3000);
        WindowTestKit.RunUntil(() => Singleton<CharacterMgr>.instance.PlayerLevel == 2
            && Singleton<LordModel>.instance.IteriorNum == 1 && Singleton<LordModel>.instance.MilitaryNum == 1);

        WindowTestKit.Press(_main.wnd.headBtn);
        WindowTestKit.Press(SLGBasicUIWnd<GUIWndPlayerInfoDetail, GUIMonoPlayerInfoDetail>.instance.wnd.talentBtn);
        GUIMonoPlayerSKill _tree = GUIWndPlayerSKill.instance.wnd;
        GUIMonoPlayerEconomicsSKill _interior = _tree.economicsSKill;
        Assert.True(_interior.gameObject.activeSelf);
        string _name(int _id) => SLGLanguageSqlite.instance.GetLanguage("Talent_" + _id);
        Assert.Equal(new[] { _name(101), _name(102) }, _interior.monoItemlist.Select(c => c.icon.itemNameTxt.text));
        Assert.All(_interior.monoItemlist, c => Assert.Equal("0/3", c.icon.progressTxt.text));
        Assert.Equal("1", _interior.lordNumTxt.text);

        // the attribute overview's interior tab: its titles and effects, the hunt token limit none yet (the city's passive effects)
        GUIMonoPlayerInfoDetail _details = SLGBasicUIWnd<GUIWndPlayerInfoDetail, GUIMonoPlayerInfoDetail>.instance.wnd;
        string _huntLimit()
        {
            WindowTestKit.Press(_details.attributeLookBtn);
            var _rows = WindowTestKit.ShownCopies(GUIWndPlayerAttributeBonus.instance.wnd.gird.itemTemplate);
            Assert.Equal(new[] { true, false, false, false, true, false }, _rows.Select(r => r.titleGo.activeSelf));
            Assert.Equal(SLGLanguageSqlite.instance.GetLanguage("SkillSummary_3"), _rows[2].contextTxt.text);
            WindowTestKit.Press(GUIWndPlayerAttributeBonus.instance.wnd.closeBtn);
            return _rows[2].valueTxt.text;
        }
        Assert.Equal("0", _huntLimit());

        // talent 101 learned with the interior point: its upgrade window shows its first level's effect, then the level's and the next
        WindowTestKit.Press(_interior.monoItemlist[0].enterBtn);
        Assert.True(GUIWndPlayerTalentUpgrade.instance.isShow);
        GUIMonoPlayerTalentUpgrade _upgrade = GUIWndPlayerTalentUpgrade.instance.wnd;
        string _effect(int _value) => SLGLanguageSqlite.instance.GetLanguage("TalentDes_101") + _value;
        Assert.Equal(_effect(1), _upgrade.nextInfo.nameTxt.text);
        WindowTestKit.Press(GUIWndPlayerTalentUpgrade.instance.wnd.upgradeBtn);
        WindowTestKit.RunUntil(() => _interior.monoItemlist[0].icon.progressTxt.text == "1/3");
        WindowTestKit.RunUntil(() => _upgrade.curInfo.nameTxt.text == _effect(1) && _upgrade.nextInfo.nameTxt.text == _effect(2));
        Assert.Equal("1", _huntLimit());
        Assert.Equal("0", _interior.lordNumTxt.text);
        Assert.Equal(0, Singleton<LordModel>.instance.IteriorNum);
        WindowTestKit.Press(GUIWndPlayerTalentUpgrade.instance.wnd.closeBtn);

        // the tree's reset (General's CostReset diamonds: none) gives the point back
        WindowTestKit.Press(_interior.resetBtn);
        WindowTestKit.Press(GUIWndGeneralConfirm.instance.wnd.btnConfirm);
        WindowTestKit.RunUntil(() => _interior.monoItemlist[0].icon.progressTxt.text == "0/3");
        WindowTestKit.RunUntil(() => _interior.lordNumTxt.text == "1");
        lock (host.world)
            Assert.Equal(1, host.gameServer.itemsOf(_a)[(int)EnumItemType.TalentPoint]);

        // the military tree's cells, its point untouched
        _tree.strategySKillTog.OnPointerClick(null);
        Assert.True(_tree.strategySKill.gameObject.activeSelf);
        Assert.False(_interior.gameObject.activeSelf);
        Assert.Equal(new[] { _name(201), _name(202) }, _tree.strategySKill.monoItemlist.Select(c => c.icon.itemNameTxt.text));
        Assert.Equal("1", _tree.strategySKill.lordNumTxt.text);
        NoFaults();
    }
}
