using System;
using System.Linq;
using SdkStandIn;
using UnityEngine;
using Xunit;

/// <summary>
/// Login event points go through the SDK's event manager to the event PHP named in the PHP config.
/// </summary>
public class SdkEventPointTests : IDisposable
{
    private readonly PhpWebService _php;

    public SdkEventPointTests()
    {
        EngineHost.Reset();
        PlayerPrefs.DeleteAll();
        // A fresh event sender: an earlier test's one waits for a frame number of that test's clock,
        // which the reset above started again.
        StartChainTests._fresh(typeof(LANRARIASingleton<SLGGame.PostEventInApp>));
        _php = new PhpWebService(KeyUtils.SignKey, KeyUtils.RechargeOrderSignKey);
    }

    public void Dispose()
    {
        SdkLoginTests.DropSdk();
        _php.Dispose();
    }

    [Fact]
    public void MainLogPointIsPostedAndDetailPointsStayOffByDefault()
    {
        SdkLoginTests.SetUpSdk(_php);
        new GameObject("main").AddComponent<TestMainMono>();

        // Points that earlier tests' logins queued (GS_001_011_SUC, TUTORIAL_INIT_DONE…) may still be
        // sent to this PHP: only the two points added here are looked for.
        string _main = "&eid=" + (int)BRIDAVEXMivitoPHPEventIndex.GAME_LOGIN + "&";
        string _detail = "&eid=" + (int)BRIDAVEXMivitoPHPEventIndex.BEFORE_TUTORIAL_GSClient_ERROR + "&";
        LANRARIALoginLogPointMgr.instance.addDetailLog(BRIDAVEXMivitoPHPEventIndex.BEFORE_TUTORIAL_GSClient_ERROR);
        LANRARIALoginLogPointMgr.instance.addMainLog(BRIDAVEXMivitoPHPEventIndex.GAME_LOGIN);
        SdkLoginTests.RunUntil(() => _php.requestLog.Any(_r => _r.StartsWith("/Source/index/type/ad?") && _r.Contains(_main)));
        for (int i = 0; i < 5; i++)
            EngineHost.RunFrame();

        string[] _posted = _php.requestLog.Where(_r => _r.StartsWith("/Source/index/type/ad?")).ToArray();
        Assert.DoesNotContain(_posted, _r => _r.Contains(_detail));
        Assert.Contains("udid=" + AndroidDevice.deviceId, _posted.First(_r => _r.Contains(_main)));
    }
}
