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
/// The main window's buttons, after a new player's login to the game server stand-in: each opens the
/// window the code names for it; the online reward's first stage is due at login, its claim gives its
/// reward and the button counts down to the next; the seven-day window lists seven days, the first reached
/// and claimable once. The king window's guild titles: the king grants a guild a title and takes it back; its
/// announcement is translated.
/// </summary>
public class MainWindowButtonsTests : IDisposable
{
    private readonly GameServerHost _m_host;

    public MainWindowButtonsTests()
    {
        EngineHost.Reset();
        EngineHost.Boot();
        CLRefDataModule.LoadRefData(() => CLRefDataModule.Init(null));
        _m_host = new GameServerHost("127.0.0.1", 0, 0);
        BattleStageTests.StartMainCamera();
    }

    public void Dispose()
    {
        foreach (_AALUGUIBasicWnd _w in _opened())
            _w.discard();
        SLGBasicUIWnd<GUIWndOnlineGift, GUIMonoOnlineGift>.instance.discard();
        GuiWndDailyCheckin.instance.discard();
        foreach (_AALUGUIBasicWnd _w in new _AALUGUIBasicWnd[] { GUIWndKingdomAnnouncement.instance, GUIWndKingdomGuildTitle.instance,
            GUIWndKingdomGuildTitleSelect.instance, SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance })
            _w.discard();
        StartChainTests._fresh(typeof(Singleton<PlayerTitleMgr>));
        SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.discard();
        GUIWndTipMessage.instance.discard();
        WCGGSClientListener.instance?.logout();
        _m_host.Dispose();
        HeroModule.BizHero.InitServerHero(new List<GC2GS_ActorInfo>());
        StartChainTests._fresh(typeof(Singleton<BattleTeamMgr>));
        StartChainTests._fresh(typeof(Singleton<RechargeGiftMgr>));
        EngineHost.Reset();
    }

    private static _AALUGUIBasicWnd[] _opened()
    {
        return new _AALUGUIBasicWnd[]
        {
            SLGBasicUIWnd<GUIWndResBundleUse, GUIMonoResBundleUse>.instance,
            SLGBasicUIWnd<CityBuildGuiWndBuildingShop, CityBuildGuiMonoBuildingShop>.instance,
            SLGBasicUIWnd<GUIWndInvade, GUIMonoInvade>.instance,
            SLGBasicUIWnd<GUIWndBookmarksView, GUIMonoBookmarksView>.instance,
            SLGBasicUIWnd<GuiWndBuildingList, GuiMonoBuildingList>.instance,
            SLGBasicUIWnd<GuiWndSoliderManage, GuiMonoSoliderManage>.instance,
            GUIWndKing.instance,
            SLGBasicUIWnd<GUIWndPlayerBuff, GUIMonoPlayerBuff>.instance,
            SLGBasicUIWnd<GUIWndNoviceGuideChapter, GUIMonoNoviceGuideChapter>.instance,
            SLGBasicUIWnd<GUIWndTaskListNew, GUIMonoTaskListNew>.instance,
        };
    }

