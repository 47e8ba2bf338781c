// The windows a new player reaches from the main window show words where they read the game language table:
// the guild's creation tab (its refusal, entry modes, name and code inputs, the announcement a new guild
// gets), the guild's info page, shop and pub, the VIP window, the power's breakdown, the hunt and the
// altar activities and the arena's team. None of them logs a key the table lacks.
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
        lock (h.world)
        {
            h.world.createAccount("rival", "pw");
            h.world.createAccount("wordsmith", "pw").guildCurrency = 25;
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
            GUIWndArenaTeamEdit.instance, GUIWndTipMessage.instance, SLGBasicUIWnd<GUIWndItemReceive, GUIMonoItemReceive>.instance })
            _w.discard();
        base.Dispose();
        foreach (Type _t in new[] { typeof(Singleton<GuildMgr>), typeof(Singleton<GuildPubMgr>), typeof(Singleton<ActivityMgr>), typeof(Singleton<ArenaMgr>),
            typeof(Singleton<BattleTeamMgr>), typeof(Singleton<DrawCardMgr>), typeof(Singleton<ItemMgr>), typeof(Singleton<UiFlyItemMgr>), typeof(Singleton<DailyRefreshMgr>) })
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
    public void TheGuildShopPubVipPowerActivityAndArenaWindowsShowWords()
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
}
