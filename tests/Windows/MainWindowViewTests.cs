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
/// What the main window shows: a new player logged in to the game server stand-in sees the stand-in's
/// resources in the resources bar and the player's level and id in the head panel; the castle's upgrade
/// takes its cost from the bar and shows in the queue with its time until the server's notice ends it;
/// a mail that comes in shows the mail count and the new mail mark. A player outside any guild sees the
/// guild the server recommends in the guild push strip, whose join button takes the player in.
/// </summary>
public class MainWindowViewTests : IDisposable
{
    private readonly GameServerHost _m_host;

    public MainWindowViewTests()
    {
        EngineHost.Reset();
        EngineHost.Boot();
        CLRefDataModule.LoadRefData(() => CLRefDataModule.Init(null));
        // the city of an earlier login in this process goes, as on a fresh start
        Singleton<CityMapModel>.instance.ClearData();
        Singleton<CityBuildModel>.instance.ClearData();
        Singleton<UserInfoTimerMgr>.instance.ClearData();
        _m_host = new GameServerHost("127.0.0.1", 0, 0);
        BattleStageTests.StartMainCamera();
    }

    public void Dispose()
    {
        GUIWndBuildingUpLevel.instance.discard();
        SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.discard();
        GUIWndTipMessage.instance.discard();
        WCGGSClientListener.instance?.logout();
        _m_host.Dispose();
        HeroModule.BizHero.InitServerHero(new List<GC2GS_ActorInfo>());
        StartChainTests._fresh(typeof(Singleton<BattleTeamMgr>));
        foreach (Type _mgr in new[] { typeof(Singleton<MailMgr>), typeof(Singleton<GuildMgr>), typeof(Singleton<CharacterMgr>), typeof(Singleton<CurrencyMgr>) })
            StartChainTests._fresh(_mgr);
        EngineHost.Reset();
    }

    [Fact]
    public void TheBarTheHeadAndTheQueueFollowTheStandInsPlayerThroughACastleUpgrade()
    {
        Account _account = BattleStageTests.FreshLogin(_m_host, "viewlord");
        GUIMonoMain _main = BattleStageTests.ShowMainWindow().wnd;
        Assert.Equal("1K", _main.txtWood.text);
        Assert.Equal("1K", _main.txtStone.text);
        // no resource building yet: no storage bar
        Assert.False(_main.sliderWood.gameObject.activeSelf);
        Assert.Equal("1", _main.gUIMonoPlayerInfo.txtPlayerLevel.text);
        Assert.Equal(_account.uid.ToString(), _main.gUIMonoPlayerInfo.txtPlayerUID.text);
        Assert.Equal("0/1", _main.txtUpgradeQueue.text);
        Assert.DoesNotContain(_main.queueItemList, _item => _item.gameObject.activeSelf);
        Assert.False(_main.goMailRedDot.activeSelf);

        // the castle's upgrade window, its upgrade button as the player presses it
        BaseBuildingModel _castle = Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(EnumBuildingType.Castle);
        GUIWndBuildingUpLevel _up = GUIWndBuildingUpLevel.instance;
        _up.OpenWnd(_castle);
        WindowTestKit.RunUntil(() => _up.isShow && _up.wnd != null);
        WindowTestKit.Press(_up.wnd.upgradeReadyFunction.upgradeBtn);
        WindowTestKit.RunUntil(() => _main.txtWood.text == "800");
        Assert.Equal("900", _main.txtStone.text);
        GuiMonoQueueItem _row = _main.queueItemList[0];
        WindowTestKit.RunUntil(() => _row.gameObject.activeSelf);
        Assert.Equal(SLGLanguageSqlite.instance.GetLanguage("Building_Castle") + " " + SLGLanguageSqlite.instance.getLanguage("Level", 2), _row.contentTxt.text);
        Assert.Equal(TimeUtil.ConvertSecondsToStringByActivity((int)_castle.UpgradeTime, true), _row.timeTxt.text);
        Assert.False(_main.queueItemList[1].gameObject.activeSelf);
        Assert.Equal("1", _main.queueCountTxt.text);
        Assert.Equal("1/1", _main.txtUpgradeQueue.text);

        // the server's notice ends the upgrade: the queue is empty again
        WindowTestKit.RunUntil(() => _castle.Level == 2);
        Assert.False(_row.gameObject.activeSelf);
        Assert.Equal("0/1", _main.txtUpgradeQueue.text);

        // a mail comes in: the mail count and the new mail mark
        GC2GS_MailInfo _mail = new GC2GS_MailInfo();
        _mail.setTitle("Welcome");
        _m_host.gameServer.deliverMail(_account.uid, _mail);
        WindowTestKit.RunUntil(() => _main.goMailRedDot.activeSelf);
        Assert.Equal("1", _main.txtMailRedDotNum.text);
        Assert.True(_main.goNewMailUI.activeSelf);
    }

    [Fact]
    public void AGuildlessPlayerSeesTheRecommendedGuildInThePushStripAndJoinsIt()
    {
        long _guildId;
        lock (_m_host.world)
        {
            Guild _guild = _m_host.world.createGuild(_m_host.world.createAccount("chief", "pw"), "Ravens");
            _guild.code = "RVN";
            _guild.jobs[_guild.presidentUid] = (int)GuildJob.President;
            _guildId = _guild.id;
        }
        BattleStageTests.FreshLogin(_m_host, "pushlord");
        WindowTestKit.RunUntil(() => Singleton<GuildMgr>.instance.isPushGuild);
        GUIMonoMain _main = BattleStageTests.ShowMainWindow().wnd;
        Assert.True(_main.monoPushGuild.gameObject.activeSelf);
        Assert.Equal("[RVN] Ravens", _main.monoPushGuild.txtGuildName.text);

        WindowTestKit.Press(_main.monoPushGuild.btnJoin);
        Assert.False(_main.monoPushGuild.gameObject.activeSelf);
        WindowTestKit.RunUntil(() => Singleton<GuildMgr>.instance.IsGuildMember());
        Assert.Equal(_guildId, Singleton<CharacterMgr>.instance.GuildId);
    }
}
