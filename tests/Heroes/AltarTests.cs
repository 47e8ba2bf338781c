using System.Collections.Generic;
using System.Linq;
using GameServerStandIn;
using SLGGame;
using SLGGame.RefData;
using Xunit;

/// <summary>
/// The altar the main window's adventure button opens: a new player's free normal draw gives the normal pool's hero
/// (the archer 9105, whom it lacks), ten more (its basic reels) the hero's cards; the senior draw, without reels or
/// the diamonds it costs, is refused; ten senior draws paid in diamonds give the points that open the points reward, a
/// card of the senior pool. A hero drawn stars up on the hero info's star page with its cards and gold.
/// </summary>
public class AltarTests : HeroTestKit
{
    [Fact]
    public void TheAltarDrawsAHeroThenItsCardsAndRefusesADrawNotPaidFor()
    {
        var (_a, _) = DrawTheArcherAndTenCards("altarlord");
        // the normal draw's cards all shown, its result window ends on its final row, the reveal's blocker gone
        GUIWndAltarAcquire _acquire = SLGBasicUIWnd<GUIWndAltarAcquire, GUIMonoAltarAcquire>.instance;
        Assert.False(_acquire.wnd.btnCollider.activeSelf);
        Assert.All(_acquire.wnd.goListShow, _go => Assert.True(_go.activeSelf));
        lock (host.world)
        {
            Assert.Contains(9105, host.gameServer.heroes[_a.uid].Keys);
            Assert.Equal(10, host.gameServer.itemsOf(_a)[9105]);
        }

        // no senior reel, 100 diamonds for a 200 draw, its free draw not due: refused, nothing sent
        GUIWndAltar _altar = SLGBasicUIWnd<GUIWndAltar, GUIMonoAltar>.instance;
        Assert.True(_altar.wnd.goOnceDiamond.activeSelf);
        Assert.False(_altar.wnd.goFree.activeSelf);
        DrawCardFMS _last = Singleton<DrawCardMgr>.instance.fms;
        WindowTestKit.Press(_altar.wnd.btnOneAdvanceDraw);
        Assert.True(Singleton<DrawCardMgr>.instance.canContinueClick);
        for (int i = 0; i < 20; i++)
            UnityEngine.EngineHost.RunFrame();
        Assert.Same(_last, Singleton<DrawCardMgr>.instance.fms);
        Assert.Equal(100, Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Diamond));
        lock (host.world)
        {
            Assert.Equal(100, _a.diamondFree);
            Assert.Equal(0, host.gameServer.altarOf(_a).integral);
        }
        NoFaults();
    }

    [Fact]
    public void TenSeniorDrawsGiveThePointsOfThePointsReward()
    {
        Account _a;
        lock (host.world)
        {
            _a = host.world.createAccount("pointlord", "pw");
            _a.diamondFree = 2000;
        }
        GUIWndMain _main = Start("pointlord").main;
        WindowTestKit.Press(_main.wnd.btnAdventure);
        GUIWndAltar _altar = SLGBasicUIWnd<GUIWndAltar, GUIMonoAltar>.instance;
        WindowTestKit.RunUntil(() => _altar.isShow && Singleton<DrawCardMgr>.instance.remainNormalTimes == 1);
        Assert.True(_altar.wnd.goTenDiamond.activeSelf);
        // the reward is closed below 100 points
        WindowTestKit.Press(_altar.wnd.btnReward);
        Assert.Equal(SLGLanguageSqlite.instance.GetLanguage("AltarNoIntegral"), GUIWndTipMessage.instance.wnd.txtContent.text);

        Draw(_altar, _altar.wnd.btnTenAdvanceDraw);
        Assert.Equal(100, Singleton<DrawCardMgr>.instance.integral);
        // the result window counts the points up (for a second)
        WindowTestKit.RunUntil(() => SLGBasicUIWnd<GUIWndAltarAcquire, GUIMonoAltarAcquire>.instance.wnd.txtIntegral.text == "100");
        Assert.Equal(200, Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Diamond));
        // another ten's price against the diamonds held (item 1)
        Assert.Equal(ItemMgr.instance.GetBasicNeedCount(200, 1800), SLGBasicUIWnd<GUIWndAltarAcquire, GUIMonoAltarAcquire>.instance.wnd.txtDiamond.text);
        Assert.Equal(10, new[] { 9101, 9104 }.Sum(c => ItemMgr.instance.GetItemCount(c)) + ItemMgr.instance.GetItemCount(9105) + (HeroModule.BizHero.IsHaveHero(9105) ? 1 : 0));
        WindowTestKit.Press(SLGBasicUIWnd<GUIWndAltarAcquire, GUIMonoAltarAcquire>.instance.wnd.btnSure);
        Assert.True(_altar.wnd.goOpenedReward.activeSelf);

        WindowTestKit.Press(_altar.wnd.btnReward);
        WindowTestKit.RunUntil(() => Singleton<DrawCardMgr>.instance.integral == 0);
        Assert.True(_altar.wnd.goUnOpenReward.activeSelf);
        lock (host.world)
        {
            Assert.Equal(0, host.gameServer.altarOf(_a).integral);
            Assert.Equal(11, new[] { 9101, 9104, 9105 }.Sum(c => host.gameServer.itemsOf(_a).GetValueOrDefault(c)) + (host.gameServer.heroes[_a.uid].ContainsKey(9105) ? 1 : 0));
        }
        NoFaults();
    }

    [Fact]
    public void ADrawnHeroStarsUpWithItsCards()
    {
        var (_a, _main) = DrawTheArcherAndTenCards("starlord");
        WindowTestKit.Press(SLGBasicUIWnd<GUIWndAltarAcquire, GUIMonoAltarAcquire>.instance.wnd.btnSure);
        GUIWndHeroInfoNEW _info = OpenHeroInfo(_main);
        while (_info.CurHeroData.hero_id != 9105)
            WindowTestKit.Press(_info.wnd.btnRight);
        Tab(_info, HeroInfoTogType.UpgradeStar);
        GUIMonoSubHeroUpgradeStar _page = _info.wnd.monoHeroUpgradeStar;
        Assert.True(_page.goUpgrade.activeSelf);
        Assert.Equal("1", _page.txtAtkCurLv.text);

        // star 1: a card and 500 gold
        WindowTestKit.Press(_page.btnUpgradeStar);
        WindowTestKit.RunUntil(() => _info.CurHeroData.StarLevel == 1);
        Assert.Equal("2", _page.txtAtkCurLv.text);
        Assert.True(_page.goStarList[0].activeSelf);
        Assert.Equal(9, ItemMgr.instance.GetItemCount(9105));
        Assert.Equal(500, Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Gold));
        // star 2 asks 1000 gold: refused
        WindowTestKit.Press(_page.btnUpgradeStar);
        Assert.Equal(SLGLanguageSqlite.instance.GetLanguage("HeroStarNotEnough"), GUIWndTipMessage.instance.wnd.txtContent.text);
        lock (host.world)
            Assert.Equal(1, host.gameServer.heroes[_a.uid][9105].star);
        NoFaults();
    }
}
