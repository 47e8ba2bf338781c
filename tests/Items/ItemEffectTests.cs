using System;
using System.Collections.Generic;
using System.Linq;
using GameServerStandIn;
using GC2GS;
using GarvaFen;
using SLGGame;
using SLGGame.RefData;
using UnityEngine;
using Xunit;

/// <summary>
/// What items do when a player uses them, after a login to the game server stand-in: the main window's
/// wood button lists the wood bundles, one held is used and one more bought and used, each giving its wood;
/// from the backpack an energy potion gives its energy (refused once the energy reaches General's limit)
/// and a bundle sold pays its price in gold; the buff button's shield bought and used counts down on its row
/// and the main window's buff button (its war fever's view lists the fever's times); an altar reel's source leads to the altar.
/// </summary>
public class ItemEffectTests : IDisposable
{
    private readonly GameServerHost _m_host;

    public ItemEffectTests()
    {
        EngineHost.Reset();
        // a new player's client: no items, currencies or teams an earlier test left
        foreach (Type _mgr in new[] { typeof(Singleton<BattleTeamMgr>), typeof(Singleton<CharacterMgr>), typeof(Singleton<CurrencyMgr>), typeof(Singleton<ItemMgr>) })
            StartChainTests._fresh(_mgr);
        EngineHost.Boot();
        // the tables that register after the first scene (the buffs') have, as at the game's start, before the ref data loads
        EngineHost.RunFrame();
        CLRefDataModule.LoadRefData(() => CLRefDataModule.Init(null));
        _m_host = new GameServerHost("127.0.0.1", 0, 0);
        BattleStageTests.StartMainCamera();
    }

    public void Dispose()
    {
        SLGBasicUIWnd<GUIWndResBundleUse, GUIMonoResBundleUse>.instance.discard();
        SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.discard();
        SLGBasicUIWnd<GUIWndBackpackView, GUIMonoBackpackView>.instance.discard();
        SLGBasicUIWnd<GUIWndResBundleBatchSell, GUIMonoResBundleBatchSell>.instance.discard();
        SLGBasicUIWnd<GUIWndBatchUse, GUIMonoBatchUse>.instance.discard();
        SLGBasicUIWnd<GUIWndPlayerBuff, GUIMonoPlayerBuff>.instance.discard();
        SLGBasicUIWnd<GUIWndBattleShadowDetail, GUIMonoBattleShadowDetail>.instance.discard();
        GUIWndSource.instance.discard();
        GUIWndAltar.instance.discard();
        SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.discard();
        GUIWndTipMessage.instance.discard();
        WCGGSClientListener.instance?.logout();
        _m_host.Dispose();
        HeroModule.BizHero.InitServerHero(new List<GC2GS_ActorInfo>());
        foreach (Type _mgr in new[] { typeof(Singleton<BattleTeamMgr>), typeof(Singleton<CharacterMgr>), typeof(Singleton<CurrencyMgr>), typeof(Singleton<ItemMgr>) })
            StartChainTests._fresh(_mgr);
        EngineHost.Reset();
    }

    /// <summary>A new player holding the items given (item id, count), logged in; the main window shown.</summary>
    private GUIWndMain _login(string _user, int _energy, params int[][] _items)
    {
        return Login(_m_host, _user, _a =>
        {
            _a.energy = _energy;
            foreach (int[] _i in _items)
                _m_host.gameServer.itemsOf(_a)[_i[0]] = _i[1];
        });
    }

