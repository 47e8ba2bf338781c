using SLGGame;
using SLGGame.RefData;
using UnityEngine;
using Xunit;

/// <summary>
/// The shop's payment choice and the tutorial's tip: each opens on its placeholder prefab through
/// the game's window classes, shows what it was given, reacts to its buttons and closes.
/// </summary>
public class ShopAndGuideWindowTests : System.IDisposable
{
    public ShopAndGuideWindowTests()
    {
        EngineHost.Reset();
    }

    public void Dispose()
    {
        GuiWndPaymentSwitch.instance.discard();
        GUIWndNoviceGuideTips.instance.discard();
    }

    [Fact]
    public void PaymentSwitchRunsThePressedPaymentOnceAndClosesOnItsButton()
    {
        int _alipay = 0, _wechat = 0;
        GuiWndPaymentSwitch.instance.OpenWnd(() => _alipay++, () => _wechat++);

        GuiMonoPaymentSwitch _mono = GuiWndPaymentSwitch.instance.wnd;
        Assert.True(GuiWndPaymentSwitch.instance.isShow);
        Assert.True(_mono.gameObject.activeSelf);

        WindowTestKit.Press(_mono.weChatBtn);
        WindowTestKit.Press(_mono.weChatBtn);
        Assert.Equal(0, _alipay);
        Assert.Equal(1, _wechat);

        WindowTestKit.Press(_mono.closeBtn);
        Assert.False(GuiWndPaymentSwitch.instance.isShow);
        Assert.False(_mono.gameObject.activeSelf);

        // A new open hands in new payments; the old ones never run again.
        GuiWndPaymentSwitch.instance.OpenWnd(() => _alipay += 10, null);
        WindowTestKit.Press(_mono.alipayBtn);
        Assert.Equal(10, _alipay);
        Assert.Equal(1, _wechat);
    }

    [Fact]
    public void GuideTipShowsItsTextAndHidesWhenItsTimeIsUpOrOnClose()
    {
        GameObject _main = new GameObject("main");
        _main.AddComponent<TestMainMono>();
        EngineHost.RunFrame();

        GUIWndNoviceGuideTips.instance.ShowTip("Build a farm first", 0.5f);
        GUIMonoNoviceGuideTips _mono = GUIWndNoviceGuideTips.instance.wnd;
        Assert.True(GUIWndNoviceGuideTips.instance.isShow);
        Assert.Equal("Build a farm first", _mono.txtTip.text);
        WindowTestKit.RunUntil(() => !GUIWndNoviceGuideTips.instance.isShow);
        Assert.False(_mono.gameObject.activeSelf);

        GUIWndNoviceGuideTips.instance.ShowTip("Train soldiers", 60f);
        Assert.Equal("Train soldiers", _mono.txtTip.text);
        WindowTestKit.Press(_mono.btnClose);
        Assert.False(GUIWndNoviceGuideTips.instance.isShow);
    }
}

/// <summary>
/// The siege victory banner types its text out letter by letter and hides itself after its time.
/// </summary>
public class SiegeVictoryWindowTests : System.IDisposable
{
    public SiegeVictoryWindowTests()
    {
        EngineHost.Reset();
    }

    public void Dispose()
    {
        GUIWndVictoryInSiege.instance.discard();
    }

    [Fact]
    public void VictoryBannerTypesItsTextOutAndHidesAfterItsTime()
    {
        GameObject _main = new GameObject("main");
        _main.AddComponent<TestMainMono>();
        EngineHost.RunFrame();

        GUIWndVictoryInSiege.instance.showWnd();
        TextAmend _tip = GUIWndVictoryInSiege.instance.wnd.txtTip;
        string _full = SLGLanguageSqlite.instance.GetLanguage("$VictoryInSiege");
        Assert.True(_tip.IsTypeWriting());
        Assert.Equal(string.Empty, _tip.text);

        EngineHost.RunFrame();
        EngineHost.RunFrame();
        Assert.InRange(_tip.text.Length, 1, _full.Length - 1);
        Assert.StartsWith(_tip.text, _full);
        WindowTestKit.RunUntil(() => !_tip.IsTypeWriting());
        Assert.Equal(_full, _tip.text);
        Assert.True(GUIWndVictoryInSiege.instance.isShow);

        WindowTestKit.RunUntil(() => !GUIWndVictoryInSiege.instance.isShow);
        Assert.False(GUIWndVictoryInSiege.instance.wnd.gameObject.activeSelf);
    }
}

