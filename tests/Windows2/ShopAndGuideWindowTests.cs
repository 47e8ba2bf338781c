using SLGGame;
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