    /// <summary>
    /// A new player past the forced tutorials (which hide the main window's functions), in the state _state gives it,
    /// logged in with its diamonds and items; the main window shown.
    /// </summary>
    internal static GUIWndMain Login(GameServerHost _host, string _user, Action<Account> _state = null)
    {
        // what earlier logins in this process left: the items, the city, the timers, tasks and the functions already shown
        StartChainTests._fresh(typeof(Singleton<ItemMgr>));
        Singleton<CityMapModel>.instance.ClearData();
        Singleton<CityBuildModel>.instance.ClearData();
        Singleton<UserInfoTimerMgr>.instance.ClearData();
        StartChainTests._fresh(typeof(Singleton<TaskNewMgr>));
        StartChainTests._fresh(typeof(Singleton<UnlockFunctionMgr>));
        lock (_host.world)
        {
            Account _a = _host.world.createAccount(_user, "pw");
            _a.guideInfo = DmConstant.ForceTutorialEndId;
            _state?.Invoke(_a);
        }
        BattleStageTests.FreshLogin(_host, _user);
        WindowTestKit.RunUntil(() => Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Diamond) > 0 && !Singleton<TutorialMgr>.instance.hideMainUI);
        return BattleStageTests.ShowMainWindow();
    }

    private static int _have(EnumItemType _type)
    {
        return Singleton<CurrencyMgr>.instance.GetItemAllValue(_type);
    }

    private static void _confirm()
    {
        GUIWndGeneralConfirm _confirm = SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance;
        WindowTestKit.RunUntil(() => _confirm.isShow);
        WindowTestKit.Press(_confirm.wnd.btnConfirm);
    }

    [Fact]
    public void TheWoodButtonsBundlesUsedAndBoughtGiveTheirWood()
    {
        GUIWndMain _main = _login("bundlelord", 50, new[] { 3101, 1 });
        WindowTestKit.RunUntil(() => Singleton<ItemMgr>.instance.GetItemCount(3101) == 1);
        int _wood = _have(EnumItemType.Wood);

        WindowTestKit.Press(_main.wnd.btnWood);
        GUIWndResBundleUse _supply = SLGBasicUIWnd<GUIWndResBundleUse, GUIMonoResBundleUse>.instance;
        Assert.True(_supply.isShow);
        List<GUIMonoResBundleUseItem> _rows = WindowTestKit.ShownCopies(_supply.wnd.ResBundleUseContainerMono.itemTemplate);
        GUIMonoResBundleUseItem _row = Assert.Single(_rows);
        Assert.Equal("1K", _supply.wnd.woodNumTxt2.text);
        Assert.True(_row.btnUse.activeSelf);
        Assert.False(_row.btnBuy.activeSelf);

        // The one held is used: its 1000 wood; the row then offers to buy one.
        WindowTestKit.Press(_row.btnUse);
        WindowTestKit.RunUntil(() => _have(EnumItemType.Wood) == _wood + 1000 && _row.btnBuy.activeSelf);
        Assert.False(_row.btnUse.activeSelf);
        Assert.Equal(0, Singleton<ItemMgr>.instance.GetItemCount(3101));

        // One more bought for its 50 diamonds and used at once.
        WindowTestKit.Press(_row.btnBuy);
        _confirm();
        WindowTestKit.RunUntil(() => _have(EnumItemType.Wood) == _wood + 2000);
        Assert.Equal(50, _have(EnumItemType.Diamond));
        Assert.Equal(0, Singleton<ItemMgr>.instance.GetItemCount(3101));
    }

    [Fact]
    public void FromTheBackpackAnEnergyPotionGivesEnergyUpToItsLimitAndABundleSoldPaysGold()
    {
        GUIWndMain _main = _login("potionlord", 190, new[] { 3111, 2 }, new[] { 3102, 1 });
        WindowTestKit.RunUntil(() => Singleton<ItemMgr>.instance.GetItemCount(3111) == 2 && _have(EnumItemType.Energy) == 190);
        WindowTestKit.Press(_main.wnd.btnBackpack);
        GUIWndBackpackView _pack = SLGBasicUIWnd<GUIWndBackpackView, GUIMonoBackpackView>.instance;
        WindowTestKit.RunUntil(() => _pack.isShow);
        // the potion first (the special items, with a new player's altar reels), then the bundle
        List<GUIMonoBackpackItem> _cells = WindowTestKit.ShownCopies(_pack.wnd.backpackGrid.itemTemplate);
        Assert.Equal(3, _cells.Count);

        // two held: the batch window, which allows one (10 energy short of the limit, 20 a potion)
        WindowTestKit.Press(_cells[0].btnSelect);
        WindowTestKit.Press(_pack.wnd.itemDetails.btnUse);
        GUIWndBatchUse _batch = SLGBasicUIWnd<GUIWndBatchUse, GUIMonoBatchUse>.instance;
        WindowTestKit.RunUntil(() => _batch.isShow);
        Assert.Equal("1", _batch.wnd.txtMaxNum.text);
        WindowTestKit.Press(_batch.wnd.btnUse);
        WindowTestKit.RunUntil(() => _have(EnumItemType.Energy) == 210);
        Assert.Equal(1, Singleton<ItemMgr>.instance.GetItemCount(3111));
        // at General's 200 or more, no potion is used
        WindowTestKit.Press(_pack.wnd.itemDetails.btnUse);
        for (int i = 0; i < 20; i++)
            EngineHost.RunFrame();
        Assert.Equal(1, Singleton<ItemMgr>.instance.GetItemCount(3111));
        lock (_m_host.world)
            Assert.Equal(1, _m_host.gameServer.itemsOf(_m_host.world.accountsByUser["potionlord"])[3111]);

        int _gold = _have(EnumItemType.Gold);
        WindowTestKit.Press(WindowTestKit.ShownCopies(_pack.wnd.backpackGrid.itemTemplate)[2].btnSelect);
        Assert.True(_pack.wnd.itemDetails.btnSell.activeSelf);
        WindowTestKit.Press(_pack.wnd.itemDetails.btnSell);
        GUIWndResBundleBatchSell _sell = SLGBasicUIWnd<GUIWndResBundleBatchSell, GUIMonoResBundleBatchSell>.instance;
        WindowTestKit.RunUntil(() => _sell.isShow);
        WindowTestKit.Press(_sell.wnd.btnSell);
        WindowTestKit.RunUntil(() => _have(EnumItemType.Gold) == _gold + 100);
        Assert.Equal(0, Singleton<ItemMgr>.instance.GetItemCount(3102));
    }

    [Fact]
    public void AShieldBoughtInTheBuffWindowCountsDownOnItsRowAndTheMainWindowsBuffButton()
    {
        GUIWndMain _main = _login("shieldlord", 50);
        Assert.False(_main.wnd.goBuffTime.activeSelf);

        WindowTestKit.Press(_main.wnd.btnBuffShop);
        GUIWndPlayerBuff _buffs = SLGBasicUIWnd<GUIWndPlayerBuff, GUIMonoPlayerBuff>.instance;
        WindowTestKit.RunUntil(() => _buffs.isShow);
        // the war fever's view button: its time by the castle's levels, 10 minutes more every 10 levels
        WindowTestKit.Press(_buffs.wnd.itemBattleShadow.btnView);
        GUIMonoBattleShadowDetailContainer _fever = SLGBasicUIWnd<GUIWndBattleShadowDetail, GUIMonoBattleShadowDetail>.instance.wnd.BattleShadowDetailContainerMono;
        string _min = SLGLanguageSqlite.instance.getLanguage("Time_Minutes");
        Assert.Equal(new[] { "10" + _min, "20" + _min, "30" + _min }, WindowTestKit.ShownCopies(_fever.itemTemplate).Select(r => r.txtTime.text));
        GUIMonoPlayBuffItem _shield = _buffs.wnd.itemPeaceShield;
        Assert.True(_shield.btnBuy.activeSelf);
        Assert.Equal("0", _shield.txtHave.text);

        WindowTestKit.Press(_shield.btnBuy);
        _confirm();
        WindowTestKit.RunUntil(() => Singleton<CharacterMgr>.instance.GetBuffTime((int)EnumPassiveEffectType.Protection) > 0);
        Assert.Equal(50, _have(EnumItemType.Diamond));
        // its row, still open, shows the time left
        Assert.NotEqual(string.Empty, _shield.txtTime.text);
        SlgMsgSend.SendMsg(SlgMsgType.TimerInSecond);
        Assert.True(_main.wnd.goBuffTime.activeSelf);
        Assert.True(_main.wnd.buffShopSafeGo.activeSelf);
        Assert.False(_main.wnd.buffShopNormalGo.activeSelf);
        Assert.Matches("^0?(8:00:00|7:59:..)$", _main.wnd.buffShopCountDownTxt.text);
    }

    [Fact]
    public void AReelsSourceInTheBackpackLeadsToTheAltar()
    {
        GUIWndMain _main = _login("sourcelord", 50, new[] { 65, 1 });
        WindowTestKit.RunUntil(() => Singleton<ItemMgr>.instance.GetItemCount(65) == 1);
        WindowTestKit.Press(_main.wnd.btnBackpack);
        GUIWndBackpackView _pack = SLGBasicUIWnd<GUIWndBackpackView, GUIMonoBackpackView>.instance;
        WindowTestKit.RunUntil(() => _pack.isShow);
        WindowTestKit.Press(WindowTestKit.ShownCopies(_pack.wnd.backpackGrid.itemTemplate)[0].btnSelect);
        Assert.False(_pack.wnd.itemDetails.btnUse.activeSelf);

        WindowTestKit.Press(_pack.wnd.itemDetails.btnGain);
        Assert.True(GUIWndSource.instance.isShow);
        Assert.False(GUIWndSource.instance.wnd.goNullTips.activeSelf);
        GUIMonoSubSourceItem _source = Assert.Single(GUIWndSource.instance.wnd.goViewPoint.GetComponentsInChildren<GUIMonoSubSourceItem>());
        Assert.False(_source.goLock.activeSelf);
        WindowTestKit.Press(_source.btnClick);
        WindowTestKit.RunUntil(() => GUIWndAltar.instance.isShow);
    }
}
