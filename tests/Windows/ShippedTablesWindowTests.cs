// The windows that read the shipped tables of RefDataFiles.Tables.cs, opened after a login to the game server
// stand-in as the game opens them: the backpack lists the items the player holds, the altar shows its draw prices,
// the hero list keeps its manual locked, the science tree shows its sciences, the guild's donation, manage and flag
// windows show the donations, the job's rights and the flag's parts, the vip window compares the levels'
// privileges, the title window lists the kingdom's titles, the castle upgrades past level 2, and the city's music
// and the windows' sounds come from their blank audio bundles.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using GameServerStandIn;
using GarvaFen;
using SLGGame;
using SLGGame.RefData;
using Tests.Protocol;
using UnityEngine;
using Xunit;

public class ShippedTablesWindowTests : IDisposable
{
    private readonly GameServerHost _m_host;
    private readonly List<string> _m_errors = new List<string>();

    public ShippedTablesWindowTests()
    {
        EngineHost.Reset();
        EngineHost.Boot();
        CLRefDataModule.LoadRefData(() => CLRefDataModule.Init(null));
        Singleton<CityMapModel>.instance.ClearData();
        Singleton<CityBuildModel>.instance.ClearData();
        // (an earlier login in this process may have left its items in ItemMgr, and its player, of the same uid, in CharacterMgr)
        Singleton<ItemMgr>.instance.itemList.Clear();
        StartChainTests._fresh(typeof(Singleton<CharacterMgr>));
        _m_host = new GameServerHost("127.0.0.1", 0, 0);
        WCGGSClientListener.reloginKey = null;
        Application.logMessageReceived += _onLog;
    }

    public void Dispose()
    {
        Application.logMessageReceived -= _onLog;
        SLGBasicUIWnd<GUIWndBackpackView, GUIMonoBackpackView>.instance.discard();
        SLGBasicUIWnd<GUIWndAltar, GUIMonoAltar>.instance.discard();
        SLGBasicUIWnd<GUIWndHeroListNew, GUIMonoHeroListNew>.instance.discard();
        SLGBasicUIWnd<GUIWndGuildDonate, GUIMonoGuildDonate>.instance.discard();
        SLGBasicUIWnd<GUIWndGuildManage, GUIMonoGuildManage>.instance.discard();
        GUIWndGuild.instance.discard();
        GUIWndScienceTreeEconomics.instance.discard();
        SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.discard();
        WCGGSClientListener.instance?.logout();
        _m_host.Dispose();
        EngineHost.Reset();
    }

