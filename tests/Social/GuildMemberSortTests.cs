using System;
using System.Collections.Generic;
using System.Linq;
using GameServerStandIn;
using GC2GS;
using GarvaFen;
using SLGGame;
using SLGGame.RefData;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The guild window's tabs as the player taps them, from a login to the game server stand-in: the member page's
/// column tabs sort the members the stand-in keeps (their castles, contributions, last logins, levels and power),
/// a second tap the other way; and each set of tabs of the guild windows is one choice, the tapped tab alone lit.
/// </summary>
public class GuildMemberSortTests : IDisposable
{
    private readonly GameServerHost _m_host;

    public GuildMemberSortTests()
    {
        EngineHost.Reset();
        EngineHost.Boot();
        CLRefDataModule.LoadRefData(() => CLRefDataModule.Init(null));
        _m_host = new GameServerHost("127.0.0.1", 0, 0);
        BattleStageTests.StartMainCamera();
    }

    public void Dispose()
    {
        foreach (_AALUGUIBasicWnd _w in new _AALUGUIBasicWnd[] { GUIWndGuild.instance, SLGBasicUIWnd<GUIWndGuildGift, GUIMonoGuildGift>.instance,
            GUIWndGuildNone.instance, GUIWndGuildNoneBehavior.instance, SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance, GUIWndTipMessage.instance })
            _w.discard();
        WCGGSClientListener.instance?.logout();
        _m_host.Dispose();
        HeroModule.BizHero.InitServerHero(new List<GC2GS_ActorInfo>());
        StartChainTests._fresh(typeof(Singleton<BattleTeamMgr>));
        StartChainTests._fresh(typeof(Singleton<GuildMgr>));
        EngineHost.Reset();
    }

    private static void _tap(Toggle _tab)
    {
        Assert.True(_tab.gameObject.activeInHierarchy, _tab.name + " is not shown");
        _tab.OnPointerClick(new PointerEventData(EventSystem.current));
    }

    [Fact]
    public void TheMemberPagesTabsSortTheMembersByTheirColumns()
    {
        Guild _g = GuildMembersTests.MakeGuild(_m_host, "boss", "ann", "bob");
        Account _boss, _ann, _bob;
        lock (_m_host.world)
        {
            GameServer _server = _m_host.gameServer;
            _boss = _m_host.world.accountsByUser["boss"];
            _ann = _m_host.world.accountsByUser["ann"];
            _bob = _m_host.world.accountsByUser["bob"];
            _g.jobs[_ann.uid] = (int)GuildJob.VicePresident;
            // castles (the castle is building 1) of levels 1, 5 and 9, which give their power; the lords' levels
            _server.cityOf(_ann).buildings.Find(b => b.refId == 1).level = 5;
            _server.cityOf(_bob).buildings.Find(b => b.refId == 1).level = 9;
            _ann.level = 7;
            _bob.level = 4;
            _g.contribution[_ann.uid] = 50;
            _g.contribution[_boss.uid] = 30;
            _g.contribution[_bob.uid] = 10;
            _g.contributionDay = DateTimeOffset.UtcNow.ToUnixTimeSeconds() / 86400;
            _g.todayContribution[_bob.uid] = 8;
            _g.todayContribution[_boss.uid] = 3;
            // bob was here an hour ago, ann two days ago; the boss logs in now
            _server.lastLogins[_bob.uid] = DateTimeOffset.UtcNow.ToUnixTimeSeconds() - 3600;
            _server.lastLogins[_ann.uid] = DateTimeOffset.UtcNow.ToUnixTimeSeconds() - 2 * 86400;
        }
        GUIWndGuild _guild = GuildMembersTests.OpenGuild(_m_host, "boss");
        GUIMonoSubGuildMember _page = _guild.wnd.monoGuildMember;
        List<GUIMonoSubMemberSortTab> _tabs = _page.monoTabList;
        Func<string> _order = () => string.Join(" ", WindowTestKit.ShownCopies(_page.monoMemberGrid.itemTemplate).Select(r =>
            r.txtName.text.Contains(_boss.name) ? "boss" : r.txtName.text == _ann.name ? "ann" : r.txtName.text == _bob.name ? "bob" : r.txtName.text));
        Func<string, string> _reversed = s => string.Join(" ", s.Split(' ').Reverse());

        // The member page opens on its basic columns, sorted by job (president, vice president, member).
        _tap(_guild.wnd.togMember);
        WindowTestKit.RunUntil(() => _order() == "boss ann bob");
        Assert.False(_page.goMoreInfo.activeSelf);
        Assert.False(_tabs[1].goSelected.activeSelf);
        Assert.Equal(GuildMemberSortType.GuildJob, _tabs[0].armyType);
        Assert.True(_tabs[0].goSelected.activeSelf);
        Assert.True(_tabs[0].goDownArrow.activeSelf);

        // Each basic column: its tab sorts by it, highest first; a second tap the other way, its arrow turned up.
        string[] _byColumn = { "bob ann boss", "ann boss bob", "bob boss ann", "boss bob ann", "boss ann bob" };
        for (int i = 0; i < 5; i++)
        {
            GUIMonoSubMemberSortTab _tab = _tabs[(i + 1) % 5];
            WindowTestKit.Press(_tab.goBtn);
            Assert.Equal(_byColumn[i], _order());
            if (_tab.armyType == GuildMemberSortType.CastleLevel)
                Assert.Equal("9 5 1", string.Join(" ", WindowTestKit.ShownCopies(_page.monoMemberGrid.itemTemplate).Select(r => r.txtCastleLevel.text)));
            WindowTestKit.Press(_tab.goBtn);
            Assert.Equal(_reversed(_byColumn[i]), _order());
            Assert.True(_tab.goUpArrow.activeSelf);
            Assert.False(_tab.goDownArrow.activeSelf);
        }

        // The more-info page: its own tabs alone, sorted by level; strength sorts by power (the castles').
        _tap(_page.togMoreInfo);
        Assert.False(_page.togBasicInfo.isOn);
        Assert.Equal("ann bob boss", _order());
        Assert.Equal(GuildMemberSortType.PlayerLevel, _tabs[5].armyType);
        Assert.True(_tabs[5].goSelected.activeSelf);
        Assert.All(_tabs.Take(5), t => Assert.False(t.gameObject.activeInHierarchy));
        Assert.All(_tabs.Skip(5), t => Assert.True(t.gameObject.activeInHierarchy));
        Assert.Equal(GuildMemberSortType.Strength, _tabs[8].armyType);
        WindowTestKit.Press(_tabs[8].goBtn);
        Assert.Equal("bob ann boss", _order());
        WindowTestKit.Press(_tabs[8].goBtn);
        Assert.Equal("boss ann bob", _order());

        // Back on the basic page: its tabs alone, sorted by job again.
        _tap(_page.togBasicInfo);
        Assert.False(_page.togMoreInfo.isOn);
        Assert.Equal("boss ann bob", _order());
        Assert.All(_tabs.Take(5), t => Assert.True(t.gameObject.activeInHierarchy));
        Assert.All(_tabs.Skip(5), t => Assert.False(t.gameObject.activeInHierarchy));
    }

