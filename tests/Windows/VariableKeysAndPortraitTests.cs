using System;
using System.Collections.Generic;
using System.Linq;
using GameServerStandIn;
using GarvaFen;
using SLGGame;
using SLGGame.RefData;
using UnityEngine;
using Xunit;

/// <summary>
/// Texts the code reads through a key it keeps in a variable, and the portraits the title info carries, after
/// a new player's login to the game server stand-in: the settings' account page (main window → portrait →
/// settings → account) and its account change, with the platforms' tiles and the binding window, read words
/// and show the platforms' icons; the king window and its personal titles show the king's portrait, also one
/// crowned while they show. None logs an error.
/// </summary>
public class VariableKeysAndPortraitTests : IDisposable
{
    private readonly GameServerHost _m_host;
    private readonly List<string> _m_errors = new List<string>();
    private readonly Application.LogCallback _m_onLog;

    public VariableKeysAndPortraitTests()
    {
        EngineHost.Reset();
        EngineHost.Boot();
        CLRefDataModule.LoadRefData(() => CLRefDataModule.Init(null));
        // the SDK login and bind an earlier test made (a guest not yet bound, as on a fresh device)
        PlayerPrefs.DeleteAll();
        WCGSingleton<WCGSDKDataMgr>.instance.isBindGuest = false;
        _m_host = new GameServerHost("127.0.0.1", 0, 0);
        BattleStageTests.StartMainCamera();
        _m_onLog = (_condition, _stack, _type) => { if (_type == LogType.Error) lock (_m_errors) _m_errors.Add(_condition); };
    }

    public void Dispose()
    {
        Application.logMessageReceived -= _m_onLog;
        foreach (_AALUGUIBasicWnd _w in new _AALUGUIBasicWnd[] { SLGBasicUIWnd<GuiWndAppBinding, GuiMonoAppBinding>.instance,
            SLGBasicUIWnd<GuiWndAppChange, GuiMonoAppChange>.instance, GUIWndAppSwitch.instance,
            SLGBasicUIWnd<GUIWndLandAndBinding, GUIMonoLandAndBinding>.instance, GUIWndSetUp.instance,
            SLGBasicUIWnd<GUIWndPlayerInfoDetail, GUIMonoPlayerInfoDetail>.instance,
            GUIWndKingdomPersonalTitle.instance, GUIWndKing.instance })
            _w.discard();
        StartChainTests._fresh(typeof(Singleton<PlayerTitleMgr>));
        SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.discard();
        GUIWndTipMessage.instance.discard();
        SLGLanguageSqlite.instance.clear();
        WCGGSClientListener.instance?.logout();
        _m_host.Dispose();
        HeroModule.BizHero.InitServerHero(new List<GC2GS.GC2GS_ActorInfo>());
        StartChainTests._fresh(typeof(Singleton<BattleTeamMgr>));
        EngineHost.Reset();
    }

    private void _noErrors()
    {
        lock (_m_errors)
            Assert.True(_m_errors.Count == 0, string.Join("\n", _m_errors));
    }

    /// <summary>The image shows a platform's icon, from the platform's sprite sheets (pspt_N_M).</summary>
    private static bool _platformIcon(UnityEngine.UI.Image _image)
    {
        return _image.sprite != null && _image.sprite.texture.name.StartsWith("pspt_");
    }

