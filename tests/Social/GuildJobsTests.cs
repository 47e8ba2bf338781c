/*
 * Each test starts from a fresh engine, loaded ref data, the language rows and an in-process game
 * server host, all set up in the constructor. It makes a guild on the host with
 * GuildMembersTests.MakeGuild and opens the guild window as one of the members. It then presses
 * the windows' buttons and pumps with WindowTestKit.RunUntil until the client shows the server's
 * answer. Every read or write of the host's world is done inside a lock on it. Dispose discards
 * every window the tests may open, logs out, disposes the host and rebuilds the singletons the
 * tests change, so the next test finds none of this state.
 */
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
/// The guild's own jobs, reached from the guild window's info page of a president logged in to the game server
/// stand-in: the announcement, help to every request (a request leaving the list as its upgrade ends), the donation (once
/// a day, open again at the daily reset) and the daily goals it counts for, the gifts a pub task
/// gives and their chest, the guild shop, the city sciences and the guild's language; the leave, whose wait the stand-in keeps
/// against a join.
/// </summary>
public class GuildJobsTests : IDisposable
{
    /// <summary>
    /// The host the client logs in to, listening on the loopback address; it is built anew for each
    /// test and disposed in Dispose.
    /// </summary>
    private readonly GameServerHost _m_host;

    public GuildJobsTests()
    {
        // Reset comes before Boot, and ref data is loaded before the host is made, so the tables
        // the windows read are in place before the first login.
        EngineHost.Reset();
        EngineHost.Boot();
        CLRefDataModule.LoadRefData(() => CLRefDataModule.Init(null));
        _m_host = new GameServerHost("127.0.0.1", 0, 0);
        BattleStageTests.StartMainCamera();
        // the game's common settings, as the start loads them (the flying items' prefab), and its language rows
        SLGGameCommonInfo.instance.init(null);
        bool _language = false;
        // The language database opens asynchronously; pumping until its callback fires makes sure
        // _lang and the windows find their rows.
        SLGLanguageSqlite.instance.initDB(() => _language = true);
        WindowTestKit.RunUntil(() => _language);
    }

    public void Dispose()
    {
        // These windows are singletons that outlive a test, so each one any test may open is
        // discarded here, even when the test never showed it.
        foreach (_AALUGUIBasicWnd _w in new _AALUGUIBasicWnd[] { GUIWndGuild.instance, SLGBasicUIWnd<GUIWndGuildHelp, GUIMonoGuildHelp>.instance,
            SLGBasicUIWnd<GUIWndGuildDonate, GUIMonoGuildDonate>.instance, SLGBasicUIWnd<GUIWndGuildDailyGoals, GUIMonoGuildDailyGoals>.instance,
            SLGBasicUIWnd<GUIWndGuildGift, GUIMonoGuildGift>.instance, SLGBasicUIWnd<GUIWndGuildPub, GUIMonoGuildPub>.instance,
            SLGBasicUIWnd<GUIWndPubTaskConditions, GUIMonoPubTaskConditions>.instance, SLGBasicUIWnd<GuiWndSpeedUp, GuiMonoSpeedUp>.instance, GUIWndShop.instance, SLGBasicUIWnd<GUIWndRechargeShopItemUse, GUIMonoRechargeShopItemUse>.instance, SLGBasicUIWnd<GUIWndGuildCityBuffInfo, GUIMonoGuildCityBuffInfo>.instance,
            SLGBasicUIWnd<GUIWndGuildManage, GUIMonoGuildManage>.instance, GUIWndGuildLanguageSelection.instance, SLGBasicUIWnd<GUIWndGuildBaseInfo, GUIMonoGuildBaseInfo>.instance, GUIWndGeneralConfirm.instance,
            SLGBasicUIWnd<GUIWndItemReceive, GUIMonoItemReceive>.instance, SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance, GUIWndTipMessage.instance,
            GUIWndGuildNone.instance, GUIWndGuildNoneBehavior.instance,
            GUIWndBuildingUpLevel.instance, GUIWndPlayerLevelUp.instance, GUIWndVipUp.instance, GUIWndPowerChange.instance })
            _w.discard();
        // The null check covers a test that ended before any login made the listener.
        WCGGSClientListener.instance?.logout();
        _m_host.Dispose();
        // An empty list clears the heroes the server sent at login.
        HeroModule.BizHero.InitServerHero(new List<GC2GS_ActorInfo>());
        // Each _fresh call takes a singleton type whose state a test changes: battle teams, guild,
        // pub, timers, daily refresh values and flying items.
        StartChainTests._fresh(typeof(Singleton<BattleTeamMgr>));
        StartChainTests._fresh(typeof(Singleton<GuildMgr>));
        StartChainTests._fresh(typeof(Singleton<GuildPubMgr>));
        StartChainTests._fresh(typeof(Singleton<UserInfoTimerMgr>));
        StartChainTests._fresh(typeof(Singleton<DailyRefreshMgr>));
        StartChainTests._fresh(typeof(Singleton<UiFlyItemMgr>));
        // The language rows loaded in the constructor are cleared before the engine reset that
        // ends the teardown.
        SLGLanguageSqlite.instance.clear();
        EngineHost.Reset();
    }

