/*
 * Logs in, reaches the settings window through the main window's portrait and the player detail's
 * settings button, then checks the push page. It expects three active rows, all switched on, with
 * the second being the research push. It then switches that row off and waits until both
 * SettingMgr and the server's closed set show push 2 closed. Dispose discards the opened windows,
 * logs out, stops the server and replaces the team and setting singletons, so the closed push does
 * not carry over.
 */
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
/// The settings' push page, reached from the portrait's player info: a row for each PushMessageSwitch row, each
/// open as the server keeps it (029_001); a row's off toggle closes that push on the server (029_002).
/// </summary>
public class PushSwitchTests : IDisposable
{
    private readonly GameServerHost _m_host;

    public PushSwitchTests()
    {
        EngineHost.Reset();
        EngineHost.Boot();
        CLRefDataModule.LoadRefData(() => CLRefDataModule.Init(null));
        _m_host = new GameServerHost("127.0.0.1", 0, 0);
        BattleStageTests.StartMainCamera();
    }

    public void Dispose()
    {
        // The settings, player detail, main and tip windows are discarded so each test opens fresh
        // ones.
        foreach (_AALUGUIBasicWnd _w in new _AALUGUIBasicWnd[] { GUIWndSetUp.instance, SLGBasicUIWnd<GUIWndPlayerInfoDetail, GUIMonoPlayerInfoDetail>.instance,
            SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance, GUIWndTipMessage.instance })
            _w.discard();
        WCGGSClientListener.instance?.logout();
        _m_host.Dispose();
        HeroModule.BizHero.InitServerHero(new List<GC2GS_ActorInfo>());
        StartChainTests._fresh(typeof(Singleton<BattleTeamMgr>));
        StartChainTests._fresh(typeof(Singleton<SettingMgr>));
        EngineHost.Reset();
    }

    [Fact]
    public void ThePushPageListsItsSwitchesAndOneIsClosed()
    {
        Account _a = BattleStageTests.FreshLogin(_m_host, "listener");
        WindowTestKit.Press(BattleStageTests.ShowMainWindow().wnd.headBtn);
        GUIWndPlayerInfoDetail _detail = SLGBasicUIWnd<GUIWndPlayerInfoDetail, GUIMonoPlayerInfoDetail>.instance;
        WindowTestKit.RunUntil(() => _detail.isShow);
        WindowTestKit.Press(_detail.wnd.playerInfoItem.settingBtn);
        GUIWndSetUp _setUp = GUIWndSetUp.instance;
        WindowTestKit.RunUntil(() => _setUp.isShow);
        WindowTestKit.Press(_setUp.wnd.btnPush);
        // The push page shows synchronously on the button press, so no frames are waited for.
        Assert.True(_setUp.wnd.goPush.activeSelf);
        // the bug page's submit shows with its page only
        Assert.False(_setUp.wnd.btnSubmit.activeInHierarchy);

        // Rows are siblings of the template row under one parent; only active ones count.
        Transform _list = _setUp.wnd.monoPushItem.transform.parent;
        List<GUIMonoSetUpPushItem> _rows = _list.GetComponentsInChildren<GUIMonoSetUpPushItem>().Where(r => r.gameObject.activeSelf).ToList();
        Assert.Equal(3, _rows.Count);
        Assert.Equal(SLGLanguageSqlite.instance.getLanguage("PushSwitch_Research"), _rows[1].txtInfo.text);
        // The toggles' states come from the server, so they are awaited rather than asserted at
        // once.
        WindowTestKit.RunUntil(() => _rows.All(r => r.tgOn.isOn));

        // Switching row 1 off closes push 2. The server then holds exactly that id for this
        // account, read under the world's lock.
        _rows[1].tgOff.isOn = true;
        WindowTestKit.RunUntil(() => !Singleton<SettingMgr>.instance.IsPushOpen(2));
        lock (_m_host.world)
            Assert.Equal(new[] { 2 }, _m_host.gameServer.pushClosed[_a.uid].ToArray());
        // Switching to the bug page brings its submit button back.
        WindowTestKit.Press(_setUp.wnd.btnBug);
        Assert.True(_setUp.wnd.btnSubmit.activeInHierarchy);
    }
}
