// The windows a new player reaches from the main window show words where they read the game language table:
// the guild's creation tab (its refusal, entry modes, name and code inputs, the announcement a new guild
// gets), the guild's info page, shop and pub, the VIP window, the power's breakdown, the king's personal titles, the hunt and the
// altar activities and the arena's team. None of them logs a key the table lacks.
// So do a system mail, a guild's invitation, the random move's confirm, the bookmark window and a refused guild message.
using System;
using System.Collections.Generic;
using GameServerStandIn;
using GC2GS;
using GarvaFen;
using SLGGame;
using SLGGame.RefData;
using Tests.City;
using UnityEngine;
using Xunit;

public class LanguageRowsWindowTests : CityStage
{
    private readonly List<string> _m_missing = new List<string>();

    public LanguageRowsWindowTests() : base("wordsmith", h =>
    {
        foreach (Type _t in new[] { typeof(Singleton<GuildMgr>), typeof(Singleton<GuildPubMgr>), typeof(Singleton<ActivityMgr>), typeof(Singleton<ArenaMgr>) })
            StartChainTests._fresh(_t);
        // the items a test before left behind: the backpack shows the player's own only
        StartChainTests._fresh(typeof(Singleton<ItemMgr>));
        lock (h.world)
        {
            h.world.createAccount("rival", "pw");
            h.world.createAccount("wordsmith", "pw").guildCurrency = 25;
            // named already: the chat opens
            h.world.accountsByUser["wordsmith"].renameTimes = 1;
        }
    })
    {
        Application.logMessageReceived += _onLog;
    }

    public override void Dispose()
    {
        Application.logMessageReceived -= _onLog;
        foreach (_AALUGUIBasicWnd _w in new _AALUGUIBasicWnd[] { GUIWndGeneralTextInput.instance, GUIWndGuildNoneBehavior.instance, GUIWndGuildNone.instance,
            GUIWndGuild.instance, GUIWndShop.instance, SLGBasicUIWnd<GUIWndRechargeShopItemUse, GUIMonoRechargeShopItemUse>.instance,
            SLGBasicUIWnd<GUIWndGuildPub, GUIMonoGuildPub>.instance, SLGBasicUIWnd<GUIWndPubTaskConditions, GUIMonoPubTaskConditions>.instance, SLGBasicUIWnd<GUIWndVip, GUIMonoVip>.instance,
            SLGBasicUIWnd<GUIWndPlayerInfoDetail, GUIMonoPlayerInfoDetail>.instance, GUIWndPlayerStrengthPoint.instance,
            SLGBasicUIWnd<GUIWndActivity, GUIMonoActivity>.instance, SLGBasicUIWnd<GUIWndActivityHuntingCompetition, GUIMonoActivityHuntingCompetition>.instance,
            SLGBasicUIWnd<GUIWndActivityAltar, GUIMonoActivityAltar>.instance, GUIWndArena.instance, GUIWndArenaBronze.instance, GUIWndArenaChoice.instance,
            GUIWndArenaTeamEdit.instance, GUIWndTipMessage.instance, SLGBasicUIWnd<GUIWndItemReceive, GUIMonoItemReceive>.instance,
            GUIWndKing.instance, GUIWndKingdomPersonalTitle.instance })
            _w.discard();
        // the mail, map, backpack and chat windows: hidden first, as a shown window's hide takes back the messages it listens to
        foreach (_AALUGUIBasicWnd _w in new _AALUGUIBasicWnd[] { SLGBasicUIWnd<GUIWndMailList, GUIMonoMailList>.instance, SLGBasicUIWnd<GUIWndSystemMail, GUIMonoSystemMail>.instance,
            GUIWndWorldMapSelect.instance, GUIWndTeamExpedition.instance, SLGBasicUIWnd<GUIWndBackpackView, GUIMonoBackpackView>.instance, GUIWndGeneralConfirm.instance,
            GUIWndBookmarks.instance, SLGBasicUIWnd<GUIWndChat, GUIMonoChat>.instance })
        {
            if (_w.isShow)
                _w.hideWnd();
            _w.discard();
        }
        base.Dispose();
        foreach (Type _t in new[] { typeof(Singleton<GuildMgr>), typeof(Singleton<GuildPubMgr>), typeof(Singleton<ActivityMgr>), typeof(Singleton<ArenaMgr>),
            typeof(Singleton<BattleTeamMgr>), typeof(Singleton<DrawCardMgr>), typeof(Singleton<ItemMgr>), typeof(Singleton<UiFlyItemMgr>), typeof(Singleton<DailyRefreshMgr>) })
            StartChainTests._fresh(_t);
        foreach (Type _t in new[] { typeof(Singleton<MailMgr>), typeof(Singleton<ChatMgr>), typeof(Singleton<MarchingPathCacheMgr>), typeof(Singleton<WorldMapCityMgr>) })
            StartChainTests._fresh(_t);
        HeroModule.BizHero.InitServerHero(new List<GC2GS_ActorInfo>());
    }