    [Fact]
    public void EachSetOfTheGuildWindowsTabsIsOneChoice()
    {
        GuildMembersTests.MakeGuild(_m_host, "boss");
        lock (_m_host.world)
            _m_host.world.createAccount("loner", "pw");
        GUIWndGuild _guild = GuildMembersTests.OpenGuild(_m_host, "boss");
        GUIMonoGuild _w = _guild.wnd;

        // The guild window's pages: a tab's page at once, its tab alone lit, the first tab back with one tap.
        Assert.True(_w.togInfo.isOn);
        _tap(_w.togMember);
        Assert.False(_w.togInfo.isOn);
        Assert.True(_w.monoGuildMember.gameObject.activeSelf);
        _tap(_w.togInfo);
        Assert.False(_w.togMember.isOn);
        Assert.True(_guild.WndSubGuildInfo.isShow);
        Assert.False(_w.monoGuildMember.gameObject.activeSelf);

        // The city page's three.
        _tap(_w.togCity);
        GUIMonoSubGuildCity _city = _w.monoGuildCity;
        Assert.True(_city.togCity.isOn);
        _tap(_city.togBuff);
        Assert.False(_city.togCity.isOn);
        Assert.True(_city.goBuff.activeSelf);
        Assert.False(_city.goCity.activeSelf);
        _tap(_city.togCity);
        Assert.False(_city.togBuff.isOn);
        Assert.True(_city.goCity.activeSelf);
        Assert.False(_city.goBuff.activeSelf);
        // Left on its visits' tab, the page opens again on its cities' tab alone.
        _tap(_city.togCityVisit);
        _tap(_w.togInfo);
        _tap(_w.togCity);
        Assert.True(_city.togCity.isOn);
        Assert.False(_city.togCityVisit.isOn);
        Assert.True(_city.goCity.activeSelf);
        Assert.False(_city.goCityVisit.activeSelf);

        // The gifts: the normal ones lit at opening, the rare ones' tab and back.
        _tap(_w.togInfo);
        WindowTestKit.Press(_w.monoGuildInfo.btnGift);
        GUIWndGuildGift _gift = SLGBasicUIWnd<GUIWndGuildGift, GUIMonoGuildGift>.instance;
        WindowTestKit.RunUntil(() => _gift.isShow);
        Assert.True(_gift.wnd.togNormal.isOn);
        _tap(_gift.wnd.togRare);
        Assert.False(_gift.wnd.togNormal.isOn);
        Assert.True(_gift.wnd.monoGuildGiftGrid.gameObject.activeSelf);
        Assert.False(_gift.wnd.monoGuildGiftNormalGrid.gameObject.activeSelf);
        _tap(_gift.wnd.togNormal);
        Assert.False(_gift.wnd.togRare.isOn);
        Assert.True(_gift.wnd.monoGuildGiftNormalGrid.gameObject.activeSelf);
        _gift.hideWnd();
        _guild.hideWnd();

        // A player outside a guild: the no-guild window's join button opens its tabs on the join page.
        WCGGSClientListener.instance.logout();
        StartChainTests._fresh(typeof(Singleton<GuildMgr>));
        BattleStageTests.FreshLogin(_m_host, "loner");
        WindowTestKit.Press(BattleStageTests.ShowMainWindow().wnd.btnGuild);
        WindowTestKit.RunUntil(() => GUIWndGuildNone.instance.isShow);
        WindowTestKit.Press(GUIWndGuildNone.instance.wnd.btnJoinGuild);
        GUIMonoGuildNoneBehavior _none = GUIWndGuildNoneBehavior.instance.wnd;
        Assert.True(_none.togJoinGuild.isOn);
        _tap(_none.togApplication);
        Assert.False(_none.togJoinGuild.isOn);
        Assert.True(_none.subMonoApp.gameObject.activeSelf);
        Assert.False(_none.subMonoJoin.gameObject.activeSelf);
        _tap(_none.togJoinGuild);
        Assert.False(_none.togApplication.isOn);
        Assert.True(_none.subMonoJoin.gameObject.activeSelf);
        Assert.False(_none.subMonoApp.gameObject.activeSelf);
    }
}
