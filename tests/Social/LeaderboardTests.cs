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
/// The player info page of the main window's portrait: its strength button shows the power's breakdown
/// (013_008), its leaderboard button the players' (007_004) and the guilds' (007_005) boards, highest power
/// first, and a guild's row opens that guild's info (010_069), whose announcement is translated (018_007) and whose mail
/// button writes to its president (011_002).
/// </summary>
public class LeaderboardTests : IDisposable
{
    private readonly GameServerHost _m_host;

    public LeaderboardTests()
    {
        EngineHost.Reset();
        EngineHost.Boot();
        CLRefDataModule.LoadRefData(() => CLRefDataModule.Init(null));
        _m_host = new GameServerHost("127.0.0.1", 0, 0);
        BattleStageTests.StartMainCamera();
    }

    public void Dispose()
    {
        foreach (_AALUGUIBasicWnd _w in new _AALUGUIBasicWnd[] { GUIWndLeaderBoard.instance, GUIWndPlayerStrengthPoint.instance,
            SLGBasicUIWnd<GUIWndPlayerInfoDetail, GUIMonoPlayerInfoDetail>.instance, GUIWndGuildBaseInfo.instance, SLGBasicUIWnd<GUIWndEditMail, GUIMonoEditMail>.instance,
            SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance, GUIWndTipMessage.instance })
            _w.discard();
        WCGGSClientListener.instance?.logout();
        _m_host.Dispose();
        HeroModule.BizHero.InitServerHero(new List<GC2GS_ActorInfo>());
        StartChainTests._fresh(typeof(Singleton<BattleTeamMgr>));
        StartChainTests._fresh(typeof(Singleton<GuildMgr>));
        StartChainTests._fresh(typeof(Singleton<LeaderBoardMgr>));
        StartChainTests._fresh(typeof(Singleton<StrengthMgr>));
        EngineHost.Reset();
    }

    [Fact]
    public void TheBoardsListThePlayersAndGuildsByPowerAndAGuildsRowOpensItsInfo()
    {
        GuildMembersTests.MakeGuild(_m_host, "boss");
        Account _rival;
        lock (_m_host.world)
        {
            // a stronger player, his castle at level 3, leading his own guild
            _rival = _m_host.world.createAccount("rival", "pw");
            _m_host.gameServer.cityOf(_rival).buildings[0].level = 3;
            Guild _wolves = _m_host.world.createGuild(_rival, "Wolves");
            _wolves.code = "WLF";
            _wolves.externalAnnouce = "Howl with us";
            _wolves.jobs[_rival.uid] = (int)GuildJob.President;
            _wolves.joinTimes[_rival.uid] = 0;
        }
        Account _boss = BattleStageTests.FreshLogin(_m_host, "boss");
        WindowTestKit.Press(BattleStageTests.ShowMainWindow().wnd.headBtn);
        GUIWndPlayerInfoDetail _detail = SLGBasicUIWnd<GUIWndPlayerInfoDetail, GUIMonoPlayerInfoDetail>.instance;
        WindowTestKit.RunUntil(() => _detail.isShow);

        // The power's breakdown: the castle's score at level 1.
        WindowTestKit.RunUntil(() => Singleton<StrengthMgr>.instance.GetTotalPoint() == 100);
        WindowTestKit.Press(_detail.wnd.iteriorItem.strengthBtn);
        Assert.Equal("100", GUIWndPlayerStrengthPoint.instance.wnd.txtTotalPoint.text);
        Assert.Equal(100, Singleton<StrengthMgr>.instance.GetPoint(StrengthClientType.Develop));
        GUIWndPlayerStrengthPoint.instance.hideWnd();

        // The players' board, the rival first; the guilds' board, the rival's guild first.
        WindowTestKit.Press(_detail.wnd.playerInfoItem.rankBtn);
        GUIWndLeaderBoard _board = GUIWndLeaderBoard.instance;
        GUIMonoLeaderBoardItem _template = null;
        WindowTestKit.RunUntil(() => _board.isShow && WindowTestKit.ShownCopies(_template = _board.wnd.LeaderBoardGridMono.itemTemplate).Count == 2);
        List<GUIMonoLeaderBoardItem> _rows = WindowTestKit.ShownCopies(_template);
        Assert.Equal("[WLF] " + _rival.name, _rows[0].txtName.text);
        Assert.Equal("300", _rows[0].txtTip.text);
        Assert.Contains(_boss.name, _rows[1].txtName.text);
        Assert.Equal(2, Singleton<LeaderBoardMgr>.instance.GetOwnerRank(RankSystemType.PlayerFightPowerRank));

        // A rank tab lit, the arena's board and back: the players' board shows its first rank tab alone lit.
        _board.wnd.tgRank.isOn = true;
        _board.wnd.tgArena.isOn = true;
        _board.wnd.tgPerson.isOn = true;
        Assert.True(_board.wnd.tgTopPower.isOn);
        Assert.False(_board.wnd.tgRank.isOn);

        _board.wnd.tgGuild.isOn = true;
        WindowTestKit.RunUntil(() => Singleton<LeaderBoardMgr>.instance.GetGuildRankList(RankSystemType.GuildStrengthRank).Count == 2);
        _rows = WindowTestKit.ShownCopies(_template);
        Assert.Equal("[WLF] Wolves", _rows[0].txtName.text);
        WindowTestKit.Press(_rows[0].btnView);
        GUIWndGuildBaseInfo _info = GUIWndGuildBaseInfo.instance;
        WindowTestKit.RunUntil(() => _info.isShow && _info.wnd.txtGuildName.text.Contains("Wolves"));
        Assert.Equal("1", _info.wnd.txtGuildMembers.text);

        // Translate toggles the announcement's text (the stand-in's translation is the text itself) and back.
        WindowTestKit.Press(_info.wnd.btnTranslate);
        WindowTestKit.RunUntil(() => _info.wnd.txtTranslateTip.text == SLGLanguageSqlite.instance.GetLanguage("text_translated"));
        Assert.Equal("Howl with us", _info.wnd.txtAnnouncement.text);
        WindowTestKit.Press(_info.wnd.btnTranslate);
        Assert.Equal(SLGLanguageSqlite.instance.GetLanguage("text_original"), _info.wnd.txtTranslateTip.text);

        // The mail button writes to the president, and the letter reaches his mailbox.
        WindowTestKit.Press(_info.wnd.btnMail);
        GUIWndEditMail _mail = SLGBasicUIWnd<GUIWndEditMail, GUIMonoEditMail>.instance;
        WindowTestKit.RunUntil(() => _mail.isShow);
        Assert.Equal(_rival.name, _mail.wnd.inputFriend.text);
        _mail.wnd.inputContent.text = "Peace?";
        WindowTestKit.Press(_mail.wnd.btnSend);
        WindowTestKit.RunUntil(() => { lock (_m_host.world) return _m_host.gameServer.mailboxes.TryGetValue(_rival.uid, out var _box)
            && _box.Values.Any(e => e.info.getContent() == "Peace?" && e.info.getSenderId() == _boss.uid); });
    }
}
