using System;
using System.Collections.Generic;
using System.Diagnostics;
using GameServerStandIn;
using GC2GS;
using GarvaFen;
using SLGGame;
using SLGGame.RefData;
using Tests.Protocol;
using UnityEngine;
using Xunit;

/// <summary>
/// The hero area: a new player logged in to the game server stand-in has the heroes the tables give a new
/// player; the main window's hero button lists them, a card opens the hero info window on its hero (its
/// name in its quality's colour, its level on the rune page), whose right arrow goes to the next hero of
/// the list and whose close button closes it.
/// </summary>
public class HeroInfoWindowTests : IDisposable
{
    private readonly GameServerHost _m_host;

    public HeroInfoWindowTests()
    {
        EngineHost.Reset();
        EngineHost.Boot();
        CLRefDataModule.LoadRefData(() => CLRefDataModule.Init(null));
        _m_host = new GameServerHost("127.0.0.1", 0, 0);
        BattleStageTests.StartMainCamera();
    }

    public void Dispose()
    {
        GUIWndHeroInfoNEW.instance.discard();
        SLGBasicUIWnd<GUIWndHeroListNew, GUIMonoHeroListNew>.instance.discard();
        SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.discard();
        GUIWndTipMessage.instance.discard();
        WCGGSClientListener.instance?.logout();
        _m_host.Dispose();
        HeroModule.BizHero.InitServerHero(new List<GC2GS_ActorInfo>());
        StartChainTests._fresh(typeof(Singleton<BattleTeamMgr>));
        EngineHost.Reset();
    }

    /// <summary>The preview shows the hero's name in its quality colour, the rune page (the first tab) its level.</summary>
    private static void _assertShows(GUIWndHeroInfoNEW _info, int _heroId)
    {
        string _colour = _heroId == 9101 ? DmConstant.DmColorStringBlue : DmConstant.DmColorStringPurple;
        Assert.Equal(_colour + SLGLanguageSqlite.instance.GetLanguage("ActorName_" + _heroId) + DmConstant.DmColorEnd, _info.wnd.monoHeroPreview.txtName.text);
        Assert.Equal(SLGLanguageSqlite.instance.GetLanguage("Level1") + "1", _info.wnd.monoHeroRune.txtLevel.text);
    }

    [Fact]
    public void ANewPlayersHeroesAreListedAndACardOpensTheHeroInfoWhoseArrowGoesToTheNext()
    {
        BattleStageTests.FreshLogin(_m_host, "herolord");
        Assert.Equal(2, HeroModule.BizHero.GetDataHeroList().Count);

        GUIWndMain _main = BattleStageTests.ShowMainWindow();
        WindowTestKit.Press(_main.wnd.btnHeroInfo);
        GUIWndHeroListNew _list = SLGBasicUIWnd<GUIWndHeroListNew, GUIMonoHeroListNew>.instance;
        Assert.True(_list.isShow);
        List<GUIMonoHeroIconListItem> _cards = WindowTestKit.ShownCopies(_list.wnd.monoHeroGrid.itemTemplate);
        Assert.Equal(2, _cards.Count);

        WindowTestKit.Press(_cards[0].btnSelect);
        GUIWndHeroInfoNEW _info = GUIWndHeroInfoNEW.instance;
        Assert.True(_info.isShow);
        int _first = _info.CurHeroData.hero_id, _second = _first == 9101 ? 9104 : 9101;
        Assert.Contains(_first, new[] { 9101, 9104 });
        _assertShows(_info, _first);
        Assert.False(_info.wnd.btnLeft.activeSelf);
        Assert.True(_info.wnd.btnRight.activeSelf);

        WindowTestKit.Press(_info.wnd.btnRight);
        Assert.Equal(_second, _info.CurHeroData.hero_id);
        _assertShows(_info, _second);
        Assert.True(_info.wnd.btnLeft.activeSelf);
        Assert.False(_info.wnd.btnRight.activeSelf);

        WindowTestKit.Press(_info.wnd.btnClose);
        Assert.False(_info.isShow);
        Assert.False(_info.wnd.gameObject.activeSelf);
    }
}

