using System;
using System.Collections.Generic;
using System.Linq;
using GameServerStandIn;
using GC2GS;
using GarvaFen;
using SLGGame;
using SLGGame.RefData;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The toggle groups the windows' prefab values name, reached from the portrait's player info after a login: the
/// settings' music turned off stays off when the settings open again; a push row's off turns its own on off and
/// leaves the other rows'; the attribute window's military tab lights alone and shows its team toggles, one lit
/// at a time, which hide with their part on the policy tab.
/// </summary>
public class ToggleGroupsBTests : IDisposable
{
    private readonly GameServerHost _m_host;

    public ToggleGroupsBTests()
    {
        EngineHost.Reset();
        EngineHost.Boot();
        CLRefDataModule.LoadRefData(() => CLRefDataModule.Init(null));
        _m_host = new GameServerHost("127.0.0.1", 0, 0);
        BattleStageTests.StartMainCamera();
    }

    public void Dispose()
    {
        foreach (_AALUGUIBasicWnd _w in new _AALUGUIBasicWnd[] { GUIWndSetUp.instance, GUIWndPlayerAttributeBonus.instance,
            SLGBasicUIWnd<GUIWndPlayerInfoDetail, GUIMonoPlayerInfoDetail>.instance, SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance,
            GUIWndTipMessage.instance })
            _w.discard();
        WCGGSClientListener.instance?.logout();
        _m_host.Dispose();
        HeroModule.BizHero.InitServerHero(new List<GC2GS_ActorInfo>());
        StartChainTests._fresh(typeof(Singleton<BattleTeamMgr>));
        StartChainTests._fresh(typeof(Singleton<SettingMgr>));
        EngineHost.Reset();
    }

    /// <summary>A player's tap on a shown toggle.</summary>
    private static void _tap(Toggle _tog)
    {
        Assert.True(_tog.gameObject.activeInHierarchy, _tog.name + " is not shown");
        _tog.OnPointerClick(new PointerEventData(EventSystem.current));
    }

    private static GUIWndSetUp _openSettings(GUIWndPlayerInfoDetail _detail)
    {
        WindowTestKit.Press(_detail.wnd.playerInfoItem.settingBtn);
        WindowTestKit.RunUntil(() => GUIWndSetUp.instance.isShow);
        return GUIWndSetUp.instance;
    }

    [Fact]
    public void TheSettingsAndAttributeTogglesLightOneAtATime()
    {
        BattleStageTests.FreshLogin(_m_host, "grouplord");
        WindowTestKit.Press(BattleStageTests.ShowMainWindow().wnd.headBtn);
        GUIWndPlayerInfoDetail _detail = SLGBasicUIWnd<GUIWndPlayerInfoDetail, GUIMonoPlayerInfoDetail>.instance;
        WindowTestKit.RunUntil(() => _detail.isShow);

        // the base page: the music's off lights alone and stops the music; on reopening it is still off
        GUIWndSetUp _setUp = _openSettings(_detail);
        WindowTestKit.Press(_setUp.wnd.btnBase);
        Assert.True(_setUp.wnd.tgMusicOn.isOn && !_setUp.wnd.tgMusicOff.isOn);
        _tap(_setUp.wnd.tgMusicOff);
        Assert.False(Singleton<SettingMgr>.instance.musicToggle);
        Assert.False(_setUp.wnd.tgMusicOn.isOn);
        WindowTestKit.Press(_setUp.wnd.btnClose);
        WindowTestKit.RunUntil(() => !_setUp.isShow && _detail.isShow);
        _setUp = _openSettings(_detail);
        WindowTestKit.Press(_setUp.wnd.btnBase);
        Assert.False(Singleton<SettingMgr>.instance.musicToggle);
        Assert.True(_setUp.wnd.tgMusicOff.isOn && !_setUp.wnd.tgMusicOn.isOn);

        // the push page: a row's off turns its own on off, the other rows keep theirs
        WindowTestKit.Press(_setUp.wnd.btnBaseBack);
        WindowTestKit.Press(_setUp.wnd.btnPush);
        List<GUIMonoSetUpPushItem> _rows = _setUp.wnd.monoPushItem.transform.parent.GetComponentsInChildren<GUIMonoSetUpPushItem>()
            .Where(r => r.gameObject.activeSelf).ToList();
        WindowTestKit.RunUntil(() => _rows.All(r => r.tgOn.isOn && !r.tgOff.isOn));
        _tap(_rows[1].tgOff);
        Assert.False(_rows[1].tgOn.isOn);
        Assert.True(_rows[0].tgOn.isOn && _rows[2].tgOn.isOn);
        WindowTestKit.RunUntil(() => !Singleton<SettingMgr>.instance.IsPushOpen(2));
        Assert.True(_rows[1].tgOff.isOn && !_rows[1].tgOn.isOn);
        WindowTestKit.Press(_setUp.wnd.btnClose);
        WindowTestKit.RunUntil(() => !_setUp.isShow && _detail.isShow);

        // the attribute window: its team toggles show with the military tab, one lit at a time
        WindowTestKit.Press(_detail.wnd.attributeLookBtn);
        GUIWndPlayerAttributeBonus _bonus = GUIWndPlayerAttributeBonus.instance;
        WindowTestKit.RunUntil(() => _bonus.isShow);
        GUIMonoPlayerAttributeBonus _wnd = _bonus.wnd;
        Assert.False(_wnd.togTeamList[0].gameObject.activeInHierarchy);
        _tap(_wnd.MilitaryTog);
        Assert.False(_wnd.policyTog.isOn);
        Assert.True(_wnd.togTeamList[0].isOn);
        _tap(_wnd.togTeamList[2]);
        Assert.Equal(new[] { 2 }, Enumerable.Range(0, _wnd.togTeamList.Count).Where(i => _wnd.togTeamList[i].isOn));
        _tap(_wnd.policyTog);
        Assert.False(_wnd.MilitaryTog.isOn);
        Assert.DoesNotContain(_wnd.togTeamList, t => t.gameObject.activeInHierarchy);
    }
}