    /// <summary>
    /// Logs in as _user, opens the guild window, and checks that the info page is the shown sub
    /// page before returning it, so the tests can press its buttons at once.
    /// </summary>
    private GUIMonoSubGuildInfo _openInfo(string _user)
    {
        GUIWndGuild _guild = GuildMembersTests.OpenGuild(_m_host, _user);
        Assert.True(_guild.WndSubGuildInfo.isShow);
        return _guild.wnd.monoGuildInfo;
    }

    /// <summary>
    /// Looks up a key in the language rows loaded by the constructor; the tests compare window text
    /// with this lookup rather than with fixed words.
    /// </summary>
    private static string _lang(string _key) { return SLGLanguageSqlite.instance.GetLanguage(_key); }

    [Fact]
    public void ThePresidentEditsTheAnnouncement()
    {
        Guild _g = GuildMembersTests.MakeGuild(_m_host, "boss");
        GUIMonoSubGuildInfo _info = _openInfo("boss");
        // The edit button is shown only for a member who may edit; pressing it opens the edit
        // part, and OK sends the text.
        Assert.True(_info.btnEdit.activeSelf);
        WindowTestKit.Press(_info.btnEdit);
        Assert.True(_info.goEditAnnouce.activeSelf);
        _info.inputAnnounce.text = "Gather at dawn";
        WindowTestKit.Press(_info.btnEditOk);
        // The client text changes only after the server's answer, so the wait has to end before
        // the guild on the host is checked.
        WindowTestKit.RunUntil(() => _info.txtInternalAnn.text == "Gather at dawn");
        lock (_m_host.world)
            Assert.Equal("Gather at dawn", _g.internalAnnouce);
    }

    [Fact]
    public void HelpToEveryRequestGivesContribution()
    {
        Guild _g = GuildMembersTests.MakeGuild(_m_host, "boss", "grunt");
        lock (_m_host.world)
        {
            // the member asked for help with two upgrades of the castle (010_038)
            Account _grunt = _m_host.world.accountsByUser["grunt"];
            // With i at 0 and 1, the two requests get the ids 10101 and 10102, so both stay as
            // separate rows.
            for (int i = 0; i < 2; i++)
                _m_host.gameServer.askHelp(_g, _grunt, (int)AcceleratedConstruction.Building, 10101 + i);
        }
        GuildMembersTests.OpenGuild(_m_host, "boss");
        // the rows find the rows of the tables they read (a request's icon, its building)
        List<string> _errors = new List<string>();
        // Any log message with this text marks a row that a window could not find in its table;
        // try/finally removes the handler even when an assertion fails.
        Application.LogCallback _onLog = (_msg, _stack, _type) => { if (_msg.Contains("的数据不存在")) _errors.Add(_msg); };
        Application.logMessageReceived += _onLog;
        try
        {
            WindowTestKit.Press(SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.wnd.btnGuildHelp);
            GUIWndGuildHelp _help = SLGBasicUIWnd<GUIWndGuildHelp, GUIMonoGuildHelp>.instance;
            // The window shows before the list arrives, so the wait also requires both requests to
            // be in the client's list.
            WindowTestKit.RunUntil(() => _help.isShow && Singleton<GuildMgr>.instance.guildHelpOtherAcce.Count == 2);
            Assert.Empty(_errors);
            _helpAll(_g, _help);
        }
        finally
        {
            Application.logMessageReceived -= _onLog;
        }
    }

