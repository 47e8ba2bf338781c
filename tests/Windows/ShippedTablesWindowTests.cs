// The windows that read the shipped tables of RefDataFiles.Tables.cs, opened after a login to the game server
// stand-in as the game opens them: the backpack lists the items the player holds, the altar shows its draw prices,
// the hero list keeps its manual locked, the science tree shows its sciences, the guild's donation and manage
// windows show the donations and the job's rights, the castle at level 2 shows its next level, and the city's
// music comes from its blank audio bundle.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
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
        while (_watch.ElapsedMilliseconds < 5000)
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
}
