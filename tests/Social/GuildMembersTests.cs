using System;
using System.Collections.Generic;
using GameServerStandIn;
using GC2GS;
using GarvaFen;
using SLGGame;
using SLGGame.RefData;
using UnityEngine;
using Xunit;

/// <summary>
/// The guild window's member and application pages, for a president logged in to the game server stand-in:
/// the application that came while he was away is listed; the member list (010_010) lists the members, and a
/// member's row leads to his promotion (010_022) and his kick (010_032).
/// </summary>
public class GuildMembersTests : IDisposable
{
    private readonly GameServerHost _m_host;

    public GuildMembersTests()
    {
        EngineHost.Reset();
        EngineHost.Boot();
        CLRefDataModule.LoadRefData(() => CLRefDataModule.Init(null));
        _m_host = new GameServerHost("127.0.0.1", 0, 0);
        BattleStageTests.StartMainCamera();
    }

    public void Dispose()
    {
        GUIWndGuild.instance.discard();
        SLGBasicUIWnd<GUIWndGuildJobSet, GUIMonoGuildJobSet>.instance.discard();
        GUIWndGeneralConfirm.instance.discard();
        SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.discard();
        GUIWndTipMessage.instance.discard();
        WCGGSClientListener.instance?.logout();
        _m_host.Dispose();
        HeroModule.BizHero.InitServerHero(new List<GC2GS_ActorInfo>());
        StartChainTests._fresh(typeof(Singleton<BattleTeamMgr>));
        StartChainTests._fresh(typeof(Singleton<GuildMgr>));
        EngineHost.Reset();
    }

    /// <summary>A guild led by _president, with _others as plain members; returns it.</summary>
    internal static Guild MakeGuild(GameServerHost _host, string _president, params string[] _others)
    {
        lock (_host.world)
        {
            Account _p = _host.world.createAccount(_president, "pw");
            Guild _g = _host.world.createGuild(_p, "Ravens");
            _g.code = "RVN";
            _g.flagInfo = "10:1;10:11;10:21";
            _g.applyMode = 1; // by application, not free
            _g.jobs[_p.uid] = (int)GuildJob.President;
            _g.joinTimes[_p.uid] = 0;
            foreach (string _o in _others)
            {
                Account _m = _host.world.createAccount(_o, "pw");
                _g.jobs[_m.uid] = (int)GuildJob.Member;
                _g.joinTimes[_m.uid] = 0;
                _m.guildId = _g.id;
            }
            return _g;
        }
    }

    /// <summary>Logs _user in and opens the guild window from the main window's guild button.</summary>
    internal static GUIWndGuild OpenGuild(GameServerHost _host, string _user)
    {
        BattleStageTests.FreshLogin(_host, _user);
        WindowTestKit.RunUntil(() => Singleton<GuildMgr>.instance.memberList.Count > 0);
        WindowTestKit.Press(BattleStageTests.ShowMainWindow().wnd.btnGuild);
        GUIWndGuild _guild = GUIWndGuild.instance;
        WindowTestKit.RunUntil(() => _guild.isShow);
        return _guild;
    }

    [Fact]
    public void ThePresidentSeesTheApplicationsAndPromotesAndKicksAMemberFromTheList()
    {
        Guild _g = MakeGuild(_m_host, "boss", "grunt");
        Account _grunt, _hopeful;
        lock (_m_host.world)
        {
            _grunt = _m_host.world.accountsByUser["grunt"];
            _hopeful = _m_host.world.createAccount("hopeful", "pw");
            _g.applicants.Add(_hopeful.uid);
        }
        GUIWndGuild _guild = OpenGuild(_m_host, "boss");
        GUIMonoGuild _w = _guild.wnd;

        // The application made while the president was away (010_011 at login and on the page).
        WindowTestKit.RunUntil(() => _w.goRedIconGuildApply.activeSelf);
        _w.togApply.isOn = true;
        List<GUIMonoGuildMemberItem> _applicants = WindowTestKit.ShownCopies(_w.monoApplyMember.monoMemberApplyGrid.itemTemplate);
        Assert.Single(_applicants);
        Assert.Equal(_hopeful.name, _applicants[0].txtName.text);

        // The member list: the president and the member, the server's name on each row.
        _w.togMember.isOn = true;
        WindowTestKit.RunUntil(() => WindowTestKit.ShownCopies(_w.monoGuildMember.monoMemberGrid.itemTemplate).Count == 2);
        Func<GUIMonoGuildMemberItem> _gruntRow = () => WindowTestKit.ShownCopies(_w.monoGuildMember.monoMemberGrid.itemTemplate).Find(r => r.txtName.text == _grunt.name);
        Assert.Equal(SLGLanguageSqlite.instance.GetLanguage("ServerName_1"), _gruntRow().txtServerName.text);
        Assert.Equal(SLGLanguageSqlite.instance.GetLanguage("Member"), _gruntRow().txtGuildJob.text);
        Assert.Equal("2 / 30", _w.monoGuildMember.txtMemberNum.text);

        // His row's view, the job button, vice president, confirmed: the server promotes him, the row shows it.
        WindowTestKit.Press(_gruntRow().btnLookOver);
        GUIMonoSubGuildViewInfo _view = _w.monoViewInfo;
        Assert.True(_view.btnJobChange.activeSelf);
        WindowTestKit.Press(_view.btnJobChange);
        GUIWndGuildJobSet _jobs = SLGBasicUIWnd<GUIWndGuildJobSet, GUIMonoGuildJobSet>.instance;
        Assert.True(_jobs.isShow);
        WindowTestKit.Press(_jobs.wnd.btnVicePresident);
        WindowTestKit.Press(GUIWndGeneralConfirm.instance.wnd.btnConfirm);
        WindowTestKit.RunUntil(() => _gruntRow().txtGuildJob.text == SLGLanguageSqlite.instance.GetLanguage("VicePresident"));
        lock (_m_host.world)
            Assert.Equal((int)GuildJob.VicePresident, _g.jobs[_grunt.uid]);

        // Then the kick, confirmed: he is out of the guild and off the list.
        WindowTestKit.Press(_gruntRow().btnLookOver);
        Assert.True(_view.btnKickoutGuild.activeSelf);
        WindowTestKit.Press(_view.btnKickoutGuild);
        WindowTestKit.Press(GUIWndGeneralConfirm.instance.wnd.btnConfirm);
        WindowTestKit.RunUntil(() => WindowTestKit.ShownCopies(_w.monoGuildMember.monoMemberGrid.itemTemplate).Count == 1);
        lock (_m_host.world)
        {
            Assert.False(_g.jobs.ContainsKey(_grunt.uid));
            Assert.Equal(0, _grunt.guildId);
        }
    }
}
