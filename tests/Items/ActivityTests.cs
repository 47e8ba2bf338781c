using System;
using System.Collections.Generic;
using System.Linq;
using GameServerStandIn;
using GarvaFen;
using GC2GS;
using SLGGame;
using SLGGame.RefData;
using UnityEngine;
using Xunit;

/// <summary>
/// The activities the game server stand-in runs, after a login (the lists and the infernal challenge's points:
/// ActivityPointsTests): the hunt's row opens its panel and its ranking of the players; the festival shop sells
/// tokens for wood, which the festival exchange takes for a bundle, each as many times as its row allows;
/// the altar's door draws a card of its pool for its diamonds, and refuses a draw not paid for; its shop button opens
/// the mystery shop.
/// </summary>
public class ActivityTests : IDisposable
{
    private readonly GameServerHost _m_host;

    public ActivityTests()
    {
        EngineHost.Reset();
        EngineHost.Boot();
        CLRefDataModule.LoadRefData(() => CLRefDataModule.Init(null));
        _m_host = new GameServerHost("127.0.0.1", 0, 0);
        BattleStageTests.StartMainCamera();
        // the UI root's canvas, as the boot scene gives the main camera (the altar's effect draws over its layer)
        _AALMonoMain.instance.fullCanvas = _AALMonoMain.instance.uiRootRectTrans.gameObject.AddComponent<Canvas>();
    }

    public void Dispose()
    {
        GUIWndShop.instance.discard();
        SLGBasicUIWnd<GUIWndAltarAcquire, GUIMonoAltarAcquire>.instance.discard();
        SLGBasicUIWnd<GUIWndActivityAltar, GUIMonoActivityAltar>.instance.discard();
        SLGBasicUIWnd<GUIWndActivityLeaderBoard, GUIMonoActivityLeaderBoard>.instance.discard();
        SLGBasicUIWnd<GUIWndActivityDetail, GUIMonoActivityDetail>.instance.discard();
        SLGBasicUIWnd<GUIWndActivityRanking, GUIMonoActivityRanking>.instance.discard();
        SLGBasicUIWnd<GUIWndActivityHuntingCompetition, GUIMonoActivityHuntingCompetition>.instance.discard();
        SLGBasicUIWnd<GUIWndActivityShop, GUIMonoActivityShop>.instance.discard();
        SLGBasicUIWnd<GUIWndActivityExchange, GUIMonoActivityExchange>.instance.discard();
        SLGBasicUIWnd<GUIWndActivityResident, GUIMonoActivityResident>.instance.discard();
        SLGBasicUIWnd<GUIWndActivity, GUIMonoActivity>.instance.discard();
        SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.discard();
        GUIWndTipMessage.instance.discard();
        WCGGSClientListener.instance?.logout();
        _m_host.Dispose();
        HeroModule.BizHero.InitServerHero(new List<GC2GS_ActorInfo>());
        // the city let go with the bubbles it queued for its buildings (a later main stage looked them up in its own city and threw)
        Singleton<CityBuildModel>.instance.ClearData();
        foreach (Type _mgr in new[] { typeof(Singleton<BattleTeamMgr>), typeof(Singleton<CharacterMgr>), typeof(Singleton<CurrencyMgr>),
            typeof(Singleton<ActivityMgr>), typeof(Singleton<DrawCardMgr>), typeof(Singleton<ItemMgr>), typeof(Singleton<CityBuildModel>) })
            StartChainTests._fresh(_mgr);
        EngineHost.Reset();
    }

    /// <summary>The activity window's row of an activity type, pressed: its window opens.</summary>
    internal static void _open(GUIWndMain _main, EnumActivityType _type)
    {
        WindowTestKit.Press(_main.wnd.btnActivity);
        GUIWndActivity _list = SLGBasicUIWnd<GUIWndActivity, GUIMonoActivity>.instance;
        WindowTestKit.RunUntil(() => _list.isShow);
        string _name = SLGLanguageSqlite.instance.GetLanguage("ActivityName_" + _type);
        WindowTestKit.Press(WindowTestKit.ShownCopies(_list.wnd.monoActivityContainer.itemTemplate).Single(r => r.txtActivityName.text == _name).btnActivity);
    }

    private static GUIWndMain _login(GameServerHost _host, string _user, Action<Account> _state = null)
    {
        GUIWndMain _main = ItemEffectTests.Login(_host, _user, _state);
        WindowTestKit.RunUntil(() => Singleton<ActivityMgr>.instance.activityDic.Count == 6 && Singleton<ActivityMgr>.instance.infernalRewardId == 1);
        return _main;
    }

    [Fact]
    public void TheHuntsRankingListsThePlayersByTheirPoints()
    {
        lock (_m_host.world)
            _m_host.world.createAccount("rival", "pw");
        GUIWndMain _main = _login(_m_host, "huntlord");
        _open(_main, EnumActivityType.Hunt);
        GUIWndActivityHuntingCompetition _hunt = SLGBasicUIWnd<GUIWndActivityHuntingCompetition, GUIMonoActivityHuntingCompetition>.instance;
        WindowTestKit.RunUntil(() => _hunt.isShow && Singleton<ActivityMgr>.instance.huntingRank == 2);
        WindowTestKit.Press(_hunt.wnd.btnRank);
        GUIWndActivityRanking _ranking = SLGBasicUIWnd<GUIWndActivityRanking, GUIMonoActivityRanking>.instance;
        WindowTestKit.RunUntil(() => _ranking.isShow && _ranking.wnd.togReward.isOn);
        // the ranking's answer shows its reward tab; then its ranking tab: both players, this one second (the rival's uid first at equal points)
        _ranking.wnd.togRank.isOn = true;
        WindowTestKit.RunUntil(() => WindowTestKit.ShownCopies(_ranking.wnd.monoRankingGrid.itemTemplate).Count == 2);
    }