/// <summary>
/// The team edit window the main window's team button opens, on team 0 of a new player (its two heroes on the
/// first two front slots): the first slot's hero opens the hero select, whose other hero put in that slot is
/// saved by the game server stand-in, which moves it from its slot and sends the team back.
/// </summary>
public class TeamEditWindowTests : IDisposable
{
    private readonly GameServerHost _m_host;

    public TeamEditWindowTests()
    {
        EngineHost.Reset();
        EngineHost.Boot();
        CLRefDataModule.LoadRefData(() => CLRefDataModule.Init(null));
        _m_host = new GameServerHost("127.0.0.1", 0, 0);
        BattleStageTests.StartMainCamera();
    }

    public void Dispose()
    {
        SLGBasicUIWnd<GUIWndTeamEdit, GUIMonoTeamEdit>.instance.discard();
        SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.discard();
        GUIWndTipMessage.instance.discard();
        WCGGSClientListener.instance?.logout();
        _m_host.Dispose();
        HeroModule.BizHero.InitServerHero(new List<GC2GS_ActorInfo>());
        StartChainTests._fresh(typeof(Singleton<BattleTeamMgr>));
        EngineHost.Reset();
    }

    [Fact]
    public void AHeroPutInASlotOfTheTeamEditWindowIsSavedByTheServer()
    {
        Account _account = BattleStageTests.FreshLogin(_m_host, "teamlord");
        BattleTeamInfo _team = Singleton<BattleTeamMgr>.instance.GetBattleTeamInfo(0);
        Assert.Equal(new[] { 9101, 9104, 0, 0, 0, 0 }, _team.HeroList.ConvertAll(x => x.HeroID));

        GUIWndMain _main = BattleStageTests.ShowMainWindow();
        WindowTestKit.Press(_main.wnd.btnBattleTeam);
        GUIWndTeamEdit _edit = SLGBasicUIWnd<GUIWndTeamEdit, GUIMonoTeamEdit>.instance;
        Assert.True(_edit.isShow);
        Assert.Equal(0, _edit.SelectTeam);
        GUIMonoTeamDetailItem _first = _edit.wnd.teamDetailItemList[0], _second = _edit.wnd.teamDetailItemList[1];
        string _name1 = SLGLanguageSqlite.instance.GetLanguage("ActorName_9101"), _name4 = SLGLanguageSqlite.instance.GetLanguage("ActorName_9104");
        Assert.Contains(_name1, _first.txtHeroName.text);

        // The first slot's hero opens the hero select, listing the two melee heroes; the other one goes in.
        WindowTestKit.Press(_first.goHeroInfo);
        Assert.True(_edit.wnd.goHeroSelect.activeSelf);
        List<GUIMonoHeroSelectItem> _heroes = WindowTestKit.ShownCopies(_edit.wnd.heroSelectGrid.itemTemplate);
        Assert.Equal(2, _heroes.Count);
        WindowTestKit.Press(_heroes.Find(x => x.heroIconItem.txtName.text.Contains(_name4)).btnSelect);

        WindowTestKit.RunUntil(() => _team.HeroList[0].HeroID == 9104);
        Assert.Equal(0, _team.HeroList[1].HeroID);
        Assert.Equal(10, _team.HeroList[0].ArmyQuanity);
        Assert.Contains(_name4, _first.txtHeroName.text);
        Assert.True(_second.btnAdd.activeSelf);
        lock (_m_host.world)
        {
            List<TeamSlot> _saved = _m_host.gameServer.teams[_account.uid][0];
            Assert.Equal(new[] { 9104, 0, 0, 0, 0, 0 }, _saved.ConvertAll(x => x.heroId));
        }
    }
}

/// <summary>
/// The guild area: the guild window's info page shows the guild the game server sent after login,
/// as GuildMgr holds it, and its leave button (after the confirm dialog) takes the player out of
/// the guild on the server and closes the window.
/// </summary>
public class GuildWindowTests : IDisposable
{
    private readonly GameServerHost _m_host;