    private void _onLog(string _msg, string _stack, LogType _type)
    {
        if (_type == LogType.Exception || _msg.Contains("/audio/"))
            lock (_m_errors) _m_errors.Add(_msg);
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

    /// <summary>Logs the account in and waits for its player info.</summary>
    private void _login(Account _a)
    {
        new LoginClient("127.0.0.1", _m_host.loginPort, _a.userName, "pw").start();
        Assert.True(_runFramesUntil(() => Singleton<CharacterMgr>.instance.PlayerId == _a.uid), "no player info after the game server login");
    }

    private static GUIWndMain _showMain()
    {
        GUIWndMain _main = SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance;
        _main.showWnd();
        Assert.True(_runFramesUntil(() => _main.isShow && _main.wnd != null));
        return _main;
    }

    private static string _lang(string _key)
    {
        return SLGLanguageSqlite.instance.GetLanguage(_key);
    }

    [Fact]
    public void TheBackpackButtonListsTheReelsThePlayerHolds()
    {
        Account _a;
        lock (_m_host.world)
        {
            _a = _m_host.world.createAccount("packer", "pw");
            _m_host.gameServer.itemsOf(_a)[66] = 1;
            _m_host.gameServer.itemsOf(_a)[65] = 3;
            // a resource is not kept in the backpack
            _m_host.gameServer.itemsOf(_a)[(int)EnumItemType.Stone] = 9;
        }
        _login(_a);
        Assert.True(_runFramesUntil(() => Singleton<ItemMgr>.instance.GetItemCount(65) == 3));

        WindowTestKit.Press(_showMain().wnd.btnBackpack);
        GUIWndBackpackView _pack = SLGBasicUIWnd<GUIWndBackpackView, GUIMonoBackpackView>.instance;
        Assert.True(_runFramesUntil(() => _pack.isShow && _pack.wnd != null), "the backpack button did not open the backpack");
        Assert.Equal(ItemTogType.ItemAll, _pack.curItemType);
        // the special items first, by id: the basic reels, then the senior one
        List<GUIMonoBackpackItem> _cells = WindowTestKit.ShownCopies(_pack.wnd.backpackGrid.itemTemplate);
        Assert.Equal(2, _cells.Count);
        Assert.Equal(TransitionUtil.GetQualityString(EnumQuality.purple, _lang("Item_BasicAltarReel")), _cells[0].name.text);
        Assert.Equal("3", _cells[0].number.text);
        Assert.Equal(TransitionUtil.GetQualityString(EnumQuality.purple, _lang("Item_SeniorAltarReel")), _cells[1].name.text);
        Assert.Equal(65, _pack.GetFirstItem().refId);
        Assert.Empty(_m_errors);
    }

    [Fact]
    public void TheAltarShowsTheSeniorDrawsDiamondPricesAndTheReelsHeld()
    {
        Account _a;
        lock (_m_host.world)
        {
            _a = _m_host.world.createAccount("drawer", "pw");
            _m_host.gameServer.itemsOf(_a)[65] = 3;
            _m_host.gameServer.itemsOf(_a)[66] = 4;
        }
        _login(_a);
        Assert.True(_runFramesUntil(() => Singleton<ItemMgr>.instance.GetItemCount(66) == 4));

        WindowTestKit.Press(_showMain().wnd.btnAdventure);
        GUIWndAltar _altar = SLGBasicUIWnd<GUIWndAltar, GUIMonoAltar>.instance;
        Assert.True(_runFramesUntil(() => _altar.isShow && _altar.wnd != null), "the altar button did not open the altar");
        // the normal draws count the basic reels; the points open the reward at 100
        Assert.Equal("3/1", _altar.wnd.txtNormalOneceDrawNum.text);
        Assert.Equal(DmConstant.DmColorStringRed + "3/10" + DmConstant.DmColorEnd, _altar.wnd.txtNormalTenDrawNum.text);
        Assert.Equal("100", _altar.wnd.txtIntegralLimit.text);
        Assert.True(_altar.wnd.goUnOpenReward.activeSelf);
        // one senior draw takes a reel; ten, with too few reels, take 1800 diamonds
        Assert.True(_altar.wnd.goOnceReel.activeSelf);
        Assert.False(_altar.wnd.goOnceDiamond.activeSelf);
        Assert.False(_altar.wnd.goTenReel.activeSelf);
        Assert.True(_altar.wnd.goTenDiamond.activeSelf);
        Assert.Equal("1800", _altar.wnd.txtTenDiamond.text);
        Assert.Equal(1800, Singleton<DrawCardMgr>.instance.GetDiamondPrice(DrawTimesType.eTenTimes));
        Assert.Empty(_m_errors);
    }

    [Fact]
    public void TheHeroButtonOpensTheHeroListWithItsManualLockedBelowLevelFive()
    {
        Account _a;
        lock (_m_host.world) _a = _m_host.world.createAccount("recruit", "pw");
        _login(_a);
        Assert.True(Singleton<CharacterMgr>.instance.PlayerLevel < 5);

        WindowTestKit.Press(_showMain().wnd.btnHeroInfo);
        GUIWndHeroListNew _list = SLGBasicUIWnd<GUIWndHeroListNew, GUIMonoHeroListNew>.instance;
        Assert.True(_runFramesUntil(() => _list.isShow && _list.wnd != null), "the hero button did not open the hero list");
        Assert.False(Singleton<UnlockFunctionMgr>.instance.IsUnlock(EnumFunctionType.Manual));
        // the manual's button stays and pressing it keeps the list
        WindowTestKit.Press(_list.wnd.btnHeroManual);
        Assert.True(_list.wnd.btnHeroManual.activeSelf);
        Assert.False(_list.wnd.btnHeroList.activeSelf);
        Assert.Empty(_m_errors);
    }

    [Fact]
    public void TheScienceTreeShowsItsSciencesUnstudied()
    {
        Account _a;
        lock (_m_host.world) _a = _m_host.world.createAccount("scholar", "pw");
        _login(_a);

        // opened as the academy's economics panel opens it
        GUIWndScienceTreeEconomics _tree = GUIWndScienceTreeEconomics.instance;
        _tree.showWnd();
        _tree.SetLockDesc(false, string.Empty);
        Assert.True(_runFramesUntil(() => _tree.isShow && _tree.wnd != null));
        Assert.NotEmpty(_tree.wnd.monoItemlist);
        foreach (GUIMonoScienceItem _node in _tree.wnd.monoItemlist)
        {
            // the placeholder's nodes carry no science id: the table's first science stands in, as for any id it lacks
            ScienceTypeDoc _science = ScienceTypeDocTable.ScienceTypeDocsByKey(_node.scienceId);
            Assert.Equal(1001, _science.Id);
            Assert.Equal(_lang("Science_1001"), _node.icon.itemNameTxt.text);
            Assert.Equal("0/5", _node.icon.progressTxt.text);
            Assert.False(_node.downLineGo.activeSelf);
            Assert.False(_node.upHorizontalLineGo.activeSelf);
        }
        Assert.Empty(_m_errors);
    }

    /// <summary>A guild of its president and the player of the given job (or the president alone), logged in with its guild info page open.</summary>
    private GUIWndSubGuildInfo _openGuildInfoAs(GuildJob _job)
    {
        Guild _guild;
        return _openGuildInfoAs(_job, out _guild);
    }

    private GUIWndSubGuildInfo _openGuildInfoAs(GuildJob _job, out Guild _guild)
    {
        Account _player;
        lock (_m_host.world)
        {
            Account _president = _m_host.world.createAccount("chief", "pw");
            _player = _job == GuildJob.President ? _president : _m_host.world.createAccount("second", "pw");
            _guild = _m_host.world.createGuild(_president, "Owls");
            _guild.code = "OWL";
            _guild.jobs[_president.uid] = (int)GuildJob.President;
            _guild.jobs[_player.uid] = (int)_job;
            _guild.joinTimes[_president.uid] = _guild.joinTimes[_player.uid] = 0;
            _player.guildId = _guild.id;
        }
        _login(_player);
        GuildMgr _mgr = Singleton<GuildMgr>.instance;
        Assert.True(_runFramesUntil(() => _mgr.guildInfo != null && _mgr.guildInfo.guildName == "Owls" && _mgr.memberInfo != null
            && _mgr.memberInfo.guildJob == _job), "the guild did not reach GuildMgr after login");
        WindowTestKit.Press(_showMain().wnd.btnGuild);
        Assert.True(_runFramesUntil(() => GUIWndGuild.instance.isShow && GUIWndGuild.instance.WndSubGuildInfo.isShow), "the guild button did not open the guild's info page");
        return GUIWndGuild.instance.WndSubGuildInfo;
    }

    [Fact]
    public void TheGuildsDonateButtonListsItsTwoDonations()
    {
        GUIWndSubGuildInfo _info = _openGuildInfoAs(GuildJob.Member);
        WindowTestKit.Press(_info.wnd.btnGuildDonate);
        GUIWndGuildDonate _donate = SLGBasicUIWnd<GUIWndGuildDonate, GUIMonoGuildDonate>.instance;
        Assert.True(_runFramesUntil(() => _donate.isShow && _donate.wnd != null), "the donate button did not open the donations");
        // the normal donation: 1000 gold for 20 guild exp, 5 liveness, 10 contribution and 10 guild currency
        Assert.Equal("20", _donate.wnd.txtNormalGuildExp.text);
        Assert.Equal("5", _donate.wnd.txtNormalProsperity.text);
        Assert.Equal("10", _donate.wnd.txtNormalCurrency.text);
        Assert.Equal("10", _donate.wnd.txtNormalDonate.text);
        Assert.Contains("1000", _donate.wnd.txtNormalCostGold.text);
        // the advanced one: 50 diamonds for 120, 30, 60 and 60
        Assert.Equal("120", _donate.wnd.txtAdvancedGuildExp.text);
        Assert.Equal("30", _donate.wnd.txtAdvancedProsperity.text);
        Assert.Equal("60", _donate.wnd.txtAdvancedCurrency.text);
        Assert.Equal("60", _donate.wnd.txtAdvancedDonate.text);
        Assert.Contains("50", _donate.wnd.txtAdvancedCostGold.text);
        Assert.Empty(_m_errors);
    }

    [Fact]
    public void TheVicePresidentsManageWindowOffersTheRightsOfItsJob()
    {
        GUIWndSubGuildInfo _info = _openGuildInfoAs(GuildJob.VicePresident);
        Assert.True(_info.wnd.btnGuildManage.activeSelf);
        WindowTestKit.Press(_info.wnd.btnGuildManage);
        GUIWndGuildManage _manage = SLGBasicUIWnd<GUIWndGuildManage, GUIMonoGuildManage>.instance;
        Assert.True(_runFramesUntil(() => _manage.isShow && _manage.wnd != null), "the manage button did not open the guild management");
        // not the guild's name, code or flag: the president's
        Assert.False(_manage.wnd.btnChangeName.activeSelf);
        Assert.False(_manage.wnd.btnChangeCode.activeSelf);
        Assert.False(_manage.wnd.btnChangeFlag.activeSelf);
        Assert.True(_manage.wnd.btnChangeLanguage.activeSelf);
        Assert.True(_manage.wnd.btnChangePublicRep.activeSelf);
        Assert.True(_manage.wnd.btnChangeInternalRep.activeSelf);
        Assert.True(_manage.wnd.tgMode.gameObject.activeSelf);
        Assert.True(_manage.wnd.btnRecruit.activeSelf);
        Assert.Empty(_m_errors);
    }

    [Fact]
    public void ThePresidentsFlagButtonListsTheFlagPartsAndSetsTheChosenOnes()
    {
        Guild _guild;
        GUIWndSubGuildInfo _info = _openGuildInfoAs(GuildJob.President, out _guild);
        WindowTestKit.Press(_info.wnd.btnGuildManage);
        GUIWndGuildManage _manage = SLGBasicUIWnd<GUIWndGuildManage, GUIMonoGuildManage>.instance;
        Assert.True(_runFramesUntil(() => _manage.isShow && _manage.wnd != null));
        Assert.True(_manage.wnd.btnChangeFlag.activeSelf);
        WindowTestKit.Press(_manage.wnd.btnChangeFlag);
        GUIWndGuildFlag _flag = GUIWndGuildFlag.instance;
        Assert.True(_runFramesUntil(() => _flag.isShow && _flag.wnd != null), "the flag button did not open the flag window");
        // General's three flag frames, colours and icons, the first of each chosen
        Assert.Equal(9, WindowTestKit.ShownCopies(_flag.wnd.containerIcon.itemTemplate).Count);
        WindowTestKit.Press(_flag.wnd.btnSure);
        Assert.True(GUIWndGeneralConfirm.instance.isShow);
        WindowTestKit.Press(GUIWndGeneralConfirm.instance.wnd.btnConfirm);
        Assert.True(_runFramesUntil(() => { lock (_m_host.world) return _guild.flagInfo != string.Empty; }), "the chosen flag did not reach the guild");
        lock (_m_host.world) Assert.Equal("10:1;10:11;10:21", _guild.flagInfo);
        GUIWndGuildFlag.instance.discard();
        GUIWndGeneralConfirm.instance.discard();
        Assert.Empty(_m_errors);
    }

    [Fact]
    public void TheVipWindowComparesTheNextLevelsPrivilegesAndPagesToTheTop()
    {
        Account _a;
        lock (_m_host.world) _a = _m_host.world.createAccount("patron", "pw");
        _login(_a);
        Assert.Equal(0, Singleton<CharacterMgr>.instance.VipLevel);

        // as the daily login window's vip button opens it
        GUIWndVip _vip = SLGBasicUIWnd<GUIWndVip, GUIMonoVip>.instance;
        _vip.showWnd();
        Assert.True(_runFramesUntil(() => _vip.isShow && _vip.wnd != null));
        Assert.Equal("0", _vip.wnd.txtLevel.text);
        Assert.Equal("100", _vip.wnd.txtExpMax.text);
        Assert.Equal(_lang("Vip0"), _vip.wnd.txtLeftVipLevel.text);
        Assert.Equal(_lang("Vip1"), _vip.wnd.txtRightVipLevel.text);
        Assert.False(_vip.wnd.BtnArrowLeft.activeSelf);
        // level 1's two privileges, not yet the player's (grey, WordColorDoc 23), its energy limit above level 0's (blue)
        Assert.True(_vip.wnd.txtVipRightList[1].gameObject.activeSelf);
        Assert.False(_vip.wnd.txtVipRightList[2].gameObject.activeSelf);
        Assert.Equal(DmConstant.DmColorStringGray + string.Format(_lang("vipEnergyLimit"), DmConstant.DmColorStringBlue + "70" + DmConstant.DmColorEnd)
            + DmConstant.DmColorEnd, _vip.wnd.txtVipRightList[0].txtContent.text);
        Assert.StartsWith("<color=#FFFFFFFF>", _vip.wnd.txtVipLeftList[0].txtContent.text);

        WindowTestKit.Press(_vip.wnd.BtnArrowRight);
        WindowTestKit.Press(_vip.wnd.BtnArrowRight);
        Assert.Equal(_lang("Vip3"), _vip.wnd.txtRightVipLevel.text);
        Assert.False(_vip.wnd.BtnArrowRight.activeSelf);
        GUIWndVip.instance.discard();
        Assert.Empty(_m_errors);
    }

    [Fact]
    public void TheKingdomsTitleWindowShowsTheKingsTitleAndListsThePersonalOnes()
    {
        Account _a;
        lock (_m_host.world) _a = _m_host.world.createAccount("courtier", "pw");
        _login(_a);

        // as the king window's title button opens it
        GUIWndKingdomPersonalTitle _titles = GUIWndKingdomPersonalTitle.instance;
        _titles.showWnd();
        Assert.True(_runFramesUntil(() => _titles.isShow && _titles.wnd != null));
        Assert.Equal(_lang("Title_1"), _titles.wnd.txtPlayerTitle.text);
        Assert.Equal(SLGLanguageSqlite.instance.getLanguage("TitleEmpty"), _titles.wnd.txtGuild.text);
        List<GUIMonoKingdomPersonalTitleItem> _rows = WindowTestKit.ShownCopies(_titles.wnd.KingdomPersonalTitleContainerMono.itemTemplate);
        Assert.Equal(3, _rows.Count);
        Assert.Equal(_lang("Title_2"), _rows[0].txtPlayerTitle.text);
        Assert.True(_rows[0].goGoodBg.activeSelf);
        Assert.Equal(_lang("Title_4"), _rows[2].txtPlayerTitle.text);
        Assert.True(_rows[2].goBadBg.activeSelf);
        // each title's effect on its first row, the others hidden: the king's attack +10%, the first personal title's +5%
        Assert.Equal((_lang("HeroPhyAtk"), "+" + 0.1f.ToString("P")), (_titles.wnd.attrList[0].txtAttr.text, _titles.wnd.attrList[0].txtValue.text));
        Assert.Equal((_lang("HeroPhyAtk"), "+" + 0.05f.ToString("P")), (_rows[0].attrList[0].txtAttr.text, _rows[0].attrList[0].txtValue.text));
        Assert.Equal(new[] { true, false }, _rows[0].attrList.Take(2).Select(a => a.gameObject.activeSelf));
        GUIWndKingdomPersonalTitle.instance.discard();
        Assert.Empty(_m_errors);
    }

    [Fact]
    public void TheCastleAtLevelThreeUpgradesForItsRowsCost()
    {
        Account _a;
        lock (_m_host.world)
        {
            _a = _m_host.world.createAccount("mason", "pw");
            _a.wood = _a.stone = 2000;
            _m_host.gameServer.cityOf(_a).buildings[0].level = 3;
        }
        _login(_a);
        CityBuildModel _city = Singleton<CityBuildModel>.instance;
        Assert.True(_runFramesUntil(() => _city.GetBuildingInfoByBuildingType(EnumBuildingType.Castle) != null
            && Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Wood) == 2000), "no castle after the game server login");
        BaseBuildingModel _castle = _city.GetBuildingInfoByBuildingType(EnumBuildingType.Castle);
        Assert.Equal(3, _castle.Level);

        GUIWndBuildingUpLevel _wnd = GUIWndBuildingUpLevel.instance;
        _wnd.OpenWnd(_castle);
        Assert.True(_runFramesUntil(() => _wnd.isShow && _wnd.wnd != null));
        Assert.True(_wnd.wnd.upgradeReadyFunction.parentGo.activeSelf);
        WindowTestKit.Press(_wnd.wnd.upgradeReadyFunction.upgradeBtn);
        // row 10103: 600 stone and 1200 wood, two minutes
        Assert.True(_runFramesUntil(() => _castle.IsUpgrade), "the upgrade did not start");
        Assert.Equal(800, Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Wood));
        Assert.Equal(1400, Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Stone));
        lock (_m_host.world) Assert.Equal(800, _a.wood);
        GUIWndBuildingUpLevel.instance.discard();
        Assert.Empty(_m_errors);
    }

    [Fact]
    public void TheCitysMusicAndTheWindowsSoundsPlayFromTheirBundles()
    {
        // (the music an earlier stage in this process started went with the engine's reset)
        Singleton<PlayAudioMgr>.instance.stopBackgroundMusic(false);
        // as the main stage plays it on entering, and the sound of a window
        Singleton<PlayAudioMgr>.instance.playBackgroundMusic(GeneralTable.Instance.BGMCity);
        Assert.True(AudioTable.ContainsKey(GeneralTable.Instance.BGMCity));
        Assert.NotEqual(0L, Singleton<PlayAudioMgr>.instance.playOneShotClip(20092));
        // (the engine stand-in plays no sound: the blank clip's source is started)
        Assert.True(_runFramesUntil(() => Array.Exists(UnityEngine.Object.FindObjectsOfType<AudioSource>(), x => x.loop)), "the city's music did not start");
        Assert.Contains(UnityEngine.Object.FindObjectsOfType<AudioSource>(), x => !x.loop);
        Assert.Equal(GeneralTable.Instance.BGMCity, Singleton<PlayAudioMgr>.instance.backgroundMusicId);
        Assert.Empty(_m_errors);
        Singleton<PlayAudioMgr>.instance.stopBackgroundMusic(false);
    }
}
