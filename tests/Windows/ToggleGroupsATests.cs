using System.Linq;
using GarvaFen;
using SLGGame;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The toggle groups the windows' prefab values name: a tap on a tab shows its page with that tab alone lit, the
/// tab tapped back shows its page at once, and a tap on the lit tab keeps it. The hero info's tabs; the chat's
/// channels, whose guild tab, for a player of no guild, keeps the world channel.
/// </summary>
public class ToggleGroupsATests : HeroTestKit
{
    public override void Dispose()
    {
        SLGBasicUIWnd<GUIWndChat, GUIMonoChat>.instance.discard();
        StartChainTests._fresh(typeof(Singleton<ChatMgr>));
        base.Dispose();
    }

    private static Toggle[] _lit(params Toggle[] _set)
    {
        return _set.Where(t => t.isOn).ToArray();
    }

    [Fact]
    public void ATappedTabIsTheOnlyOneLitAndTheTabTappedBackShowsItsPageAtOnce()
    {
        // a named player (the chat asks a new one to name himself first)
        lock (host.world)
            host.world.createAccount("grouplord", "pw").renameTimes = 1;
        GUIWndMain _main = Start("grouplord").main;
        GUIWndHeroInfoNEW _info = OpenHeroInfo(_main);
        GUIMonoHeroInfoNEW _w = _info.wnd;
        Toggle[] _tabs = _w.togList.Select(t => t.togType).ToArray();
        Toggle _rune = _w.togList.Find(t => t.heroInfoType == HeroInfoTogType.Rune).togType;
        Toggle _skill = _w.togList.Find(t => t.heroInfoType == HeroInfoTogType.Skill).togType;
        Assert.Equal(new[] { _rune }, _lit(_tabs));

        Tab(_info, HeroInfoTogType.Skill);
        Assert.Equal(new[] { _skill }, _lit(_tabs));
        Assert.True(_w.monoHeroSkillInfo.gameObject.activeSelf);
        Tab(_info, HeroInfoTogType.Rune);
        Assert.Equal(new[] { _rune }, _lit(_tabs));
        Assert.True(_w.monoHeroRune.gameObject.activeSelf);
        Assert.False(_w.monoHeroSkillInfo.gameObject.activeSelf);
        _rune.OnPointerClick(null);
        Assert.Equal(new[] { _rune }, _lit(_tabs));
        Assert.Equal(HeroInfoTogType.Rune, _info.togType);
        _info.hideWnd();

        // The chat opens on the world channel, its tab lit.
        WindowTestKit.Press(_main.wnd.monoMainChat.btnChat);
        GUIWndChat _chat = SLGBasicUIWnd<GUIWndChat, GUIMonoChat>.instance;
        WindowTestKit.RunUntil(() => _chat.isShow);
        GUIMonoChat _c = _chat.wnd;
        Toggle[] _channels = { _c.tgSystemChat, _c.tgWorldChat, _c.tgGuildChat, _c.tgBlockChat };
        Assert.Equal(new[] { _c.tgWorldChat }, _lit(_channels));
        _c.tgSystemChat.OnPointerClick(null);
        Assert.Equal(new[] { _c.tgSystemChat }, _lit(_channels));
        Assert.True(_c.bgSystemChat.activeSelf);
        Assert.False(_c.goInput.activeSelf);
        _c.tgWorldChat.OnPointerClick(null);
        Assert.Equal(new[] { _c.tgWorldChat }, _lit(_channels));
        Assert.True(_c.bgWorldChat.activeSelf);
        Assert.False(_c.bgSystemChat.activeSelf);
        // no guild: the tip, and the world channel kept
        _c.tgGuildChat.OnPointerClick(null);
        Assert.Equal(new[] { _c.tgWorldChat }, _lit(_channels));
        Assert.True(_c.bgWorldChat.activeSelf);
        Assert.Equal(SLGLanguageSqlite.instance.GetLanguage("NoGuild"), GUIWndTipMessage.instance.wnd.txtContent.text);
        NoFaults();
    }
}