/// <summary>
/// The main window's shop button opens the diamond shop, which asks the game server stand-in for the
/// shops' goods (021_001, from the shipped Shop table) and lists the recommended ones; a purchase
/// (021_003) takes its price in diamonds and gives the goods.
/// </summary>
public class DiamondShopTests : System.IDisposable
{
    private readonly GameServerStandIn.GameServerHost _host;

    public DiamondShopTests()
    {
        EngineHost.Reset();
        // no goods before the login's: an earlier login's stay in ShopMgr (read as the shop opens, before its own answer)
        StartChainTests._fresh(typeof(Singleton<ShopMgr>));
        EngineHost.Boot();
        CLRefDataModule.LoadRefData(() => CLRefDataModule.Init(null));
        bool _language = false;
        SLGLanguageSqlite.instance.initDB(() => _language = true);
        WindowTestKit.RunUntil(() => _language);
        _host = new GameServerStandIn.GameServerHost("127.0.0.1", 0, 0);
        WCGGSClientListener.reloginKey = null;
    }

    public void Dispose()
    {
        SLGBasicUIWnd<GUIWndRechargeShopItemUse, GUIMonoRechargeShopItemUse>.instance.discard();
        SLGBasicUIWnd<GUIWndRechargeShop, GUIMonoRechargeShop>.instance.discard();
        SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.discard();
        WCGGSClientListener.instance?.logout();
        _host.Dispose();
        EngineHost.Reset();
    }

    [Fact]
    public void TheShopButtonListsTheShopsGoodsAndAPurchaseTakesItsPriceInDiamonds()
    {
        GameServerStandIn.Account _buyer;
        lock (_host.world)
        {
            _buyer = _host.world.createAccount("shopper", "pw");
            _buyer.gold = 7373;
        }
        new Tests.Protocol.LoginClient("127.0.0.1", _host.loginPort, "shopper", "pw").start();
        WindowTestKit.RunUntil(() => WCGGSClientListener.instance != null && Singleton<CurrencyMgr>.instance.NormalGold == 7373);
        GUIWndMain _main = SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance;
        _main.showWnd();
        WindowTestKit.RunUntil(() => _main.isShow && _main.wnd != null);

        WindowTestKit.Press(_main.wnd.btnRechargeShop);
        GUIWndRechargeShop _shop = SLGBasicUIWnd<GUIWndRechargeShop, GUIMonoRechargeShop>.instance;
        WindowTestKit.RunUntil(() => _shop.isShow && _shop.wnd != null);
        GUIMonoRechargeShopItem _template = _shop.wnd.RechargeShopGridMono.itemTemplate;
        WindowTestKit.RunUntil(() => WindowTestKit.ShownCopies(_template).Count == 1);
        GUIMonoRechargeShopItem _row = WindowTestKit.ShownCopies(_template)[0];
        Assert.Equal("1000", _row.txtItemNum.text);
        Assert.Equal("50", _row.txtCurrency.text);
        // the goods' words: the item's description and the day's limit
        Assert.Equal("Wood, for building and training.", _row.txtDes.text);
        Assert.Equal("Today: 5/5", _row.txtLimitTimes.text);

        int _diamonds = Singleton<CurrencyMgr>.instance.GetItemAllValue(SLGGame.RefData.EnumItemType.Diamond);
        int _wood = Singleton<CurrencyMgr>.instance.NormalWood;
        WindowTestKit.Press(_row.btnBuy);
        GUIWndRechargeShopItemUse _buy = SLGBasicUIWnd<GUIWndRechargeShopItemUse, GUIMonoRechargeShopItemUse>.instance;
        WindowTestKit.RunUntil(() => _buy.isShow && _buy.wnd != null);
        WindowTestKit.Press(_buy.wnd.btnBuy);
        // the purchase's answer comes after the notices of the diamonds it took and the wood it gave
        WindowTestKit.RunUntil(() => Singleton<ShopMgr>.instance.GetGoodsInfo(1).purchaseTimes != 0);
        Assert.Equal(_wood + 1000, Singleton<CurrencyMgr>.instance.NormalWood);
        Assert.Equal(_diamonds - 50, Singleton<CurrencyMgr>.instance.GetItemAllValue(SLGGame.RefData.EnumItemType.Diamond));
        Assert.Equal(1, Singleton<ShopMgr>.instance.GetGoodsInfo(1).purchaseTimes);
        lock (_host.world)
        {
            Assert.Equal(_diamonds - 50, _buyer.diamondFree);
            Assert.Equal(_wood + 1000, _buyer.wood);
        }
    }
}