    private void _onLog(string _msg, string _stack, LogType _type)
    {
        if (_msg.Contains("翻译表找不到KEY") || _msg.Contains("KEY为NULL"))
            lock (_m_missing) _m_missing.Add(_msg + " at " + _stack.Split('\n')[2].Trim());
    }

    private static string _lang(string _key) { return SLGLanguageSqlite.instance.GetLanguage(_key); }

    /// <summary>The creation tab's name or code button: the input window opens, refuses a short text, takes the text and confirms it once the server's check passed.</summary>
    private static void _enter(GameObject _button, string _text)
    {
        WindowTestKit.Press(_button);
        GUIWndGeneralTextInput _input = GUIWndGeneralTextInput.instance;
        Until(() => _input.isShow && _input.wnd != null);
        // a text too short is refused in words first
        _input.wnd.inputName.text = "a";
        Until(() => _input.wnd.goIllegal.activeSelf && _input.wnd.txtTips.text == _lang("NameLengthShort"));
        _input.wnd.inputName.text = _text;
        Until(() => _input.wnd.goLegal.activeSelf);
        WindowTestKit.Press(_input.wnd.btnSure);
    }

    [Fact]
    public void TheGuildShopPubVipPowerTitlesActivityAndArenaWindowsShowWords()
    {
        GUIMonoMain _main = GUIWndMain.instance.wnd;

        // The guild's creation tab: a create without a name is refused; the entry modes; the name and code.
        WindowTestKit.Press(_main.btnGuild);
        Until(() => GUIWndGuildNone.instance.isShow);
        WindowTestKit.Press(GUIWndGuildNone.instance.wnd.btnCreateGuild);
        Until(() => GUIWndGuildNoneBehavior.instance.isShow);
        GUIMonoSubGuildCreate _create = GUIWndGuildNoneBehavior.instance.wnd.subMonoCreate;
        WindowTestKit.Press(_create.btnCreate);
        Assert.Equal(_lang("GuildNameIsNull"), GUIWndTipMessage.instance.wnd.txtContent.text);
        WindowTestKit.Press(_create.btnApplyMode);
        Assert.Equal(_lang("$GuildApplyJoin"), _create.txtApplyMode.text);
        WindowTestKit.Press(_create.btnFreeMode);
        Assert.Equal(_lang("$Free_entry"), _create.txtApplyMode.text);
        // the language list's first row, shown chosen, is the one confirmed
        WindowTestKit.Press(_create.btnLanguage);
        Until(() => GUIWndGuildLanguageSelection.instance.isShow);
        WindowTestKit.Press(GUIWndGuildLanguageSelection.instance.wnd.btnSure);
        Assert.Equal(_lang("GuildLanguage_1"), _create.txtLanguage.text);
        _enter(_create.btnGuildName, "Scribes");
        _enter(_create.btnGuildCode, "SCR");
        WindowTestKit.Press(_create.btnCreate);
        GuildMgr _guild = Singleton<GuildMgr>.instance;
        Until(() => _guild.IsGuildMember() && _guild.guildInfo.guildName == "Scribes");
        // the language chosen and the announcement a new guild gets when none was written: the table's words
        lock (host.world)
        {
            Assert.Equal("GuildLanguage_1", host.world.guilds[_guild.guildInfo.guildSid].lang);
            Assert.Equal(_lang("GuildExternalAnnouceTips"), host.world.guilds[_guild.guildInfo.guildSid].externalAnnouce);
        }
        Assert.NotEqual("guildexternalannoucetips", _guild.guildInfo.guildExternalAnnouce);

        // The guild's info page, its shop (a good bought) and its pub (a task's conditions).
        WindowTestKit.Press(_main.btnGuild);
        Until(() => GUIWndGuild.instance.isShow && GUIWndGuild.instance.WndSubGuildInfo.isShow);
        GUIMonoSubGuildInfo _info = GUIWndGuild.instance.wnd.monoGuildInfo;
        WindowTestKit.Press(_info.btnShop);
        GUIWndShop _shop = GUIWndShop.instance;
        Until(() => _shop.isShow && WindowTestKit.ShownCopies(_shop.wnd.ShopContainerMono.itemTemplate).Count > 0);
        WindowTestKit.Press(WindowTestKit.ShownCopies(_shop.wnd.ShopContainerMono.itemTemplate)[0].btnBuy);
        GUIWndRechargeShopItemUse _buy = SLGBasicUIWnd<GUIWndRechargeShopItemUse, GUIMonoRechargeShopItemUse>.instance;
        Until(() => _buy.isShow && _buy.wnd != null);
        WindowTestKit.Press(_buy.wnd.btnBuy);
        Until(() => GUIWndTipMessage.instance.wnd.txtContent.text == _lang("BuySuccess"));
        _shop.hideWnd();
        WindowTestKit.Press(_info.btnGuildPub);
        GUIWndGuildPub _pub = SLGBasicUIWnd<GUIWndGuildPub, GUIMonoGuildPub>.instance;
        Until(() => _pub.isShow && WindowTestKit.ShownCopies(_pub.wnd.monoContainer.itemTemplate).Count > 0);
        // a task's conditions: its heroes' stars
        WindowTestKit.Press(WindowTestKit.ShownCopies(_pub.wnd.monoContainer.itemTemplate)[0].btnSelect);
        GUIWndPubTaskConditions _conditions = SLGBasicUIWnd<GUIWndPubTaskConditions, GUIMonoPubTaskConditions>.instance;
        Until(() => _conditions.isShow);
        _conditions.hideWnd();
        _pub.hideWnd();
        GUIWndGuild.instance.hideWnd();

        // The VIP window from the portrait's VIP button, paged to the top.
        WindowTestKit.Press(_main.gUIMonoPlayerInfo.btnVip);
        GUIWndVip _vip = SLGBasicUIWnd<GUIWndVip, GUIMonoVip>.instance;
        Until(() => _vip.isShow);
        while (_vip.wnd.BtnArrowRight.activeSelf)
            WindowTestKit.Press(_vip.wnd.BtnArrowRight);
        _vip.hideWnd();

        // The power's breakdown from the portrait's player info.
        WindowTestKit.Press(_main.headBtn);
        GUIWndPlayerInfoDetail _detail = SLGBasicUIWnd<GUIWndPlayerInfoDetail, GUIMonoPlayerInfoDetail>.instance;
        Until(() => _detail.isShow);
        WindowTestKit.Press(_detail.wnd.iteriorItem.strengthBtn);
        Until(() => GUIWndPlayerStrengthPoint.instance.isShow);
        GUIWndPlayerStrengthPoint.instance.hideWnd();
        // its close button brings the main window back
        WindowTestKit.Press(_detail.wnd.closeBtn);

        // The king's personal titles (their names the shipped title table's keys), from the capital button.
        WindowTestKit.Press(_main.btnCapital);
        Until(() => GUIWndKing.instance.isShow);
        WindowTestKit.Press(GUIWndKing.instance.wnd.btnPersonalTitle);
        Until(() => GUIWndKingdomPersonalTitle.instance.isShow);
        Assert.Equal(3, WindowTestKit.ShownCopies(GUIWndKingdomPersonalTitle.instance.wnd.KingdomPersonalTitleContainerMono.itemTemplate).Count);
        GUIWndKingdomPersonalTitle.instance.hideWnd();
        GUIWndKing.instance.hideWnd();

        // The hunt and the altar from the activity list.
        Until(() => Singleton<ActivityMgr>.instance.activityDic.Count > 0);
        ActivityTests._open(GUIWndMain.instance, EnumActivityType.Hunt);
        GUIWndActivityHuntingCompetition _hunt = SLGBasicUIWnd<GUIWndActivityHuntingCompetition, GUIMonoActivityHuntingCompetition>.instance;
        Until(() => _hunt.isShow);
        Assert.Equal(_lang("ActivityName_Hunt"), _hunt.wnd.txtTitle.text);
        _hunt.hideWnd();
        ActivityTests._open(GUIWndMain.instance, EnumActivityType.Altar);
        GUIWndActivityAltar _altar = SLGBasicUIWnd<GUIWndActivityAltar, GUIMonoActivityAltar>.instance;
        Until(() => _altar.isShow);
        Assert.Equal(_lang("ActivityName_Altar"), _altar.wnd.txtTitle.text);
        _altar.hideWnd();

        // The arena's team, from a challenge of the arena's first opponent.
        GUIWndArena.instance.OpenWnd();
        Until(() => GUIWndArena.instance.isShow && Singleton<ArenaMgr>.instance.ChallengeTimes > 0);
        WindowTestKit.Press(GUIWndArena.instance.wnd.bronzeArenaBtn);
        Until(() => GUIWndArenaBronze.instance.isShow);
        WindowTestKit.Press(GUIWndArenaBronze.instance.wnd.fightBtn);
        GUIWndArenaChoice _choice = GUIWndArenaChoice.instance;
        Until(() => _choice.isShow && _choice.wnd.opponentItemArray[0].gameObject.activeSelf);
        WindowTestKit.Press(_choice.wnd.opponentItemArray[0].battleBtn);
        Until(() => GUIWndArenaTeamEdit.instance.isShow);

        Assert.Empty(_m_missing);
    }