    [Fact]
    public void TheAccountPageAndTheAccountChangeReadWordsAndShowThePlatformsIcons()
    {
        BattleStageTests.FreshLogin(_m_host, "accountlord");
        // the platform tables and the language table, as the start loads them
        bool _platTables = false, _language = false;
        WCGSingleton<WCGPRefCoreMgr>.instance.InitAllRefCore(() => _platTables = true);
        SLGLanguageSqlite.instance.initDB(() => _language = true);
        WindowTestKit.RunUntil(() => _platTables && _language);
        GUIWndMain _main = BattleStageTests.ShowMainWindow();
        Application.logMessageReceived += _m_onLog;

        // the portrait's settings, the account page: a guest's, not bound, the main platform's (Google) icon
        WindowTestKit.Press(_main.wnd.headBtn);
        GUIWndPlayerInfoDetail _detail = SLGBasicUIWnd<GUIWndPlayerInfoDetail, GUIMonoPlayerInfoDetail>.instance;
        WindowTestKit.RunUntil(() => _detail.isShow);
        WindowTestKit.Press(_detail.wnd.playerInfoItem.settingBtn);
        WindowTestKit.RunUntil(() => GUIWndSetUp.instance.isShow);
        GUIWndLandAndBinding _account = SLGBasicUIWnd<GUIWndLandAndBinding, GUIMonoLandAndBinding>.instance;
        WindowTestKit.Press(GUIWndSetUp.instance.wnd.btnAccount);
        WindowTestKit.RunUntil(() => _account.isShow && _platformIcon(_account.wnd.appIconImg));
        Assert.Equal("Not bound", _account.wnd.bindingInfoTxt.text);

        // the account change on the main platform: its tile signs in with Google
        GuiWndAppChange _change = SLGBasicUIWnd<GuiWndAppChange, GuiMonoAppChange>.instance;
        WindowTestKit.Press(_account.wnd.accountChangeBtn);
        WindowTestKit.RunUntil(() => _change.isShow && _platformIcon(_change.wnd.mainSubAppPlat.appImg1));
        Assert.Equal("Sign in with Google", _change.wnd.mainSubAppPlat.txtLogin.text);
        _change.hideWnd();

        // the third-party logins: Facebook's tile, its account change and the binding window's two panels
        WindowTestKit.Press(_account.wnd.btnThirdLogin);
        GUIWndAppSwitch _switch = GUIWndAppSwitch.instance;
        WindowTestKit.RunUntil(() => _switch.isShow);
        GUIMonoSubAppSwitch _facebook = _switch.wnd.goParent.transform.Cast<Transform>().Select(t => t.GetComponent<GUIMonoSubAppSwitch>())
            .First(t => t.gameObject.activeSelf && t.txtApp.text == "Facebook");
        WindowTestKit.RunUntil(() => _platformIcon(_facebook.imgApp));
        WindowTestKit.Press(_facebook.btnApp);
        WindowTestKit.RunUntil(() => _change.isShow && _change.wnd.subAppPlat.gameObject.activeSelf);
        Assert.Equal("Sign in", _change.wnd.subAppPlat.txtLogin.text);
        GuiWndAppBinding _binding = SLGBasicUIWnd<GuiWndAppBinding, GuiMonoAppBinding>.instance;
        WindowTestKit.Press(_change.wnd.subAppPlat.btnLogin);
        WindowTestKit.RunUntil(() => _binding.isShow && _platformIcon(_binding.wnd.appIcomImgLogin));
        Assert.Equal("Sign in with your Facebook account?", _binding.wnd.txtDetailLogin.text);
        Assert.Equal("A guest account not bound to Facebook may be lost.", _binding.wnd.txtTipLogin.text);
        WindowTestKit.Press(_binding.wnd.btnCloseLogin);
        WindowTestKit.Press(_change.wnd.subAppPlat.btnBlind);
        WindowTestKit.RunUntil(() => _binding.isShow && _binding.wnd.goBinding.activeSelf);
        Assert.Equal("Bind your game account to Facebook so it is not lost.", _binding.wnd.txtTipBinding.text);
        _noErrors();
    }