    [Fact]
    public void TokensBoughtInTheFestivalShopAreExchangedForABundle()
    {
        GUIWndMain _main = _login(_m_host, "festivallord");
        _open(_main, EnumActivityType.FestivalShop);
        GUIWndActivityShop _shop = SLGBasicUIWnd<GUIWndActivityShop, GUIMonoActivityShop>.instance;
        WindowTestKit.RunUntil(() => _shop.isShow);
        GUIMonoActivityShopItem _token = WindowTestKit.ShownCopies(_shop.wnd.monoActivityShopContainer.itemTemplate)[0];
        Assert.Equal("10", _token.txtRemainNum.text);
        int _wood = Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Wood);
        WindowTestKit.Press(_token.btnBuy);
        WindowTestKit.RunUntil(() => Singleton<ItemMgr>.instance.GetItemCount(3151) == 1);
        WindowTestKit.Press(_token.btnBuy);
        WindowTestKit.RunUntil(() => Singleton<ItemMgr>.instance.GetItemCount(3151) == 2 && _token.txtRemainNum.text == "8");
        Assert.Equal(_wood - 200, Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Wood));
        _shop.hideWnd();

        // Two tokens for a wood bundle; the shield's row asks five.
        _open(_main, EnumActivityType.FestivalExchange);
        GUIWndActivityExchange _exchange = SLGBasicUIWnd<GUIWndActivityExchange, GUIMonoActivityExchange>.instance;
        WindowTestKit.RunUntil(() => _exchange.isShow && WindowTestKit.ShownCopies(_exchange.wnd.monoActivityExchangeContainer.itemTemplate).Count == 2);
        List<GUIMonoActivityExchangeItem> _rows = WindowTestKit.ShownCopies(_exchange.wnd.monoActivityExchangeContainer.itemTemplate);
        Assert.True(_rows[0].btnReceive.activeSelf);
        Assert.False(_rows[1].btnReceive.activeSelf);
        WindowTestKit.Press(_rows[0].btnReceive);
        WindowTestKit.RunUntil(() => Singleton<ItemMgr>.instance.GetItemCount(3101) == 1 && _rows[0].txtRemainNum.text == "2");
        Assert.Equal(0, Singleton<ItemMgr>.instance.GetItemCount(3151));
        Assert.False(_rows[0].btnReceive.activeSelf);
    }

    [Fact]
    public void TheAltarsDoorDrawsACardOfItsPoolForItsDiamondsAndRefusesADrawNotPaidFor()
    {
        GUIWndMain _main = _login(_m_host, "altarlord", a => a.diamondFree = 400);
        _open(_main, EnumActivityType.Altar);
        GUIWndActivityAltar _altar = SLGBasicUIWnd<GUIWndActivityAltar, GUIMonoActivityAltar>.instance;
        WindowTestKit.RunUntil(() => _altar.isShow && _altar.wnd.goBtn.activeSelf);
        // no senior reel: the draw is priced in diamonds, the senior altar's 200
        Assert.True(_altar.wnd.goOnceDiamond.activeSelf);
        DrawCardMgr _mgr = Singleton<DrawCardMgr>.instance;
        int[] _pool = { 9101, 9104, 9105 };
        for (int i = 1; i <= 2; i++)
        {
            DrawCardFMS _before = _mgr.fms;
            WindowTestKit.Press(_altar.wnd.btnOnceDraw);
            Assert.False(_mgr.canContinueClick);
            WindowTestKit.RunUntil(() => _mgr.fms != _before && _mgr.canContinueClick);
            GUIWndAltarAcquire _acquire = SLGBasicUIWnd<GUIWndAltarAcquire, GUIMonoAltarAcquire>.instance;
            Assert.True(_acquire.isShow);
            Assert.Equal(400 - 200 * i, Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Diamond));
            // a card of the pool each: a hero had comes as its card (9101 and 9104 are a new player's)
            Assert.Equal(i, _pool.Sum(c => ItemMgr.instance.GetItemCount(c)) + (HeroModule.BizHero.IsHaveHero(9105) ? 1 : 0));
            WindowTestKit.Press(_acquire.wnd.btnSure);
        }

        // none left: refused as the window checks it, nothing sent
        DrawCardFMS _last = _mgr.fms;
        WindowTestKit.Press(_altar.wnd.btnOnceDraw);
        Assert.True(_mgr.canContinueClick);
        for (int i = 0; i < 20; i++)
            EngineHost.RunFrame();
        Assert.Same(_last, _mgr.fms);
        lock (_m_host.world)
            Assert.Equal(0, _m_host.world.accountsByUser["altarlord"].diamondFree);

        // its shop button: the mystery shop's goods
        WindowTestKit.Press(_altar.wnd.btnShop);
        WindowTestKit.RunUntil(() => GUIWndShop.instance.isShow && WindowTestKit.ShownCopies(GUIWndShop.instance.wnd.ShopContainerMono.itemTemplate).Count == 1);
    }
}