    [Fact]
    public void TheMainWindowsButtonsOpenTheirWindowsAndTheOnlineAndSevenDayRewardsAreClaimed()
    {
        BattleStageTests.FreshLogin(_m_host, "buttonlord");
        WindowTestKit.RunUntil(() => RechargeGiftMgr.instance.SevenDayRewardState.Count == 7);
        GUIWndMain _main = BattleStageTests.ShowMainWindow();
        GUIMonoMain _m = _main.wnd;

        // Resources, building shop, invade (on the server's march list), bookmarks, building list, army buildings, king,
        // buffs (no shield or war fever: the plain mark), tutorial chapter, the task list on its main-line tab.
        Assert.True(_m.buffShopNormalGo.activeSelf);
        Assert.False(_m.goBuffTime.activeSelf);
        GameObject[] _btns = { _m.btnWood, _m.btnBuildingShop, _m.btnInvade, _m.btnCollection, _m.btnBuidling, _m.btnArmyBuilding, _m.btnCapital, _m.btnBuffShop, _m.btnTutorial, _m.btnMainLine };
        _AALUGUIBasicWnd[] _wnds = _opened();
        for (int i = 0; i < _btns.Length; i++)
        {
            WindowTestKit.Press(_btns[i]);
            WindowTestKit.RunUntil(() => _wnds[i].isShow);
            _wnds[i].hideWnd();
        }
        GUIMonoTaskListNew _tasks = SLGBasicUIWnd<GUIWndTaskListNew, GUIMonoTaskListNew>.instance.wnd;
        Assert.True(_tasks.goMainline.activeSelf);
        Assert.False(_tasks.goActivity.activeSelf);
        Assert.True(_main.isShow);
        Assert.Equal("0", _m.txtInvadeNum.text);

        // The online reward's first stage is due: its window shows the claim, which gives its 500 wood.
        Assert.True(_m.onlineRewardCanGetGo.activeSelf);
        GUIWndOnlineGift _gift = SLGBasicUIWnd<GUIWndOnlineGift, GUIMonoOnlineGift>.instance;
        WindowTestKit.Press(_m.onlineRewardBtn);
        Assert.True(_gift.isShow);
        Assert.True(_gift.wnd.btnReach.activeSelf);
        int _wood = Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Wood);
        WindowTestKit.Press(_gift.wnd.btnReach);
        Assert.False(_gift.isShow);
        WindowTestKit.RunUntil(() => RechargeGiftMgr.instance.GetOnlineRewardState() == 1 && Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Wood) == _wood + 500);
        // The next waits its half hour: at the next second's tick (the started game's timer task sends it;
        // the test's login skips the launch that adds the task) the button counts down; its window shows the wait.
        SlgMsgSend.SendMsg(SlgMsgType.TimerInSecond);
        Assert.True(_m.onlineRewardTimeGo.activeSelf);
        Assert.False(_m.onlineRewardCanGetGo.activeSelf);
        // (a second either way: the server counts in whole seconds, the client from its last time sync)
        Assert.Matches("^00:(30:0[01]|29:..)$", _m.onlineRewardTxt.text);
        WindowTestKit.Press(_m.onlineRewardBtn);
        Assert.True(_gift.wnd.btnUnReach.activeSelf);
        Assert.False(_gift.wnd.btnReach.activeSelf);

        // Seven days, the first reached (a new player's one login); its claim marks it claimed.
        WindowTestKit.Press(_m.sevenDayRewardBtn);
        Assert.True(GuiWndDailyCheckin.instance.isShow);
        List<GuiMonoDailyCheckinGridItem> _days = WindowTestKit.ShownCopies(GuiWndDailyCheckin.instance.wnd.grid.itemTemplate);
        Assert.Equal(7, _days.Count);
        Assert.True(_days[0].getBtn.activeSelf);
        Assert.True(_days[1].lockGo.activeSelf);
        WindowTestKit.Press(_days[0].getBtn);
        WindowTestKit.RunUntil(() => _days[0].unlockGo.activeSelf);
        Assert.False(_days[0].getBtn.activeSelf);
    }

    [Fact]
    public void TheKingGrantsAGuildATitleAndTakesItBackAndHisAnnouncementIsTranslated()
    {
        Guild _ravens = GuildMembersTests.MakeGuild(_m_host, "raven");
        lock (_m_host.world)
            _m_host.gameServer.titleAnnouncement = "Long live the king";
        Account _king = BattleStageTests.FreshLogin(_m_host, "kinglord");
        _m_host.gameServer.crown(_king);
        WindowTestKit.Press(BattleStageTests.ShowMainWindow().wnd.btnCapital);
        GUIWndKing _kingWnd = GUIWndKing.instance;
        WindowTestKit.RunUntil(() => _kingWnd.isShow && Singleton<PlayerTitleMgr>.instance.IsPlayerKing());

        // The announcement: translate toggles its text (the stand-in's translation is the text itself) and back.
        WindowTestKit.Press(_kingWnd.wnd.btnAnnounce);
        WindowTestKit.RunUntil(() => GUIWndKingdomAnnouncement.instance.isShow);
        GUIMonoKingdomAnnouncement _ann = GUIWndKingdomAnnouncement.instance.wnd;
        // the king reads the announcement the login brought before he taps translate
        WindowTestKit.RunUntil(() => _ann.txtAnnounce.text == "Long live the king");
        WindowTestKit.Press(_ann.btnTranslate);
        WindowTestKit.RunUntil(() => _ann.txtTranslateTip.text == SLGLanguageSqlite.instance.GetLanguage("text_translated"));
        Assert.Equal("Long live the king", _ann.txtAnnounce.text);
        WindowTestKit.Press(_ann.btnTranslate);
        Assert.Equal(SLGLanguageSqlite.instance.GetLanguage("text_original"), _ann.txtTranslateTip.text);
        GUIWndKingdomAnnouncement.instance.hideWnd();

        // The guild titles: the first, vacant, is given to the guild chosen from the list (025_006) and taken back (025_003).
        WindowTestKit.Press(_kingWnd.wnd.btnGuildTitle);
        GUIWndKingdomGuildTitle _titles = GUIWndKingdomGuildTitle.instance;
        WindowTestKit.RunUntil(() => _titles.isShow);
        GUIMonoKingdomGuildTitleItem _first = _titles.wnd.guildTitleItemList[0];
        Assert.Equal(SLGLanguageSqlite.instance.GetLanguage("Title_5"), _first.txtPlayerTitle.text);
        Assert.Equal("+" + 0.05f.ToString("P"), _first.attrList[0].txtValue.text);
        Assert.True(_first.btnAdd.activeInHierarchy);
        WindowTestKit.Press(_first.btnAdd);
        GUIWndKingdomGuildTitleSelect _select = GUIWndKingdomGuildTitleSelect.instance;
        WindowTestKit.RunUntil(() => _select.isShow && WindowTestKit.ShownCopies(_select.wnd.KingdomGuildTitleSelectGridMono.itemTemplate).Count == 1);
        GUIMonoKingdomGuildTitleSelectItem _row = WindowTestKit.ShownCopies(_select.wnd.KingdomGuildTitleSelectGridMono.itemTemplate)[0];
        Assert.Equal("Ravens", _row.txtGuildName.text);
        WindowTestKit.Press(_row.btnSelect);
        WindowTestKit.RunUntil(() => _first.txtGuild.text == "[RVN] Ravens" && _first.btnCancle.activeSelf && !_first.btnAdd.activeInHierarchy);
        lock (_m_host.world)
            Assert.Equal(_ravens.id, _m_host.gameServer.titles[5].guildId);
        _select.hideWnd();

        WindowTestKit.Press(_first.btnCancle);
        WindowTestKit.Press(SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.wnd.btnConfirm);
        WindowTestKit.RunUntil(() => _first.txtGuild.text == string.Empty && _first.btnAdd.activeInHierarchy);
        lock (_m_host.world)
            Assert.Equal(0, _m_host.gameServer.titles[5].guildId);
    }
}