    [Fact]
    public void TheKingWindowAndThePersonalTitlesShowTheKingsPortrait()
    {
        Account _king = BattleStageTests.FreshLogin(_m_host, "portraitking");
        _m_host.gameServer.crown(_king);
        GUIWndMain _main = BattleStageTests.ShowMainWindow();
        Application.logMessageReceived += _m_onLog;

        // the king is the player: his portrait is the one the main window shows for him
        WindowTestKit.RunUntil(() => _main.wnd.headIcon.sprite != null && _main.wnd.headIcon.sprite.texture.name.StartsWith("spt_"));
        string _portrait = _main.wnd.headIcon.sprite.texture.name;

        WindowTestKit.Press(_main.wnd.btnCapital);
        GUIWndKing _kingWnd = GUIWndKing.instance;
        WindowTestKit.RunUntil(() => _kingWnd.isShow && _kingWnd.wnd.goPlayerInfo.activeSelf && _kingWnd.wnd.imgIcon.sprite?.texture.name == _portrait);
        Assert.Equal(_king.name, _kingWnd.wnd.txtName.text);

        WindowTestKit.Press(_kingWnd.wnd.btnPersonalTitle);
        GUIWndKingdomPersonalTitle _titles = GUIWndKingdomPersonalTitle.instance;
        WindowTestKit.RunUntil(() => _titles.isShow && _titles.wnd.imgIcon.sprite?.texture.name == _portrait);
        _noErrors();
    }

    [Fact]
    public void AKingCrownedWhileThePersonalTitlesShowHasHisPortraitShown()
    {
        Account _king = BattleStageTests.FreshLogin(_m_host, "latecrown");
        GUIWndMain _main = BattleStageTests.ShowMainWindow();
        WindowTestKit.Press(_main.wnd.btnCapital);
        WindowTestKit.RunUntil(() => GUIWndKing.instance.isShow);
        WindowTestKit.Press(GUIWndKing.instance.wnd.btnPersonalTitle);
        GUIWndKingdomPersonalTitle _titles = GUIWndKingdomPersonalTitle.instance;
        // no king: no portrait
        WindowTestKit.RunUntil(() => _titles.isShow && _titles.wnd.txtGuild.text == SLGLanguageSqlite.instance.getLanguage("TitleEmpty"));
        Assert.False(_titles.wnd.imgIcon.gameObject.activeSelf);
        _m_host.gameServer.crown(_king);
        WindowTestKit.RunUntil(() => _titles.wnd.txtGuild.text == string.Empty);
        Assert.True(_titles.wnd.imgIcon.gameObject.activeSelf);
    }
}

/// <summary>
/// The team edit's auto-supply switch (the main window's team button), in a city with a barracks: its tip
/// reads the setting the switch made, on then off, and its mark shows it as the team has it.
/// </summary>
public class AutoSupplyTipTests : HeroTestKit
{
    public override void Dispose()
    {
        SLGBasicUIWnd<GUIWndTeamEdit, GUIMonoTeamEdit>.instance.discard();
        SLGLanguageSqlite.instance.clear();
        base.Dispose();
    }

    [Fact]
    public void TheTeamEditsAutoSupplyTipReadsTheSettingItMade()
    {
        lock (host.world)
            host.gameServer.startingBuildings = host.gameServer.startingBuildings.Concat(new[] { new[] { 5, 1, 1, 0, 0 } }).ToArray();
        GUIWndMain _main = Start("supplylord").main;
        bool _language = false;
        SLGLanguageSqlite.instance.initDB(() => _language = true);
        WindowTestKit.RunUntil(() => _language);
        BattleTeamInfo _team = Singleton<BattleTeamMgr>.instance.GetBattleTeamInfo(0);
        Assert.False(_team.IsAutoBattleArmy);

        WindowTestKit.Press(_main.wnd.btnBattleTeam);
        GUIWndTeamEdit _edit = SLGBasicUIWnd<GUIWndTeamEdit, GUIMonoTeamEdit>.instance;
        WindowTestKit.Press(_edit.wnd.btnAutoSupply);
        WindowTestKit.RunUntil(() => _team.IsAutoBattleArmy && GUIWndTipMessage.instance.wnd?.txtContent.text == "Auto supply is on");
        Assert.True(_edit.wnd.goMark.activeSelf);
        WindowTestKit.Press(_edit.wnd.btnAutoSupply);
        WindowTestKit.RunUntil(() => !_team.IsAutoBattleArmy && GUIWndTipMessage.instance.wnd.txtContent.text == "Auto supply is off");
        Assert.False(_edit.wnd.goMark.activeSelf);
        NoFaults();
    }
}