    public GuildWindowTests()
    {
        EngineHost.Reset();
        // the login asks for the player info, and the guild that follows it, once the ref data is loaded
        EngineHost.Boot();
        CLRefDataModule.LoadRefData(() => CLRefDataModule.Init(null));
        _m_host = new GameServerHost("127.0.0.1", 0, 0);
        WCGGSClientListener.reloginKey = null;
    }

    public void Dispose()
    {
        GUIWndGuild.instance.discard();
        GUIWndGeneralConfirm.instance.discard();
        WCGGSClientListener.instance?.logout();
        _m_host.Dispose();
        EngineHost.Reset();
    }

    private static bool _runFramesUntil(Func<bool> _done)
    {
        Stopwatch _watch = Stopwatch.StartNew();
        while (_watch.ElapsedMilliseconds < 60000)
        {
            EngineHost.RunFrame();
            if (_done()) return true;
            System.Threading.Thread.Sleep(2);
        }
        return false;
    }

    [Fact]
    public void GuildInfoPageShowsTheServersGuildAndLeaveTakesThePlayerOut()
    {
        long _guildId, _memberUid;
        string _presidentName;
        lock (_m_host.world)
        {
            Account _president = _m_host.world.createAccount("chief", "pw");
            Account _member = _m_host.world.createAccount("grunt", "pw");
            Guild _guild = _m_host.world.createGuild(_president, "Ravens");
            _guild.code = "RVN";
            _guild.lang = "de";
            _guild.jobs[_president.uid] = (int)GuildJob.President;
            _guild.jobs[_member.uid] = (int)GuildJob.Member;
            _guild.joinTimes[_president.uid] = _guild.joinTimes[_member.uid] = 0;
            _member.guildId = _guild.id;
            _guildId = _guild.id;
            _memberUid = _member.uid;
            _presidentName = _president.name;
        }
        new LoginClient("127.0.0.1", _m_host.loginPort, "grunt", "pw").start();
        GuildMgr _mgr = Singleton<GuildMgr>.instance;
        Assert.True(_runFramesUntil(() => _mgr.guildInfo != null && _mgr.guildInfo.guildName == "Ravens"), "the guild did not reach GuildMgr after login");

        // opened as the main screen's shortcut opens it
        SLGBasicUIWnd<GUIWndGuild, GUIMonoGuild>.instance.OpenGuildWnd(GuildTogType.GuildInfo);
        GUIMonoGuild _mono = GUIWndGuild.instance.wnd;
        GUIWndSubGuildInfo _info = GUIWndGuild.instance.WndSubGuildInfo;
        Assert.True(GUIWndGuild.instance.isShow);
        Assert.True(_info.isShow);
        Assert.Equal("[RVN] Ravens", _info.wnd.txtGuildName.text);
        Assert.Equal(_presidentName, _info.wnd.txtPresidentName.text);
        Assert.Equal("2", _info.wnd.txtGuildMembers.text);
        Assert.Equal("de", _info.wnd.txtGuildLanguage.text);
        // a plain member may neither edit the announcement nor manage the guild
        Assert.False(_info.wnd.btnEdit.activeSelf);
        Assert.False(_info.wnd.btnGuildManage.activeSelf);

        // leave: the confirm dialog asks first, its confirm sends 010_014
        WindowTestKit.Press(_info.wnd.btnGuildExit);
        Assert.True(GUIWndGeneralConfirm.instance.isShow);
        WindowTestKit.Press(GUIWndGeneralConfirm.instance.wnd.btnConfirm);
        Assert.True(_runFramesUntil(() => !GUIWndGuild.instance.isShow), "leaving the guild did not close the guild window");
        Assert.False(_mgr.IsGuildMember());
        lock (_m_host.world)
        {
            Assert.False(_m_host.world.guilds[_guildId].jobs.ContainsKey(_memberUid));
            Assert.Equal(0, _m_host.world.accountsByUid[_memberUid].guildId);
        }
        Assert.False(_mono.gameObject.activeSelf);
    }
}
