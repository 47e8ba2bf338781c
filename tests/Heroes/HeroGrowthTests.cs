using System.Linq;
using GameServerStandIn;
using SLGGame;
using Xunit;

/// <summary>
/// A hero's growth on the hero info's rune page: it levels up with the player's hero exp (a new player's, from
/// General's initial items) up to the player's level, and wears a rune of its rune stage from the bag; with the
/// stage's five runes worn, its level and gold, it reaches the stage in the rune stage window (004_006).
/// </summary>
public class HeroGrowthTests : HeroTestKit
{
    public override void Dispose()
    {
        GUIWndRuneStage.instance.discard();
        SLGBasicUIWnd<GUIWndTeamEdit, GUIMonoTeamEdit>.instance.discard();
        base.Dispose();
    }

    /// <summary>A new player whose lord the server holds at level _level (the heroes level up to it).</summary>
    private GUIWndMain _startAtLevel(string _user, int _level)
    {
        lock (host.world)
            host.world.createAccount(_user, "pw").level = _level;
        return Start(_user).main;
    }

    private static string _tip() => GUIWndTipMessage.instance.wnd.txtContent.text;

    [Fact]
    public void AHeroLevelsUpWithTheHeroExpUpToThePlayersLevel()
    {
        GUIWndHeroInfoNEW _info = OpenHeroInfo(_startAtLevel("levellord", 3));
        GUIMonoSubHeroRune _page = _info.wnd.monoHeroRune;
        string _level(int n) => SLGLanguageSqlite.instance.GetLanguage("Level1") + n;
        Assert.Equal(_level(1), _page.txtLevel.text);
        Assert.Equal("1000", _page.txtCurExp.text);
        // one level (HeroExp: 100 at level 1), then as many as the exp gives, up to the player's level 3 (200 more)
        Assert.Equal("100", _page.txtUpgradeOne.text);
        BattleTeamInfo _team = Singleton<BattleTeamMgr>.instance.GetBattleTeamInfo(0);
        long _power = _team.FightingPower;
        Assert.True(_power > 0);
        WindowTestKit.Press(_page.btnUpgradeOne);
        WindowTestKit.RunUntil(() => _page.txtLevel.text == _level(2) && _page.txtCurExp.text == "900");
        Assert.Equal("+1", _page.txtQuickLvl.text);
        WindowTestKit.Press(_page.btnUpgradeQuick);
        WindowTestKit.RunUntil(() => _page.txtLevel.text == _level(3) && _page.txtCurExp.text == "700");
        Assert.Equal(3, _info.CurHeroData.Level);
        Assert.False(_page.goUpgrade.activeSelf);
        // the hero's team (0) grew stronger with it (008_012): its tab in the team edit shows it
        WindowTestKit.RunUntil(() => _team.FightingPower > _power);
        WindowTestKit.Press(GUIWndMain.instance.wnd.btnBattleTeam);
        Assert.Equal(_team.FightingPower.ToString(), SLGBasicUIWnd<GUIWndTeamEdit, GUIMonoTeamEdit>.instance.wnd.teamListItemList[0].txtPowerNum.text);

        // at the player's level the server refuses more, and the exp stays the player's
        lock (host.world)
        {
            Account _a = host.world.accountsByUser["levellord"];
            Assert.Equal(3, host.gameServer.heroes[_a.uid][_info.CurHeroData.hero_id].level);
            Assert.Equal(700, host.gameServer.itemsOf(_a)[25]);
        }
        HeroModule.BizHero.RequestActorLvlUp(_info.CurHeroData.hero_id, 100, null);
        WindowTestKit.Press(_page.btnUpgradeOne);
        Assert.Equal(SLGLanguageSqlite.instance.GetLanguage("HeroLevelMax"), _tip());
        for (int i = 0; i < 20; i++)
            UnityEngine.EngineHost.RunFrame();
        Assert.Equal(3, _info.CurHeroData.Level);
        Assert.Equal("700", _page.txtCurExp.text);
        NoFaults();
    }

    [Fact]
    public void AHeroWearsARuneOfItsStageFromTheBag()
    {
        GUIWndHeroInfoNEW _info = OpenHeroInfo(Start("runelord").main);
        GUIMonoRuneView _view = _info.wnd.monoHeroRune.monoRuneView;
        // the first stage's five runes, each in the bag (a new player's initial items)
        Assert.Equal(5, _view.runeItems.Count(r => r.gameObject.activeSelf));
        Assert.All(_view.runeItems.Take(5), r => Assert.True(r.iconActivated.activeSelf));
        Assert.Equal(1, ItemMgr.instance.GetItemCount(3801));

        WindowTestKit.Press(_view.runeItems[0].goSelect);
        WindowTestKit.RunUntil(() => _view.runeItems[0].goActivatedImg.activeSelf);
        Assert.Contains(_info.CurHeroData.RuneInfoList, r => r.getItemId() == 3801);
        Assert.Equal(0, ItemMgr.instance.GetItemCount(3801));
        Assert.False(_view.runeItems[1].goActivatedImg.activeSelf);

        // the stage's upgrade asks all five runes first
        Assert.True(_view.btnUpgradeStagGray.activeSelf);
        WindowTestKit.Press(_view.btnUpgradeStagGray);
        Assert.Equal(SLGLanguageSqlite.instance.GetLanguage("RuneNeedAllActived"), _tip());
        lock (host.world)
        {
            PlayerHero _saved = host.gameServer.heroes[host.world.accountsByUser["runelord"].uid][_info.CurHeroData.hero_id];
            Assert.Equal(new[] { 3801 }, _saved.runes);
            Assert.Equal(0, _saved.grade);
        }
        NoFaults();
    }

    [Fact]
    public void AHeroReachesTheRuneStageWithItsFiveRunes()
    {
        GUIWndHeroInfoNEW _info = OpenHeroInfo(_startAtLevel("stagelord", 2));
        GUIMonoRuneView _view = _info.wnd.monoHeroRune.monoRuneView;
        // the stage asks level 2: one level up, then the five runes
        WindowTestKit.Press(_info.wnd.monoHeroRune.btnUpgradeOne);
        WindowTestKit.RunUntil(() => _info.CurHeroData.Level == 2);
        for (int i = 0; i < 5; i++)
        {
            WindowTestKit.Press(_view.runeItems[i].goSelect);
            int _worn = i + 1;
            WindowTestKit.RunUntil(() => _info.CurHeroData.RuneInfoList.Count == _worn);
        }
        Assert.True(_view.btnUpgradeStage.activeSelf);
        WindowTestKit.Press(_view.btnUpgradeStage);
        Assert.True(GUIWndRuneStage.instance.isShow);
        WindowTestKit.Press(GUIWndRuneStage.instance.wnd.btnUpgrade);
        WindowTestKit.RunUntil(() => _info.CurHeroData.RundStage == 1);
        Assert.Empty(_info.CurHeroData.RuneInfoList);
        lock (host.world)
        {
            Account _a = host.world.accountsByUser["stagelord"];
            Assert.Equal(1, host.gameServer.heroes[_a.uid][_info.CurHeroData.hero_id].grade);
            Assert.Equal(700, _a.gold);
        }
        NoFaults();
    }
}