    private void _helpAll(Guild _g, GUIWndGuildHelp _help)
    {
        // The progress starts at 0 of a daily 50; one help to each of the two requests gives 20 in
        // all, that is 10 per request, and it counts once on each request.
        Assert.Equal("0/50", _help.wnd.txtProgress.text);
        WindowTestKit.Press(_help.wnd.btnAllAccelerated);
        WindowTestKit.RunUntil(() => _help.wnd.txtProgress.text == "20/50");
        Assert.True(_help.wnd.goNoHelpTips.activeSelf);
        Account _boss;
        lock (_m_host.world)
        {
            _boss = _m_host.world.accountsByUser["boss"];
            Assert.Equal(20, _g.contribution[_boss.uid]);
            Assert.All(_g.helps, h => Assert.Equal(1, h.getHelpTimes()));
        }
        // with no request left to help, help-all is refused with its tip; asked again, the list has none to help
        WindowTestKit.Press(_help.wnd.btnAllAccelerated);
        // With no request left, the second press is refused with the GuildError_6 tip.
        WindowTestKit.RunUntil(() => GUIWndTipMessage.instance.isShow && GUIWndTipMessage.instance.wnd.txtContent.text == _lang("GuildError_6"));
        int _lists = 0;
        // Counts the list updates, so the wait ends after the list asked for by the next press has
        // come back; the handler is removed again so it cannot count in a later test.
        MsgCallBack _onList = _o => _lists++;
        SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_GUILD_HELP_LIST, _onList);
        WindowTestKit.Press(SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.wnd.btnGuildHelp);
        WindowTestKit.RunUntil(() => _lists == 1);
        SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_GUILD_HELP_LIST, _onList);
        // The new list is empty, and neither the progress nor the contribution moved from 20.
        Assert.Empty(Singleton<GuildMgr>.instance.guildHelpOtherAcce);
        Assert.Equal("20/50", _help.wnd.txtProgress.text);
        lock (_m_host.world)
            Assert.Equal(20, _g.contribution[_boss.uid]);
    }

    [Fact]
    public void ARequestForHelpLeavesTheHelpListWhenItsUpgradeEnds()
    {
        // the city of an earlier login in this process goes, as on a fresh start
        Singleton<CityMapModel>.instance.ClearData();
        Singleton<CityBuildModel>.instance.ClearData();
        Singleton<UserInfoTimerMgr>.instance.ClearData();
        Guild _g = GuildMembersTests.MakeGuild(_m_host, "boss");
        GuildMembersTests.OpenGuild(_m_host, "boss");
        // the castle's upgrade (3 s), its help button (010_038): the help list shows the player's request
        GUIWndBuildingUpLevel _upgrade = GUIWndBuildingUpLevel.instance;
        // Opens the upgrade window on the castle's building info from the city model cleared
        // above.
        _upgrade.OpenWnd(Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(EnumBuildingType.Castle));
        WindowTestKit.RunUntil(() => _upgrade.isShow && _upgrade.wnd != null);
        WindowTestKit.Press(_upgrade.wnd.upgradeReadyFunction.upgradeBtn);
        // The help button appears only once the upgrade has started, so the wait is needed before
        // it can be pressed.
        WindowTestKit.RunUntil(() => _upgrade.wnd.upgradeFunction.helpBtn.activeInHierarchy);
        WindowTestKit.Press(_upgrade.wnd.upgradeFunction.helpBtn);
        WindowTestKit.Press(SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.wnd.btnGuildHelp);
        GUIWndGuildHelp _help = SLGBasicUIWnd<GUIWndGuildHelp, GUIMonoGuildHelp>.instance;
        // Counts only the active rows under the player's list; a row that is hidden stays a child
        // there, so counting children alone would not show it leaving.
        Func<int> _mine = () => { int n = 0; foreach (Transform _row in _help.wnd.goMyListParent.transform) if (_row.gameObject.activeSelf) n++; return n; };
        WindowTestKit.RunUntil(() => _help.isShow && _mine() == 1);
        lock (_m_host.world)
            Assert.Single(_g.helps);

        // the upgrade ends: the request leaves the list (010_037), and the guild's, so no mate helps it any more
        WindowTestKit.RunUntil(() => _mine() == 0);
        lock (_m_host.world)
            Assert.Empty(_g.helps);
    }

    [Fact]
    public void ADonationGivesContributionAndCountsForTheGuildsDailyGoalOnceADay()
    {
        Guild _g = GuildMembersTests.MakeGuild(_m_host, "boss");
        // 2000 gold covers two donations of 1000: 1000 is left after the first and 0 after the one
        // after the daily reset.
        lock (_m_host.world)
            _m_host.world.accountsByUser["boss"].gold = 2000;
        GUIMonoSubGuildInfo _info = _openInfo("boss");
        WindowTestKit.Press(_info.btnGuildDonate);
        GUIWndGuildDonate _donate = SLGBasicUIWnd<GUIWndGuildDonate, GUIMonoGuildDonate>.instance;
        Assert.True(_donate.isShow);
        Assert.Equal("1000", _donate.wnd.txtNormalCostGold.text);
        WindowTestKit.Press(_donate.wnd.btnNormalDonate);
        // The daily value counts today's donations; it is 1 after the first.
        WindowTestKit.RunUntil(() => Singleton<DailyRefreshMgr>.instance.GetDailyRefreshValue(DailyRefreshValueType.GuildDonate) == 1);
        CurrencyMgr _cur = Singleton<CurrencyMgr>.instance;
        // Gold falls from 2000 to 1000, and the donation gives 10 of the guild currency.
        WindowTestKit.RunUntil(() => _cur.GetItemAllValue(EnumItemType.Gold) == 1000 && _cur.GuildCurrency == 10);
        // the donation's answer (010_054) comes after its notices (the guild's exp among them)
        WindowTestKit.RunUntil(() => Singleton<GuildMgr>.instance.memberInfo.donate == 10);
        Assert.Equal(20, Singleton<GuildMgr>.instance.guildInfo.guildExperience);
        // once a day: the second is refused with its tip before anything is sent
        WindowTestKit.Press(_donate.wnd.btnNormalDonate);
        Assert.True(GUIWndTipMessage.instance.isShow);
        // The host's prosperity is 5, from the one donation that reached it.
        lock (_m_host.world)
            Assert.Equal(5, _g.prosperity);
        _donate.hideWnd();

        // The daily goals: the donation reached the first stage of goal 1, whose reward is fetched.
        WindowTestKit.Press(_info.btnGuildTask);
        GUIWndGuildDailyGoals _goals = SLGBasicUIWnd<GUIWndGuildDailyGoals, GUIMonoGuildDailyGoals>.instance;
        // Two goals are listed; the first shows 1 of 5, with the button of its first stage's
        // reward shown.
        WindowTestKit.RunUntil(() => _goals.isShow && WindowTestKit.ShownCopies(_goals.wnd.GuildDailyGoalsContainerMono.itemTemplate).Count == 2);
        GUIMonoGuildDailyGoalsItem _first = WindowTestKit.ShownCopies(_goals.wnd.GuildDailyGoalsContainerMono.itemTemplate)[0];
        Assert.Equal("1", _first.txtProgress.text);
        Assert.Equal("5", _first.txtTotal.text);
        Assert.True(_first.btnRewardOpen[0].gameObject.activeSelf);
        WindowTestKit.Press(_goals.wnd.btnGetRereward);
        // Fetching the reward swaps the first stage to its opened state and leaves no daily-goal
        // reward to fetch.
        WindowTestKit.RunUntil(() => _first.btnRewardOpened[0].gameObject.activeSelf);
        Assert.False(Singleton<GuildMgr>.instance.IsHaveDailyGoalReward());
        _goals.hideWnd();

        // The day turns while the player is online (the stand-in's daily reset, 100_035): the client asks the day's records
        // again, and the donation window takes the day's donation.
        lock (_m_host.world)
            _m_host.gameServer.dailyReset();
        WindowTestKit.RunUntil(() => Singleton<DailyRefreshMgr>.instance.GetDailyRefreshValue(DailyRefreshValueType.GuildDonate) == 0);
        WindowTestKit.Press(_info.btnGuildDonate);
        WindowTestKit.Press(_donate.wnd.btnNormalDonate);
        WindowTestKit.RunUntil(() => Singleton<DailyRefreshMgr>.instance.GetDailyRefreshValue(DailyRefreshValueType.GuildDonate) == 1
            && _cur.GetItemAllValue(EnumItemType.Gold) == 0);
    }

    [Fact]
    public void APubTasksEndGivesTheMembersGiftsOneGotGivesTheGuildItsExpAndTheChestOpens()
    {
        Guild _g = GuildMembersTests.MakeGuild(_m_host, "boss", "grunt");
        GUIMonoSubGuildInfo _info = _openInfo("boss");

        // A pub task: a hero sent on the first, its minute sped up for free (within the free time of the player's VIP level).
        WindowTestKit.Press(_info.btnGuildPub);
        GUIWndGuildPub _pub = SLGBasicUIWnd<GUIWndGuildPub, GUIMonoGuildPub>.instance;
        // The pub lists three tasks; the first one's select button opens the send window, where
        // the first hero is chosen and the task started.
        WindowTestKit.RunUntil(() => _pub.isShow && WindowTestKit.ShownCopies(_pub.wnd.monoContainer.itemTemplate).Count == 3);
        WindowTestKit.Press(WindowTestKit.ShownCopies(_pub.wnd.monoContainer.itemTemplate)[0].btnSelect);
        GUIWndPubTaskConditions _send = SLGBasicUIWnd<GUIWndPubTaskConditions, GUIMonoPubTaskConditions>.instance;
        WindowTestKit.RunUntil(() => _send.isShow);
        WindowTestKit.Press(WindowTestKit.ShownCopies(_send.wnd.monoSubHeroSelect.monoHeroSelectNewGrid.itemTemplate)[0].btnSelected);
        WindowTestKit.Press(_send.wnd.btnStart);
        // The speed-up button shows only on a running task, so the wait finds that row before
        // pressing it.
        WindowTestKit.RunUntil(() => WindowTestKit.ShownCopies(_pub.wnd.monoContainer.itemTemplate).Exists(r => r.btnSpeedUp.activeSelf));
        WindowTestKit.Press(WindowTestKit.ShownCopies(_pub.wnd.monoContainer.itemTemplate).Find(r => r.btnSpeedUp.activeSelf).btnSpeedUp);
        GuiWndSpeedUp _speedUp = SLGBasicUIWnd<GuiWndSpeedUp, GuiMonoSpeedUp>.instance;
        // The free button of the speed-up list's first row shows once the window has read the
        // player's free time.
        WindowTestKit.RunUntil(() => _speedUp.isShow && WindowTestKit.ShownCopies(_speedUp.wnd.listGird.itemTemplate)[0].freeBtn.activeSelf);
        WindowTestKit.Press(WindowTestKit.ShownCopies(_speedUp.wnd.listGird.itemTemplate)[0].freeBtn);

        // Its guild reward: a gift for each member; the boss, online, hears of his.
        WindowTestKit.RunUntil(() => Singleton<GuildMgr>.instance.guildGiftNormalReachNum == 1);
        lock (_m_host.world)
            Assert.Single(_m_host.gameServer.normalGifts[_m_host.world.accountsByUser["grunt"].uid]);
        _speedUp.hideWnd();
        _pub.hideWnd();
        // With the pub windows hidden, the info page shows its marker for a gift waiting to be
        // got.
        Assert.True(_info.goGuildGift.activeSelf);

        // Got from the gift window: the wood, and the gift's exp for the guild.
        WindowTestKit.Press(_info.btnGift);
        GUIWndGuildGift _gift = SLGBasicUIWnd<GUIWndGuildGift, GUIMonoGuildGift>.instance;
        WindowTestKit.RunUntil(() => _gift.isShow && WindowTestKit.ShownCopies(_gift.wnd.monoGuildGiftNormalGrid.itemTemplate).Count == 1);
        GUIMonoGuildGiftItem _row = WindowTestKit.ShownCopies(_gift.wnd.monoGuildGiftNormalGrid.itemTemplate)[0];
        // The gift is worth 10 guild exp; getting it adds 100 wood, and the window and the host
        // guild both reach 10 exp.
        Assert.Equal("10", _row.txtExp.text);
        int _wood = Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Wood);
        WindowTestKit.Press(_row.btnReceive);
        WindowTestKit.RunUntil(() => Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Wood) == _wood + 100);
        WindowTestKit.RunUntil(() => _gift.wnd.txtCurExp.text == "10");
        lock (_m_host.world)
            Assert.Equal(10, _g.experience);

        // The chest is pressed once the exp is in, and the wait is for its open image to show.
        WindowTestKit.Press(_gift.wnd.btnChest);
        WindowTestKit.RunUntil(() => _gift.wnd.imgChestOpen.gameObject.activeSelf);
    }

    [Fact]
    public void TheGuildShopSellsForTheGuildCurrency()
    {
        GuildMembersTests.MakeGuild(_m_host, "boss");
        lock (_m_host.world)
            _m_host.world.accountsByUser["boss"].guildCurrency = 25;
        GUIMonoSubGuildInfo _info = _openInfo("boss");
        WindowTestKit.Press(_info.btnShop);
        GUIWndShop _shop = GUIWndShop.instance;
        WindowTestKit.RunUntil(() => _shop.isShow && WindowTestKit.ShownCopies(_shop.wnd.ShopContainerMono.itemTemplate).Count == 2);
        Assert.Equal("25", _shop.wnd.txtCurrency.text);
        // no refresh: its part is hidden, its button with it
        Assert.False(_shop.wnd.btnRefresh.activeInHierarchy);
        int _wood = Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Wood);
        WindowTestKit.Press(WindowTestKit.ShownCopies(_shop.wnd.ShopContainerMono.itemTemplate)[0].btnBuy);
        GUIWndRechargeShopItemUse _buy = SLGBasicUIWnd<GUIWndRechargeShopItemUse, GUIMonoRechargeShopItemUse>.instance;
        WindowTestKit.RunUntil(() => _buy.isShow && _buy.wnd != null);
        WindowTestKit.Press(_buy.wnd.btnBuy);
        WindowTestKit.RunUntil(() => Singleton<CurrencyMgr>.instance.GuildCurrency == 15);
        WindowTestKit.RunUntil(() => Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Wood) == _wood + 500);
        lock (_m_host.world)
            Assert.Equal(15, _m_host.world.accountsByUser["boss"].guildCurrency);
    }

    [Fact]
    public void TheCitySciencesAreListedAndOneShowsTheCitiesGivingIt()
    {
        GuildMembersTests.MakeGuild(_m_host, "boss");
        GUIWndGuild _guild = GuildMembersTests.OpenGuild(_m_host, "boss");
        // The tabs are switched by setting isOn directly, which the page answers by filling the
        // science list.
        _guild.wnd.togCity.isOn = true;
        GUIMonoSubGuildCity _city = _guild.wnd.monoGuildCity;
        _city.togBuff.isOn = true;
        WindowTestKit.RunUntil(() => WindowTestKit.ShownCopies(_city.monoCityBuffContainer.itemTemplate).Count == 2);
        GUIMonoCityBuffItem _science = WindowTestKit.ShownCopies(_city.monoCityBuffContainer.itemTemplate)[0];
        // The first of the two sciences shows the CityScience_1 name, and its info window shows
        // the CityScienceDes_1 text.
        Assert.Equal(_lang("CityScience_1"), _science.txtSkillName.text);
        WindowTestKit.Press(_science.btnClickBuff);
        GUIWndGuildCityBuffInfo _buff = SLGBasicUIWnd<GUIWndGuildCityBuffInfo, GUIMonoGuildCityBuffInfo>.instance;
        WindowTestKit.RunUntil(() => _buff.isShow);
        Assert.Equal(_lang("CityScienceDes_1"), _buff.wnd.txtSkillDesc.text);
    }

    [Fact]
    public void ThePresidentChangesTheGuildsLanguageFromItsList()
    {
        Guild _g = GuildMembersTests.MakeGuild(_m_host, "boss");
        GUIMonoSubGuildInfo _info = _openInfo("boss");
        WindowTestKit.Press(_info.btnGuildManage);
        GUIWndGuildManage _manage = SLGBasicUIWnd<GUIWndGuildManage, GUIMonoGuildManage>.instance;
        Assert.True(_manage.isShow);
        WindowTestKit.Press(_manage.wnd.btnChangeLanguage);
        GUIWndGuildLanguageSelection _select = GUIWndGuildLanguageSelection.instance;
        WindowTestKit.RunUntil(() => _select.isShow);
        List<GUIMonoGuildLanguageSelectionItem> _rows = WindowTestKit.ShownCopies(_select.wnd.GuildLanguageSelectionGridMono.itemTemplate);
        // Two languages are listed; the second row, GuildLanguage_2, is picked by pressing its
        // toggle and then confirmed.
        Assert.Equal(2, _rows.Count);
        Assert.Equal(_lang("GuildLanguage_2"), _rows[1].txtLanguage.text);
        WindowTestKit.Press(_rows[1].tgSelect.gameObject);
        WindowTestKit.Press(_select.wnd.btnSure);
        // The client's guild info and the host's guild both keep the language key, not its text.
        WindowTestKit.RunUntil(() => Singleton<GuildMgr>.instance.guildInfo.guildLang == "GuildLanguage_2");
        lock (_m_host.world)
            Assert.Equal("GuildLanguage_2", _g.lang);
        // the info page and the guild's base info read it as its name
        Assert.Equal("Chinese", _info.txtGuildLanguage.text);
        _manage.hideWnd();
        WindowTestKit.Press(_info.btnGuildInfo);
        GUIWndGuildBaseInfo _base = SLGBasicUIWnd<GUIWndGuildBaseInfo, GUIMonoGuildBaseInfo>.instance;
        WindowTestKit.RunUntil(() => _base.isShow);
        Assert.Equal(_lang("GuildLanguage_2"), _base.wnd.txtGuildLanguage.text);
    }

    [Fact]
    public void TheLeaveConfirmTellsItsWaitWithinWhichTheServerRefusesAJoin()
    {
        GuildMembersTests.MakeGuild(_m_host, "boss");
        lock (_m_host.world)
            _m_host.world.createGuild(_m_host.world.createAccount("owl", "pw"), "Owls").code = "OWL";
        WindowTestKit.Press(_openInfo("boss").btnGuildManage);
        // level 1's PlayerExp row: an hour
        WindowTestKit.Press(SLGBasicUIWnd<GUIWndGuildManage, GUIMonoGuildManage>.instance.wnd.btnGuildExit);
        Assert.Equal("Leave and disband the guild? You cannot join a guild for 01:00:00.", GUIWndGeneralConfirm.instance.wnd.txtContent.text);
        // Confirming sends the leave; the wait ends once the client no longer counts the player as
        // a member.
        WindowTestKit.Press(GUIWndGeneralConfirm.instance.wnd.btnConfirm);
        WindowTestKit.RunUntil(() => !Singleton<GuildMgr>.instance.IsGuildMember());

        // a guild free to join, from the no-guild window's join tab: refused within the hour
        WindowTestKit.Press(BattleStageTests.ShowMainWindow().wnd.btnGuild);
        WindowTestKit.RunUntil(() => GUIWndGuildNone.instance.isShow);
        WindowTestKit.Press(GUIWndGuildNone.instance.wnd.btnJoinGuild);
        WindowTestKit.RunUntil(() => GUIWndGuildNoneBehavior.instance.isShow && WindowTestKit.ShownCopies(GUIWndGuildNoneBehavior.instance.wnd.subMonoJoin.monoJoinGrid.itemTemplate).Count == 1);
        WindowTestKit.Press(WindowTestKit.ShownCopies(GUIWndGuildNoneBehavior.instance.wnd.subMonoJoin.monoJoinGrid.itemTemplate)[0].btnJoin);
        // The host refuses the join with its tip, and the player stays outside any guild.
        WindowTestKit.RunUntil(() => GUIWndTipMessage.instance.isShow && GUIWndTipMessage.instance.wnd.txtContent.text == "You left a guild too lately to join one yet.");
        Assert.False(Singleton<GuildMgr>.instance.IsGuildMember());
    }
}