    /// <summary>
    /// A system mail's sender and reward buttons, a guild's invitation row, the bookmark window, the random move's confirm
    /// with a team out and a guild message refused once the player was kicked: words, and no key the table lacks.
    /// </summary>
    [Fact]
    public void TheMailInvitationBookmarkRandomMoveAndRefusedChatShowWords()
    {
        GUIMonoMain _main = GUIWndMain.instance.wnd;
        Guild _quills;
        Vector2 _rivalCity;
        lock (host.world)
        {
            Account _rival = host.world.accountsByUser["rival"];
            _quills = host.world.createGuild(_rival, "Quills");
            _quills.jobs[_rival.uid] = (int)GuildJob.President;
            _quills.joinTimes[_rival.uid] = 0;
            _quills.lang = "GuildLanguage_1";
            _quills.invitations[lord.uid] = DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 600;
            _rivalCity = host.gameServer.cityCellOf(_rival);
            host.gameServer.cityOf(_rival);
            host.gameServer.marchSpeed = 10000;
        }

        // A system mail with a random move (its title a key, as a system mail's is): from whom, its reward claimed.
        GC2GS_MailInfo _mail = new GC2GS_MailInfo();
        _mail.setMainType((int)MailMainType.System);
        _mail.setSpecType(-1);
        _mail.setMonsterId(-1);
        _mail.setTitle("Item_RandomMoveRoll");
        GC2GS_ItemInfo _move = new GC2GS_ItemInfo();
        _move.setItemId(4001);
        _move.setQuanity(1);
        _mail.getItems().Add(_move);
        lock (host.world) host.gameServer.deliverMail(lord.uid, _mail);
        WindowTestKit.Press(_main.btnMail);
        GUIWndMailList _list = SLGBasicUIWnd<GUIWndMailList, GUIMonoMailList>.instance;
        Until(() => _list.isShow && WindowTestKit.ShownCopies(_list.wnd.MailListGridMono.itemTemplate).Count == 1);
        WindowTestKit.Press(WindowTestKit.ShownCopies(_list.wnd.MailListGridMono.itemTemplate)[0].btnRead);
        GUIMonoSystemMail _letter = SLGBasicUIWnd<GUIWndSystemMail, GUIMonoSystemMail>.instance.wnd;
        Assert.Equal((_lang("MailSendFrom"), _lang("Receive")), (_letter.txtSendStatic.text, _letter.txtRecReward.text));
        WindowTestKit.Press(_letter.btnRecReward);
        Until(() => _letter.txtRecReward.text == _lang("AlreadyReceive"));
        SLGBasicUIWnd<GUIWndSystemMail, GUIMonoSystemMail>.instance.hideWnd();
        _list.hideWnd();

        // The guild's invitation: its row tells when it expires; accepted, the player is a member.
        WindowTestKit.Press(_main.btnGuild);
        Until(() => GUIWndGuildNone.instance.isShow);
        WindowTestKit.Press(GUIWndGuildNone.instance.wnd.btnJoinGuild);
        Until(() => GUIWndGuildNoneBehavior.instance.isShow && Singleton<GuildMgr>.instance.guildInvitList.Count == 1);
        GUIWndGuildNoneBehavior.instance.wnd.togInvitation.isOn = true;
        GUIMonoGuildListItem _invite = GUIWndGuildNoneBehavior.instance.wnd.subMonoInv.monoInviteGrid.itemTemplate;
        // the main camera's second tick writes the row's expiry
        SlgMsgSend.SendMsg(SlgMsgType.TimerInSecond);
        Assert.NotEqual(string.Empty, WindowTestKit.ShownCopies(_invite)[0].txtValidtyPeriod.text);
        WindowTestKit.Press(WindowTestKit.ShownCopies(_invite)[0].btnAccept);
        Until(() => Singleton<GuildMgr>.instance.IsGuildMember());

        // On the map: a team garrisons the guild mate's city; the random move then asks first; a cell's bookmark window.
        WindowTestKit.Press(_main.btnWorldMapBtn);
        Until(() => WorldMapMgr.instance.isInit && WorldMapResource.instance.UserDic.ContainsKey(_rivalCity));
        WorldMapMgr.instance.SelectCoordinate(_rivalCity);
        Until(() => GUIWndWorldMapSelect.instance.isShow);
        WindowTestKit.Press(GUIWndWorldMapSelect.instance.wnd.btnGarrisonCityGuildMember);
        Until(() => GUIWndTeamExpedition.instance.isShow);
        WindowTestKit.Press(GUIWndTeamExpedition.instance.wnd.btnBattle);
        Until(() => null != WorldMapResource.instance.GetMarchInfo(CharacterMgr.instance.PlayerId));
        WindowTestKit.Press(_main.btnBackpack);
        GUIWndBackpackView _pack = SLGBasicUIWnd<GUIWndBackpackView, GUIMonoBackpackView>.instance;
        Until(() => _pack.isShow);
        WindowTestKit.Press(WindowTestKit.ShownCopies(_pack.wnd.backpackGrid.itemTemplate).Find(c => c.name.text.Contains("Random Move")).btnSelect);
        WindowTestKit.Press(_pack.wnd.itemDetails.btnUse);
        Until(() => GUIWndGeneralConfirm.instance.isShow);
        Assert.Equal(_lang("ConfirmUseSeniorMoveRoll"), GUIWndGeneralConfirm.instance.wnd.txtContent.text);
        GUIWndGeneralConfirm.instance.hideWnd();
        _pack.hideWnd();
        WorldMapMgr.instance.SelectCoordinate(_rivalCity + new Vector2(1, 0));
        Until(() => GUIWndWorldMapSelect.instance.isShow);
        WindowTestKit.Press(GUIWndWorldMapSelect.instance.wnd.btnBookmark);
        Until(() => GUIWndBookmarks.instance.isShow);
        Assert.Equal(_lang("BookmarkCreate"), GUIWndBookmarks.instance.wnd.title.text);
        GUIWndBookmarks.instance.hideWnd();

        // The president kicks the player (his client is not told): a message to the guild is refused in words.
        lock (host.world)
        {
            _quills.jobs.Remove(lord.uid);
            _quills.joinTimes.Remove(lord.uid);
            lord.guildId = 0;
        }
        WindowTestKit.Press(_main.monoMainChat.btnChat);
        GUIWndChat _chat = SLGBasicUIWnd<GUIWndChat, GUIMonoChat>.instance;
        Until(() => _chat.isShow);
        _chat.wnd.tgGuildChat.isOn = true;
        _chat.wnd.inputMessage.text = "ink";
        WindowTestKit.Press(_chat.wnd.btnSend);
        Until(() => GUIWndTipMessage.instance.wnd.txtContent.text == _lang("ChatError_3"));

        Assert.Empty(_m_missing);
    }
}
